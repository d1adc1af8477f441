/*
 * Base query for the Kits table. Meta points the query at the shared KitsMetadata instance, and
 * each property builds a query item that ties this query to one database column name and its
 * system type.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esKitsQuery : esDynamicQuery
	{		
		protected override IMetadata Meta
		{
			get { return KitsMetadata.Meta(); }
		}

		#region QueryItem Properties
		/// <summary>
		/// Each read creates a new item, so two reads of the same property give separate objects.
		/// </summary>
		public esQueryItem	KitsGUID
		{
			get { return new esQueryItem(this, "KitsGUID", esSystemType.Guid); }
		} 
		
		public esQueryItem	FKManuID
		{
			get { return new esQueryItem(this, "FKManuID", esSystemType.Guid); }
		} 
		
		public esQueryItem	KitName
		{
			get { return new esQueryItem(this, "KitName", esSystemType.String); }
		} 
		
		public esQueryItem	Description
		{
			get { return new esQueryItem(this, "Description", esSystemType.String); }
		} 
		
		public esQueryItem	PartNumber
		{
			get { return new esQueryItem(this, "PartNumber", esSystemType.String); }
		} 
		
		/// <summary>
		/// Sku builds its item from the column name SKU, not from the property name.
		/// </summary>
		public esQueryItem	Sku
		{
			get { return new esQueryItem(this, "SKU", esSystemType.String); }
		} 
		
		public esQueryItem	Approved
		{
			get { return new esQueryItem(this, "Approved", esSystemType.Boolean); }
		} 
		
		public esQueryItem	ModifiedBy
		{
			get { return new esQueryItem(this, "ModifiedBy", esSystemType.Int32); }
		} 
		
		public esQueryItem	ModifiedOn
		{
			get { return new esQueryItem(this, "ModifiedOn", esSystemType.DateTime); }
		} 
		
		public esQueryItem	CreatedOn
		{
			get { return new esQueryItem(this, "CreatedOn", esSystemType.DateTime); }
		} 
		
		#endregion

	}
}
