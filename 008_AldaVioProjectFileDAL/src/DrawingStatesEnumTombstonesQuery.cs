/*
 * Builds queries over the DrawingStatesEnumTombstones table with the same three columns as the
 * cables tombstone query: each getter returns a new esQueryItem for the ID, DeletedPK or
 * DeletedDate column with its type, and Meta points the query at this table's metadata.
 */
#region Using directives

using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Diagnostics;
using System.Xml.Serialization;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	[System.Serializable]
	public abstract class esDrawingStatesEnumTombstonesQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get { return DrawingStatesEnumTombstonesMetadata.Meta(); }
		}

		public esQueryItem Id
		{
			get { return new esQueryItem(this, "ID", esSystemType.Guid); }
		}

		public esQueryItem DeletedPK
		{
			get { return new esQueryItem(this, "DeletedPK", esSystemType.Guid); }
		}

		public esQueryItem DeletedDate
		{
			get { return new esQueryItem(this, "DeletedDate", esSystemType.DateTime); }
		}

	}



	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class DrawingStatesEnumTombstonesQuery : esDrawingStatesEnumTombstonesQuery
	{
		public DrawingStatesEnumTombstonesQuery() {}
		/// <summary>
		/// Setting the join alias lets this query be used on one side of a join.
		/// </summary>
		public DrawingStatesEnumTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}

}
