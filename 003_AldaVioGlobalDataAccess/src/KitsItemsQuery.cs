/*
 * Builds queries over kit item rows. The string constructor sets es.JoinAlias so the query can be
 * referred to by that alias inside a join.
 */
#region Using directives

using System;
using System.Data.SqlClient;

using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

#endregion

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class KitsItemsQuery : esKitsItemsQuery
	{
        public KitsItemsQuery()
        {

        }

		public KitsItemsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
