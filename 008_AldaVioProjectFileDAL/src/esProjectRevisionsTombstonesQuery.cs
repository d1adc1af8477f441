/*
 * An abstract dynamic query bound to the shared tombstone metadata. Each column property returns
 * an esQueryItem that names the database column and its type, for building conditions such as
 * query.Id == id.
 */
using System;
using System.Data.Common;


using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esProjectRevisionsTombstonesQuery : esDynamicQuery
	{	
		override protected IMetadata Meta 
		{
			get 
			{ 
				return ProjectRevisionsTombstonesMetadata.Meta(); 
			}
		}

		public esQueryItem Id
		{
			get
			{
				// A new item on each access; it uses the column name "ID", not the property name.
				return new esQueryItem(this, "ID", esSystemType.Guid);
			}
		}
		
		public esQueryItem DeletedPK
		{
			get
			{
				return new esQueryItem(this, "DeletedPK", esSystemType.Guid);
			}
		}
		
		public esQueryItem DeletedDate
		{
			get
			{
				return new esQueryItem(this, "DeletedDate", esSystemType.DateTime);
			}
		}
		
		protected esProjectRevisionsTombstonesQuery()
		{
		}
	}
}
