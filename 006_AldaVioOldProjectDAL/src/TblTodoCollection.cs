/*
 * Holds a loaded set of to-do entities: each DataRow from a load becomes a TblTodo through
 * CreateEntityForCollection, and new rows come from CreateEntity via AddNew. Like the entity, it
 * keeps one lazily built TblTodoQuery shared by Query, GetDynamicQuery and Load, and it adds typed
 * enumeration and a conversion to List<TblTodo>.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[XmlType("TblTodoCollection")]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	public class TblTodoCollection : esTblTodoCollection, IEnumerable<TblTodo>
	{
		public TblTodoCollection()
		{

		}
	
		/// <summary>
		/// Copies the entities into a new list in enumeration order; the list is separate but holds
		/// the same TblTodo objects, so edits to them still show in the collection.
		/// </summary>
		public static implicit operator List<TblTodo>(TblTodoCollection coll)
		{
			List<TblTodo> list = new List<TblTodo>();
			
			foreach (TblTodo emp in coll)
			{
				list.Add(emp);
			}
			
			return list;
		}

		#region Properties

		protected override IMetadata Meta
		{
			get
			{
				return TblTodoMetadata.Meta();
			}
		}

		#endregion

		#region Query Logic
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblTodoQuery();
				InitQuery(this.query);
			}
			return this.query;
		}

		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new TblTodo(row);
		}

		protected override esEntity CreateEntity()
		{
			return new TblTodo();
		}

		[BrowsableAttribute(false)]
		public TblTodoQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblTodoQuery();
					InitQuery(this.query);
				}

				return this.query;
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}

		public bool Load(TblTodoQuery query)
		{
			this.query = query;
			InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion

		public TblTodo AddNew()
		{
			TblTodo entity = base.AddNewEntity() as TblTodo;
			return entity;
		}

		/// <summary>
		/// The "as" cast turns any base result that isn't a TblTodo into null.
		/// </summary>
		public TblTodo FindByPrimaryKey(int key)
		{
			return base.FindByPrimaryKey(key) as TblTodo;
		}

		#region IEnumerable<TblTodo> Members

		/// <summary>
		/// Wraps the non-generic enumerator; each item is cast with "as", so an item of another
		/// type is yielded as null instead of throwing.
		/// </summary>
		IEnumerator<TblTodo> IEnumerable<TblTodo>.GetEnumerator()
		{
			System.Collections.IEnumerable enumer = this as System.Collections.IEnumerable;
			System.Collections.IEnumerator iterator = enumer.GetEnumerator();

			while (iterator.MoveNext())
			{
				yield return iterator.Current as TblTodo;
			}
		}

		#endregion

		private TblTodoQuery query;
	}
}
