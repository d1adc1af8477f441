/*
 * A concrete cable-types query. The joinAlias constructor sets this query's alias so it can be
 * used in joins.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TblCableTypesQuery : esTblCableTypesQuery
	{
		public TblCableTypesQuery()
		{

		}		
		
		public TblCableTypesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
