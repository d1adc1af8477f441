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
	/// Typed collection of KitsItemsTombstones rows. The query, the metadata and the entity
	/// factories below bind the base collection to that table.
	/// </summary>
	[Serializable]
	[XmlType("KitsItemsTombstonesCollection")]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	public class KitsItemsTombstonesCollection : esKitsItemsTombstonesCollection, IEnumerable<KitsItemsTombstones>
	{
		/// <summary>
		/// Copies the current entities into a new list, so later adds or removes on the collection
		/// do not show up in the list.
		/// </summary>
		public static implicit operator List<KitsItemsTombstones>(KitsItemsTombstonesCollection coll)
		{
			List<KitsItemsTombstones> list = new List<KitsItemsTombstones>();

			foreach (KitsItemsTombstones emp in coll)
				list.Add(emp);

			return list;
		}

		#region IEnumerable<KitsItemsTombstones> Members

        IEnumerator<KitsItemsTombstones> IEnumerable<KitsItemsTombstones>.GetEnumerator()
		{
			// Any item that is not a KitsItemsTombstones comes out as null instead of throwing.
			foreach (object emp in (System.Collections.IEnumerable)this)
				yield return emp as KitsItemsTombstones;
		}

		#endregion

		public KitsItemsTombstonesCollection()
		{
		}

		protected override IMetadata Meta
		{
			get
			{
				return KitsItemsTombstonesMetadata.Meta();
			}
		}

		protected override esDynamicQuery GetDynamicQuery()
		{
			// Created on first use and reused until QueryReset sets it back to null.
			if (this.query == null)
			{
				this.query = new KitsItemsTombstonesQuery();
				base.InitQuery(this.query);
			}

			return this.query;
		}

		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new KitsItemsTombstones(row);
		}

		protected override esEntity CreateEntity()
		{
			return new KitsItemsTombstones();
		}

		[System.ComponentModel.Browsable(false)]
		public KitsItemsTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new KitsItemsTombstonesQuery();
					base.InitQuery(this.query);
				}

				return this.query;
			}
		}

        public void QueryReset()
        {
			this.query = null;
        }

        public bool Load(KitsItemsTombstonesQuery query)
		{
			// Replaces any earlier query, so Query below returns this one.
			this.query = query;
			base.InitQuery(this.query);
			return this.Query.Load();
		}

		public KitsItemsTombstones AddNew()
		{
			// The as cast yields null if the base returns an entity of another type.
			KitsItemsTombstones entity = base.AddNewEntity() as KitsItemsTombstones;

			return entity;
		}

		public KitsItemsTombstones FindByPrimaryKey(System.Guid id)
		{
			// Returns null when the base result is null or not a KitsItemsTombstones.
			return base.FindByPrimaryKey(id) as KitsItemsTombstones;
		}

		private KitsItemsTombstonesQuery query;
	}
}
