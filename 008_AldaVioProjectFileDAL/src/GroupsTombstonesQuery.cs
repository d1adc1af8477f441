/*
 * Concrete query over group tombstone rows, built on esGroupsTombstonesQuery; the string
 * constructor sets a join alias so the query can be used in a join.
 */
using System;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

using System.Xml.Serialization;
using System.Diagnostics;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class GroupsTombstonesQuery : esGroupsTombstonesQuery
	{
		public GroupsTombstonesQuery()
		{
		}
		
		public GroupsTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
