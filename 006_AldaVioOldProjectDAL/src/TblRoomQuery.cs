/*
 * Concrete room query class; the alias constructor sets es.JoinAlias to the given name.
 */
using System;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TblRoomQuery : esTblRoomQuery
	{
		public TblRoomQuery()
		{
		}
		
		public TblRoomQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
