/*
 * Declares the columns of ProjectRevisions that EntitySpaces dynamic queries can filter on, with
 * metadata from ProjectRevisionsMetadata.Meta(). Each property returns a new column item bound to
 * this query, carrying the column name and its system type. Because every call makes a fresh item,
 * items are not shared between conditions.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esProjectRevisionsQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get
			{
				return ProjectRevisionsMetadata.Meta();
			}
		}	
		
		/// <summary>
		/// Here the property names match the column names exactly; the column name lives only in
		/// the string, so a renamed column must be changed there, and nothing checks it at compile
		/// time.
		/// </summary>
		public esQueryItem PrjRevGUID
		{
			get
			{
				return new esQueryItem(this, "PrjRevGUID", esSystemType.Guid);
			}
		} 
		
		public esQueryItem ProjectID
		{
			get
			{
				return new esQueryItem(this, "ProjectID", esSystemType.Guid);
			}
		} 
		
		public esQueryItem RevisionName
		{
			get
			{
				return new esQueryItem(this, "RevisionName", esSystemType.String);
			}
		} 
		
		public esQueryItem RevisionDescription
		{
			get
			{
				return new esQueryItem(this, "RevisionDescription", esSystemType.String);
			}
		} 
		
		public esQueryItem RevisionDate
		{
			get
			{
				return new esQueryItem(this, "RevisionDate", esSystemType.DateTime);
			}
		} 
		
		/// <summary>
		/// "Current" is a Boolean column, so conditions on it compare with true or false.
		/// </summary>
		public esQueryItem Current
		{
			get
			{
				return new esQueryItem(this, "Current", esSystemType.Boolean);
			}
		} 
		
		public esQueryItem ArchivePath
		{
			get
			{
				return new esQueryItem(this, "ArchivePath", esSystemType.String);
			}
		} 
		
		public esQueryItem Notes
		{
			get
			{
				return new esQueryItem(this, "Notes", esSystemType.String);
			}
		} 
		
		public esQueryItem CreatedOn
		{
			get
			{
				return new esQueryItem(this, "CreatedOn", esSystemType.DateTime);
			}
		} 
		
		public esQueryItem ModifiedOn
		{
			get
			{
				return new esQueryItem(this, "ModifiedOn", esSystemType.DateTime);
			}
		} 
		
		/// <summary>
		/// RepGUID is typed as a Guid, like PrjRevGUID and ProjectID, so values compared against it
		/// must be Guids.
		/// </summary>
		public esQueryItem RepGUID
		{
			get
			{
				return new esQueryItem(this, "RepGUID", esSystemType.Guid);
			}
		} 
		
	}
}
