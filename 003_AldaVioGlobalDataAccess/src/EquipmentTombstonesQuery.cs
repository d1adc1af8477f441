/*
 * Concrete query for EquipmentTombstones; the alias constructor sets es.JoinAlias so this query's
 * columns can be told apart in joins.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class EquipmentTombstonesQuery : esEquipmentTombstonesQuery
	{
		public EquipmentTombstonesQuery()
		{

		}
		
		public EquipmentTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
