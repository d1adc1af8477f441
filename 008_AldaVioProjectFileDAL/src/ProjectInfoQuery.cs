/*
 * Typed query for ProjectInfo rows. The alias constructor sets the join alias this query uses when
 * it takes part in a join.
 */
#region Using Directives

using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class ProjectInfoQuery : esProjectInfoQuery
	{
		public ProjectInfoQuery() : base()
		{
		}
		
		public ProjectInfoQuery(string joinAlias) : base()
		{
			this.es.JoinAlias = joinAlias;
		}

	}
}
