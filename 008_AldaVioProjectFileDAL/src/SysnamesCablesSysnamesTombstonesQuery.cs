/*
 * Typed query over SysnamesCablesSysnamesTombstones that can optionally carry an alias for use in
 * joins.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
    [System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class SysnamesCablesSysnamesTombstonesQuery : esSysnamesCablesSysnamesTombstonesQuery
	{
		public SysnamesCablesSysnamesTombstonesQuery()
		{

		}
		
		/// <summary>
		/// Sets the alias by which this query is referred to in a join.
		/// </summary>
		public SysnamesCablesSysnamesTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
