/*
 * Concrete, serializable query over the columns of esColorCodesTombstonesQuery; the second
 * constructor also stores a join alias on the query.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Diagnostics;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class ColorCodesTombstonesQuery : esColorCodesTombstonesQuery
	{
		public ColorCodesTombstonesQuery()
		{
		}
		
		public ColorCodesTombstonesQuery(string joinAlias)
		{
			// The alias is stored on the query's es settings so this query can be referred to by
			// that name when it is joined.
			this.es.JoinAlias = joinAlias;
		}
	}
}
