/*
 * Exposes the ManufacturersTombstones columns as query items for building conditions, with
 * ManufacturersTombstonesMetadata supplying the metadata. The concrete
 * ManufacturersTombstonesQuery derives from this class, and the entity and collection classes
 * build their loads on it.
 */
using System;

using System.Data.Common;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esManufacturersTombstonesQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get
			{
				return ManufacturersTombstonesMetadata.Meta();
			}
		}
		
		
		
		/// <summary>
		/// Each access creates a new item bound to this query and the ID column, typed as Guid, for
		/// use in expressions such as query.Id == id.
		/// </summary>
		public esQueryItem Id
		{
			get
			{
				return new esQueryItem(this, "ID", esSystemType.Guid);
			}
		}
		
		public esQueryItem DeletedPK
		{
			get
			{
				return new esQueryItem(this, "DeletedPK", esSystemType.Guid);
			}
		}
		
		public esQueryItem DeletedDate
		{
			get
			{
				return new esQueryItem(this, "DeletedDate", esSystemType.DateTime);
			}
		}

		/// <summary>
		/// Protected, so only derived query types can be instantiated.
		/// </summary>
		protected esManufacturersTombstonesQuery()
		{
		}
	}
}
