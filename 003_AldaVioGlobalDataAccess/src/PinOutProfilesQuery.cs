/*
 * The concrete query class for pin-out profiles; all the column accessors come from
 * esPinOutProfilesQuery.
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
	public class PinOutProfilesQuery : esPinOutProfilesQuery
	{	
		public PinOutProfilesQuery() {}
		
		/// <summary>
		/// Sets es.JoinAlias so that this query can be told apart from others when used in a join.
		/// </summary>
		public PinOutProfilesQuery(string joinAlias)
        { 
			this.es.JoinAlias = joinAlias;	
		}		
	}
}
