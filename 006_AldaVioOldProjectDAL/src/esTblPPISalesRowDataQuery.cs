/*
 * Abstract query over the TblPPISalesRowData table that exposes each column as an esQueryItem
 * holding its column name and type. Callers combine these items into conditions such as query.Pk
 * == pk, as LoadByPrimaryKeyDynamic does. Metadata comes from the same TblPPISalesRowDataMetadata
 * as the entity and collection, so column names here must match theirs.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblPPISalesRowDataQuery : esDynamicQuery
	{		
		override protected IMetadata Meta
		{
			get { return TblPPISalesRowDataMetadata.Meta(); }
		}		

		#region QueryItem Properties

		/// <summary>
		/// Each access returns a new item bound to this query. The column is PK, matching the
		/// entity's Pk property.
		/// </summary>
		public esQueryItem Pk
		{
			get { return new esQueryItem(this, "PK", esSystemType.Int32); }
		} 

		public esQueryItem DocNo
		{
			get { return new esQueryItem(this, "DocNo", esSystemType.String); }
		} 

		public esQueryItem LineNo
		{
			get { return new esQueryItem(this, "LineNo", esSystemType.String); }
		} 

		/// <summary>
		/// Typed Boolean, so conditions compare against true or false values.
		/// </summary>
		public esQueryItem AldaVioExclusion
		{
			get { return new esQueryItem(this, "AldaVioExclusion", esSystemType.Boolean); }
		} 

		public esQueryItem AldaVioName
		{
			get { return new esQueryItem(this, "AldaVioName", esSystemType.String); }
		} 

		public esQueryItem ItemNo
		{
			get { return new esQueryItem(this, "ItemNo", esSystemType.String); }
		} 

		public esQueryItem PkgNo
		{
			get { return new esQueryItem(this, "PkgNo", esSystemType.String); }
		} 

		public esQueryItem MfrCode
		{
			get { return new esQueryItem(this, "MfrCode", esSystemType.String); }
		} 

		public esQueryItem VariantCode
		{
			get { return new esQueryItem(this, "VariantCode", esSystemType.String); }
		} 

		public esQueryItem VendorItemNo
		{
			get { return new esQueryItem(this, "VendorItemNo", esSystemType.String); }
		} 

		public esQueryItem ItemDescription
		{
			get { return new esQueryItem(this, "ItemDescription", esSystemType.String); }
		} 

		/// <summary>
		/// Typed String, like the entity property, so conditions compare against string values
		/// rather than numbers.
		/// </summary>
		public esQueryItem OrderQty
		{
			get { return new esQueryItem(this, "OrderQty", esSystemType.String); }
		} 

		public esQueryItem UnitOfMeas
		{
			get { return new esQueryItem(this, "UnitOfMeas", esSystemType.String); }
		} 

		public esQueryItem ChangeOrder
		{
			get { return new esQueryItem(this, "ChangeOrder", esSystemType.String); }
		} 

		public esQueryItem ChangeOrderNo
		{
			get { return new esQueryItem(this, "ChangeOrderNo", esSystemType.String); }
		} 

		#endregion
	
	}
}
