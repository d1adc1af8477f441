/*
 * Query classes for the BOMDetailTombstones table. Each column property returns a new esQueryItem
 * typed as Guid or DateTime, which callers combine into conditions such as query.Id == id.
 */
using System;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class BOMDetailTombstonesQuery : esBOMDetailTombstonesQuery
	{
		public BOMDetailTombstonesQuery()
		{
		}
		
		/// <summary>
		/// Sets the alias this query uses when it takes part in a join.
		/// </summary>
		public BOMDetailTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
	
	[Serializable]
	public abstract class esBOMDetailTombstonesQuery : esDynamicQuery
	{
		#region esBOMDetailTombstonesQuery

		protected override IMetadata Meta
		{
			get
			{
				return BOMDetailTombstonesMetadata.Meta();
			}
		}
		
		/// <summary>
		/// A new item is built on each access, and nothing is cached.
		/// </summary>
		public esQueryItem Id
		{
			get
			{
				return new esQueryItem(this, BOMDetailTombstonesMetadata.ColumnNames.Id, esSystemType.Guid);
			}
		}
		
		public esQueryItem DeletedPK
		{
			get
			{
				return new esQueryItem(this, BOMDetailTombstonesMetadata.ColumnNames.DeletedPK, esSystemType.Guid);
			}
		}
		
		public esQueryItem DeletedDate
		{
			get
			{
				return new esQueryItem(this, BOMDetailTombstonesMetadata.ColumnNames.DeletedDate, esSystemType.DateTime);
			}
		}

		#endregion
		
		protected esBOMDetailTombstonesQuery()
		{
		}
	}
}
