/*
 * Abstract dynamic-query base for the CableNoFormatMaster table: each property wraps one column as
 * an esQueryItem tagged with the column name from CableNoFormatMasterMetadata and its system type.
 * Callers compare these items to build Where clauses, as LoadByPrimaryKeyDynamic does with
 * FormatGUID == formatGUID.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public  abstract class esCableNoFormatMasterQuery : esDynamicQuery
	{		
		/// <summary>
		/// Same metadata source that the entity's Meta property returns.
		/// </summary>
		override protected IMetadata Meta
		{
			get
			{
				return CableNoFormatMasterMetadata.Meta();
			}
		}	

		/// <summary>
		/// Each access builds a new item bound to this query instance, so conditions made from it
		/// belong to this query only.
		/// </summary>
		public  esQueryItem FormatGUID
		{
			get
			{
				return new esQueryItem(this, CableNoFormatMasterMetadata.ColumnNames.FormatGUID, esSystemType.Guid);
			}
		} 
		
		public  esQueryItem FormatName
		{
			get
			{
				return new esQueryItem(this, CableNoFormatMasterMetadata.ColumnNames.FormatName, esSystemType.String);
			}
		} 
		
		public  esQueryItem FormatDescription
		{
			get
			{
				return new esQueryItem(this, CableNoFormatMasterMetadata.ColumnNames.FormatDescription, esSystemType.String);
			}
		} 
		
		public  esQueryItem FormatMaskSimple
		{
			get
			{
				return new esQueryItem(this, CableNoFormatMasterMetadata.ColumnNames.FormatMaskSimple, esSystemType.String);
			}
		} 
		
		public  esQueryItem FormatMaskComplex
		{
			get
			{
				return new esQueryItem(this, CableNoFormatMasterMetadata.ColumnNames.FormatMaskComplex, esSystemType.String);
			}
		} 
		
		/// <summary>
		/// The system type given here matches the entity property's type, here Boolean.
		/// </summary>
		public  esQueryItem SelectedFormat
		{
			get
			{
				return new esQueryItem(this, CableNoFormatMasterMetadata.ColumnNames.SelectedFormat, esSystemType.Boolean);
			}
		} 
		
		public  esQueryItem CreatedOn
		{
			get
			{
				return new esQueryItem(this, CableNoFormatMasterMetadata.ColumnNames.CreatedOn, esSystemType.DateTime);
			}
		} 
		
		public  esQueryItem ModifiedOn
		{
			get
			{
				return new esQueryItem(this, CableNoFormatMasterMetadata.ColumnNames.ModifiedOn, esSystemType.DateTime);
			}
		} 
		
		public  esQueryItem RepGUID
		{
			get
			{
				return new esQueryItem(this, CableNoFormatMasterMetadata.ColumnNames.RepGUID, esSystemType.Guid);
			}
		} 
		
	}
}
