/*
 * Concrete TblEquipment query; the string constructor stores a join alias in es.JoinAlias so the
 * table can be named distinctly in joins.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Diagnostics;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TblEquipmentQuery : esTblEquipmentQuery
	{
		public TblEquipmentQuery() {}
		public TblEquipmentQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
