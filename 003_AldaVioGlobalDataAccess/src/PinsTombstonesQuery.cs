/*
 * Query type for PinsTombstones; the alias constructor names this query for use in joins.
 */
using System;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;


	
namespace AldaVio.GlobalDataAccess
{
	/// <summary>
	/// Encapsulates the 'PinsTombstones' table
	/// </summary>

	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class PinsTombstonesQuery : esPinsTombstonesQuery
	{
		public PinsTombstonesQuery() : base()
		{
			
		}
		
		public PinsTombstonesQuery(string joinAlias)
		{
			// The base constructor still runs implicitly first.
			base.es.JoinAlias = joinAlias;
		}
	}
	
}
