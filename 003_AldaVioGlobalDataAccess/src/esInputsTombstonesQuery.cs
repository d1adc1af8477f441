using System;
using System.Data.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esInputsTombstonesQuery : esDynamicQuery
	{
		/// <summary>
		/// Each column property builds a new item bound to this query, typed as the
		/// InputsTombstones column it names: Guid for Id and DeletedPK, DateTime for DeletedDate.
		/// </summary>
		protected esInputsTombstonesQuery()
		{
		}

		override protected IMetadata Meta
		{
			get
			{
				return InputsTombstonesMetadata.Meta();
			}
		}

		public esQueryItem Id
		{
			get
			{
				return new esQueryItem(this, InputsTombstonesMetadata.ColumnNames.Id, esSystemType.Guid);
			}
		}

		public esQueryItem DeletedPK
		{
			get
			{
				return new esQueryItem(this, InputsTombstonesMetadata.ColumnNames.DeletedPK, esSystemType.Guid);
			}
		}

		public esQueryItem DeletedDate
		{
			get
			{
				return new esQueryItem(this, InputsTombstonesMetadata.ColumnNames.DeletedDate, esSystemType.DateTime);
			}
		}
	}
}
