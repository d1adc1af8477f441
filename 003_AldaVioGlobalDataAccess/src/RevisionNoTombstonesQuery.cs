using System;
using System.Data.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class RevisionNoTombstonesQuery : esRevisionNoTombstonesQuery
	{
		public RevisionNoTombstonesQuery()
		{
		}

		/// <summary>
		/// The alias names this query's table when it is joined with another query, so its columns
		/// are qualified by that alias.
		/// </summary>
		public RevisionNoTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
