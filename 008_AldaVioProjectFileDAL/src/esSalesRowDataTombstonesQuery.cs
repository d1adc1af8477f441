/*
 * Abstract query base for the sales row tombstones table, exposing typed query items for its three
 * columns: ID, DeletedPK and DeletedDate.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esSalesRowDataTombstonesQuery : EntitySpaces.Interfaces.esDynamicQuery
	{
		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get { return SalesRowDataTombstonesMetadata.Meta(); }
		}

		#region TableColumns

		/// <summary>
		/// Each getter builds a new query item bound to this query, naming the stored column and
		/// its type, for use in where and select clauses.
		/// </summary>
		public EntitySpaces.Interfaces.esQueryItem Id
		{
			get { return new EntitySpaces.Interfaces.esQueryItem(this, "ID", esSystemType.Guid); }
		}

		public EntitySpaces.Interfaces.esQueryItem DeletedPK
		{
			get { return new EntitySpaces.Interfaces.esQueryItem(this, "DeletedPK", esSystemType.Guid); }
		}

		public EntitySpaces.Interfaces.esQueryItem DeletedDate
		{
			get { return new EntitySpaces.Interfaces.esQueryItem(this, "DeletedDate", esSystemType.DateTime); }
		}

		
		#endregion
		
	}
}
