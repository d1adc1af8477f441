/*
 * Concrete query over tblRackUnits. The alias constructor sets the name its table goes by when the
 * query is joined.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]	
	public class TblRackUnitsQuery : esTblRackUnitsQuery
	{
		public TblRackUnitsQuery()
		{
			
		}
		
		public TblRackUnitsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
