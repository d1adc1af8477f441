/*
 * Abstract query base bound to the tombstone metadata, offering one query item per column for
 * building filters.
 */
using System;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;


using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esTodoListTombstonesQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get { return TodoListTombstonesMetadata.Meta(); }
		}
		
		#region QueryItem

		public esQueryItem Id
		{
			// Each read builds a new item for the column ID, so the property name Id differs from
			// the column name.
			get { return new esQueryItem(this, "ID", esSystemType.Guid); }
		} 
		
		public esQueryItem DeletedPK
		{
			get { return new esQueryItem(this, "DeletedPK", esSystemType.Guid); }
		} 
		
		public esQueryItem DeletedDate
		{
			get { return new esQueryItem(this, "DeletedDate", esSystemType.DateTime); }
		} 
		#endregion
		
	}
}
