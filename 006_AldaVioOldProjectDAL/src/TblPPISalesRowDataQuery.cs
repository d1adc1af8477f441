/*
 * Concrete query type for TblPPISalesRowData that adds only constructors to the column items
 * inherited from the abstract query.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
#region SchemaName Using Statement
using AldaVio.OldProject.DAL;
#endregion

namespace AldaVio.OldProject.DAL
{
	/// <summary>
	/// Represents the Query class for working with 'TblPPISalesRowData'.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TblPPISalesRowDataQuery : esTblPPISalesRowDataQuery
	{
		public TblPPISalesRowDataQuery() 
		{
		}
		
		/// <summary>
		/// Stores the alias this query goes by when it is used in a join.
		/// </summary>
		public TblPPISalesRowDataQuery(string joinAlias) 
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
