/*
 * Concrete query for drawings; the constructor taking a string stores it as the query's join
 * alias, while the parameterless one leaves the alias unset.
 */
#region Using directives

using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

#endregion

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TblDrawingsQuery : esTblDrawingsQuery
	{
		public TblDrawingsQuery()
		{

		}
		
		public TblDrawingsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		
	}
}
