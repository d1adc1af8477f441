/*
 * Base class for TblInternalTracking queries. Meta ties the query to the shared metadata
 * singleton. Each column property builds a new esQueryItem bound to this query, names the column
 * from ColumnNames and types it as String. Because every access creates a fresh item, two reads of
 * the same property return different objects that refer to the same column.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblInternalTrackingQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get { return TblInternalTrackingMetadata.Meta(); }
		}

		#region QueryItems

		public esQueryItem ProjectNumber
		{
			get { return new esQueryItem(this, TblInternalTrackingMetadata.ColumnNames.ProjectNumber, esSystemType.String); }
		}

		public esQueryItem Owner
		{
			get { return new esQueryItem(this, TblInternalTrackingMetadata.ColumnNames.Owner, esSystemType.String); }
		}

		public esQueryItem Status
		{
			get { return new esQueryItem(this, TblInternalTrackingMetadata.ColumnNames.Status, esSystemType.String); }
		}

		public esQueryItem User1
		{
			get { return new esQueryItem(this, TblInternalTrackingMetadata.ColumnNames.User1, esSystemType.String); }
		}

		public esQueryItem User2
		{
			get { return new esQueryItem(this, TblInternalTrackingMetadata.ColumnNames.User2, esSystemType.String); }
		}

		public esQueryItem User3
		{
			get { return new esQueryItem(this, TblInternalTrackingMetadata.ColumnNames.User3, esSystemType.String); }
		}

		public esQueryItem User4
		{
			get { return new esQueryItem(this, TblInternalTrackingMetadata.ColumnNames.User4, esSystemType.String); }
		}

		#endregion
	}
}
