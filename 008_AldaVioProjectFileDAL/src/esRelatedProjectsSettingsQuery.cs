/*
 * Typed base query for RelatedProjectsSettings: it takes column metadata from the shared
 * RelatedProjectsSettingsMetadata instance and offers one property per column, each yielding a
 * query item that carries the column name and its system type.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esRelatedProjectsSettingsQuery : esDynamicQuery
	{		
		override protected IMetadata Meta
		{
			get
			{
				return RelatedProjectsSettingsMetadata.Meta();	
			}
		}  
		
		#region Object Query Helpers
		#region RelProjSetGUID
		
		/// <summary>
		/// Each getter builds a new esQueryItem bound to this query on every access, so repeated
		/// reads give separate items for the same column.
		/// </summary>
		public esQueryItem RelProjSetGUID
		{
			get { return new esQueryItem(this, RelatedProjectsSettingsMetadata.ColumnNames.RelProjSetGUID, esSystemType.Guid); }
		}
		#endregion
		
		#region RelatedProjectSearchOption
		
		public esQueryItem RelatedProjectSearchOption
		{
			get { return new esQueryItem(this, RelatedProjectsSettingsMetadata.ColumnNames.RelatedProjectSearchOption, esSystemType.Int32); }
		}
		#endregion
		
		#region AllowSearch
		
		public esQueryItem AllowSearch
		{
			get { return new esQueryItem(this, RelatedProjectsSettingsMetadata.ColumnNames.AllowSearch, esSystemType.Boolean); }
		}
		#endregion
		
		#region AllowEdit
		
		public esQueryItem AllowEdit
		{
			get { return new esQueryItem(this, RelatedProjectsSettingsMetadata.ColumnNames.AllowEdit, esSystemType.Boolean); }
		}
		#endregion
		
		#region CreatedOn
		
		public esQueryItem CreatedOn
		{
			get { return new esQueryItem(this, RelatedProjectsSettingsMetadata.ColumnNames.CreatedOn, esSystemType.DateTime); }
		}
		#endregion
		
		#region ModifiedOn
		
		public esQueryItem ModifiedOn
		{
			get { return new esQueryItem(this, RelatedProjectsSettingsMetadata.ColumnNames.ModifiedOn, esSystemType.DateTime); }
		}
		#endregion
		
		#region RepGUID
		
		public esQueryItem RepGUID
		{
			// Column names come from RelatedProjectsSettingsMetadata.ColumnNames, so a change
			// there changes which column every item here refers to.
			get { return new esQueryItem(this, RelatedProjectsSettingsMetadata.ColumnNames.RepGUID, esSystemType.Guid); }
		}
		#endregion
		
		#endregion
		
	}
}
