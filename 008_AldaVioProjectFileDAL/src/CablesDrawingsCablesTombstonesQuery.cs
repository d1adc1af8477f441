/*
 * Concrete query over the tombstone table; the string constructor sets es.JoinAlias, giving this
 * query an alias when it is joined to others.
 */
namespace AldaVio.ProjectFile.DAL
{
	using System;
	using System.Diagnostics;
	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;
	using AldaVio.ProjectFile;

	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class CablesDrawingsCablesTombstonesQuery : esCablesDrawingsCablesTombstonesQuery
	{
		public CablesDrawingsCablesTombstonesQuery()
		{
		}

		public CablesDrawingsCablesTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

	}
}
