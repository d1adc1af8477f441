/*
 * Concrete query for unassigned systems; the second constructor sets es.JoinAlias from the given
 * alias.
 */
using System;
using System.Diagnostics;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class UnassignedSystemsQuery : esUnassignedSystemsQuery
	{
        public UnassignedSystemsQuery()
		{
		}
		
		public UnassignedSystemsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}		
	}
}
