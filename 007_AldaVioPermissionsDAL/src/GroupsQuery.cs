/*
 * Concrete groups query. The alias constructor stores the alias in es.JoinAlias, so the query can
 * act as a named source in a join.
 */
using System;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.Permissions.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class GroupsQuery : esGroupsQuery
	{
		public GroupsQuery()
		{
		}
		
		public GroupsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
