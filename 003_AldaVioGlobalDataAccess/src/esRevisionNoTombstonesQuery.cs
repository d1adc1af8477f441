using System;
using System.Data.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esRevisionNoTombstonesQuery : esDynamicQuery
	{
		protected esRevisionNoTombstonesQuery()
		{
		}

		/// <summary>
		/// Metadata comes from RevisionNoTombstonesMetadata, so these items resolve against that
		/// table's columns.
		/// </summary>
		override protected IMetadata Meta
		{
			get
			{
				return RevisionNoTombstonesMetadata.Meta();
			}
		}

		/// <summary>
		/// A new item is built on every access; comparing it with a value, as in Id == value,
		/// builds a condition rather than reading data.
		/// </summary>
		public esQueryItem Id
		{
			get
			{
				return new esQueryItem(this, RevisionNoTombstonesMetadata.ColumnNames.Id, esSystemType.Guid);
			}
		}

		public esQueryItem DeletedPK
		{
			get
			{
				return new esQueryItem(this, RevisionNoTombstonesMetadata.ColumnNames.DeletedPK, esSystemType.Guid);
			}
		}

		public esQueryItem DeletedDate
		{
			get
			{
				return new esQueryItem(this, RevisionNoTombstonesMetadata.ColumnNames.DeletedDate, esSystemType.DateTime);
			}
		}
	}
}
