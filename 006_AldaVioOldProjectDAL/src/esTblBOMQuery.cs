/*
 * Exposes each column of the table as an esQueryItem, so callers can build typed filters such as
 * query.ItemKey == 5, which esTblBOM.LoadByPrimaryKeyDynamic uses. Metadata comes from
 * TblBOMMetadata. The class is abstract with a protected constructor, so instances come from
 * TblBOMQuery.
 */
using System;
using System.Data.SqlClient;
using AldaVio.OldProject.DAL;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblBOMQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get
			{
				return TblBOMMetadata.Meta();
			}
		}
		
		/// <summary>
		/// Each getter builds a new esQueryItem bound to this query, pairing the column name with
		/// its system type, so reading a property twice gives two separate items.
		/// </summary>
		public esQueryItem ItemKey
		{
			get
			{
				return new esQueryItem(this, "ItemKey", esSystemType.Int32);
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
		
		public esQueryItem Qty
		{
			get
			{
				// The column name is QTY in upper case, unlike the property name Qty; the entity's
				// Qty property uses QTY too.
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
				return new esQueryItem(this, "Ext1", esSystemType.Decimal);
			}
		} 
		
		public esQueryItem Ext2
		{
			get
			{
				return new esQueryItem(this, "Ext2", esSystemType.Decimal);
			}
		} 
		
		public esQueryItem Status
		{
			get
			{
				return new esQueryItem(this, "Status", esSystemType.String);
			}
		} 
		
		public esQueryItem SColLineage
		{
			get
			{
				// The four s_ columns use names with underscores that differ from their property
				// names; for example, SGUID reads s_GUID.
				return new esQueryItem(this, "s_ColLineage", esSystemType.ByteArray);
			}
		} 
		
		public esQueryItem SGeneration
		{
			get
			{
				return new esQueryItem(this, "s_Generation", esSystemType.Int32);
			}
		} 
		
		public esQueryItem SGUID
		{
			get
			{
				return new esQueryItem(this, "s_GUID", esSystemType.Guid);
			}
		} 
		
		public esQueryItem SLineage
		{
			get
			{
				return new esQueryItem(this, "s_Lineage", esSystemType.ByteArray);
			}
		} 
		
		protected esTblBOMQuery()
		{
		}
	}
}
