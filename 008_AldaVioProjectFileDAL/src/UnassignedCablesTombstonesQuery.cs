/*
 * Concrete UnassignedCablesTombstones query; the joinAlias constructor sets the alias this query
 * uses when it takes part in a join, and the other constructor leaves it unset.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class UnassignedCablesTombstonesQuery : esUnassignedCablesTombstonesQuery
	{
		public UnassignedCablesTombstonesQuery()
		{
		}

		public UnassignedCablesTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
