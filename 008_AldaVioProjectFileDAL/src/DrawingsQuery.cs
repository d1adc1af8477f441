/*
 * Query type for drawings. The string constructor stores the alias used when this query takes part
 * in a join.
 */
using System;
using System.Xml.Serialization;
using System.Diagnostics;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class DrawingsQuery : esDrawingsQuery
	{
	    public DrawingsQuery() : base()
	    {
	    }

	    public DrawingsQuery(string joinAlias) : base()
	    {
	        base.es.JoinAlias = joinAlias;
	    }
	}
}
