/*
 * A concrete query over SignalTypes; the alias constructor sets the join alias that names this
 * query when it is joined with others.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class SignalTypesQuery : esSignalTypesQuery
	{
		public SignalTypesQuery()
		{
		}
		
		public SignalTypesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
