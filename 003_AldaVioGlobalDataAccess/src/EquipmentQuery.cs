/*
 * Defines a typed query over equipment records in the same shape as the cable-type query.
 * esEquipmentQuery maps each column to a freshly built esQueryItem that carries the column's
 * database name and esSystemType, and it takes its metadata from EquipmentMetadata.Meta().
 * EquipmentQuery is the concrete class callers create, with or without a join alias. Property
 * names mostly match column names, but a few differ, so code that spells out column names must use
 * the strings passed here.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esEquipmentQuery : esDynamicQuery
	{
		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get { return EquipmentMetadata.Meta(); }
		}
			
		public esQueryItem EquipmentGUID
		{
			get { return new esQueryItem(this, "EquipmentGUID", esSystemType.Guid); }
		} 
		
		/// <summary>
		/// Property FKManufacturer maps to the column named FK_Manufacturer and is a Guid, whereas
		/// ManufacturerID below is a String column.
		/// </summary>
		public esQueryItem FKManufacturer
		{
			get { return new esQueryItem(this, "FK_Manufacturer", esSystemType.Guid); }
		} 
		
		public esQueryItem EquipmentName
		{
			get { return new esQueryItem(this, "EquipmentName", esSystemType.String); }
		} 
		
		public esQueryItem Abbreviation
		{
			get { return new esQueryItem(this, "Abbreviation", esSystemType.String); }
		} 
		
		public esQueryItem AccessoryOf
		{
			get { return new esQueryItem(this, "AccessoryOf", esSystemType.String); }
		} 
		
		public esQueryItem EquipmentDescription
		{
			get { return new esQueryItem(this, "EquipmentDescription", esSystemType.String); }
		} 
		
		public esQueryItem ManufacturerID
		{
			get { return new esQueryItem(this, "ManufacturerID", esSystemType.String); }
		} 
		
		/// <summary>
		/// EquipmentID is an Int32 item kept alongside EquipmentGUID, which is typed Guid.
		/// </summary>
		public esQueryItem EquipmentID
		{
			get { return new esQueryItem(this, "EquipmentID", esSystemType.Int32); }
		} 
		
		public esQueryItem EquipmentType
		{
			get { return new esQueryItem(this, "EquipmentType", esSystemType.String); }
		} 
		
		/// <summary>
		/// Weight, height, width, depth and power come in pairs: a Decimal item followed by a
		/// String item whose name ends in Value. For example, EquipmentHeight pairs with
		/// EquipmentHValue.
		/// </summary>
		public esQueryItem EquipmentWeight
		{
			get { return new esQueryItem(this, "EquipmentWeight", esSystemType.Decimal); }
		} 
		
		public esQueryItem EquipmentWeightValue
		{
			get { return new esQueryItem(this, "EquipmentWeightValue", esSystemType.String); }
		} 
		
		public esQueryItem EquipmentHeight
		{
			get { return new esQueryItem(this, "EquipmentHeight", esSystemType.Decimal); }
		} 
		
		public esQueryItem EquipmentHValue
		{
			get { return new esQueryItem(this, "EquipmentHValue", esSystemType.String); }
		} 
		
		public esQueryItem EquipmentWidth
		{
			get { return new esQueryItem(this, "EquipmentWidth", esSystemType.Decimal); }
		} 
		
		public esQueryItem EquipmentWValue
		{
			get { return new esQueryItem(this, "EquipmentWValue", esSystemType.String); }
		} 
		
		public esQueryItem EquipmentDepth
		{
			get { return new esQueryItem(this, "EquipmentDepth", esSystemType.Decimal); }
		} 
		
		public esQueryItem EquipmentDValue
		{
			get { return new esQueryItem(this, "EquipmentDValue", esSystemType.String); }
		} 
		
		public esQueryItem EquipmentPower
		{
			get { return new esQueryItem(this, "EquipmentPower", esSystemType.Decimal); }
		} 
		
		public esQueryItem EquipmentPValue
		{
			get { return new esQueryItem(this, "EquipmentPValue", esSystemType.String); }
		} 
		
		/// <summary>
		/// Voltage breaks that pattern: both EquipmentVoltage and EquipmentVValue are String items,
		/// so values compared against voltage are typed as strings, not Decimal.
		/// </summary>
		public esQueryItem EquipmentVoltage
		{
			get { return new esQueryItem(this, "EquipmentVoltage", esSystemType.String); }
		} 
		
		public esQueryItem EquipmentVValue
		{
			get { return new esQueryItem(this, "EquipmentVValue", esSystemType.String); }
		} 
		
		public esQueryItem DisplayAsDA
		{
			get { return new esQueryItem(this, "DisplayAsDA", esSystemType.Boolean); }
		} 
		
		public esQueryItem BlockRef
		{
			get { return new esQueryItem(this, "BlockRef", esSystemType.String); }
		} 
		
		public esQueryItem EquipmentVendor1
		{
			get { return new esQueryItem(this, "EquipmentVendor1", esSystemType.String); }
		} 
		
		public esQueryItem EquipmentVendor2
		{
			get { return new esQueryItem(this, "EquipmentVendor2", esSystemType.String); }
		} 
		
		/// <summary>
		/// Only the two cost columns are Double; the vendor columns beside them are String.
		/// </summary>
		public esQueryItem EquipmentCost1
		{
			get { return new esQueryItem(this, "EquipmentCost1", esSystemType.Double); }
		} 
		
		public esQueryItem EquipmentCost2
		{
			get { return new esQueryItem(this, "EquipmentCost2", esSystemType.Double); }
		} 
		
		/// <summary>
		/// Image is the only ByteArray column; the path columns after it are String items.
		/// </summary>
		public esQueryItem Image
		{
			get { return new esQueryItem(this, "Image", esSystemType.ByteArray); }
		} 
		
		public esQueryItem ImagePath
		{
			get { return new esQueryItem(this, "ImagePath", esSystemType.String); }
		} 
		
		public esQueryItem DocumentPath
		{
			get { return new esQueryItem(this, "DocumentPath", esSystemType.String); }
		} 
		
		public esQueryItem DWGIconPath
		{
			get { return new esQueryItem(this, "DWGIconPath", esSystemType.String); }
		} 
		
		/// <summary>
		/// Property Sku maps to the upper-case column name SKU.
		/// </summary>
		public esQueryItem Sku
		{
			get { return new esQueryItem(this, "SKU", esSystemType.String); }
		} 
		
		public esQueryItem Approved
		{
			get { return new esQueryItem(this, "Approved", esSystemType.Boolean); }
		} 
		
		public esQueryItem Category
		{
			get { return new esQueryItem(this, "Category", esSystemType.String); }
		} 
		
		public esQueryItem IndustrySectors
		{
			get { return new esQueryItem(this, "IndustrySectors", esSystemType.String); }
		} 
		
		public esQueryItem Synonyms
		{
			get { return new esQueryItem(this, "Synonyms", esSystemType.String); }
		} 
		
		public esQueryItem DisplayParams
		{
			get { return new esQueryItem(this, "DisplayParams", esSystemType.String); }
		} 
		
		public esQueryItem User1
		{
			get { return new esQueryItem(this, "User1", esSystemType.String); }
		} 
		
		public esQueryItem User2
		{
			get { return new esQueryItem(this, "User2", esSystemType.String); }
		} 
		
		public esQueryItem User3
		{
			get { return new esQueryItem(this, "User3", esSystemType.String); }
		} 
		
		public esQueryItem User4
		{
			get { return new esQueryItem(this, "User4", esSystemType.String); }
		} 
		
		public esQueryItem ModifiedBy
		{
			get { return new esQueryItem(this, "ModifiedBy", esSystemType.Int32); }
		} 
		
		public esQueryItem ModifiedOn
		{
			get { return new esQueryItem(this, "ModifiedOn", esSystemType.DateTime); }
		} 
		
		public esQueryItem CreatedOn
		{
			get { return new esQueryItem(this, "CreatedOn", esSystemType.DateTime); }
		} 
		
		/// <summary>
		/// The last two items, ManufacturerName and TagName, are String columns placed after the
		/// audit columns ModifiedBy (Int32), ModifiedOn and CreatedOn (DateTime).
		/// </summary>
		public esQueryItem ManufacturerName
		{
			get { return new esQueryItem(this, "ManufacturerName", esSystemType.String); }
		} 
		
		public esQueryItem TagName
		{
			get { return new esQueryItem(this, "TagName", esSystemType.String); }
		} 
		
	}
	
	
	/// <summary>
	/// Concrete query type; a debugger displays it as LastQuery with the value of es.LastQuery.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class EquipmentQuery : esEquipmentQuery
	{
		public EquipmentQuery() {}
		/// <summary>
		/// Sets es.JoinAlias to the given alias; EquipmentQuery() leaves the base class's setting
		/// alone.
		/// </summary>
		public EquipmentQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
