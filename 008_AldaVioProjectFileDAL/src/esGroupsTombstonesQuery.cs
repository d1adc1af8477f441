/*
 * Base query type for group tombstones: it takes its metadata from GroupsTombstonesMetadata and
 * exposes Id, DeletedPK and DeletedDate as typed query items for building conditions and
 * selections.
 */
using System;
using System.Data.SqlClient;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esGroupsTombstonesQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get
			{
				return GroupsTombstonesMetadata.Meta();
			}
		}
		
		#region Columns

		/// <summary>
		/// Each access creates a new item tied to this query and column.
		/// </summary>
		public esQueryItem Id
		{
			get { return new esQueryItem(this, GroupsTombstonesMetadata.ColumnNames.Id, esSystemType.Guid); }
		} 

		public esQueryItem DeletedPK
		{
			get { return new esQueryItem(this, GroupsTombstonesMetadata.ColumnNames.DeletedPK, esSystemType.Guid); }
		} 

		public esQueryItem DeletedDate
		{
			get { return new esQueryItem(this, GroupsTombstonesMetadata.ColumnNames.DeletedDate, esSystemType.DateTime); }
		} 

		#endregion	
		
	}
}
