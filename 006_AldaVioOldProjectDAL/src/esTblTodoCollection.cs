/*
 * Abstract base for a typed collection of TblTodo entities. HookupQuery passes each dynamic query
 * to InitQuery, which shares the collection's connection and sends loaded tables to OnQueryLoaded.
 * That method fills the collection and returns true only when at least one row arrived.
 */
using System;
using System.Data;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblTodoCollection : esEntityCollection
	{
		public esTblTodoCollection()
		{

		}
	
		protected override string GetCollectionName()
		{
			return "TblTodoCollection";
		}
		
		
		protected void InitQuery(esTblTodoQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}

		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);

			if(this.RowCount > 0)
				return true;
			else
				return false;
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			// The as cast yields null for a query that is not an esTblTodoQuery, and InitQuery
			// then throws NullReferenceException on its first assignment.
			this.InitQuery(query as esTblTodoQuery);
		}
		
		virtual public TblTodo DetachEntity(TblTodo entity)
		{
			return base.DetachEntity(entity) as TblTodo;
		}
		
		virtual public TblTodo AttachEntity(TblTodo entity)
		{
			return base.AttachEntity(entity) as TblTodo;
		}
		
		virtual public void Combine(TblTodoCollection collection)
		{
			base.Combine(collection);
		}
		
        new public TblTodo this[int index]
        {
            get
            {
                // Returns null instead of throwing when the element at that index is not a
                // TblTodo.
                return base[index] as TblTodo;
            }
        }
        	
		override public Type GetEntityType()
		{
			return typeof(TblTodo);
		}		
	}
}
