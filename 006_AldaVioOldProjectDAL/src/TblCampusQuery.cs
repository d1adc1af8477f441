/*
 * Concrete campus query; the alias overload names this table instance when it takes part in a
 * join.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TblCampusQuery : esTblCampusQuery
	{
		public TblCampusQuery()
		{
		}
		
		public TblCampusQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
