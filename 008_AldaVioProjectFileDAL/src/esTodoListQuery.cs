using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esTodoListQuery : esDynamicQuery
	{
		/// <summary>
		/// The base query reads its table and column details from this metadata, so the column
		/// names below must agree with it.
		/// </summary>
		override protected IMetadata Meta
		{
			get { return TodoListMetadata.Meta(); }
		}	
			
		/// <summary>
		/// Each access builds a new item tied to this query; the string is the column name and the
		/// esSystemType fixes how values for it are typed.
		/// </summary>
		public esQueryItem TodoGUID
		{
			get { return new esQueryItem(this, "TodoGUID", esSystemType.Guid); }
		}
			
		public esQueryItem Item
		{
			get { return new esQueryItem(this, "Item", esSystemType.String); }
		}
			
		public esQueryItem Description
		{
			get { return new esQueryItem(this, "Description", esSystemType.String); }
		}
			
		public esQueryItem AssignedTo
		{
			get { return new esQueryItem(this, "AssignedTo", esSystemType.String); }
		}
			
		public esQueryItem Status
		{
			get { return new esQueryItem(this, "Status", esSystemType.String); }
		}
			
		public esQueryItem ExpectedCompletionDate
		{
			get { return new esQueryItem(this, "ExpectedCompletionDate", esSystemType.DateTime); }
		}
			
		public esQueryItem CompletedDate
		{
			get { return new esQueryItem(this, "CompletedDate", esSystemType.DateTime); }
		}
			
		public esQueryItem ProjectID
		{
			get { return new esQueryItem(this, "ProjectID", esSystemType.Guid); }
		}
			
		public esQueryItem Priority
		{
			get { return new esQueryItem(this, "Priority", esSystemType.String); }
		}
			
		public esQueryItem RelatedProjectObject
		{
			get { return new esQueryItem(this, "RelatedProjectObject", esSystemType.String); }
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
