/*
 * Concrete query for the sysnames-cables-sysnames rows; the alias constructor sets es.JoinAlias
 * for use in joins.
 */
#region Using directives

using System;
using System.Data.SqlClient;
using System.Diagnostics;
using EntitySpaces.Interfaces;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class SysnamesCablesSysnamesQuery : esSysnamesCablesSysnamesQuery
	{
		public SysnamesCablesSysnamesQuery()
		{

		}

		public SysnamesCablesSysnamesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
