using System;
using System.Data.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esKitsTombstonesQuery : esDynamicQuery
	{
		protected esKitsTombstonesQuery()
		{
		}

		override protected IMetadata Meta
		{
			get
			{
				return KitsTombstonesMetadata.Meta();
			}
		}

		/// <summary>
		/// Each property returns a new query item typed to match the KitsTombstones column it
		/// names, for example Guid for Id and DateTime for DeletedDate.
		/// </summary>
		public esQueryItem Id
		{
			get
			{
				return new esQueryItem(this, KitsTombstonesMetadata.ColumnNames.Id, esSystemType.Guid);
			}
		}

		public esQueryItem DeletedPK
		{
			get
			{
				return new esQueryItem(this, KitsTombstonesMetadata.ColumnNames.DeletedPK, esSystemType.Guid);
			}
		}

		public esQueryItem DeletedDate
		{
			get
			{
				return new esQueryItem(this, KitsTombstonesMetadata.ColumnNames.DeletedDate, esSystemType.DateTime);
			}
		}
	}
}
