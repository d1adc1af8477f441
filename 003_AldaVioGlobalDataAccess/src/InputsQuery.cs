/*
 * Typed EntitySpaces query for Inputs; the string constructor sets es.JoinAlias so the query can
 * take part in joins under that alias.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class InputsQuery : esInputsQuery
	{
		public InputsQuery()
		{

		}	
		
		public InputsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

	}
}
