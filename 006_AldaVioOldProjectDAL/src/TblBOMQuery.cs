/*
 * Concrete query over the TblBOM columns; the second constructor stores a join alias in
 * es.JoinAlias for use when this query is joined.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using AldaVio.OldProject.DAL;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TblBOMQuery : esTblBOMQuery
	{
		public TblBOMQuery()
		{
			
		}
		
		public TblBOMQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
