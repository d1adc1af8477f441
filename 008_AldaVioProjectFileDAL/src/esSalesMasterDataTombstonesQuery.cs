/*
 * Abstract query over the sales master data tombstones, exposing its ID, DeletedPK and DeletedDate
 * columns as typed query items for filters and selects.
 */
#region Using directives

using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esSalesMasterDataTombstonesQuery  : EntitySpaces.Interfaces.esDynamicQuery
	{
		override protected EntitySpaces.Interfaces.IMetadata Meta { get { return SalesMasterDataTombstonesMetadata.Meta(); } }
		 
		/// <summary>
		/// Each access builds a new query item; the property Id maps to the column named ID.
		/// </summary>
		public EntitySpaces.Interfaces.esQueryItem Id
		{
			get { return new EntitySpaces.Interfaces.esQueryItem(this, "ID", EntitySpaces.Interfaces.esSystemType.Guid); }
		}
		 
		public EntitySpaces.Interfaces.esQueryItem DeletedPK
		{
			get { return new EntitySpaces.Interfaces.esQueryItem(this, "DeletedPK", EntitySpaces.Interfaces.esSystemType.Guid); }
		}
		 
		public EntitySpaces.Interfaces.esQueryItem DeletedDate
		{
			get { return new EntitySpaces.Interfaces.esQueryItem(this, "DeletedDate", EntitySpaces.Interfaces.esSystemType.DateTime); }
		}
	}
}
