/*
 * Concrete dynamic query for drawings tombstones; the alias constructor names this query's table
 * for use in joins.
 */
using System;
using System.Data.SqlClient;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class DrawingsTombstonesQuery : esDrawingsTombstonesQuery
	{
		public DrawingsTombstonesQuery()
		{

		}
		
		public DrawingsTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}	
	}
}
