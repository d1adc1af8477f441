/*
 * Builds dynamic queries over the SystemsTombstones metadata. Each property returns a new
 * esQueryItem naming one column and its type, for use in select and where clauses.
 */
using System;
using System.Data.SqlTypes;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esSystemsTombstonesQuery : esDynamicQuery
	{	
		override protected IMetadata Meta { get { return SystemsTombstonesMetadata.Meta(); } }
		
		public esQueryItem Id
		{
			get { return new esQueryItem(this, SystemsTombstonesMetadata.ColumnNames.Id, esSystemType.Guid); }
		}
		
		public esQueryItem DeletedPK
		{
			get { return new esQueryItem(this, SystemsTombstonesMetadata.ColumnNames.DeletedPK, esSystemType.Guid); }
		}
		
		public esQueryItem DeletedDate
		{
			get { return new esQueryItem(this, SystemsTombstonesMetadata.ColumnNames.DeletedDate, esSystemType.DateTime); }
		}
		
	}
	#region SystemsTombstonesQuery
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class SystemsTombstonesQuery : esSystemsTombstonesQuery
	{
		
		public SystemsTombstonesQuery()
		{
		}

		/// <summary>
		/// The alias is stored on the query's es settings so the query can be joined under that
		/// name.
		/// </summary>
		public SystemsTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
	}
	#endregion
}
