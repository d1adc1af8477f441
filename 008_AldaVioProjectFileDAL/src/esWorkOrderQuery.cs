/*
 * Abstract query base for the WorkOrder table. Each property returns a new esQueryItem tied to
 * this query, carrying a column name and value type, for use in Where conditions such as
 * WorkOrderGUID == key. Metadata comes from WorkOrderMetadata, and the protected constructor
 * leaves creation to subclasses such as WorkOrderQuery.
 */
using System;
using System.Data.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esWorkOrderQuery : esDynamicQuery
	{	
		override protected IMetadata Meta
		{
			get{ return WorkOrderMetadata.Meta(); }
		}
		
		#region QueryItem Properties
		public esQueryItem FKProjectGUID
		{
			// The item names the column FK_ProjectGUID, while the matching entity property is
			// called FKProjectGUID.
			get { return new esQueryItem(this, "FK_ProjectGUID", esSystemType.Guid); }
		}
		
		public esQueryItem WorkOrderGUID
		{
			get { return new esQueryItem(this, "WorkOrderGUID", esSystemType.Guid); }
		}
		
		public esQueryItem OrderDate
		{
			get { return new esQueryItem(this, "OrderDate", esSystemType.DateTime); }
		}
		
		public esQueryItem CompletionDate
		{
			get { return new esQueryItem(this, "CompletionDate", esSystemType.DateTime); }
		}
		
		public esQueryItem Description
		{
			get { return new esQueryItem(this, "Description", esSystemType.String); }
		}
		
		public esQueryItem AssignedTo
		{
			get { return new esQueryItem(this, "AssignedTo", esSystemType.String); }
		}
		
		public esQueryItem CreatedOn
		{
			get { return new esQueryItem(this, "CreatedOn", esSystemType.DateTime); }
		}
		
		public esQueryItem ModifiedOn
		{
			get { return new esQueryItem(this, "ModifiedOn", esSystemType.DateTime); }
		}
		#endregion
		
		protected esWorkOrderQuery()
		{
		}
	}
}
