/*
 * Concrete tblElevation query; the second constructor sets the alias used when this query joins
 * others.
 */
using System;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TblElevationQuery : esTblElevationQuery
	{
		public TblElevationQuery()
		{
		}

		public TblElevationQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
