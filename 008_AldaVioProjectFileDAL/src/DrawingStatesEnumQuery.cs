/*
 * Concrete query for drawing-state rows; the string constructor sets the alias this query uses
 * when it is joined to another.
 */
using System;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class DrawingStatesEnumQuery : esDrawingStatesEnumQuery
	{
		public DrawingStatesEnumQuery()
		{

		}
		
		public DrawingStatesEnumQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
