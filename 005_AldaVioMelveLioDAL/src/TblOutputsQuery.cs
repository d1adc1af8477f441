/*
 * Typed query for the outputs table; the second constructor sets a join alias so this query can be
 * used inside a join.
 */
using System;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Diagnostics;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TblOutputsQuery : esTblOutputsQuery
	{
		public TblOutputsQuery()
			: base()
		{

		}
		
		public TblOutputsQuery(string joinAlias)
			: base()
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
