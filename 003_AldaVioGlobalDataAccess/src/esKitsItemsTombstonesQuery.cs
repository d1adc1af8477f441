/*
 * Abstract dynamic query over the KitsItems tombstone table. It takes its metadata from the
 * KitsItemsTombstonesMetadata singleton, and each property returns a new esQueryItem bound to a
 * column name and type for building conditions.
 */
using System;

using EntitySpaces.Interfaces;
using AldaVio.GlobalDataAccess;


namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esKitsItemsTombstonesQuery : esDynamicQuery
	{
		override protected IMetadata Meta 
		{
			get { return KitsItemsTombstonesMetadata.Meta(); }
		}	
					
		#region QueryItem Properties

		public esQueryItem Id
		{
			get { return new esQueryItem(this, KitsItemsTombstonesMetadata.ColumnNames.Id, esSystemType.Guid); }
		} 
		
		public esQueryItem DeletedPK
		{
			get { return new esQueryItem(this, KitsItemsTombstonesMetadata.ColumnNames.DeletedPK, esSystemType.Guid); }
		} 
		
		public esQueryItem DeletedDate
		{
			get { return new esQueryItem(this, KitsItemsTombstonesMetadata.ColumnNames.DeletedDate, esSystemType.DateTime); }
		} 
		
		#endregion
		
	}
}
