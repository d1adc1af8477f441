/*
 * Abstract query for the manufacturer table, exposing one query item per column for building query
 * expressions. Each property creates a new esQueryItem on every access, tying this query to a
 * column name and its system type. An expression such as ManufacturerID == id therefore compares
 * against the right column with the right type. Its metadata comes from the same
 * TblManufacturersMetadata that the entity and the collection use.
 */
using System;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Data.OleDb;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	abstract public class esTblManufacturersQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get { return TblManufacturersMetadata.Meta(); }
		}
		
		#region QueryItem Members
		
		/// <summary>
		/// Typed as String, matching the string key that the dynamic LoadByPrimaryKey path compares
		/// against.
		/// </summary>
		public esQueryItem ManufacturerID
		{
			get { return new esQueryItem(this, "ManufacturerID", esSystemType.String); }
		} 
		
		public esQueryItem ManufacturerName
		{
			get { return new esQueryItem(this, "ManufacturerName", esSystemType.String); }
		} 
		
		public esQueryItem DisplayInEquipment
		{
			get { return new esQueryItem(this, "DisplayInEquipment", esSystemType.Boolean); }
		} 
		
		public esQueryItem DisplayInJackFields
		{
			get { return new esQueryItem(this, "DisplayInJackFields", esSystemType.Boolean); }
		} 
		
		public esQueryItem DisplayInRouters
		{
			get { return new esQueryItem(this, "DisplayInRouters", esSystemType.Boolean); }
		} 
		
		public esQueryItem DisplayInCableTypes
		{
			get { return new esQueryItem(this, "DisplayInCableTypes", esSystemType.Boolean); }
		} 
		
		public esQueryItem DisplayInJBoxes
		{
			get { return new esQueryItem(this, "DisplayInJBoxes", esSystemType.Boolean); }
		} 
		
		public esQueryItem ManfacturerWebSite
		{
			get { return new esQueryItem(this, "ManfacturerWebSite", esSystemType.String); }
		} 
		
		public esQueryItem ManufacturerImage
		{
			get { return new esQueryItem(this, "ManufacturerImage", esSystemType.ByteArray); }
		} 
		
		/// <summary>
		/// The property and column names differ from here on: SColLineage maps to s_ColLineage, and
		/// the Gen properties map to Gen_ columns.
		/// </summary>
		public esQueryItem SColLineage
		{
			get { return new esQueryItem(this, "s_ColLineage", esSystemType.ByteArray); }
		} 
		
		public esQueryItem SGeneration
		{
			get { return new esQueryItem(this, "s_Generation", esSystemType.Int32); }
		} 
		
		public esQueryItem SGUID
		{
			get { return new esQueryItem(this, "s_GUID", esSystemType.Guid); }
		} 
		
		public esQueryItem SLineage
		{
			get { return new esQueryItem(this, "s_Lineage", esSystemType.ByteArray); }
		} 
		
		/// <summary>
		/// An Int32 column, separate from the string ManfacturerWebSite column.
		/// </summary>
		public esQueryItem GenManfacturerWebSite
		{
			get { return new esQueryItem(this, "Gen_ManfacturerWebSite", esSystemType.Int32); }
		} 
		
		public esQueryItem GenManufacturerImage
		{
			get { return new esQueryItem(this, "Gen_ManufacturerImage", esSystemType.Int32); }
		} 
		
		#endregion
		
	}
}
