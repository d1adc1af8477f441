/*
 * A typed collection of SystemsTombstones entities. Its metadata comes from
 * SystemsTombstonesMetadata.Meta(). It keeps one lazily created SystemsTombstonesQuery, wired to
 * the collection through InitQuery, which both GetDynamicQuery and the Query property return. Load
 * swaps in a caller-supplied query, and QueryReset drops the current one so the next access builds
 * a fresh query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("SystemsTombstonesCollection")]
	public class SystemsTombstonesCollection : esSystemsTombstonesCollection, IEnumerable<SystemsTombstones>
	{
		public SystemsTombstonesCollection()
		{
		}

		/// <summary>
		/// Copies the entity references into a new List on each conversion; later changes to the
		/// collection are not reflected in the list.
		/// </summary>
		public static implicit operator List<SystemsTombstones>(SystemsTombstonesCollection coll)
		{
			List<SystemsTombstones> list = new List<SystemsTombstones>();
			
			foreach (SystemsTombstones emp in coll)
				list.Add(emp);
				
			return list;
		}

		#region Housekeeping methods
		override protected IMetadata Meta
		{
			get
			{
				return SystemsTombstonesMetadata.Meta();
			}
		}

		/// <summary>
		/// Shares the query field with the Query property, so whichever runs first creates and
		/// initializes the query and both then return the same object.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new SystemsTombstonesQuery();
				this.InitQuery(query);
			}
			return this.query;
		}

		override protected esEntity CreateEntityForCollection(DataRow row)
		{
			return new SystemsTombstones(row);
		}

		override protected esEntity CreateEntity()
		{
			return new SystemsTombstones();
		}
		#endregion

		[System.ComponentModel.Browsable(false)]
		public SystemsTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new SystemsTombstonesQuery();
					base.InitQuery(this.query);
				}

				return this.query;
			}
		}

		/// <summary>
		/// After this, the next Query or GetDynamicQuery access creates and initializes a new,
		/// empty query.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}

		/// <summary>
		/// Stores the supplied query and initializes it before loading. Because this.query is then
		/// non-null, this.Query returns that same query rather than building a new one.
		/// </summary>
		public bool Load(SystemsTombstonesQuery query)
		{
			this.query = query;
			base.InitQuery(this.query);
			return this.Query.Load();
		}

		public SystemsTombstones AddNew()
		{
			// The as-casts return null if the base returns an entity of another type.
			SystemsTombstones entity = base.AddNewEntity() as SystemsTombstones;
			return entity;
		}

		public SystemsTombstones FindByPrimaryKey(System.Guid id)
		{
			return base.FindByPrimaryKey(id) as SystemsTombstones;
		}

		#region IEnumerable<SystemsTombstones> Members
		/// <summary>
		/// Walks the non-generic enumerator and casts each item with as, so an item that is not a
		/// SystemsTombstones comes out as null.
		/// </summary>
		IEnumerator<SystemsTombstones> IEnumerable<SystemsTombstones>.GetEnumerator()
		{
			System.Collections.IEnumerable enumer = this as System.Collections.IEnumerable;

			foreach (object entity in enumer)
			{
				yield return entity as SystemsTombstones;
			}
		}
		#endregion

		private SystemsTombstonesQuery query;
	}
}
