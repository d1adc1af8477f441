using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.ComponentModel;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("TodoListTombstonesCollection")]
	public class TodoListTombstonesCollection : esTodoListTombstonesCollection, IEnumerable<TodoListTombstones>
	{
		private TodoListTombstonesQuery query;

		#region Constructor
			
		public TodoListTombstonesCollection()
		{		
		}

		#region IEnumerable<TodoListTombstones> Members

		IEnumerator<TodoListTombstones> IEnumerable<TodoListTombstones>.GetEnumerator()
		{
			foreach (TodoListTombstones entity in (System.Collections.IEnumerable)this)
				yield return entity;
		}

		#endregion

		public static implicit operator List<TodoListTombstones>(TodoListTombstonesCollection coll)
		{
			// Builds a new list holding the same entity objects; a null collection makes the
			// foreach throw NullReferenceException.
			List<TodoListTombstones> list = new List<TodoListTombstones>();
			
			foreach (TodoListTombstones emp in coll)
				list.Add(emp);
				
			return list;
		}

		#endregion
		
		#region Overridden Protected Methods
		protected override IMetadata Meta
		{
			get { return TodoListTombstonesMetadata.Meta(); }	
		}
				
		protected override esDynamicQuery GetDynamicQuery()
		{		
			if (this.query == null)
			{			
				this.query = new TodoListTombstonesQuery();
				this.InitQuery(query);
			}
			
			return this.query;
		}
		
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new TodoListTombstones(row);
		}
		
		protected override esEntity CreateEntity()
		{
			return new TodoListTombstones();
		}		
		#endregion
		
		#region Public Properties
				
		[BrowsableAttribute( false )]
		public TodoListTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TodoListTombstonesQuery();
					InitQuery(this.query);
				}
					
				return this.query;
			}
		}

		#region QueryReset
		public void QueryReset()
		{
			this.query = null;
		}
		#endregion

		#region Load
		public bool Load(TodoListTombstonesQuery query)
		{
			// The supplied query replaces any cached one, and InitQuery must run before Load so
			// that the results reach this collection; Query then returns this same query because
			// the field is no longer null.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion

 		#endregion
		
		#region Public Method Wrappers
		#region AddNew
		
		public TodoListTombstones AddNew()
		{
			TodoListTombstones entity = base.AddNewEntity() as TodoListTombstones;
			
			return entity;
		}	
		#endregion
		
		#region FindByPrimaryKey
		
		public TodoListTombstones FindByPrimaryKey(System.Guid id)
		{
			return base.FindByPrimaryKey(id) as TodoListTombstones;
		}
		#endregion
		#endregion
	}
}
