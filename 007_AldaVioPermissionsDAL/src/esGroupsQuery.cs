/*
 * Query base for groups. Each property builds a new esQueryItem bound to this query, naming its
 * column and type; Pk maps to the column PK, and Meta comes from GroupsMetadata.
 */
using System;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.Permissions.DAL
{
	[Serializable]
	public abstract class esGroupsQuery : esDynamicQuery
	{
		#region Private Methods
		
		protected override IMetadata Meta
		{
			get { return GroupsMetadata.Meta(); }
		}

		#endregion
		
		#region QueryItem Members
		
		public esQueryItem Pk
		{
			get { return new esQueryItem(this, "PK", esSystemType.Int32); }
		} 
		
		public esQueryItem GroupName
		{
			get { return new esQueryItem(this, "GroupName", esSystemType.String); }
		} 
		
		public esQueryItem Description
		{
			get { return new esQueryItem(this, "Description", esSystemType.String); }
		} 
		
		#endregion
		
	}
}
