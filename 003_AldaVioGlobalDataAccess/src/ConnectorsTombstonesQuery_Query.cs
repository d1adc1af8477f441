/*
 * Concrete ConnectorsTombstones query. The second constructor stores joinAlias in es.JoinAlias for
 * use when this query is joined.
 */
using System;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public partial class ConnectorsTombstonesQuery : esConnectorsTombstonesQuery
	{
		public ConnectorsTombstonesQuery()
		{
		}
		
		public ConnectorsTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
