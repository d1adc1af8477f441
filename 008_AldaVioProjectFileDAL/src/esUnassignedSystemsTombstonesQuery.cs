/*
 * Abstract query base that binds the dynamic query to UnassignedSystemsTombstonesMetadata and
 * exposes each column as an esQueryItem for building conditions.
 */
using System;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esUnassignedSystemsTombstonesQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get
			{
				return AldaVio.ProjectFile.DAL.UnassignedSystemsTombstonesMetadata.Meta();
			}
		}	
		
	
		#region Columns Collection

		/// <summary>
		/// Each access returns a new item bound to this query, carrying the column name and its
		/// type, for use as in query.Where(query.Id == id).
		/// </summary>
		public esQueryItem Id
		{
			get
			{
				return new esQueryItem(this, UnassignedSystemsTombstonesMetadata.ColumnNames.Id, esSystemType.Guid);
			}
		} 
	
		public esQueryItem DeletedPK
		{
			get
			{
				return new esQueryItem(this, UnassignedSystemsTombstonesMetadata.ColumnNames.DeletedPK, esSystemType.Guid);
			}
		} 
	
		public esQueryItem DeletedDate
		{
			get
			{
				return new esQueryItem(this, UnassignedSystemsTombstonesMetadata.ColumnNames.DeletedDate, esSystemType.DateTime);
			}
		} 
	
		#endregion
	}
}
