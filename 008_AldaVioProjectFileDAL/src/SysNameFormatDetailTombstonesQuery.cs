/*
 * Instantiable query for the detail tombstone table; the optional alias names this query when it
 * takes part in a join.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Diagnostics;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class SysNameFormatDetailTombstonesQuery : esSysNameFormatDetailTombstonesQuery
	{
		public SysNameFormatDetailTombstonesQuery()
		{
			
		}
		
		public SysNameFormatDetailTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
