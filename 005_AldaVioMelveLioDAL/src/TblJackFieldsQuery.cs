/*
 * Concrete query type for TblJackFields. Its string constructor stores a join alias on es for use
 * when the query takes part in joins.
 */
namespace AldaVio.MelveLio.DAL
{
	using System;
	using EntitySpaces.Interfaces;
	using EntitySpaces.Core;
	using System.Diagnostics;

	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TblJackFieldsQuery : esTblJackFieldsQuery
	{
		public TblJackFieldsQuery()
		{
		
		}
		
		public TblJackFieldsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
