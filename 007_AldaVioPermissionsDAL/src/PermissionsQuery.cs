/*
 * Concrete query over the Permissions table. The joinAlias overload names this query when it takes
 * part in a join.
 */
using System;


using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.Permissions.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class PermissionsQuery : esPermissionsQuery
	{
		public PermissionsQuery()
		{

		}
		
		public PermissionsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
