/*
 * Concrete query type that entities and collections create; the second constructor sets the join
 * alias used to refer to this query in joins.
 */
using System;
using System.Data.Common;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TblLockSysQuery : esTblLockSysQuery
	{
		public TblLockSysQuery()
		{
		}
		
		public TblLockSysQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}		
	}
}
