/*
 * Concrete tblXP query; the string constructor stores a join alias for use in joined queries.
 */
using System;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using System.Diagnostics;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TblXPQuery : esTblXPQuery
	{
		public TblXPQuery(){}
		public TblXPQuery(string joinAlias){ this.es.JoinAlias = joinAlias; }
	}
}
