/*
 * Typed query for child cable rows; the string constructor sets the join alias used in joins.
 */
using System;
using System.Diagnostics;

namespace AldaVio.OldProject.DAL
{

	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TblChildCablesQuery : esTblChildCablesQuery
	{

		public TblChildCablesQuery()
		{
		}

		public TblChildCablesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

	}
}
