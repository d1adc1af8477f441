/*
 * Concrete query for settings value enums tombstones; the alias constructor sets es.JoinAlias so
 * it can take part in a join.
 */
#region Using directives

using System;
using System.Data.SqlClient;
using System.Diagnostics;
using EntitySpaces.Interfaces;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class SettingsValueEnumsTombstonesQuery : esSettingsValueEnumsTombstonesQuery
	{
		public SettingsValueEnumsTombstonesQuery()
		{

		}

		public SettingsValueEnumsTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
