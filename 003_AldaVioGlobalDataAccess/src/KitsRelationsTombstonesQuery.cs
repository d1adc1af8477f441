/*
 * Concrete query for tombstone rows, usable alone or as an aliased participant in a join.
 */
using System;
using System.Data.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess
{

	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class KitsRelationsTombstonesQuery : esKitsRelationsTombstonesQuery
	{
		public KitsRelationsTombstonesQuery()
		{
		}
		
		/// <summary>
		/// The alias is kept on es.JoinAlias for use when joining.
		/// </summary>
		public KitsRelationsTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
