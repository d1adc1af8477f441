/*
 * Concrete query over the SignalDefault table; the string constructor sets the alias under which
 * the table appears when the query is joined.
 */
using System;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class SignalDefaultQuery : esSignalDefaultQuery
	{
		public SignalDefaultQuery()
		{

		}
		
		public SignalDefaultQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
