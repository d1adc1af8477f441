/*
 * Column handles for building BOMMaster queries, tied to the same metadata as the entity. Each
 * property returns a new esQueryItem carrying this query, the column name and its type, which the
 * entity uses in expressions such as a BomMasterGUID equality check in a Where clause.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esBOMMasterQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get
			{
				return BOMMasterMetadata.Meta();
			}
		}	
		
		#region QueryItem Properties

		/// <summary>
		/// A new item is built on every access, so no item state is shared between conditions.
		/// </summary>
		public esQueryItem BOMFileName
		{
			get
			{
				return new esQueryItem(this, BOMMasterMetadata.ColumnNames.BOMFileName, esSystemType.String);
			}
		} 
		
		public esQueryItem BOMDate
		{
			get
			{
				return new esQueryItem(this, BOMMasterMetadata.ColumnNames.BOMDate, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem BOMDescription
		{
			get
			{
				return new esQueryItem(this, BOMMasterMetadata.ColumnNames.BOMDescription, esSystemType.String);
			}
		} 
		
		public esQueryItem CreatedOn
		{
			get
			{
				return new esQueryItem(this, BOMMasterMetadata.ColumnNames.CreatedOn, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem ModifiedOn
		{
			get
			{
				return new esQueryItem(this, BOMMasterMetadata.ColumnNames.ModifiedOn, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem RepGUID
		{
			get
			{
				return new esQueryItem(this, BOMMasterMetadata.ColumnNames.RepGUID, esSystemType.Guid);
			}
		} 
		
		public esQueryItem BomMasterGUID
		{
			get
			{
				return new esQueryItem(this, BOMMasterMetadata.ColumnNames.BomMasterGUID, esSystemType.Guid);
			}
		} 
		
		#endregion

		/// <summary>
		/// Protected, so only derived queries can be created.
		/// </summary>
		protected esBOMMasterQuery()
		{
		}
	}
}
