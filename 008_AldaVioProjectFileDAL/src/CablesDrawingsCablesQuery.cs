/*
 * Typed query for cable-on-drawing rows; the alias constructor sets the join alias so the query
 * can be used inside joins.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Xml.Serialization;
using System.Diagnostics;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class CablesDrawingsCablesQuery : esCablesDrawingsCablesQuery
	{
		public CablesDrawingsCablesQuery()
		{
			
		}		
		
		public CablesDrawingsCablesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}	
	}
}
