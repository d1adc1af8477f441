/*
 * Base query for the Permissions table: Meta supplies the table metadata from PermissionsMetadata.
 * Each property returns an esQueryItem bound to this query that names one column and its
 * esSystemType, for use in building criteria.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esPermissionsQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get { return AldaVio.ProjectFile.DAL.PermissionsMetadata.Meta(); }
		}	
		
		/// <summary>
		/// A new item is built on every access, so repeated reads give separate objects for the
		/// same column.
		/// </summary>
		public esQueryItem PermGUID
		{
			get { return new esQueryItem(this, "PermGUID", esSystemType.Guid); }
		} 
		
		public esQueryItem GroupID
		{
			get { return new esQueryItem(this, "GroupID", esSystemType.Guid); }
		} 
		
		public esQueryItem PermissonName
		{
			get { return new esQueryItem(this, "PermissonName", esSystemType.String); }
		} 
		
		public esQueryItem PermissionValue
		{
			get { return new esQueryItem(this, "PermissionValue", esSystemType.Int32); }
		} 
		
		public esQueryItem AllowedValues
		{
			get { return new esQueryItem(this, "AllowedValues", esSystemType.String); }
		} 
		
		public esQueryItem CreatedOn
		{
			get { return new esQueryItem(this, "CreatedOn", esSystemType.DateTime); }
		} 
		
		public esQueryItem ModifiedOn
		{
			get { return new esQueryItem(this, "ModifiedOn", esSystemType.DateTime); }
		} 
		
		public esQueryItem RepGUID
		{
			get { return new esQueryItem(this, "RepGUID", esSystemType.Guid); }
		} 
	}
}
