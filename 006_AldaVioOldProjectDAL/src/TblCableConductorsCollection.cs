using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("TblCableConductorsCollection")]
	public class TblCableConductorsCollection : esTblCableConductorsCollection, IEnumerable<TblCableConductors>
	{
		private TblCableConductorsQuery query;

		public TblCableConductorsCollection()
		{
		}

		/// <summary>
		/// Copies the current entities into a new list, so later changes to the collection do not
		/// reach it. Converting a null collection throws when it is enumerated.
		/// </summary>
		public static implicit operator List<TblCableConductors>(TblCableConductorsCollection coll)
		{
			List<TblCableConductors> list = new List<TblCableConductors>();

			foreach (TblCableConductors entity in (IEnumerable<TblCableConductors>)coll)
				list.Add(entity);

			return list;
		}

		/// <summary>
		/// Wraps the untyped enumerator; an element that is not a TblCableConductors is yielded as
		/// null.
		/// </summary>
		IEnumerator<TblCableConductors> IEnumerable<TblCableConductors>.GetEnumerator()
		{
			System.Collections.IEnumerable enumer = this as System.Collections.IEnumerable;

			foreach (object obj in enumer)
				yield return obj as TblCableConductors;
		}

		public TblCableConductors AddNew()
		{
			return base.AddNewEntity() as TblCableConductors;
		}

		public TblCableConductors FindByPrimaryKey(System.Int32 ptoPID)
		{
			return base.FindByPrimaryKey(ptoPID) as TblCableConductors;
		}

		protected override IMetadata Meta
		{
			get { return TblCableConductorsMetadata.Meta(); }
		}

		/// <summary>
		/// Shares one cached query with the Query property; it is created and wired to this
		/// collection on first use.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblCableConductorsQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}

		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new TblCableConductors(row);
		}

		protected override esEntity CreateEntity()
		{
			return new TblCableConductors();
		}

		[BrowsableAttribute(false)]
		public TblCableConductorsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblCableConductorsQuery();
					this.InitQuery(this.query);
				}
				return this.query;
			}
		}

		/// <summary>
		/// Dropping the cached query makes the next access build a fresh one with no earlier
		/// conditions.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}

		/// <summary>
		/// The given query replaces the cached one and is wired to this collection before it loads.
		/// </summary>
		public bool Load(TblCableConductorsQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
	}
}
