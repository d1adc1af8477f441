/*
 * Concrete dynamic query for tombstone rows; the alias constructor names this query's table for
 * use in joins.
 */
using System;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class BOMMasterTombstonesQuery : esBOMMasterTombstonesQuery
	{
		public BOMMasterTombstonesQuery()
		{
		}

		public BOMMasterTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
