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
	[System.Xml.Serialization.XmlType("TblCablesCollection")]
	public class TblCablesCollection : esTblCablesCollection, IEnumerable<TblCables>
	{
		private TblCablesQuery query;

		public TblCablesCollection()
		{
		}

		/// <summary>
		/// Copies the current entities into a new list, so later changes to the collection do not
		/// reach it. Converting a null collection throws when it is enumerated.
		/// </summary>
		public static implicit operator List<TblCables>(TblCablesCollection coll)
		{
			List<TblCables> list = new List<TblCables>();

			foreach (TblCables entity in (IEnumerable<TblCables>)coll)
				list.Add(entity);

			return list;
		}

		/// <summary>
		/// Wraps the untyped enumerator; an element that is not a TblCables is yielded as null.
		/// </summary>
		IEnumerator<TblCables> IEnumerable<TblCables>.GetEnumerator()
		{
			System.Collections.IEnumerable enumer = this as System.Collections.IEnumerable;

			foreach (object obj in enumer)
				yield return obj as TblCables;
		}

		public TblCables AddNew()
		{
			return base.AddNewEntity() as TblCables;
		}

		public TblCables FindByPrimaryKey(System.Int32 cableID)
		{
			return base.FindByPrimaryKey(cableID) as TblCables;
		}

		protected override IMetadata Meta
		{
			get { return TblCablesMetadata.Meta(); }
		}

		/// <summary>
		/// Shares one cached query with the Query property, built and wired on first use.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblCablesQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}

		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new TblCables(row);
		}

		protected override esEntity CreateEntity()
		{
			return new TblCables();
		}

		[BrowsableAttribute(false)]
		public TblCablesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblCablesQuery();
					this.InitQuery(this.query);
				}
				return this.query;
			}
		}

		/// <summary>
		/// The next access after a reset builds a new query with none of the earlier conditions.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}

		/// <summary>
		/// The given query replaces the cached one and is wired to this collection before it loads.
		/// </summary>
		public bool Load(TblCablesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
	}
}
