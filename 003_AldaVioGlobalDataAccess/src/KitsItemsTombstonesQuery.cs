/*
 * Concrete, instantiable query for KitsItems tombstones; the second constructor sets the join
 * alias used when this query takes part in a join.
 */
using System;
using System.Diagnostics;

using EntitySpaces.Interfaces;
using AldaVio.GlobalDataAccess;


namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class KitsItemsTombstonesQuery : esKitsItemsTombstonesQuery
	{
		public KitsItemsTombstonesQuery()
		{
		}
		
		public KitsItemsTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
