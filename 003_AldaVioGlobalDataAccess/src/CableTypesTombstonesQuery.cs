/*
 * Concrete query over the cable types tombstones columns. The alias constructor sets the name this
 * query takes when it is joined with others.
 */
using System;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;


namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class CableTypesTombstonesQuery : esCableTypesTombstonesQuery
	{		
		public CableTypesTombstonesQuery()
		{

		}		
		
		public CableTypesTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}		
	}
}
