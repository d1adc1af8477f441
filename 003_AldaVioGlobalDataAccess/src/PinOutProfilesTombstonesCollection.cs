/*
 * Collection side of the tombstone entity. The abstract base holds the typed indexer, the attach
 * and detach helpers and the query wiring. The concrete class adds query creation, entity
 * factories and typed enumeration. Loading runs from Load or Query.Load through the query's
 * OnLoadDelegate into OnQueryLoaded, which fills the collection from the returned table. Each
 * collection holds at most one stored query at a time, and QueryReset drops it so the next access
 * builds a fresh one.
 */
using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess {

	[Serializable]
	abstract public class esPinOutProfilesTombstonesCollection : esEntityCollection
	{
		public esPinOutProfilesTombstonesCollection()
		{

		}	

		#region Array Like Functionality

		public PinOutProfilesTombstones this[int index]
		{
			// The `as` cast yields null rather than throwing when the stored element is some other
			// entity type.
			get { return base[index] as PinOutProfilesTombstones; }
		}
		#endregion

		override protected string GetCollectionName()
		{
			return "PinOutProfilesTombstonesCollection";
		}
		
		#region Protected - Load and Query Helpers
		override protected void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esPinOutProfilesTombstonesQuery);
		}
		#endregion
		
		virtual public PinOutProfilesTombstones DetachEntity(PinOutProfilesTombstones entity)
		{
			return base.DetachEntity(entity) as PinOutProfilesTombstones;
		}
		
		virtual public PinOutProfilesTombstones AttachEntity(PinOutProfilesTombstones entity)
		{
			return base.AttachEntity(entity) as PinOutProfilesTombstones;
		}
		
		virtual public void Combine(PinOutProfilesTombstonesCollection collection)
		{
			base.Combine(collection);
		}
		
		override public Type GetEntityType()
		{
			return typeof(PinOutProfilesTombstones);
		}
		
		#region Query Helpers
		/// <summary>
		/// Routes the query's load callback to this collection and gives the query the collection's
		/// connection; without this, loading the query would not fill this collection.
		/// </summary>
		protected void InitQuery(esPinOutProfilesTombstonesQuery query)
		{
		    query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		#endregion
	
		#region Private Functions

		protected bool OnQueryLoaded(System.Data.DataTable table)
		{
			this.PopulateCollection(table);
			
			// Returns false for an empty result and true when at least one row was loaded.
			return this.RowCount > 0 ? true : false;
		}
		#endregion
	}

	[Serializable]
	[System.Xml.Serialization.XmlType("PinOutProfilesTombstonesCollection")]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	public class PinOutProfilesTombstonesCollection : esPinOutProfilesTombstonesCollection, System.Collections.Generic.IEnumerable<PinOutProfilesTombstones>
	{
		public PinOutProfilesTombstonesCollection()
		{

		}

		/// <summary>
		/// Copies the entity references into a new List in enumeration order. Items added to or
		/// removed from either container afterwards do not appear in the other.
		/// </summary>
		public static implicit operator System.Collections.Generic.List<PinOutProfilesTombstones>(PinOutProfilesTombstonesCollection coll)
		{
			System.Collections.Generic.List<PinOutProfilesTombstones> list = new System.Collections.Generic.List<PinOutProfilesTombstones>();
			
			foreach (PinOutProfilesTombstones emp in (System.Collections.Generic.IEnumerable<PinOutProfilesTombstones>)coll)
			{
				list.Add(emp);
			}
			
			return list;
		}
		
		override protected IMetadata Meta
		{
			get { return PinOutProfilesTombstonesMetadata.Meta(); }
		}
		
		#region Query Logic

		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new PinOutProfilesTombstonesQuery();
				this.InitQuery(query);
			}
			return this.query;
		}

		/// <summary>
		/// Factory the framework calls to wrap each DataRow of a loaded table as an entity.
		/// </summary>
		override protected esEntity CreateEntityForCollection(DataRow row)
		{
			return new PinOutProfilesTombstones(row);
		}

		override protected esEntity CreateEntity()
		{
			return new PinOutProfilesTombstones();
		}
		
		[System.ComponentModel.Browsable(false)]
		public PinOutProfilesTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new PinOutProfilesTombstonesQuery();
					base.InitQuery(this.query);
				}

				return this.query;
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}

		/// <summary>
		/// Same replace-and-wire sequence as the entity's Load. The given query becomes the stored
		/// one, and Query then returns it for loading.
		/// </summary>
		public bool Load(PinOutProfilesTombstonesQuery query)
		{
			this.query = query;
			base.InitQuery(this.query);
			return this.Query.Load();
		}
		
		#endregion

		public PinOutProfilesTombstones AddNew()
		{
			PinOutProfilesTombstones entity = base.AddNewEntity() as PinOutProfilesTombstones;
			
			return entity;
		}

		public PinOutProfilesTombstones FindByPrimaryKey(System.Guid id)
		{
			// The `as` cast returns null when the base lookup finds nothing of this type.
			return base.FindByPrimaryKey(id) as PinOutProfilesTombstones;
		}

		#region IEnumerable<PinOutProfilesTombstones> Members

		/// <summary>
		/// Adapts the non-generic enumerator. Each element goes through an `as` cast, so an element
		/// of another type is yielded as null.
		/// </summary>
		System.Collections.Generic.IEnumerator<PinOutProfilesTombstones> System.Collections.Generic.IEnumerable<PinOutProfilesTombstones>.GetEnumerator()
		{
			System.Collections.IEnumerable enumer = this as System.Collections.IEnumerable;
			System.Collections.IEnumerator iterator = enumer.GetEnumerator();
			
			while (iterator.MoveNext())
			{
				yield return iterator.Current as PinOutProfilesTombstones;
			}
		}

		#endregion
		
		private PinOutProfilesTombstonesQuery query;
	}
}
