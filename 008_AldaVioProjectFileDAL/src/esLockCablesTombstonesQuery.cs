/*
 * Column accessors for dynamic queries on LockCables_tombstones, taking column names and types
 * from LockCablesTombstonesMetadata.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esLockCablesTombstonesQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get { return LockCablesTombstonesMetadata.Meta();  }
		}
		
		/// <summary>
		/// Each access builds a new item tied to this query, for use in conditions such as query.Id
		/// == id.
		/// </summary>
		public esQueryItem Id
		{
			get { return new esQueryItem(this, LockCablesTombstonesMetadata.ColumnNames.Id, esSystemType.Guid); }
		} 
		
		public esQueryItem DeletedPK
		{
			get { return new esQueryItem(this, LockCablesTombstonesMetadata.ColumnNames.DeletedPK, esSystemType.Guid); }
		} 
		
		public esQueryItem DeletedDate
		{
			get { return new esQueryItem(this, LockCablesTombstonesMetadata.ColumnNames.DeletedDate, esSystemType.DateTime); }
		} 
		
	}

}
