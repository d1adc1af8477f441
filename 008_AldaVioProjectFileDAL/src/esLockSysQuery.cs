/*
 * Base query for the LockSys table. It reads column names and types from LockSysMetadata and hands
 * out one query item per column for building where clauses, as in query.LockID == lockID.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public partial class esLockSysQuery : esDynamicQuery
	{
		protected override IMetadata Meta
		{
			get
			{
				return LockSysMetadata.Meta();
			}
		}
		
		#region Protected Constructor
		
		protected esLockSysQuery()
		{	
		}
		
		#endregion
		
		#region QueryItem Properties
		/// <summary>
		/// Each access builds a new esQueryItem bound to this query, the column name and its system
		/// type, so repeated reads do not share state.
		/// </summary>
		public esQueryItem LockID
		{
			get
			{
				return new esQueryItem(this, LockSysMetadata.ColumnNames.LockID, esSystemType.Int32);
			}
		}
		
		public esQueryItem LockSystems
		{
			get
			{
				return new esQueryItem(this, LockSysMetadata.ColumnNames.LockSystems, esSystemType.Boolean);
			}
		}
		
		public esQueryItem LockedBy
		{
			get
			{
				return new esQueryItem(this, LockSysMetadata.ColumnNames.LockedBy, esSystemType.String);
			}
		}
		
		public esQueryItem CreatedOn
		{
			get
			{
				return new esQueryItem(this, LockSysMetadata.ColumnNames.CreatedOn, esSystemType.DateTime);
			}
		}
		
		public esQueryItem ModifiedOn
		{
			get
			{
				return new esQueryItem(this, LockSysMetadata.ColumnNames.ModifiedOn, esSystemType.DateTime);
			}
		}
		
		public esQueryItem RepGUID
		{
			get
			{
				return new esQueryItem(this, LockSysMetadata.ColumnNames.RepGUID, esSystemType.Guid);
			}
		}
		
		
		#endregion
		
	}
}
