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
	/// <summary>
	/// Typed collection of KitsTombstones rows. It wires the base collection to
	/// KitsTombstonesMetadata and KitsTombstonesQuery.
	/// </summary>
	[Serializable]
	[XmlType("KitsTombstonesCollection")]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	public class KitsTombstonesCollection : esKitsTombstonesCollection, IEnumerable<KitsTombstones>
	{
		/// <summary>
		/// Builds a new list from the entities present now. The list does not follow later changes
		/// to the collection.
		/// </summary>
		public static implicit operator List<KitsTombstones>(KitsTombstonesCollection coll)
		{
			List<KitsTombstones> list = new List<KitsTombstones>();

			foreach (KitsTombstones emp in coll)
				list.Add(emp);

			return list;
		}

		#region IEnumerable<KitsTombstones> Members

        IEnumerator<KitsTombstones> IEnumerable<KitsTombstones>.GetEnumerator()
		{
			// Items of any other type are yielded as null by the as cast.
			foreach (object emp in (System.Collections.IEnumerable)this)
				yield return emp as KitsTombstones;
		}

		#endregion

		public KitsTombstonesCollection()
		{
		}

		protected override IMetadata Meta
		{
			get
			{
				return KitsTombstonesMetadata.Meta();
			}
		}

		protected override esDynamicQuery GetDynamicQuery()
		{
			// Made on first use; QueryReset sets it to null so the next access builds a new one.
			if (this.query == null)
			{
				this.query = new KitsTombstonesQuery();
				base.InitQuery(this.query);
			}

			return this.query;
		}

		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new KitsTombstones(row);
		}

		protected override esEntity CreateEntity()
		{
			return new KitsTombstones();
		}

		[System.ComponentModel.Browsable(false)]
		public KitsTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new KitsTombstonesQuery();
					base.InitQuery(this.query);
				}

				return this.query;
			}
		}

        public void QueryReset()
        {
			this.query = null;
        }

        public bool Load(KitsTombstonesQuery query)
		{
			// Takes the caller's query in place of any existing one before loading through Query.
			this.query = query;
			base.InitQuery(this.query);
			return this.Query.Load();
		}

		public KitsTombstones AddNew()
		{
			// Null if the base hands back something that is not a KitsTombstones.
			KitsTombstones entity = base.AddNewEntity() as KitsTombstones;

			return entity;
		}

		public KitsTombstones FindByPrimaryKey(System.Guid id)
		{
			// The as cast turns a missing or differently typed result into null.
			return base.FindByPrimaryKey(id) as KitsTombstones;
		}

		private KitsTombstonesQuery query;
	}
}
