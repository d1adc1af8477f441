/*
 * The concrete query class for preferences tombstones. It adds only constructors, one of which
 * takes a join alias.
 */
using System;

using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess 
{
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class PreferencesTombstonesQuery : esPreferencesTombstonesQuery
	{	
		public PreferencesTombstonesQuery() {}
		
		/// <summary>
		/// Stores the alias in es.JoinAlias so the query has its own name when joined with other
		/// queries.
		/// </summary>
		public PreferencesTombstonesQuery(string joinAlias)
        { 
			this.es.JoinAlias = joinAlias;	
		}		
	}
}
