/*
 * Exposes each TblEquipment column as a typed esQueryItem for building dynamic queries, with
 * column metadata taken from TblEquipmentMetadata.Meta(). Each property getter builds a new
 * esQueryItem bound to this query, a column name and an esSystemType, so repeated reads give
 * separate item objects. Most property names match their column names. The exceptions map to
 * columns spelled differently, such as Sku to SKU and the S- and Gen-prefixed properties to s_ and
 * Gen_ columns.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.MelveLio.DAL
{
	/// <summary>
	/// Encapsulates the 'TblEquipment' table
	/// </summary>

	[Serializable]
	public abstract class esTblEquipmentQuery : esDynamicQuery
	{		
		#region Protected Methods
		/// <summary>
		/// Supplies the same metadata object that TblEquipment and TblEquipmentCollection use, so
		/// queries and entities agree on the table's columns.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return TblEquipmentMetadata.Meta();
			}
		}	
		#endregion

		#region Esoteric
		
		/// <summary>
		/// The string passed to esQueryItem is the column name used in the query, and the
		/// esSystemType sets how values compared against it are typed.
		/// </summary>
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
		/// EquipmentID is typed Int32, which matches the int key taken by
		/// TblEquipmentCollection.FindByPrimaryKey.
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
		/// Each measurement comes as an Int32 column paired with a String column that has a Value
		/// or single-letter suffix. A filter on the number and a filter on the text need their own
		/// separate items.
		/// </summary>
		public esQueryItem EquipmentWeight
		{
			get { return new esQueryItem(this, "EquipmentWeight", esSystemType.Int32); }
		} 
		
		public esQueryItem EquipmentWeightValue
		{
			get { return new esQueryItem(this, "EquipmentWeightValue", esSystemType.String); }
		} 
		
		public esQueryItem EquipmentHeight
		{
			get { return new esQueryItem(this, "EquipmentHeight", esSystemType.Int32); }
		} 
		
		public esQueryItem EquipmentHValue
		{
			get { return new esQueryItem(this, "EquipmentHValue", esSystemType.String); }
		} 
		
		public esQueryItem EquipmentWidth
		{
			get { return new esQueryItem(this, "EquipmentWidth", esSystemType.Int32); }
		} 
		
		public esQueryItem EquipmentWValue
		{
			get { return new esQueryItem(this, "EquipmentWValue", esSystemType.String); }
		} 
		
		public esQueryItem EquipmentDepth
		{
			get { return new esQueryItem(this, "EquipmentDepth", esSystemType.Int32); }
		} 
		
		public esQueryItem EquipmentDValue
		{
			get { return new esQueryItem(this, "EquipmentDValue", esSystemType.String); }
		} 
		
		public esQueryItem EquipmentPower
		{
			get { return new esQueryItem(this, "EquipmentPower", esSystemType.Int32); }
		} 
		
		public esQueryItem EquipmentPValue
		{
			get { return new esQueryItem(this, "EquipmentPValue", esSystemType.String); }
		} 
		
		public esQueryItem EquipmentVoltage
		{
			get { return new esQueryItem(this, "EquipmentVoltage", esSystemType.String); }
		} 
		
		public esQueryItem EquipmentVValue
		{
			get { return new esQueryItem(this, "EquipmentVValue", esSystemType.String); }
		} 
		
		/// <summary>
		/// Boolean columns such as DisplayAsDA and Approved compare against true or false rather
		/// than text.
		/// </summary>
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
		/// The cost columns are typed Double, so criteria on them compare as floating-point
		/// numbers.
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
		/// Image is a ByteArray column, so it holds binary data rather than the path stored in
		/// ImagePath.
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
		/// The property is spelled Sku but the column it names is SKU.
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
		
		/// <summary>
		/// SColLineage, SGeneration, SGUID and SLineage map to columns with an s_ prefix, and their
		/// types are ByteArray, Int32 and Guid.
		/// </summary>
		public esQueryItem SColLineage
		{
			get { return new esQueryItem(this, "s_ColLineage", esSystemType.ByteArray); }
		} 
		
		public esQueryItem SGeneration
		{
			get { return new esQueryItem(this, "s_Generation", esSystemType.Int32); }
		} 
		
		public esQueryItem User1
		{
			get { return new esQueryItem(this, "User1", esSystemType.String); }
		} 
		
		public esQueryItem SGUID
		{
			get { return new esQueryItem(this, "s_GUID", esSystemType.Guid); }
		} 
		
		public esQueryItem User2
		{
			get { return new esQueryItem(this, "User2", esSystemType.String); }
		} 
		
		public esQueryItem SLineage
		{
			get { return new esQueryItem(this, "s_Lineage", esSystemType.ByteArray); }
		} 
		
		public esQueryItem User3
		{
			get { return new esQueryItem(this, "User3", esSystemType.String); }
		} 
		
		/// <summary>
		/// The Gen-prefixed properties map to Int32 columns with a Gen_ prefix.
		/// </summary>
		public esQueryItem GenCategory
		{
			get { return new esQueryItem(this, "Gen_Category", esSystemType.Int32); }
		} 
		
		public esQueryItem User4
		{
			get { return new esQueryItem(this, "User4", esSystemType.String); }
		} 
		
		public esQueryItem GenImage
		{
			get { return new esQueryItem(this, "Gen_Image", esSystemType.Int32); }
		} 
		
		public esQueryItem GenIndustrySectors
		{
			get { return new esQueryItem(this, "Gen_IndustrySectors", esSystemType.Int32); }
		} 
		
		public esQueryItem GenSynonyms
		{
			get { return new esQueryItem(this, "Gen_Synonyms", esSystemType.Int32); }
		} 
		
		public esQueryItem GenTempField
		{
			get { return new esQueryItem(this, "Gen_TempField*0", esSystemType.Int32); }
		} 
		
		#endregion
		
	}
}
