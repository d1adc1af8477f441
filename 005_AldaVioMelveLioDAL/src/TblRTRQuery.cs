/*
 * Concrete query type for TblRTR; the second constructor sets a join alias so the query can be
 * named within a join.
 */
using System;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.MelveLio.DAL;
using System.Xml.Serialization;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TblRTRQuery : esTblRTRQuery
	{
		public TblRTRQuery()
		{
			
		}
		
		public TblRTRQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
