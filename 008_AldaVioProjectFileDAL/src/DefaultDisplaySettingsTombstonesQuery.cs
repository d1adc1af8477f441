/*
 * Concrete query over DefaultDisplaySettingsTombstones rows. The joinAlias constructor sets the
 * alias this query uses when it is joined into another query.
 */
using System;
using System.Data.SqlClient;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Diagnostics;


namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class DefaultDisplaySettingsTombstonesQuery : esDefaultDisplaySettingsTombstonesQuery
	{
		#region Constructors
		public DefaultDisplaySettingsTombstonesQuery() : base()
		{
		}
		
		public DefaultDisplaySettingsTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		#endregion
	}
}
