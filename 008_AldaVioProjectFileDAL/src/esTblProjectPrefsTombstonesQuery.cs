/*
 * Query base for the tombstone table that binds the query to the shared metadata and gives one
 * typed accessor per column. Each accessor returns a new esQueryItem tied to this query, with the
 * database column name and type, for use in conditions such as query.Id == id.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

        
namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esTblProjectPrefsTombstonesQuery : esDynamicQuery
	{		
		protected esTblProjectPrefsTombstonesQuery()
		{
		}
		
		#region Housekeeping methods
		
		override protected IMetadata Meta
		{
			get { return TblProjectPrefsTombstonesMetadata.Meta(); }
		}	
	
		#endregion
		
		#region Explicit Query Accessors
		
		#region Id
		
		public EntitySpaces.Interfaces.esQueryItem Id
		{
			get
			{
				// A new item is made on every read, so each use builds its own expression.
				return new EntitySpaces.Interfaces.esQueryItem(this, TblProjectPrefsTombstonesMetadata.ColumnNames.Id, esSystemType.Guid);
			}
		}		
		#endregion

		#region DeletedPK

		public EntitySpaces.Interfaces.esQueryItem DeletedPK
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, TblProjectPrefsTombstonesMetadata.ColumnNames.DeletedPK, esSystemType.Guid);
			}
		}		
		#endregion

		#region DeletedDate
		
		public EntitySpaces.Interfaces.esQueryItem DeletedDate
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, TblProjectPrefsTombstonesMetadata.ColumnNames.DeletedDate, esSystemType.DateTime);
			}
		}		
		
		#endregion

		#endregion
		
	}
}
