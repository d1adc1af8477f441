/*
 * Query base for CableNoFormatMasterTombstones, bound to that table's metadata. Each property
 * returns a query item for one column (ID, DeletedPK or DeletedDate), typed as Guid or DateTime,
 * for building filters, sorts and selections.
 */
using System;
using System.Data.SqlClient;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;


namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esCableNoFormatMasterTombstonesQuery : esDynamicQuery
	{		
		#region Protected Methods
		
		override protected IMetadata Meta
		{
			get
			{
				return CableNoFormatMasterTombstonesMetadata.Meta();
			}
		}	
		
		
		#endregion
		
		#region Query Logic
		
			
		public EntitySpaces.Interfaces.esQueryItem Id
		{
			get
			{
				// A new item is created on each access.
				return new EntitySpaces.Interfaces.esQueryItem(this, "ID", esSystemType.Guid);
			}
		} 
		
		public EntitySpaces.Interfaces.esQueryItem DeletedPK
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, "DeletedPK", esSystemType.Guid);
			}
		} 
		
		public EntitySpaces.Interfaces.esQueryItem DeletedDate
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, "DeletedDate", esSystemType.DateTime);
			}
		} 

		#endregion
		
	}
}
