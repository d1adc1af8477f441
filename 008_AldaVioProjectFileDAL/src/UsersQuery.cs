/*
 * Concrete query over users; the second constructor sets a join alias so this query can take part
 * in joins.
 */
using System;
using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]	
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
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
