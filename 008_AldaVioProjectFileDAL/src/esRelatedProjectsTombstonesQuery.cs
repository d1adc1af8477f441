/*
 * Abstract base query for tombstones. Each property returns a new esQueryItem naming a column and
 * its type, which is how conditions such as query.Id == id in LoadByPrimaryKeyDynamic are built.
 * Meta ties the query to the tombstone metadata.
 */
using System;
using System.Xml.XPath;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esRelatedProjectsTombstonesQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get
			{
				return RelatedProjectsTombstonesMetadata.Meta();
			}
		}
		
		#region Properties

		public esQueryItem Id
		{
			get
			{
				return new esQueryItem(this, RelatedProjectsTombstonesMetadata.ColumnNames.Id, esSystemType.Guid);
			}
		} 
		
		public esQueryItem DeletedPK
		{
			get
			{
				return new esQueryItem(this, RelatedProjectsTombstonesMetadata.ColumnNames.DeletedPK, esSystemType.Guid);
			}
		} 
		
		public esQueryItem DeletedDate
		{
			get
			{
				return new esQueryItem(this, RelatedProjectsTombstonesMetadata.ColumnNames.DeletedDate, esSystemType.DateTime);
			}
		} 
		
		#endregion

		/// <summary>
		/// Protected, so callers create the concrete query class rather than this base.
		/// </summary>
		protected esRelatedProjectsTombstonesQuery()
		{
		}
		
	}
}
