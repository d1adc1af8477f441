/*
 * Concrete query type for revision counter rows; the alias constructor names the query when it is
 * joined with others.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TblRevCounterQuery : esTblRevCounterQuery
	{
		public TblRevCounterQuery()
		{

		}

		public TblRevCounterQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
