/*
 * Exposes each LockCables column as a typed query item, so callers can write conditions such as
 * query.LockID == 5, which the dynamic query turns into a filter. Column metadata comes from
 * LockCablesMetadata.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.OleDb;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esLockCablesQuery : esDynamicQuery
	{
		protected esLockCablesQuery()
		{
		}
		
		override protected IMetadata Meta
		{
			get { return LockCablesMetadata.Meta(); }
		}
				
		public esQueryItem LockID
		{
			// Each access creates a new esQueryItem bound to this query, so items are neither
			// cached nor shared between queries.
			get { return new esQueryItem(this, LockCablesMetadata.ColumnNames.LockID, esSystemType.Int32); }
		}
		
		public esQueryItem LockCables
		{
			get { return new esQueryItem(this, LockCablesMetadata.ColumnNames.LockCables, esSystemType.Boolean); }
		}
		
		public esQueryItem LockedBy
		{
			get { return new esQueryItem(this, LockCablesMetadata.ColumnNames.LockedBy, esSystemType.String); }
		}
		
		public esQueryItem CreatedOn
		{
			get { return new esQueryItem(this, LockCablesMetadata.ColumnNames.CreatedOn, esSystemType.DateTime); }
		}
		
		public esQueryItem ModifiedOn
		{
			get { return new esQueryItem(this, LockCablesMetadata.ColumnNames.ModifiedOn, esSystemType.DateTime); }
		}
		
		public esQueryItem RepGUID
		{
			get { return new esQueryItem(this, LockCablesMetadata.ColumnNames.RepGUID, esSystemType.Guid); }
		}
		
	}
}
