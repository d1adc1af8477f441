/*
 * The concrete Users query; the alias constructor sets es.JoinAlias, the name this query uses when
 * it takes part in a join.
 */
using System;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.Permissions.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class UsersQuery : esUsersQuery
	{
		public UsersQuery()
		{
		}
		
		public UsersQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
