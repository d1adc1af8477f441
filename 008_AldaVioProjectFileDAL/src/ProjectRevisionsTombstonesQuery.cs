/*
 * The concrete dynamic query type; the joinAlias constructor sets the alias that tells this table
 * apart inside a joined query.
 */
using System;
using System.Diagnostics;
using System.Data.Common;


using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class ProjectRevisionsTombstonesQuery : esProjectRevisionsTombstonesQuery
	{
		public ProjectRevisionsTombstonesQuery()
		{
		}

		public ProjectRevisionsTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
	}
}
