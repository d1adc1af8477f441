/*
 * Base query for the lock-cables table: Meta points it at TblLockCablesMetadata, and each property
 * hands out a fresh query item naming one column and its system type, for building Select, Where
 * and OrderBy clauses. The constructor is protected, so only derived queries such as
 * TblLockCablesQuery are created.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	public abstract class esTblLockCablesQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get { return TblLockCablesMetadata.Meta(); }
		}
		
		#region QueryItem Members
		
		/// <summary>
		/// Each access returns a new item tied to this query; for example, query.Where(query.LockID
		/// == 5) filters on the LockID column as Int32.
		/// </summary>
		public EntitySpaces.Interfaces.esQueryItem LockID
		{
			get { return new EntitySpaces.Interfaces.esQueryItem(this, TblLockCablesMetadata.ColumnNames.LockID, esSystemType.Int32); }
		} 
		
		public EntitySpaces.Interfaces.esQueryItem LockCables
		{
			get { return new EntitySpaces.Interfaces.esQueryItem(this, TblLockCablesMetadata.ColumnNames.LockCables, esSystemType.Boolean); }
		} 
		
		public EntitySpaces.Interfaces.esQueryItem LockedBy
		{
			get { return new EntitySpaces.Interfaces.esQueryItem(this, TblLockCablesMetadata.ColumnNames.LockedBy, esSystemType.String); }
		} 
		
		public EntitySpaces.Interfaces.esQueryItem SGUID
		{
			get { return new EntitySpaces.Interfaces.esQueryItem(this, TblLockCablesMetadata.ColumnNames.SGUID, esSystemType.Guid); }
		} 
		
		public EntitySpaces.Interfaces.esQueryItem SColLineage
		{
			get { return new EntitySpaces.Interfaces.esQueryItem(this, TblLockCablesMetadata.ColumnNames.SColLineage, esSystemType.ByteArray); }
		} 
		
		public EntitySpaces.Interfaces.esQueryItem SGeneration
		{
			get { return new EntitySpaces.Interfaces.esQueryItem(this, TblLockCablesMetadata.ColumnNames.SGeneration, esSystemType.Int32); }
		} 
		
		public EntitySpaces.Interfaces.esQueryItem SLineage
		{
			get { return new EntitySpaces.Interfaces.esQueryItem(this, TblLockCablesMetadata.ColumnNames.SLineage, esSystemType.ByteArray); }
		} 
		
		#endregion
		
		protected esTblLockCablesQuery()
		{
		}
	}
	


}
