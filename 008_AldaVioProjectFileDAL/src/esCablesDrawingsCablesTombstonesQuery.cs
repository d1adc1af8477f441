/*
 * Base query for the tombstone table. Each property returns a new esQueryItem bound to this query,
 * naming one column and its type. Comparisons on these items build conditions, as with query.Id ==
 * id in LoadByPrimaryKeyDynamic, and Meta supplies the table's metadata.
 */
namespace AldaVio.ProjectFile.DAL
{
	using System;
	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;
	using AldaVio.ProjectFile;

	[Serializable]
	abstract public class esCablesDrawingsCablesTombstonesQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get
			{
				return CablesDrawingsCablesTombstonesMetadata.Meta();
			}
		}

		#region QueryItems

		public esQueryItem Id
		{
			get { return new esQueryItem(this, CablesDrawingsCablesTombstonesMetadata.ColumnNames.Id, esSystemType.Guid); }
		}
		
		public esQueryItem DeletedPK
		{
			get { return new esQueryItem(this, CablesDrawingsCablesTombstonesMetadata.ColumnNames.DeletedPK, esSystemType.Guid); }
		}
		
		public esQueryItem DeletedDate
		{
			get { return new esQueryItem(this, CablesDrawingsCablesTombstonesMetadata.ColumnNames.DeletedDate, esSystemType.DateTime); }
		}
		#endregion

	}
}
