/*
 * Concrete tombstone query; the alias constructor names this query for use in joins by setting
 * es.JoinAlias.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;


namespace AldaVio.GlobalDataAccess {

	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class PinOutProfilesTombstonesQuery : esPinOutProfilesTombstonesQuery
	{
		public PinOutProfilesTombstonesQuery()
			: base()
		{
		}
		
		public PinOutProfilesTombstonesQuery(string joinAlias)
			: base()
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
