/*
 * Provides the concrete, serializable query type for OutputsTombstones; the second constructor
 * stores a join alias for use in joined queries.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using AldaVio.GlobalDataAccess;
namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class OutputsTombstonesQuery : esOutputsTombstonesQuery
	{
		public OutputsTombstonesQuery()
		{
		}

		public OutputsTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
