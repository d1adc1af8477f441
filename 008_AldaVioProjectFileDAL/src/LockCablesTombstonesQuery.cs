/*
 * Concrete dynamic query over LockCables_tombstones; the alias constructor names it for joins with
 * other queries.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Diagnostics;


namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class LockCablesTombstonesQuery : esLockCablesTombstonesQuery
	{
		public LockCablesTombstonesQuery()
		{

		}		
		
		public LockCablesTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
