/*
 * Declares the columns of the sales master data table that dynamic queries can use. Meta ties the
 * query to SalesMasterDataMetadata. Each property returns a new esQueryItem that pairs this query
 * with a column name from that metadata and with the column's system type. Callers combine these
 * items into Where, Select or OrderBy expressions. Every access builds a new item, so an item
 * carries no state from one expression to the next.
 */
using System;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{

	[Serializable]
	abstract public class esSalesMasterDataQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get { return AldaVio.ProjectFile.DAL.SalesMasterDataMetadata.Meta(); }
		}
		

		/// <summary>
		/// Guid-typed key column; conditions compare it against Guid values.
		/// </summary>
		public esQueryItem SalesMasterGUID
		{
			get { return new esQueryItem(this, SalesMasterDataMetadata.ColumnNames.SalesMasterGUID, esSystemType.Guid); }
		} 
		
		public esQueryItem DocType
		{
			get { return new esQueryItem(this, SalesMasterDataMetadata.ColumnNames.DocType, esSystemType.String); }
		} 
		
		public esQueryItem DocNo
		{
			get { return new esQueryItem(this, SalesMasterDataMetadata.ColumnNames.DocNo, esSystemType.String); }
		} 
		
		/// <summary>
		/// Order here is a String column, not a sort clause.
		/// </summary>
		public esQueryItem Order
		{
			get { return new esQueryItem(this, SalesMasterDataMetadata.ColumnNames.Order, esSystemType.String); }
		} 
		
		public esQueryItem JobNo
		{
			get { return new esQueryItem(this, SalesMasterDataMetadata.ColumnNames.JobNo, esSystemType.String); }
		} 
		
		public esQueryItem ProjectName
		{
			get { return new esQueryItem(this, SalesMasterDataMetadata.ColumnNames.ProjectName, esSystemType.String); }
		} 
		
		public esQueryItem SellToName
		{
			get { return new esQueryItem(this, SalesMasterDataMetadata.ColumnNames.SellToName, esSystemType.String); }
		} 
		
		public esQueryItem RelatedProjectNo
		{
			get { return new esQueryItem(this, SalesMasterDataMetadata.ColumnNames.RelatedProjectNo, esSystemType.String); }
		} 
		
		public esQueryItem FileName
		{
			get { return new esQueryItem(this, SalesMasterDataMetadata.ColumnNames.FileName, esSystemType.String); }
		} 
		
		/// <summary>
		/// Guid-typed, like the key and RepGUID.
		/// </summary>
		public esQueryItem ProjectID
		{
			get { return new esQueryItem(this, SalesMasterDataMetadata.ColumnNames.ProjectID, esSystemType.Guid); }
		} 
		
		public esQueryItem FilePath
		{
			get { return new esQueryItem(this, SalesMasterDataMetadata.ColumnNames.FilePath, esSystemType.String); }
		} 
		
		public esQueryItem CreatedOn
		{
			get { return new esQueryItem(this, SalesMasterDataMetadata.ColumnNames.CreatedOn, esSystemType.DateTime); }
		} 
		
		public esQueryItem ModifiedOn
		{
			get { return new esQueryItem(this, SalesMasterDataMetadata.ColumnNames.ModifiedOn, esSystemType.DateTime); }
		} 
		
		public esQueryItem RepGUID
		{
			get { return new esQueryItem(this, SalesMasterDataMetadata.ColumnNames.RepGUID, esSystemType.Guid); }
		} 
		
	}
}
