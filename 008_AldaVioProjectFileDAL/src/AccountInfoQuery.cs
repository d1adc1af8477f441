/*
 * Query type for AccountInfo rows; the string constructor sets the alias the query uses when
 * joined.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class AccountInfoQuery : esAccountInfoQuery
	{
		public AccountInfoQuery()
		{
		}

		public AccountInfoQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

	}
}
