/*
 * Provides the concrete, serializable query type for Outputs, which can carry a join alias when it
 * is used in joined queries.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using AldaVio.GlobalDataAccess;
namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class OutputsQuery : esOutputsQuery
	{
		public OutputsQuery()
		{
		}

		public OutputsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
