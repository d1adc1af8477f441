/*
 * Abstract query base for the TblRTR table. It exposes each column as an esQueryItem built from
 * this query, the column's name string and its esSystemType. Callers use these items to build
 * conditions or select lists. Meta points the query at TblRTRMetadata, the same metadata the
 * collection uses.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.MelveLio.DAL;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	abstract public class esTblRTRQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get { return TblRTRMetadata.Meta(); }
		}
			
		/// <summary>
		/// Every getter returns a new esQueryItem bound to this query, so reading a property twice
		/// gives two separate items. The quoted string is the column name that is sent to the
		/// query, so it must match the metadata.
		/// </summary>
		public esQueryItem ManufacturerID
		{
			get { return new esQueryItem(this, "ManufacturerID", esSystemType.String); }
		} 
			
		/// <summary>
		/// Int32 here matches the Int32 parameter that TblRTRCollection.FindByPrimaryKey takes for
		/// this key.
		/// </summary>
		public esQueryItem EquipmentID
		{
			get { return new esQueryItem(this, "EquipmentID", esSystemType.Int32); }
		} 
			
		public esQueryItem RTRName
		{
			get { return new esQueryItem(this, "RTRName", esSystemType.String); }
		} 
			
		public esQueryItem RTRDescription
		{
			get { return new esQueryItem(this, "RTRDescription", esSystemType.String); }
		} 
			
		/// <summary>
		/// The in and out Xp columns are Int16, unlike the Int32 equipment measurement columns
		/// further down.
		/// </summary>
		public esQueryItem RTRInXp
		{
			get { return new esQueryItem(this, "RTRInXp", esSystemType.Int16); }
		} 
			
		public esQueryItem RTROutXp
		{
			get { return new esQueryItem(this, "RTROutXp", esSystemType.Int16); }
		} 
			
		public esQueryItem RTRInConn
		{
			get { return new esQueryItem(this, "RTRInConn", esSystemType.String); }
		} 
			
		public esQueryItem RTROutConn
		{
			get { return new esQueryItem(this, "RTROutConn", esSystemType.String); }
		} 
			
		public esQueryItem RTRSignalType
		{
			get { return new esQueryItem(this, "RTRSignalType", esSystemType.String); }
		} 
			
		public esQueryItem EquipmentType
		{
			get { return new esQueryItem(this, "EquipmentType", esSystemType.String); }
		} 
			
		/// <summary>
		/// Each measurement is split into a pair: an Int32 column and a String column whose name
		/// ends in Value. The same pairing repeats for H, W, D, P and V.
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
			
		public esQueryItem RTRVendor1
		{
			get { return new esQueryItem(this, "RTRVendor1", esSystemType.String); }
		} 
			
		public esQueryItem RTRVendor2
		{
			get { return new esQueryItem(this, "RTRVendor2", esSystemType.String); }
		} 
			
		/// <summary>
		/// The cost columns are typed Double, so comparisons built from them use floating-point
		/// values.
		/// </summary>
		public esQueryItem RTRCost1
		{
			get { return new esQueryItem(this, "RTRCost1", esSystemType.Double); }
		} 
			
		public esQueryItem RTRCost2
		{
			get { return new esQueryItem(this, "RTRCost2", esSystemType.Double); }
		} 
			
		/// <summary>
		/// The property name differs from its column string "s_ColLineage". Only the string reaches
		/// the query, so renaming the property leaves the column unchanged. This applies to all
		/// four s_ properties.
		/// </summary>
		public esQueryItem SColLineage
		{
			get { return new esQueryItem(this, "s_ColLineage", esSystemType.ByteArray); }
		} 
			
		public esQueryItem SGeneration
		{
			get { return new esQueryItem(this, "s_Generation", esSystemType.Int32); }
		} 
			
		/// <summary>
		/// Typed as Guid, so values compared against this item must be Guid values and not strings.
		/// </summary>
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
