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
	[XmlType("InputsTombstonesCollection")]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	public class InputsTombstonesCollection : esInputsTombstonesCollection, IEnumerable<InputsTombstones>
	{
		/// <summary>
		/// Copies the entities into a new list. Later changes to the collection do not reach the
		/// list.
		/// </summary>
		public static implicit operator List<InputsTombstones>(InputsTombstonesCollection coll)
		{
			List<InputsTombstones> list = new List<InputsTombstones>();

			foreach (InputsTombstones emp in coll)
				list.Add(emp);

			return list;
		}

		#region IEnumerable<InputsTombstones> Members

        IEnumerator<InputsTombstones> IEnumerable<InputsTombstones>.GetEnumerator()
		{
			foreach (object emp in (System.Collections.IEnumerable)this)
				yield return emp as InputsTombstones;
		}

		#endregion

		public InputsTombstonesCollection()
		{
		}

		protected override IMetadata Meta
		{
			get
			{
				return InputsTombstonesMetadata.Meta();
			}
		}

		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				// The query is built once, on first use, and shared with the Query property.
				this.query = new InputsTombstonesQuery();
				base.InitQuery(this.query);
			}

			return this.query;
		}

		/// <summary>
		/// Each loaded row is wrapped in an entity.
		/// </summary>
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new InputsTombstones(row);
		}

		protected override esEntity CreateEntity()
		{
			return new InputsTombstones();
		}

		[System.ComponentModel.Browsable(false)]
		public InputsTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new InputsTombstonesQuery();
					base.InitQuery(this.query);
				}

				return this.query;
			}
		}

        public void QueryReset()
        {
			// The next use of Query builds a fresh query.
			this.query = null;
        }

        public bool Load(InputsTombstonesQuery query)
		{
			// The given query replaces the current one and is initialised before loading.
			this.query = query;
			base.InitQuery(this.query);
			return this.Query.Load();
		}

		public InputsTombstones AddNew()
		{
			// Null if the base class returns an entity of another type.
			InputsTombstones entity = base.AddNewEntity() as InputsTombstones;

			return entity;
		}

		public InputsTombstones FindByPrimaryKey(System.Guid id)
		{
			// The key is the Id column's Guid.
			return base.FindByPrimaryKey(id) as InputsTombstones;
		}

		private InputsTombstonesQuery query;
	}
}
