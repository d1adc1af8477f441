/*
 * Concrete query over the rack table; the second constructor sets a join alias for joins.
 */
using System;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TblRackQuery : esTblRackQuery
	{
		public TblRackQuery()
		{
		}

		public TblRackQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
