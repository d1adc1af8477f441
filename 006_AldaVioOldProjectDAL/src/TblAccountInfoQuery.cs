/*
 * Concrete dynamic query for the account-info table; the alias constructor stores a join alias on
 * the query's es settings.
 */
using System;
using System.Data.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TblAccountInfoQuery : esTblAccountInfoQuery
	{
		public TblAccountInfoQuery()
		{
		}
		
		public TblAccountInfoQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
