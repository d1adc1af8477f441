/*
 * Concrete query for the LockSysTombstones table. The string constructor sets the alias this query
 * uses when it takes part in joins.
 */
using System;
using System.Diagnostics;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class LockSysTombstonesQuery : esLockSysTombstonesQuery
	{
		public LockSysTombstonesQuery()
	        {
	        }
	        
	        public LockSysTombstonesQuery(string joinAlias)
	        {
	        	this.es.JoinAlias = joinAlias;
	        }		
	}
}
