/*
 * Query class for TblPinOutProfiles. The joinAlias constructor stores the alias under es, so this
 * query's columns can be told apart when it is joined with other queries.
 */
using System;
using System.Data.Common;
using System.Diagnostics;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.MelveLio.DAL
{
    [Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TblPinOutProfilesQuery : esTblPinOutProfilesQuery
	{
		public TblPinOutProfilesQuery()
		{
		}

		public TblPinOutProfilesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
    }
}
