/*
 * An abstract query base for the Users table, exposing one query item per column, each tagged with
 * its system type, for building Where and other clauses.
 */
using System;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.Permissions.DAL
{
	[Serializable]
	abstract public class esUsersQuery : esDynamicQuery
	{
		protected esUsersQuery()
		{
		}

		override protected IMetadata Meta
		{
			get {return UsersMetadata.Meta();}
		}
		
		#region QueryItems
		
		
		/// <summary>
		/// Each access returns a new esQueryItem tied to this query; expressions such as query.Pk
		/// == pk are built from it.
		/// </summary>
		public esQueryItem Pk
		{
			get { return new esQueryItem(this, UsersMetadata.ColumnNames.Pk, esSystemType.Int32); }
		} 

		public esQueryItem UserName
		{
			get { return new esQueryItem(this, UsersMetadata.ColumnNames.UserName, esSystemType.String); }
		} 

		public esQueryItem Group
		{
			get { return new esQueryItem(this, UsersMetadata.ColumnNames.Group, esSystemType.String); }
		} 	
		
		#endregion
		
	}
}
