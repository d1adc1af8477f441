/*
 * Concrete TblPins query; the string constructor names the alias used for this table in joins.
 */
using System;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TblPinsQuery : esTblPinsQuery
	{
		public TblPinsQuery()
		{

		}

		public TblPinsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
