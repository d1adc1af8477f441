/*
 * Typed query for project revisions; the joinAlias overload sets es.JoinAlias so the query can be
 * joined under that alias.
 */
using System;
using System.Data.Common;
using System.Xml.Serialization;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class ProjectRevisionsQuery : esProjectRevisionsQuery
	{
		public ProjectRevisionsQuery() : base()
		{
		}

		public ProjectRevisionsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
