/*
 * Concrete query over tblPID; the second constructor sets es.JoinAlias for use when this query
 * takes part in a join.
 */
using System;
using System.Data.Common;
using System.Diagnostics;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL 
{
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TblPIDQuery : esTblPIDQuery
	{
		public TblPIDQuery()
		{
		}
		
		public TblPIDQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
	}
}
