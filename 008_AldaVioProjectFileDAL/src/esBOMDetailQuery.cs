/*
 * Column handles for building BOMDetail queries. Each property returns a new esQueryItem tied to
 * this query, carrying the column name and its esSystemType, for use in expressions such as
 * query.BomDetailGUID == guid. Nothing is cached, so every access creates a fresh item. Metadata
 * comes from the same BOMDetailMetadata as the entity. The class is abstract with a protected
 * constructor, so only a subclass such as BOMDetailQuery is created.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esBOMDetailQuery : esDynamicQuery
	{
		#region Convenience Properties

		override protected IMetadata Meta
		{
			get
			{
				return BOMDetailMetadata.Meta();
			}
		}	

		/// <summary>
		/// The key column; LoadByPrimaryKeyDynamic compares against this item.
		/// </summary>
		public esQueryItem BomDetailGUID
		{
			get
			{
				return new esQueryItem(this, "BomDetailGUID", esSystemType.Guid);
			}
		} 
		
		public esQueryItem FileName
		{
			get
			{
				return new esQueryItem(this, "FileName", esSystemType.String);
			}
		} 
		
		public esQueryItem BOMClass
		{
			get
			{
				return new esQueryItem(this, "BOMClass", esSystemType.String);
			}
		} 
		
		public esQueryItem Manufacturer
		{
			get
			{
				return new esQueryItem(this, "Manufacturer", esSystemType.String);
			}
		} 
		
		public esQueryItem Item
		{
			get
			{
				return new esQueryItem(this, "Item", esSystemType.String);
			}
		} 
		
		/// <summary>
		/// The column name here is QTY, matching the entity's Qty accessors rather than the
		/// property name.
		/// </summary>
		public esQueryItem Qty
		{
			get
			{
				return new esQueryItem(this, "QTY", esSystemType.Int32);
			}
		} 
		
		public esQueryItem Vendor1
		{
			get
			{
				return new esQueryItem(this, "Vendor1", esSystemType.String);
			}
		} 
		
		public esQueryItem Vendor2
		{
			get
			{
				return new esQueryItem(this, "Vendor2", esSystemType.String);
			}
		} 
		
		/// <summary>
		/// The cost and extension columns are typed Single, so comparisons use single-precision
		/// values, matching the entity's float properties.
		/// </summary>
		public esQueryItem Cost1
		{
			get
			{
				return new esQueryItem(this, "Cost1", esSystemType.Single);
			}
		} 
		
		public esQueryItem Cost2
		{
			get
			{
				return new esQueryItem(this, "Cost2", esSystemType.Single);
			}
		} 
		
		public esQueryItem Ext1
		{
			get
			{
				return new esQueryItem(this, "Ext1", esSystemType.Single);
			}
		} 
		
		public esQueryItem Ext2
		{
			get
			{
				return new esQueryItem(this, "Ext2", esSystemType.Single);
			}
		} 
		
		public esQueryItem Status
		{
			get
			{
				return new esQueryItem(this, "Status", esSystemType.String);
			}
		} 
		
		public esQueryItem User1
		{
			get
			{
				return new esQueryItem(this, "User1", esSystemType.String);
			}
		} 
		
		public esQueryItem User2
		{
			get
			{
				return new esQueryItem(this, "User2", esSystemType.String);
			}
		} 
		
		public esQueryItem User3
		{
			get
			{
				return new esQueryItem(this, "User3", esSystemType.String);
			}
		} 
		
		public esQueryItem User4
		{
			get
			{
				return new esQueryItem(this, "User4", esSystemType.String);
			}
		} 
		
		public esQueryItem CreatedOn
		{
			get
			{
				return new esQueryItem(this, "CreatedOn", esSystemType.DateTime);
			}
		} 
		
		public esQueryItem ModifiedOn
		{
			get
			{
				return new esQueryItem(this, "ModifiedOn", esSystemType.DateTime);
			}
		} 
		
		public esQueryItem RepGUID
		{
			get
			{
				return new esQueryItem(this, "RepGUID", esSystemType.Guid);
			}
		} 
		
		public esQueryItem Description
		{
			get
			{
				return new esQueryItem(this, "Description", esSystemType.String);
			}
		} 
		
		#endregion

		protected esBOMDetailQuery()
		{
		}
	}
}
