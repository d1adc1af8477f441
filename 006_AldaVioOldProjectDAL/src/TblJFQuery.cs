/*
 * Concrete query type that TblJF and TblJFCollection create; the second constructor also sets a
 * join alias.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.OldProject.DAL
{
	
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TblJFQuery : esTblJFQuery
	{
		public TblJFQuery()
		{
		}
		
		public TblJFQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
