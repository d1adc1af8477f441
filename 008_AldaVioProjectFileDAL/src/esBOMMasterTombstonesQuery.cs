/*
 * Binds a tombstone query to the tombstone metadata and exposes one item per column for building
 * conditions such as Id == key.
 */
using System;
using EntitySpaces.Interfaces;

using AldaVio.ProjectFile.DAL;
	
namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esBOMMasterTombstonesQuery : EntitySpaces.Interfaces.esDynamicQuery
	{
		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return BOMMasterTombstonesMetadata.Meta();
			}
		}	
		 
		/// <summary>
		/// A new item is built on every access, carrying this query, the column name and its system
		/// type.
		/// </summary>
		public EntitySpaces.Interfaces.esQueryItem Id
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, BOMMasterTombstonesMetadata.ColumnNames.Id, EntitySpaces.Interfaces.esSystemType.Guid);
			}
		} 
				
		public EntitySpaces.Interfaces.esQueryItem DeletedPK
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, BOMMasterTombstonesMetadata.ColumnNames.DeletedPK, EntitySpaces.Interfaces.esSystemType.Guid);
			}
		} 
				
		public EntitySpaces.Interfaces.esQueryItem DeletedDate
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, BOMMasterTombstonesMetadata.ColumnNames.DeletedDate, EntitySpaces.Interfaces.esSystemType.DateTime);
			}
		} 
		
		/// <summary>
		/// Protected, so only subclasses such as BOMMasterTombstonesQuery can be created.
		/// </summary>
		protected esBOMMasterTombstonesQuery()
		{
		}
	}
}
