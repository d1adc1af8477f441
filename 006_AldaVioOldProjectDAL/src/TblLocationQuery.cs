/*
 * Concrete query over the location table; the string constructor stores a join alias on the
 * query's es settings.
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
	public class TblLocationQuery : esTblLocationQuery
	{
		public TblLocationQuery()
		{

		}

		public TblLocationQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
