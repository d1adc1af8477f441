/*
 * Concrete query type for the local-project table; the string constructor stores the given join
 * alias on the query's es settings.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Drawing.Design;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TblLocalProjectQuery : esTblLocalProjectQuery
	{
		public TblLocalProjectQuery()
		{

		}

		public TblLocalProjectQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
