/*
 * Query base for CircuitsTombstones that exposes each column as a query item for building
 * conditions such as query.Id == id, with metadata taken from CircuitsTombstonesMetadata.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esCircuitsTombstonesQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get
			{
				return CircuitsTombstonesMetadata.Meta();
			}
		}	
		
		public esQueryItem Id
		{
			get 
			{
				// Each access builds a fresh item bound to this query and the Id column name.
				return new esQueryItem(this, CircuitsTombstonesMetadata.ColumnNames.Id, esSystemType.Guid);
			}
		} 
		
		public esQueryItem DeletedPK
		{
			get 
			{
				return new esQueryItem(this, CircuitsTombstonesMetadata.ColumnNames.DeletedPK, esSystemType.Guid);
			}
		} 
		
		public esQueryItem DeletedDate
		{
			get 
			{
				return new esQueryItem(this, CircuitsTombstonesMetadata.ColumnNames.DeletedDate, esSystemType.DateTime);
			}
		} 

		
	}
}
