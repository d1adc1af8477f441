/*
 * Concrete query over the PermissionsTombstones columns; passing joinAlias stores it in
 * es.JoinAlias, the name this query goes by in a join.
 */
using System;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class PermissionsTombstonesQuery : esPermissionsTombstonesQuery
	{
		public PermissionsTombstonesQuery()
		{
		}		
	
		public PermissionsTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
