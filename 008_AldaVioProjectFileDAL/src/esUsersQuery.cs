/*
 * Supplies column references for dynamic queries on the users table. Meta points the base
 * esDynamicQuery at UsersMetadata's shared instance, and each property returns a new esQueryItem
 * naming one column with its system type.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esUsersQuery : esDynamicQuery
	{
		/// <summary>
		/// The base query reads its table and column details from this metadata; the column names
		/// below must agree with it.
		/// </summary>
		override protected IMetadata Meta
		{
			get { return UsersMetadata.Meta(); }
		}	
			
		public esQueryItem UserGUID
		{
			get { return new esQueryItem(this, "UserGUID", esSystemType.Guid); }
		}
			
		public esQueryItem UserName
		{
			get { return new esQueryItem(this, "UserName", esSystemType.String); }
		}
			
		public esQueryItem Password
		{
			get { return new esQueryItem(this, "Password", esSystemType.String); }
		}
			
		public esQueryItem GroupID
		{
			get { return new esQueryItem(this, "GroupID", esSystemType.Guid); }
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
