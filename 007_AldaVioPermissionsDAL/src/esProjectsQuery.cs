/*
 * Query base for projects. Each property builds a new esQueryItem bound to this query, naming its
 * column and type, with ProjectGUID typed as Guid; Meta comes from ProjectsMetadata.
 */
using System;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.Permissions.DAL
{
	[Serializable]
	public abstract class esProjectsQuery : esDynamicQuery
	{
		#region Private Methods
		
		protected override IMetadata Meta
		{
			get { return ProjectsMetadata.Meta(); }
		}

		#endregion
		
		#region QueryItem Members
		
		public esQueryItem ProjectName
		{
			get { return new esQueryItem(this, "ProjectName", esSystemType.String); }
		} 
		
		public esQueryItem ProjectPath
		{
			get { return new esQueryItem(this, "ProjectPath", esSystemType.String); }
		} 
		
		public esQueryItem ProjectGUID
		{
			get { return new esQueryItem(this, "ProjectGUID", esSystemType.Guid); }
		} 
		
		#endregion
		
	}
}
