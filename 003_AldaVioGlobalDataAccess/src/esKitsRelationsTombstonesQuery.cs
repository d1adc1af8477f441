/*
 * Base query for the tombstone table. It takes its metadata from KitsRelationsTombstonesMetadata
 * and offers one column item per column for building conditions.
 */
using System;
using System.Data.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esKitsRelationsTombstonesQuery : esDynamicQuery
	{
		protected esKitsRelationsTombstonesQuery()
		{
		}

		override protected IMetadata Meta
		{
			get
			{
				return KitsRelationsTombstonesMetadata.Meta();
			}
		}	
		
		/// <summary>
		/// Each access creates a new item bound to this query, as in query.Id == id within
		/// LoadByPrimaryKeyDynamic.
		/// </summary>
		public esQueryItem Id
		{
			get
			{
				return new esQueryItem(this, KitsRelationsTombstonesMetadata.ColumnNames.Id, esSystemType.Guid);
			}
		} 
		
		public esQueryItem DeletedPK
		{
			get
			{
				return new esQueryItem(this, KitsRelationsTombstonesMetadata.ColumnNames.DeletedPK, esSystemType.Guid);
			}
		} 
		
		public esQueryItem DeletedDate
		{
			get
			{
				return new esQueryItem(this, KitsRelationsTombstonesMetadata.ColumnNames.DeletedDate, esSystemType.DateTime);
			}
		} 

	}
}
