/*
 * Concrete query for TblCableNoFormatDetail; the string constructor sets es.JoinAlias for use when
 * this query is joined to another.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using EntitySpaces.Core;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TblCableNoFormatDetailQuery : esTblCableNoFormatDetailQuery
	{
		public TblCableNoFormatDetailQuery() 
		{
		}
		
		public TblCableNoFormatDetailQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
	}
}
