using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esTodoListCollection : esEntityCollection
	{
		public esTodoListCollection()
		{
		}
				
		protected override string GetCollectionName()
		{
			return "TodoListCollection";
		}
		
		#region Query Logic
		/// <summary>
		/// The query runs on the collection's connection, and its results go to PopulateCollection
		/// through OnQueryLoaded.
		/// </summary>
		protected void InitQuery(esTodoListQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			// True when at least one row was loaded, false for an empty result.
			return (this.RowCount > 0) ? true : false;
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esTodoListQuery);
		}
		#endregion
				
		virtual public TodoList DetachEntity(TodoList entity)
		{
			return base.DetachEntity(entity) as TodoList;
		}
		
		virtual public TodoList AttachEntity(TodoList entity)
		{
			return base.AttachEntity(entity) as TodoList;
		}
		
		virtual public void Combine(TodoListCollection collection)
		{
			base.Combine(collection);
		}
		
		new public TodoList this[int index]
		{
			get
			{
				return base[index] as TodoList;
			}
		}
		
		public override Type GetEntityType()
		{
			return typeof(TodoList);
		}
	}
}
