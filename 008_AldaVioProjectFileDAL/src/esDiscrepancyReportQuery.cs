/*
 * Builds typed query columns for the DiscrepancyReport table. Each property returns a new
 * esQueryItem tied to this query, carrying the column name and its system type, and Meta supplies
 * the table's shared metadata instance. The concrete DiscrepancyReportQuery can be given a join
 * alias through its second constructor.
 */
using System;
using System.Data.Common;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esDiscrepancyReportQuery : esDynamicQuery
	{
		protected override IMetadata Meta
		{
			get { return DiscrepancyReportMetadata.Meta(); }
		}
		
		/// <summary>
		/// A new item is created on every access, so two reads of the same property give separate
		/// objects bound to the same query and column.
		/// </summary>
		public esQueryItem DiscrepGUID
		{
			get { return new esQueryItem(this, DiscrepancyReportMetadata.ColumnNames.DiscrepGUID, esSystemType.Guid); }
		} 
		
		public esQueryItem Category
		{
			get { return new esQueryItem(this, DiscrepancyReportMetadata.ColumnNames.Category, esSystemType.String); }
		} 
		
		public esQueryItem SysName
		{
			get { return new esQueryItem(this, DiscrepancyReportMetadata.ColumnNames.SysName, esSystemType.String); }
		} 
		
		public esQueryItem Port
		{
			get { return new esQueryItem(this, DiscrepancyReportMetadata.ColumnNames.Port, esSystemType.String); }
		} 
		
		public esQueryItem PortType
		{
			get { return new esQueryItem(this, DiscrepancyReportMetadata.ColumnNames.PortType, esSystemType.String); }
		} 
		
		public esQueryItem Description
		{
			get { return new esQueryItem(this, DiscrepancyReportMetadata.ColumnNames.Description, esSystemType.String); }
		} 
		
		public esQueryItem CableNo
		{
			get { return new esQueryItem(this, DiscrepancyReportMetadata.ColumnNames.CableNo, esSystemType.String); }
		} 
		
		public esQueryItem CreatedOn
		{
			get { return new esQueryItem(this, DiscrepancyReportMetadata.ColumnNames.CreatedOn, esSystemType.DateTime); }
		} 
		
		public esQueryItem ModifiedOn
		{
			get { return new esQueryItem(this, DiscrepancyReportMetadata.ColumnNames.ModifiedOn, esSystemType.DateTime); }
		} 
		
		public esQueryItem RepGUID
		{
			get { return new esQueryItem(this, DiscrepancyReportMetadata.ColumnNames.RepGUID, esSystemType.Guid); }
		} 
	}
	
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class DiscrepancyReportQuery : esDiscrepancyReportQuery
	{
		public DiscrepancyReportQuery()
		{
		
		}
		
		/// <summary>
		/// Sets es.JoinAlias at construction, before any column item is taken from the query.
		/// </summary>
		public DiscrepancyReportQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
	

}
