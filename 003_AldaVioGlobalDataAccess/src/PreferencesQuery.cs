/*
 * Exposes the Preferences query for EntitySpaces; passing joinAlias tags the query so it can take
 * part in joins.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public partial class PreferencesQuery : esPreferencesQuery
	{
		public PreferencesQuery()
		{
		
		}
	
		public PreferencesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
