/*
 * Declares one query column per TblJackFields field, with metadata taken from
 * TblJackFieldsMetadata. Each getter builds a fresh esQueryItem that pairs the database column
 * name with its esSystemType, so nothing is cached and every access returns a new item. Callers
 * build criteria and selections from these items on a TblJackFieldsQuery, the concrete class that
 * derives from this abstract one.
 */
namespace AldaVio.MelveLio.DAL
{
	using System;
	using System.Data.Common;
	using EntitySpaces.Interfaces;
	using EntitySpaces.Core;

	[Serializable]
	abstract public class esTblJackFieldsQuery : esDynamicQuery
	{		
		override protected IMetadata Meta 
		{ 
			get { return TblJackFieldsMetadata.Meta(); } 
		}

		/// <summary>
		/// ManufacturerID is typed as a String here, while JackFieldID is Int32.
		/// </summary>
		public esQueryItem ManufacturerID
		{
			get { return new esQueryItem(this, "ManufacturerID", esSystemType.String); }
		}

		public esQueryItem JackFieldID
		{
			get { return new esQueryItem(this, "JackFieldID", esSystemType.Int32); }
		}

		public esQueryItem JackFieldName
		{
			get { return new esQueryItem(this, "JackFieldName", esSystemType.String); }
		}

		public esQueryItem JFRows
		{
			get { return new esQueryItem(this, "JFRows", esSystemType.String); }
		}

		public esQueryItem JFCols
		{
			get { return new esQueryItem(this, "JFCols", esSystemType.String); }
		}

		public esQueryItem FrontConn
		{
			get { return new esQueryItem(this, "FrontConn", esSystemType.String); }
		}

		public esQueryItem RearConn
		{
			get { return new esQueryItem(this, "RearConn", esSystemType.String); }
		}

		public esQueryItem EquipmentDescription
		{
			get { return new esQueryItem(this, "EquipmentDescription", esSystemType.String); }
		}

		/// <summary>
		/// The measurement columns follow one pattern: the plain column is Int32 and its Value
		/// companion is String, as with EquipmentWeight and EquipmentWeightValue.
		/// </summary>
		public esQueryItem EquipmentWeight
		{
			get { return new esQueryItem(this, "EquipmentWeight", esSystemType.Int32); }
		}

		public esQueryItem EquipmentWeightValue
		{
			get { return new esQueryItem(this, "EquipmentWeightValue", esSystemType.String); }
		}

		public esQueryItem EquipmentH
		{
			get { return new esQueryItem(this, "EquipmentH", esSystemType.Int32); }
		}

		public esQueryItem EquipmentHValue
		{
			get { return new esQueryItem(this, "EquipmentHValue", esSystemType.String); }
		}

		public esQueryItem EquipmentW
		{
			get { return new esQueryItem(this, "EquipmentW", esSystemType.Int32); }
		}

		public esQueryItem EquipmentWValue
		{
			get { return new esQueryItem(this, "EquipmentWValue", esSystemType.String); }
		}

		public esQueryItem EquipmentD
		{
			get { return new esQueryItem(this, "EquipmentD", esSystemType.Int32); }
		}

		public esQueryItem EquipmentDValue
		{
			get { return new esQueryItem(this, "EquipmentDValue", esSystemType.String); }
		}

		public esQueryItem EquipmentP
		{
			get { return new esQueryItem(this, "EquipmentP", esSystemType.Int32); }
		}

		public esQueryItem EquipmentPValue
		{
			get { return new esQueryItem(this, "EquipmentPValue", esSystemType.String); }
		}

		public esQueryItem EquipmentV
		{
			get { return new esQueryItem(this, "EquipmentV", esSystemType.Int32); }
		}

		public esQueryItem EquipmentVValue
		{
			get { return new esQueryItem(this, "EquipmentVValue", esSystemType.String); }
		}

		public esQueryItem JFVendor1
		{
			get { return new esQueryItem(this, "JFVendor1", esSystemType.String); }
		}

		public esQueryItem JFVendor2
		{
			get { return new esQueryItem(this, "JFVendor2", esSystemType.String); }
		}

		/// <summary>
		/// The query uses the quoted column string, not the property name, so the two cost columns
		/// keep their different casing, JfCost1 and JFCost2, and renaming a property leaves its
		/// column text unchanged.
		/// </summary>
		public esQueryItem JfCost1
		{
			get { return new esQueryItem(this, "JfCost1", esSystemType.Double); }
		}

		public esQueryItem JFCost2
		{
			get { return new esQueryItem(this, "JFCost2", esSystemType.Double); }
		}

		/// <summary>
		/// From here on, each property name drops the underscore of its s_ column name. The two
		/// lineage columns are ByteArray, and s_GUID is typed Guid.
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
	}
}
