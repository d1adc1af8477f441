/*
 * Typed column references for building tombstone queries. Each property returns a new esQueryItem
 * bound to this query with the column name and type, as used in query.Where(query.Id == id).
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;


namespace AldaVio.GlobalDataAccess {

	[Serializable]
	abstract public class esPinOutProfilesTombstonesQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get { return PinOutProfilesTombstonesMetadata.Meta(); }
		}
		
		public esQueryItem Id
		{
			get { return new esQueryItem(this, PinOutProfilesTombstonesMetadata.ColumnNames.Id, esSystemType.Guid); }
		} 
		
		public esQueryItem DeletedPK
		{
			get { return new esQueryItem(this, PinOutProfilesTombstonesMetadata.ColumnNames.DeletedPK, esSystemType.Guid); }
		} 
		
		public esQueryItem DeletedDate
		{
			get { return new esQueryItem(this, PinOutProfilesTombstonesMetadata.ColumnNames.DeletedDate, esSystemType.DateTime); }
		} 
		
	}
}
