/*
 * Concrete query type for TblRTROutputs; the alias constructor stores the name by which this query
 * is referenced when it is joined to other queries.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.MelveLio.DAL;

namespace AldaVio.MelveLio.DAL
{
	[Serializable, System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TblRTROutputsQuery : esTblRTROutputsQuery
	{
		public TblRTROutputsQuery() : base()
		{
			
		}
		
		public TblRTROutputsQuery(string joinAlias) : base()
		{
			this.es.JoinAlias = joinAlias;
		}
	}

}
