/*
 * Lists the settings value enums tombstones columns for dynamic queries as new Guid- or
 * DateTime-typed esQueryItems. Id names its column with the literal "ID"; the other items take
 * their names from the metadata.
 */
using System;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{

	[Serializable]
	abstract public class esSettingsValueEnumsTombstonesQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get { return AldaVio.ProjectFile.DAL.SettingsValueEnumsTombstonesMetadata.Meta(); }
		}
		

		public esQueryItem Id
		{
			get { return new esQueryItem(this, "ID", esSystemType.Guid); }
		} 
		
		public esQueryItem DeletedPK
		{
			get { return new esQueryItem(this, SettingsValueEnumsTombstonesMetadata.ColumnNames.DeletedPK, esSystemType.Guid); }
		} 
		
		public esQueryItem DeletedDate
		{
			get { return new esQueryItem(this, SettingsValueEnumsTombstonesMetadata.ColumnNames.DeletedDate, esSystemType.DateTime); }
		} 
		
	}
}
