/*
 * Abstract query over the drawings tombstone table that resolves its columns through
 * DrawingsTombstonesMetadata.
 */
using System;
using System.Data.SqlClient;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esDrawingsTombstonesQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get
			{
				return DrawingsTombstonesMetadata.Meta();
			}
		}	
		
		public esQueryItem Id
		{
			get
			{
				// Each access builds a new query item bound to this query, carrying the column
				// name and system type that conditions such as query.Id == id are built from.
				return new esQueryItem(this, DrawingsTombstonesMetadata.ColumnNames.Id, esSystemType.Guid);
			}
		}
		
		public esQueryItem DeletedPK
		{
			get
			{
				return new esQueryItem(this, DrawingsTombstonesMetadata.ColumnNames.DeletedPK, esSystemType.Guid);
			}
		}
		
		public esQueryItem DeletedDate
		{
			get
			{
				return new esQueryItem(this, DrawingsTombstonesMetadata.ColumnNames.DeletedDate, esSystemType.DateTime);
			}
		}

		
	}
}
