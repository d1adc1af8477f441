/*
 * Typed dynamic query for ManufacturersTombstones. The alias overload sets the join alias this
 * query uses when it takes part in a join.
 */
using System;
using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class ManufacturersTombstonesQuery : esManufacturersTombstonesQuery
	{
		public ManufacturersTombstonesQuery()
		{
		}

		public ManufacturersTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
