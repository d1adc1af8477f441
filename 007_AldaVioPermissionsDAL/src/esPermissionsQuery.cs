/*
 * Base query for the Permissions table. It gives one esQueryItem per column for building Where
 * clauses such as GroupName == value, and takes its metadata from PermissionsMetadata. Each
 * property getter returns a fresh item bound to this query.
 */
using System;

using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.Permissions.DAL
{
	[Serializable]
	abstract public class esPermissionsQuery : esDynamicQuery
	{
		protected override IMetadata Meta
		{
			get { return PermissionsMetadata.Meta(); }
		}

		
		
		public esQueryItem Name
		{
			get { return new esQueryItem(this, "Name", esSystemType.String); }
		} 
		
		public esQueryItem AllowEdit
		{
			get { return new esQueryItem(this, "AllowEdit", esSystemType.Boolean); }
		} 
		
		public esQueryItem AllowDelete
		{
			get { return new esQueryItem(this, "AllowDelete", esSystemType.Boolean); }
		} 
		
		public esQueryItem AllowAddNew
		{
			get { return new esQueryItem(this, "AllowAddNew", esSystemType.Boolean); }
		} 
		
		public esQueryItem GroupName
		{
			get { return new esQueryItem(this, "GroupName", esSystemType.String); }
		} 
		
		public esQueryItem PermGUID
		{
			get { return new esQueryItem(this, "PermGUID", esSystemType.Guid); }
		} 
		
		/// <summary>
		/// The property is named FKGroups but targets the FK_Groups column, matching the entity's
		/// FKGroups accessor.
		/// </summary>
		public esQueryItem FKGroups
		{
			get { return new esQueryItem(this, "FK_Groups", esSystemType.Int32); }
		} 
		
		#region Aggregate Clauses
		
		#endregion		
	}
}
