/*
 * Concrete query for CircuitsTombstones; the alias constructor sets es.JoinAlias so the query can
 * take part in joins.
 */
using System;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class CircuitsTombstonesQuery : esCircuitsTombstonesQuery
	{
		public CircuitsTombstonesQuery()
		{
		}

		public CircuitsTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
