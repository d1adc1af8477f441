/*
 * RevisionNoQuery is the concrete RevisionNo query; the optional constructor argument sets
 * es.JoinAlias for use when the query takes part in a join.
 */
using System;
using System.Data.Common;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class RevisionNoQuery : esRevisionNoQuery
	{
		public RevisionNoQuery()
		{
		}
		
		public RevisionNoQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
