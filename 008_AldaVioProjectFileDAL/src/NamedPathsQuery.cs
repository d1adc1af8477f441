/*
 * Defines the concrete query type for the NamedPaths table, optionally tagged with a join alias.
 */
using System;
using System.Data.SqlClient;
using System.Xml.Serialization;
using AldaVio.ProjectFile.DAL;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
    /// <summary>
    /// Encapsulates the 'NamedPaths' table
    /// </summary>

    [Serializable]
    [System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
    public class NamedPathsQuery : esNamedPathsQuery
    {
        #region Constructors

        public NamedPathsQuery()
        {
 
        }
		
		/// <param name="joinAlias"></param>
        public NamedPathsQuery(string joinAlias)
        {
            // The alias is stored on es.JoinAlias when this query is used in a join.
            this.es.JoinAlias = joinAlias;
        }

        #endregion
    }
}
