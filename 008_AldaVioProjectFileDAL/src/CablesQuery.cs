/*
 * Concrete Cables query; the second constructor sets a join alias so this query's columns stay
 * distinguishable in joins.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class CablesQuery : esCablesQuery
	{
		public CablesQuery()
		{
		}

		public CablesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}	
	}
}
