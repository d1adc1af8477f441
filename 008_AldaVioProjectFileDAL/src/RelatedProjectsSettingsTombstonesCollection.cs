/*
 * Typed collection that creates RelatedProjectsSettingsTombstones objects from DataRows, offers
 * generic enumeration and a List conversion, and keeps one cached query. Query and GetDynamicQuery
 * share the lazily built query field, which the base class's InitQuery wires so that a load fills
 * this collection. Load swaps in the caller's query first.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[XmlType("RelatedProjectsSettingsTombstonesCollection")]
	public class RelatedProjectsSettingsTombstonesCollection : esRelatedProjectsSettingsTombstonesCollection, IEnumerable<RelatedProjectsSettingsTombstones>
	{
		public RelatedProjectsSettingsTombstonesCollection()
		{
		}
		
		/// <summary>
		/// Copies the items into a new list in the current enumeration order, so later changes to
		/// the collection do not show in the list; an empty collection gives an empty list.
		/// </summary>
		public static implicit operator List<RelatedProjectsSettingsTombstones>(RelatedProjectsSettingsTombstonesCollection coll)
		{
			List<RelatedProjectsSettingsTombstones> list = new List<RelatedProjectsSettingsTombstones>();
			
			foreach (RelatedProjectsSettingsTombstones emp in coll)
				list.Add(emp);
				
			return list;
		}
		
		#region Protected
		protected override IMetadata Meta
		{
			get
			{
				return RelatedProjectsSettingsTombstonesMetadata.Meta();
			}
		}

		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new RelatedProjectsSettingsTombstonesQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		/// <summary>
		/// Wraps the given DataRow in the concrete entity type, so items built from rows are
		/// RelatedProjectsSettingsTombstones.
		/// </summary>
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new RelatedProjectsSettingsTombstones(row);
		}
		
		protected override esEntity CreateEntity()
		{
			return new RelatedProjectsSettingsTombstones();
		}
		#endregion
		
		#region Query Logic
	
		private RelatedProjectsSettingsTombstonesQuery query;

		[System.ComponentModel.Browsable(false)]
		public RelatedProjectsSettingsTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new RelatedProjectsSettingsTombstonesQuery();
					this.InitQuery(query);
				}
				return this.query;
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}
		
		public bool Load(RelatedProjectsSettingsTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
	
		#endregion

		new public RelatedProjectsSettingsTombstones AddNew()
		{
			RelatedProjectsSettingsTombstones entity = base.AddNewEntity() as RelatedProjectsSettingsTombstones;
			
			return entity;
		}

		#region IEnumerable<RelatedProjectsSettingsTombstones> Members

		/// <summary>
		/// Walks the non-generic enumerator and casts each item, so an item of any other type would
		/// throw InvalidCastException.
		/// </summary>
		IEnumerator<RelatedProjectsSettingsTombstones> IEnumerable<RelatedProjectsSettingsTombstones>.GetEnumerator()
		{
			foreach (RelatedProjectsSettingsTombstones obj in (IEnumerable)this)
			{
				yield return obj;
			}
		}

		#endregion

		/// <summary>
		/// The as cast turns a null or non-matching base result into null, so callers get null here
		/// rather than an exception.
		/// </summary>
		new public RelatedProjectsSettingsTombstones FindByPrimaryKey(System.Guid id)
		{
			return base.FindByPrimaryKey(id) as RelatedProjectsSettingsTombstones;
		}
	}
}
