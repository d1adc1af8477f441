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
	/// Typed collection of RevisionNoTombstones rows. It ties the base collection to
	/// RevisionNoTombstonesMetadata and RevisionNoTombstonesQuery.
	/// </summary>
	[Serializable]
	[XmlType("RevisionNoTombstonesCollection")]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	public class RevisionNoTombstonesCollection : esRevisionNoTombstonesCollection, IEnumerable<RevisionNoTombstones>
	{
		/// <summary>
		/// Makes a new list holding the entities present now. Later changes to the collection do
		/// not reach it.
		/// </summary>
		public static implicit operator List<RevisionNoTombstones>(RevisionNoTombstonesCollection coll)
		{
			List<RevisionNoTombstones> list = new List<RevisionNoTombstones>();

			foreach (RevisionNoTombstones emp in coll)
				list.Add(emp);

			return list;
		}

		#region IEnumerable<RevisionNoTombstones> Members

        IEnumerator<RevisionNoTombstones> IEnumerable<RevisionNoTombstones>.GetEnumerator()
		{
			// An item of another type becomes null through the as cast instead of raising an
			// exception.
			foreach (object emp in (System.Collections.IEnumerable)this)
				yield return emp as RevisionNoTombstones;
		}

		#endregion

		public RevisionNoTombstonesCollection()
		{
		}

		protected override IMetadata Meta
		{
			get
			{
				return RevisionNoTombstonesMetadata.Meta();
			}
		}

		protected override esDynamicQuery GetDynamicQuery()
		{
			// Built on first use and reused until QueryReset sets it to null.
			if (this.query == null)
			{
				this.query = new RevisionNoTombstonesQuery();
				base.InitQuery(this.query);
			}

			return this.query;
		}

		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new RevisionNoTombstones(row);
		}

		protected override esEntity CreateEntity()
		{
			return new RevisionNoTombstones();
		}

		[System.ComponentModel.Browsable(false)]
		public RevisionNoTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new RevisionNoTombstonesQuery();
					base.InitQuery(this.query);
				}

				return this.query;
			}
		}

        public void QueryReset()
        {
			this.query = null;
        }

        public bool Load(RevisionNoTombstonesQuery query)
		{
			// Swaps in the passed query so that Query, used for the load, returns it.
			this.query = query;
			base.InitQuery(this.query);
			return this.Query.Load();
		}

		public RevisionNoTombstones AddNew()
		{
			// The result is null when the base creates something other than a
			// RevisionNoTombstones.
			RevisionNoTombstones entity = base.AddNewEntity() as RevisionNoTombstones;

			return entity;
		}

		public RevisionNoTombstones FindByPrimaryKey(System.Guid id)
		{
			// Null when no entity comes back or it is of another type.
			return base.FindByPrimaryKey(id) as RevisionNoTombstones;
		}

		private RevisionNoTombstonesQuery query;
	}
}
