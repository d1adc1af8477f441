/*
 * Concrete query over the tblBOMMaster columns; the second constructor sets the alias this query
 * uses when joined to another.
 */
using System;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TblBOMMasterQuery : esTblBOMMasterQuery
	{
		public TblBOMMasterQuery()
		{
	
		}
		
		public TblBOMMasterQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
