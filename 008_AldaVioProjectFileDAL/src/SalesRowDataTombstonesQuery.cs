/*
 * Typed query over the sales row tombstones table; the second constructor sets a join alias so the
 * query can be joined to other queries.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;  		




namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class SalesRowDataTombstonesQuery : esSalesRowDataTombstonesQuery
	{

        public SalesRowDataTombstonesQuery()
        {

        }

        public SalesRowDataTombstonesQuery(string joinAlias)
        {
            this.es.JoinAlias = joinAlias;
        }
    }
}
