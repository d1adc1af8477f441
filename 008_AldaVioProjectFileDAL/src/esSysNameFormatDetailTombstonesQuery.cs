/*
 * Typed query surface for the detail tombstone table: each property returns a new esQueryItem
 * naming one column and its type, from which conditions such as query.Id == id are built, and Meta
 * supplies the table's metadata singleton.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esSysNameFormatDetailTombstonesQuery : esDynamicQuery
	{
		override protected IMetadata Meta
        {
            get { return SysNameFormatDetailTombstonesMetadata.Meta(); }
        }
        
	
		public esQueryItem Id
		{
			get { return new esQueryItem(this, SysNameFormatDetailTombstonesMetadata.ColumnNames.Id, esSystemType.Guid); }
		}
			
		public esQueryItem DeletedPK
		{
			get { return new esQueryItem(this, SysNameFormatDetailTombstonesMetadata.ColumnNames.DeletedPK, esSystemType.Guid); }
		}
			
		public esQueryItem DeletedDate
		{
			get { return new esQueryItem(this, SysNameFormatDetailTombstonesMetadata.ColumnNames.DeletedDate, esSystemType.DateTime); }
		}
			
	}
}
