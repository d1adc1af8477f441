namespace AldaVio.ProjectFile.DAL
{
	using System;
	using System.Data.SqlClient;
	using System.Data.SqlTypes;
	using System.Diagnostics;
	using EntitySpaces.Interfaces;
	using EntitySpaces.Core;
	
	/// <summary>
	/// Represents the Query object for the System table.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class SystemsQuery : esSystemsQuery
	{
		/// <summary>
		/// Query object for the table, with no join alias set.
		/// </summary>
		public SystemsQuery() : base()
		{
		}
		
		/// <summary>
		/// Gives this query an alias so it can be joined with other queries.
		/// </summary>
		public SystemsQuery(string joinAlias) : base()
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
