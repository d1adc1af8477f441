/*
 * Query types for the tombstone table. The abstract base links the query to the shared metadata
 * and exposes one column item per column for building Where conditions, such as query.Id == id in
 * LoadByPrimaryKeyDynamic. The concrete class can be created with a join alias.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esWorkOrderDetailTombstonesQuery : esDynamicQuery
	{
		protected override IMetadata Meta
		{
			get { return WorkOrderDetailTombstonesMetadata.Meta(); }
		}
		
		/// <summary>
		/// Each access returns a new esQueryItem bound to this query and to the database column
		/// name, not the property name.
		/// </summary>
		public esQueryItem Id
		{
			get { return new esQueryItem(this, WorkOrderDetailTombstonesMetadata.ColumnNames.Id, esSystemType.Guid); }
		} 
		
		public esQueryItem DeletedPK
		{
			get { return new esQueryItem(this, WorkOrderDetailTombstonesMetadata.ColumnNames.DeletedPK, esSystemType.Guid); }
		} 
		
		public esQueryItem DeletedDate
		{
			get { return new esQueryItem(this, WorkOrderDetailTombstonesMetadata.ColumnNames.DeletedDate, esSystemType.DateTime); }
		} 
		
		protected esWorkOrderDetailTombstonesQuery()
		{
		}
	}
	
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class WorkOrderDetailTombstonesQuery : esWorkOrderDetailTombstonesQuery
	{
		public WorkOrderDetailTombstonesQuery()
		{

		}		
		
		/// <summary>
		/// Sets the alias under which this query's table is referenced when it is joined with other
		/// queries.
		/// </summary>
		public WorkOrderDetailTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}		
	}
}
