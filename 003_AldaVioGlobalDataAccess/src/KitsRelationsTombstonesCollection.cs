/*
 * Concrete collection of tombstone entities. It creates KitsRelationsTombstones objects for the
 * base collection and owns a lazily created query wired to its own load callback. It adds typed
 * enumeration, lookup and a conversion to List. Load replaces the held query, wires it and runs
 * it, which fills this collection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[XmlType("KitsRelationsTombstonesCollection")]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	public class KitsRelationsTombstonesCollection : esKitsRelationsTombstonesCollection, IEnumerable<KitsRelationsTombstones>
	{
		/// <summary>
		/// Each conversion copies references into a new list, so entities edited through the list
		/// are the same objects the collection holds.
		/// </summary>
		public static implicit operator List<KitsRelationsTombstones>(KitsRelationsTombstonesCollection coll)
		{
			List<KitsRelationsTombstones> list = new List<KitsRelationsTombstones>();
			
			foreach (KitsRelationsTombstones emp in coll)
				list.Add(emp);
				 
			return list;
		}

		#region IEnumerable<KitsRelationsTombstones> Members

        IEnumerator<KitsRelationsTombstones> IEnumerable<KitsRelationsTombstones>.GetEnumerator()
		{
			// Enumerates through the non-generic interface and casts with as, so an item of
			// another type is yielded as null.
			foreach (object emp in (System.Collections.IEnumerable)this)
				yield return emp as KitsRelationsTombstones;
		}

		#endregion
		
		
		
		/// <summary>
		/// 	Initializes a new instance of the <see cref="KitsRelationsTombstonesCollection"/> class.
		/// </summary>
		public KitsRelationsTombstonesCollection()
		{
		}	
		
		protected override IMetadata Meta
		{
			get
			{
				return KitsRelationsTombstonesMetadata.Meta();
			}
		}

		/// <summary>
		/// The query is created and wired once, then reused until QueryReset clears it.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null) 
			{
				this.query = new KitsRelationsTombstonesQuery();
				base.InitQuery(this.query);
			}

			return this.query;
		}

		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new KitsRelationsTombstones(row);
		}		
	
		protected override esEntity CreateEntity()
		{
			return new KitsRelationsTombstones();
		}
		
		[System.ComponentModel.Browsable(false)]
		public KitsRelationsTombstonesQuery Query
		{
			get
			{
				if (this.query == null) 
				{
					this.query = new KitsRelationsTombstonesQuery();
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
        /// The returned value comes from OnQueryLoaded and is true when at least one row was
        /// loaded.
        /// </summary>
        public bool Load(KitsRelationsTombstonesQuery query)
		{
			this.query = query;
			base.InitQuery(this.query);			
			return this.Query.Load();
		}
		
		/// <summary>
		/// 	Adds a new entity to the collection.
		/// </summary>
		public KitsRelationsTombstones AddNew()
		{
			KitsRelationsTombstones entity = base.AddNewEntity() as KitsRelationsTombstones;
			
			return entity;
		}

		/// <summary>
		/// The as cast gives null if the found entity is of another type.
		/// </summary>
		public KitsRelationsTombstones FindByPrimaryKey(System.Guid id)
		{
			return base.FindByPrimaryKey(id) as KitsRelationsTombstones;
		}

		private KitsRelationsTombstonesQuery query;
	}
}
