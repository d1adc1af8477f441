/*
 * Query classes for the ProjectInfoTombstones table, exposing its ID, DeletedPK and DeletedDate
 * columns as query items.
 */
using System;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
    /// Encapsulates the 'ProjectInfoTombstones' table
    /// </summary>

	[Serializable]
	public abstract class esProjectInfoTombstonesQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get{ return ProjectInfoTombstonesMetadata.Meta(); }
		}
		
		/// <summary>
		/// Each access creates a new query item bound to the named column and its type.
		/// </summary>
		public esQueryItem Id
        {
            get { return new esQueryItem(this, "ID", esSystemType.Guid); }
        }

		public esQueryItem DeletedPK
        {
            get { return new esQueryItem(this, "DeletedPK", esSystemType.Guid); }
        }

		public esQueryItem DeletedDate
        {
            get { return new esQueryItem(this, "DeletedDate", esSystemType.DateTime); }
        }
	}



	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class ProjectInfoTombstonesQuery : esProjectInfoTombstonesQuery
	{
		public ProjectInfoTombstonesQuery()
		{

		}		
		
		/// <summary>
		/// The alias names this query when it takes part in a join.
		/// </summary>
		public ProjectInfoTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
