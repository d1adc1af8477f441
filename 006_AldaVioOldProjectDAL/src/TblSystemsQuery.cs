/*
 * Concrete query for the table. The second constructor sets the join alias that this query uses
 * when it takes part in a join.
 */
using System;
using System.Diagnostics;


using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TblSystemsQuery : esTblSystemsQuery
	{
		public TblSystemsQuery()
		{ }
		
		public TblSystemsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
