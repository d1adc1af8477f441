/*
 * Abstract query base that exposes the three tombstone columns as typed query items for building
 * Where and Select clauses against ColorCodesTombstonesMetadata.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esColorCodesTombstonesQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get { return ColorCodesTombstonesMetadata.Meta(); }
		}	
		
		#region Parameters
		

		/// <summary>
		/// Each read returns a new esQueryItem bound to this query and typed as Guid, so
		/// comparisons such as DeletedPK == key become SQL conditions.
		/// </summary>
		public esQueryItem Id
		{
			get { return new esQueryItem(this, ColorCodesTombstonesMetadata.ColumnNames.Id, esSystemType.Guid); }
		} 
		
		public esQueryItem DeletedPK
		{
			get { return new esQueryItem(this, ColorCodesTombstonesMetadata.ColumnNames.DeletedPK, esSystemType.Guid); }
		} 
		
		public esQueryItem DeletedDate
		{
			get { return new esQueryItem(this, ColorCodesTombstonesMetadata.ColumnNames.DeletedDate, esSystemType.DateTime); }
		} 
		
		#endregion
		
	}
}
