/*
 * Typed query over the sales master data tombstones. The second constructor sets a join alias so
 * that this query can be joined with others.
 */
#region Using directives

using System;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

#endregion

namespace AldaVio.ProjectFile.DAL {
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class SalesMasterDataTombstonesQuery : esSalesMasterDataTombstonesQuery
	{
		public SalesMasterDataTombstonesQuery()
		{
		}

		public SalesMasterDataTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	};
}
