/*
 * Abstract query base for the kit-item link table: each property returns an esQueryItem naming one
 * column and its system type, for use in Where clauses such as the key match in
 * LoadByPrimaryKeyDynamic.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using AldaVio.GlobalDataAccess;


namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esKitsItemsQuery : esDynamicQuery
	{
		override protected IMetadata Meta {get {return KitsItemsMetadata.Meta();}}
		
		/// <summary>
		/// A new item is built on every access, so separate conditions never share one item
		/// instance.
		/// </summary>
		public esQueryItem PkKitGUID
		{
			get { return new esQueryItem(this, "PkKitGUID", esSystemType.Guid); }
		}
		public esQueryItem PkEquipGUID
		{
			get { return new esQueryItem(this, "PkEquipGUID", esSystemType.Guid); }
		}
		public esQueryItem CreatedOn
		{
			get { return new esQueryItem(this, "CreatedOn", esSystemType.DateTime); }
		}
		public esQueryItem ModifiedOn
		{
			get { return new esQueryItem(this, "ModifiedOn", esSystemType.DateTime); }
		}
		public esQueryItem Quantity
		{
			get { return new esQueryItem(this, "Quantity", esSystemType.Int32); }
		}
	}



}
