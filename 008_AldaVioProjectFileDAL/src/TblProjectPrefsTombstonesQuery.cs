/*
 * Concrete query over the tombstone table; the joinAlias overload sets the alias this query is
 * known by in joins.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TblProjectPrefsTombstonesQuery : esTblProjectPrefsTombstonesQuery
	{
		public TblProjectPrefsTombstonesQuery()
		{
		}

		public TblProjectPrefsTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
