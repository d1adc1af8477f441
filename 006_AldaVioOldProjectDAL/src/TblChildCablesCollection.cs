/*
 * Exposes child cable rows as a typed collection of TblChildCables. The base class calls Meta,
 * GetDynamicQuery and the two CreateEntity overrides to describe and fill it. GetDynamicQuery,
 * Query and Load share one cached query field, created on first use and wired with InitQuery.
 * QueryReset clears that field, so the next access builds a fresh query.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{

	[Serializable]
	[XmlType("TblChildCablesCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class TblChildCablesCollection : esTblChildCablesCollection, IEnumerable<TblChildCables>
	{

		TblChildCablesQuery query;

		public TblChildCablesCollection()
		{
		}

		/// <summary>
		/// Builds a new list on each conversion, so later changes to the collection do not show in
		/// it.
		/// </summary>
		public static implicit operator List<TblChildCables>(TblChildCablesCollection coll)
		{
			List<TblChildCables> list = new List<TblChildCables>();
			foreach (TblChildCables ent in (IEnumerable<TblChildCables>)coll)
				list.Add(ent);

			return list;
		}

		protected override IMetadata Meta { get { return TblChildCablesMetadata.Meta(); } }
		protected override esDynamicQuery GetDynamicQuery() { if (null == query) { query = new TblChildCablesQuery(); InitQuery(query); } return query; }
		protected override esEntity CreateEntityForCollection(DataRow row) { return new TblChildCables(row); }
		protected override esEntity CreateEntity() { return new TblChildCables(); }

		[Browsable(false)]
		public TblChildCablesQuery Query { get { if (null == query) { query = new TblChildCablesQuery(); InitQuery(query); } return query; } }

		public void QueryReset() { query = null; }
		/// <summary>
		/// After this assignment Query returns the caller's object, already wired, and loads it.
		/// </summary>
		public Boolean Load(TblChildCablesQuery query) { this.query = query; InitQuery(this.query); return Query.Load(); }

		public TblChildCables AddNew() { TblChildCables entity = base.AddNewEntity() as TblChildCables; return entity; }
		public TblChildCables FindByPrimaryKey(int cableID) { return base.FindByPrimaryKey(cableID) as TblChildCables; }
		/// <summary>
		/// Each item is cast with as, so an item of another type yields null.
		/// </summary>
		IEnumerator<TblChildCables> IEnumerable<TblChildCables>.GetEnumerator() { foreach (object entity in (IEnumerable)this) yield return entity as TblChildCables; }

	}
}
