/*
 * Builds query conditions on ProjectSettingsTombstones columns. Each property returns a new column
 * item bound to this query, and the concrete class adds an optional alias for use in joins.
 */
using System;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esProjectSettingsTombstonesQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get
			{
				return ProjectSettingsTombstonesMetadata.Meta();
			}
		}	
		
		public esQueryItem Id
		{
			get
			{
				// The property Id maps to the column named "ID".
				return new esQueryItem(this, "ID", esSystemType.Guid);
			}
		} 
		
		public esQueryItem DeletedPK
		{
			get
			{
				return new esQueryItem(this, "DeletedPK", esSystemType.Guid);
			}
		} 
		
		public esQueryItem DeletedDate
		{
			get
			{
				return new esQueryItem(this, "DeletedDate", esSystemType.DateTime);
			}
		} 
		
	}
}


namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class ProjectSettingsTombstonesQuery : esProjectSettingsTombstonesQuery
	{
		/// <summary>
		/// The alias names this query's table when it is joined into another query.
		/// </summary>
		public ProjectSettingsTombstonesQuery(string joinAlias) 
		{
			this.es.JoinAlias = joinAlias;
		}
		
		public ProjectSettingsTombstonesQuery() 
		{
		}
		
	}
}
