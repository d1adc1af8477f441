/*
 * Concrete query for signal-type rows; the alias constructor lets the query take part in joins
 * under that name.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
    public class TblSignalTypeQuery : esTblSignalTypeQuery
	{
		public TblSignalTypeQuery()
		{
		}
		
		public TblSignalTypeQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	    #region High-Level Methods
		#endregion	
	}
}
