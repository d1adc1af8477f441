/*
 * Holds a set of ManufacturersTombstones entities that are loaded through a lazily created query.
 * The shared query lives in one field used by both GetDynamicQuery and Query. The base collection
 * creates each entity from a DataRow through CreateEntityForCollection, or creates an empty one
 * through CreateEntity. AddNew, FindByPrimaryKey and the typed enumerator cast the base results
 * back to the entity type.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[XmlType("ManufacturersTombstonesCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class ManufacturersTombstonesCollection : esManufacturersTombstonesCollection, IEnumerable<ManufacturersTombstones>
	{
		public ManufacturersTombstonesCollection()
		{
		}

		/// <summary>
		/// The cast to the generic interface selects the typed enumerator below. The result is a
		/// new list holding the same entity objects, so entities added to or removed from the
		/// collection later do not show up in it.
		/// </summary>
		public static implicit operator List<ManufacturersTombstones>(ManufacturersTombstonesCollection coll)
		{
			List<ManufacturersTombstones> list = new List<ManufacturersTombstones>();
			foreach (ManufacturersTombstones entity in (IEnumerable<ManufacturersTombstones>)coll)
			{
				list.Add(entity);
			}
			return list;
		}

		protected override IMetadata Meta
		{
			get
			{
				return ManufacturersTombstonesMetadata.Meta();
			}
		}

		/// <summary>
		/// Shares the query field with Query, so both access paths load through one object until
		/// QueryReset clears it.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new ManufacturersTombstonesQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}

		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new ManufacturersTombstones(row);
		}

		protected override esEntity CreateEntity()
		{
			return new ManufacturersTombstones();
		}

		[Browsable(false)]
		public ManufacturersTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ManufacturersTombstonesQuery();
					base.InitQuery(this.query);
				}

				return this.query;
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}

		public bool Load(ManufacturersTombstonesQuery query)
		{
			this.query = query;
			base.InitQuery(this.query);
			return this.Query.Load();
		}

		public ManufacturersTombstones AddNew()
		{
			// The as-cast yields null instead of throwing if the base returns an entity of another
			// type.
			ManufacturersTombstones entity = base.AddNewEntity() as ManufacturersTombstones;
			return entity;
		}

		/// <summary>
		/// Passes the Guid key to the base lookup and casts the match. It returns null when no
		/// entity matches or the match has another type.
		/// </summary>
		public ManufacturersTombstones FindByPrimaryKey(System.Guid id)
		{
			return base.FindByPrimaryKey(id) as ManufacturersTombstones;
		}

		/// <summary>
		/// Walks the base non-generic enumeration. Each item goes through an as-cast, so an object
		/// of another type comes out as null rather than stopping the loop.
		/// </summary>
		IEnumerator<ManufacturersTombstones> IEnumerable<ManufacturersTombstones>.GetEnumerator()
		{
			System.Collections.IEnumerable enumerable = this;
			foreach (object entity in enumerable)
			{
				yield return entity as ManufacturersTombstones;
			}
		}

		private ManufacturersTombstonesQuery query;
	}
}
