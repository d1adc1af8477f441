/*
 * Typed query over the Permissions table; the alias constructor stores the alias in es.JoinAlias
 * so the query can be joined under that name.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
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
