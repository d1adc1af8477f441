/*
 * Abstract query base bound to PermissionsTombstonesMetadata. Each column property returns a new
 * esQueryItem with the column name and type, which esPermissionsTombstones uses to filter on Id
 * when loading by key.
 */
using System;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esPermissionsTombstonesQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get
			{
				return AldaVio.ProjectFile.DAL.PermissionsTombstonesMetadata.Meta();
			}
		}	
		
	
		#region Columns Collection

		public esQueryItem Id
		{
			get
			{
				return new esQueryItem(this, PermissionsTombstonesMetadata.ColumnNames.Id, esSystemType.Guid);
			}
		} 
	
		public esQueryItem DeletedPK
		{
			get
			{
				return new esQueryItem(this, PermissionsTombstonesMetadata.ColumnNames.DeletedPK, esSystemType.Guid);
			}
		} 
	
		public esQueryItem DeletedDate
		{
			get
			{
				return new esQueryItem(this, PermissionsTombstonesMetadata.ColumnNames.DeletedDate, esSystemType.DateTime);
			}
		} 
	
		#endregion
	}
}
