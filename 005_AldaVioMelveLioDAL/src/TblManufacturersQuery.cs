/*
 * Concrete manufacturer query; the joinAlias constructor names this query's table when it takes
 * part in a joined query.
 */
using System;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Data.OleDb;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TblManufacturersQuery : esTblManufacturersQuery
	{
		public TblManufacturersQuery()
		{
		}
		
		public TblManufacturersQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
	}
}
