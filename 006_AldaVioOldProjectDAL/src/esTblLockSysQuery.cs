/*
 * Builds query expressions for the lock table. Each property returns a new esQueryItem bound to
 * this query, with a database column name and type, for use in expressions such as query.LockID ==
 * lockID passed to Where. Meta supplies the column metadata used when the query runs.
 */
using System;
using System.Data.Common;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	public abstract class esTblLockSysQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get { return TblLockSysMetadata.Meta(); }
		}

		#region QueryItem Properties
		
		public esQueryItem LockID
		{
			get { return new esQueryItem(this, "LockID", esSystemType.Int32); }
		}
		
		public esQueryItem LockSystems
		{
			get { return new esQueryItem(this, "LockSystems", esSystemType.Boolean); }
		}
		
		public esQueryItem LockedBy
		{
			get { return new esQueryItem(this, "LockedBy", esSystemType.String); }
		}
		
		/// <summary>
		/// These items use database column names such as s_ColLineage, not the entity's property
		/// names.
		/// </summary>
		public esQueryItem SColLineage
		{
			get { return new esQueryItem(this, "s_ColLineage", esSystemType.ByteArray); }
		}
		
		public esQueryItem SGeneration
		{
			get { return new esQueryItem(this, "s_Generation", esSystemType.Int32); }
		}
		
		public esQueryItem SGUID
		{
			get { return new esQueryItem(this, "s_GUID", esSystemType.Guid); }
		}
		
		public esQueryItem SLineage
		{
			get { return new esQueryItem(this, "s_Lineage", esSystemType.ByteArray); }
		}
		
		#endregion
		
	}
}
