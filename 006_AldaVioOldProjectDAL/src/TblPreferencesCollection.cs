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
	[System.Xml.Serialization.XmlType("TblPreferencesCollection")]
	public class TblPreferencesCollection : esTblPreferencesCollection, IEnumerable<TblPreferences>
	{
		private TblPreferencesQuery query;

		public TblPreferencesCollection()
		{
		}

		/// <summary>
		/// Copies the current entities into a new list, so later changes to the collection do not
		/// reach it. Converting a null collection throws when it is enumerated.
		/// </summary>
		public static implicit operator List<TblPreferences>(TblPreferencesCollection coll)
		{
			List<TblPreferences> list = new List<TblPreferences>();

			foreach (TblPreferences entity in (IEnumerable<TblPreferences>)coll)
				list.Add(entity);

			return list;
		}

		/// <summary>
		/// Wraps the untyped enumerator; an element that is not a TblPreferences is yielded as
		/// null.
		/// </summary>
		IEnumerator<TblPreferences> IEnumerable<TblPreferences>.GetEnumerator()
		{
			System.Collections.IEnumerable enumer = this as System.Collections.IEnumerable;

			foreach (object obj in enumer)
				yield return obj as TblPreferences;
		}

		public TblPreferences AddNew()
		{
			return base.AddNewEntity() as TblPreferences;
		}

		public TblPreferences FindByPrimaryKey(System.Int32 prefsKey)
		{
			return base.FindByPrimaryKey(prefsKey) as TblPreferences;
		}

		protected override IMetadata Meta
		{
			get { return TblPreferencesMetadata.Meta(); }
		}

		/// <summary>
		/// Shares one cached query with the Query property, built and wired on first use.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblPreferencesQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}

		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new TblPreferences(row);
		}

		protected override esEntity CreateEntity()
		{
			return new TblPreferences();
		}

		[BrowsableAttribute(false)]
		public TblPreferencesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblPreferencesQuery();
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
		public bool Load(TblPreferencesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
	}
}
