/*
 * Abstract dynamic query for the EquipmentTombstones table that ties itself to the shared metadata
 * and exposes one query item per column, for building conditions such as query.Id == id.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	public abstract class esEquipmentTombstonesQuery : esDynamicQuery
	{
		protected esEquipmentTombstonesQuery()
		{

		}
	
		override protected IMetadata Meta
		{
			get
			{
				return EquipmentTombstonesMetadata.Meta();
			}
		}	
	
		#region QUERY PROPERTIES
		
		public esQueryItem Id
		{
			// Each access returns a new item naming the database column ID, not the property name
			// Id.
			get { return new esQueryItem(this, "ID", esSystemType.Guid); }
		} 
		
		public esQueryItem DeletedPK
		{
			get { return new esQueryItem(this, "DeletedPK", esSystemType.Guid); }
		} 
		
		public esQueryItem DeletedDate
		{
			get { return new esQueryItem(this, "DeletedDate", esSystemType.DateTime); }
		} 
		
		#endregion
		

	}
	
}
