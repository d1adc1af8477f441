/*
 * Concrete query over tombstone columns; the joinAlias constructor sets the alias this query uses
 * when it is joined with others.
 */
using System;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class RelatedProjectsTombstonesQuery : esRelatedProjectsTombstonesQuery
	{
		public RelatedProjectsTombstonesQuery()
		{
		}

		public RelatedProjectsTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
