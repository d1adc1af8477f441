/*
 * Typed query for WorkOrder rows; the second constructor sets the alias used when this query joins
 * another.
 */
using System;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class WorkOrderQuery : esWorkOrderQuery
	{
		public WorkOrderQuery()
		{
		}
	
		public WorkOrderQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
