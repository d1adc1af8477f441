/*
 * Concrete query for TblJFRowCol; the string constructor sets the alias this query uses in joins.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TblJFRowColQuery : esTblJFRowColQuery
	{
		public TblJFRowColQuery()
		{
			
		}
		
		public TblJFRowColQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
