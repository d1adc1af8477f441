/*
 * Builds dynamic queries over the ProjectSignalTypesTombstones table. The abstract base binds each
 * query to that table's metadata and creates a fresh typed query item for a column each time a
 * property is read. The concrete class supplies the constructors, one of which sets a join alias.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'ProjectSignalTypesTombstones' table
	/// </summary>

	[Serializable]
	abstract public class esProjectSignalTypesTombstonesQuery : esDynamicQuery
	{
		#region Default
		protected override IMetadata Meta
		{
			get { return ProjectSignalTypesTombstonesMetadata.Meta(); }
		}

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
		#endregion
	}

	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class ProjectSignalTypesTombstonesQuery : esProjectSignalTypesTombstonesQuery
	{
		public ProjectSignalTypesTombstonesQuery()
		{

		}	
	
		/// <summary>
		/// The alias names this query's table when it is joined with other queries.
		/// </summary>
		public ProjectSignalTypesTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}	
	}

}
