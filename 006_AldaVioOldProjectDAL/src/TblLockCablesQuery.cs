/*
	This query object supports "chaining".  That means that you do not need to save
	these objects (unless you want to).
	
	For example: 
		query.es.Top = 10;
		query
			.Select(query.Column1, query.Column2)
			.Where(query.Column1 == "Value")
			.OrderBy(query.Column2.Ascending);
		
	Will produce a top 10 query :).
	
*/
using System;
using System.Data;
using System.Data.Common;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{
	/// <summary>
	/// Concrete query. Chained calls such as Select, Where and OrderBy build the SQL, as the header
	/// shows.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TblLockCablesQuery : esTblLockCablesQuery
	{
		#region Query Logic
		public TblLockCablesQuery()
		{
			
		}
		
		/// <summary>
		/// The alias names this table when it is used in a join.
		/// </summary>
		public TblLockCablesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		#endregion
	}
	
	



}
