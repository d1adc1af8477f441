/*
 * Exposes each tblTodo column as a query item so callers can build conditions, for example
 * query.Where(query.Status == ...), against the shared TblTodoMetadata description. Every getter
 * creates a new esQueryItem bound to this query, the database column name from ColumnNames and the
 * matching esSystemType, so each access gets its own item.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Xml.Serialization;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblTodoQuery : esDynamicQuery
    {
		#region QueryItem Properties
	
		protected override IMetadata Meta 
		{
			get
			{
				return TblTodoMetadata.Meta();
			}
		}

		/// <summary>
		/// Key uses the column name "key", not the property name "Key", because query items refer
		/// to database columns.
		/// </summary>
		public esQueryItem Key 
		{
			get
			{
				return new esQueryItem(this, TblTodoMetadata.ColumnNames.Key, esSystemType.Int32);
			}
		} 
						
		public esQueryItem Description 
		{
			get
			{
				return new esQueryItem(this, TblTodoMetadata.ColumnNames.Description, esSystemType.String);
			}
		} 
						
		public esQueryItem Status 
		{
			get
			{
				return new esQueryItem(this, TblTodoMetadata.ColumnNames.Status, esSystemType.String);
			}
		} 
						
		public esQueryItem AssignedTo 
		{
			get
			{
				return new esQueryItem(this, TblTodoMetadata.ColumnNames.AssignedTo, esSystemType.String);
			}
		} 
						
		/// <summary>
		/// The two lineage columns are typed as byte arrays, matching the System.Byte[] entries in
		/// the metadata.
		/// </summary>
		public esQueryItem SColLineage 
		{
			get
			{
				return new esQueryItem(this, TblTodoMetadata.ColumnNames.SColLineage, esSystemType.ByteArray);
			}
		} 
						
		public esQueryItem SGeneration 
		{
			get
			{
				return new esQueryItem(this, TblTodoMetadata.ColumnNames.SGeneration, esSystemType.Int32);
			}
		} 
						
		public esQueryItem SGUID 
		{
			get
			{
				return new esQueryItem(this, TblTodoMetadata.ColumnNames.SGUID, esSystemType.Guid);
			}
		} 
						
		public esQueryItem SLineage 
		{
			get
			{
				return new esQueryItem(this, TblTodoMetadata.ColumnNames.SLineage, esSystemType.ByteArray);
			}
		} 
						
		#endregion
		
	}
}
