/*
 * Concrete query type for cable pairs; the second constructor stores the given join alias in the
 * query's es settings.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.MelveLio.DAL;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TblCablePairsQuery : esTblCablePairsQuery
	{
		public TblCablePairsQuery() : base()
		{
		}
		
		public TblCablePairsQuery(string joinAlias) : base()
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
