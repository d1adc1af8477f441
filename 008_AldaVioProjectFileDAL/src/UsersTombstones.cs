/*
 * Builds dynamic queries over the UsersTombstones metadata. Each property returns a new
 * esQueryItem naming one column and its type.
 */
using System;
using System.Data.SqlTypes;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esUsersTombstonesQuery : esDynamicQuery
	{	
		override protected IMetadata Meta { get { return UsersTombstonesMetadata.Meta(); } }
		
		public esQueryItem Id
		{
			get { return new esQueryItem(this, UsersTombstonesMetadata.ColumnNames.Id, esSystemType.Guid); }
		}
		
		public esQueryItem DeletedPK
		{
			get { return new esQueryItem(this, UsersTombstonesMetadata.ColumnNames.DeletedPK, esSystemType.Guid); }
		}
		
		public esQueryItem DeletedDate
		{
			get { return new esQueryItem(this, UsersTombstonesMetadata.ColumnNames.DeletedDate, esSystemType.DateTime); }
		}
		
	}
	#region UsersTombstonesQuery
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class UsersTombstonesQuery : esUsersTombstonesQuery
	{
		
		public UsersTombstonesQuery()
		{
		}

		/// <summary>
		/// Records the join alias on the query's es settings so the query can be joined under that
		/// name.
		/// </summary>
		public UsersTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
	}
	#endregion
}
