/*
 * Concrete query for the prefs table; the alias constructor stores joinAlias so the query can
 * stand for this table under that name in a join.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.OldProject.DAL
{	
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TblProjectPrefsQuery : esTblProjectPrefsQuery
	{
		public TblProjectPrefsQuery() : base() { }
		public TblProjectPrefsQuery(string joinAlias) : base()
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
