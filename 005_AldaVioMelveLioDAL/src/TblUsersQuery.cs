/*
 * Concrete query for the tblUsers table that adds only constructors to its base.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using System.Diagnostics;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.MelveLio.DAL
{	
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TblUsersQuery : esTblUsersQuery
	{
		public TblUsersQuery()
			: base()
		{
		}
		
		/// <summary>
		/// Sets the alias under which this query is referred to in a join.
		/// </summary>
		public TblUsersQuery(string joinAlias)
			: base()
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
