/*
 * Concrete query class for named-path entities; the alias constructor stores joinAlias in
 * es.JoinAlias so the query can join.
 */
using System;
using System.Data.SqlTypes;
using System.Diagnostics;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TblNamedPathsQuery : esTblNamedPathsQuery
	{
		public TblNamedPathsQuery()
		{
		}

		public TblNamedPathsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
