/*
 * Column items for queries on ConnectorsTombstones. Every getter returns a new esQueryItem bound
 * to this query, with the column name and its esSystemType.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esConnectorsTombstonesQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get
			{
				return ConnectorsTombstonesMetadata.Meta();
			}
		}
	
		#region Id
		public EntitySpaces.Interfaces.esQueryItem Id
		{
			get
			{
				// The column string is "ID", not the property name Id. This matches the name used
				// for the stored-procedure parameter and the deleted-row original-value lookup.
				return new EntitySpaces.Interfaces.esQueryItem(this, "ID", EntitySpaces.Interfaces.esSystemType.Guid);
			}
		}
		#endregion
		
		#region DeletedPK
		public EntitySpaces.Interfaces.esQueryItem DeletedPK
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, "DeletedPK", EntitySpaces.Interfaces.esSystemType.Guid);
			}
		}
		#endregion
		
		#region DeletedDate
		public EntitySpaces.Interfaces.esQueryItem DeletedDate
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, "DeletedDate", EntitySpaces.Interfaces.esSystemType.DateTime);
			}
		}
		#endregion
		
	}
}
