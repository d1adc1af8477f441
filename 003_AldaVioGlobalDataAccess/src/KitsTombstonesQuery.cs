using System;
using System.Data.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class KitsTombstonesQuery : esKitsTombstonesQuery
	{
		public KitsTombstonesQuery()
		{
		}

		/// <summary>
		/// The alias names this query's table when it is joined into another query.
		/// </summary>
		public KitsTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
