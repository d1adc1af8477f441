/*
 * Abstract query over the TblLocalProject table that provides one column handle per column, used
 * to build conditions such as query.ProjectKey == projectKey in the entity's dynamic load.
 */
using System;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblLocalProjectQuery : esDynamicQuery
	{
		/// <summary>
		/// Column names and types come from the same metadata the entity and collection use.
		/// </summary>
		protected override IMetadata Meta
		{
			get {	return TblLocalProjectMetadata.Meta(); }
		}
		
		#region QueryItem		
		
		/// <summary>
		/// Each access creates a new esQueryItem tied to this query, carrying the database column
		/// name and its system type; the key is Int32 and the two lineage columns are ByteArray.
		/// </summary>
		public esQueryItem ProjectKey
		{
			get { return new esQueryItem(this, TblLocalProjectMetadata.ColumnNames.ProjectKey, esSystemType.Int32); }
		} 
		
		public esQueryItem ProjectName
		{
			get { return new esQueryItem(this, TblLocalProjectMetadata.ColumnNames.ProjectName, esSystemType.String); }
		} 
		
		public esQueryItem ProjectDescription
		{
			get { return new esQueryItem(this, TblLocalProjectMetadata.ColumnNames.ProjectDescription, esSystemType.String); }
		} 
		
		public esQueryItem SColLineage
		{
			get { return new esQueryItem(this, TblLocalProjectMetadata.ColumnNames.SColLineage, esSystemType.ByteArray); }
		} 
		
		public esQueryItem SGeneration
		{
			get { return new esQueryItem(this, TblLocalProjectMetadata.ColumnNames.SGeneration, esSystemType.Int32); }
		} 
		
		public esQueryItem SGUID
		{
			get { return new esQueryItem(this, TblLocalProjectMetadata.ColumnNames.SGUID, esSystemType.Guid); }
		} 
		
		public esQueryItem SLineage
		{
			get { return new esQueryItem(this, TblLocalProjectMetadata.ColumnNames.SLineage, esSystemType.ByteArray); }
		} 
		
		#endregion
		
	}
}
