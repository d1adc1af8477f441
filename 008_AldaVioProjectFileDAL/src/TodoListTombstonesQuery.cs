/*
 * Concrete query for the tombstone table; the second constructor sets the alias under which this
 * query is referenced in joins.
 */
using System;
using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TodoListTombstonesQuery : esTodoListTombstonesQuery
	{
		public TodoListTombstonesQuery()
		{
		}
		
		public TodoListTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
