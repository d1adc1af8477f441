/*
 * Concrete query over the DrawingRevisionsTombstones columns; the joinAlias constructor stores the
 * alias in es.JoinAlias, the name this query goes by in a join.
 */
using System;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class DrawingRevisionsTombstonesQuery : esDrawingRevisionsTombstonesQuery
	{
		public DrawingRevisionsTombstonesQuery()
		{
		}		
	
		public DrawingRevisionsTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
