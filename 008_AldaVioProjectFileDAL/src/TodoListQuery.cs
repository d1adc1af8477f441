using System;
using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]	
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TodoListQuery : esTodoListQuery
	{
		public TodoListQuery()
		{
			
		}
	
		/// <summary>
		/// The alias names this query when it is used inside a join.
		/// </summary>
		public TodoListQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
