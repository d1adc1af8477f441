/*
 * Column accessors for queries over cable types tombstones. Each access returns a new esQueryItem
 * that carries the column name and its type, so expressions like Id == value can build Where
 * conditions.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	public abstract class esCableTypesTombstonesQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get{ return CableTypesTombstonesMetadata.Meta();	}
		}	
		
		public esQueryItem Id
		{
			get { return new esQueryItem(this, CableTypesTombstonesMetadata.ColumnNames.Id, esSystemType.Guid); }
		} 
		
		public esQueryItem DeletedPK
		{
			get { return new esQueryItem(this, CableTypesTombstonesMetadata.ColumnNames.DeletedPK, esSystemType.Guid); }
		} 
		
		public esQueryItem DeletedDate
		{
			get { return new esQueryItem(this, CableTypesTombstonesMetadata.ColumnNames.DeletedDate, esSystemType.DateTime); }
		} 
		
	}
}
