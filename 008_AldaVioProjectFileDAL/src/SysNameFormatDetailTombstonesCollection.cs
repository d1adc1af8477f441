/*
 * Holds many detail tombstone entities loaded through one dynamic query. The abstract base routes
 * a query's load callback to PopulateCollection and shares the collection's connection. The
 * concrete class supplies the metadata singleton, a cached query, entity factories for existing
 * rows and new records, and typed wrappers over the base add, find, attach and enumeration calls.
 */
using System;
using System.Data;
using System.Collections;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{	
	[Serializable]
	public abstract class esSysNameFormatDetailTombstonesCollection : esEntityCollection
	{	
		public esSysNameFormatDetailTombstonesCollection()
		{  }

		protected override string GetCollectionName()
		{
			return "SysNameFormatDetailTombstonesCollection";
		}

		#region Query Logic
		protected void InitQuery(esSysNameFormatDetailTombstonesQuery query)
		{
			// The delegate routes the DataTable produced by the query's Load into OnQueryLoaded,
			// and the query runs on the collection's connection.
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;			
		}			
		
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			// Load reports true only when at least one row arrived; an empty result gives false
			// rather than an error.
			return (this.RowCount > 0) ? true : false;
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esSysNameFormatDetailTombstonesQuery);
		}
		
		#endregion		

		#region IEnumerable<SysNameFormatDetailTombstones> Members	
		
		public virtual SysNameFormatDetailTombstones DetachEntity(SysNameFormatDetailTombstones entity)
		{
			return base.DetachEntity(entity) as SysNameFormatDetailTombstones;
		}
		
		public virtual SysNameFormatDetailTombstones AttachEntity(SysNameFormatDetailTombstones entity)
		{
			return base.AttachEntity(entity) as SysNameFormatDetailTombstones;
		}
		
		public virtual void Combine(SysNameFormatDetailTombstonesCollection collection)
		{
			base.Combine(collection);
		}
		
		/// <summary>
		/// Hides the base indexer with a typed one; the 'as' cast gives null instead of throwing if
		/// the stored item is another type.
		/// </summary>
		new public SysNameFormatDetailTombstones this[int index]
		{
			get
			{
				return base[index] as SysNameFormatDetailTombstones;
			}
		}

        #endregion
		
		#region ICollectionable<SysNameFormatDetailTombstones, IEntity> Members
		
		public override Type GetEntityType()
        {
            return typeof(SysNameFormatDetailTombstones);
        }
		
		#endregion
    }

	[Serializable]
	[XmlType("SysNameFormatDetailTombstonesCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class SysNameFormatDetailTombstonesCollection : esSysNameFormatDetailTombstonesCollection, IEnumerable<SysNameFormatDetailTombstones>
	{
		private SysNameFormatDetailTombstonesQuery query;

		public SysNameFormatDetailTombstonesCollection()
		{
		}

		/// <summary>
		/// Copies the entity references into a new List in enumeration order; an empty collection
		/// yields an empty list, and adding or removing items in one afterwards does not change the
		/// other.
		/// </summary>
		public static implicit operator List<SysNameFormatDetailTombstones>(SysNameFormatDetailTombstonesCollection coll)
		{
			List<SysNameFormatDetailTombstones> list = new List<SysNameFormatDetailTombstones>();
			
			foreach (SysNameFormatDetailTombstones entity in (IEnumerable<SysNameFormatDetailTombstones>)coll)
			{
				list.Add(entity);
			}
			
			return list;
		}
		
		#region IDynamicQuerySource Members

		protected override IMetadata Meta
		{
			get { return SysNameFormatDetailTombstonesMetadata.Meta(); }
		}

		/// <summary>
		/// Unlike the entity's GetDynamicQuery, this keeps the cached query between calls, so
		/// conditions added earlier remain until QueryReset clears the field.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new SysNameFormatDetailTombstonesQuery();
				this.InitQuery(query);
			}
			return this.query;
		}

		#endregion

		/// <summary>
		/// Wraps an existing DataRow in an entity bound to it, whereas CreateEntity below builds
		/// one with no row for AddNew.
		/// </summary>
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new SysNameFormatDetailTombstones(row);
		}

		protected override esEntity CreateEntity()
		{
			return new SysNameFormatDetailTombstones();
		}

		#region Custom Provider Properties

		[BrowsableAttribute(false)]
		public SysNameFormatDetailTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new SysNameFormatDetailTombstonesQuery();
					this.InitQuery(query);
				}
				
				return query;
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}

		public bool Load(SysNameFormatDetailTombstonesQuery query)
		{
			// Replaces any cached query with the caller's and wires it to this collection, so its
			// results populate here; Query then returns that same instance.
			this.query = query;
			this.InitQuery(this.query);
			return Query.Load();
		}

		public SysNameFormatDetailTombstones AddNew()
		{
			SysNameFormatDetailTombstones entity = base.AddNewEntity() as SysNameFormatDetailTombstones;
			
			return entity;
		}

		public SysNameFormatDetailTombstones FindByPrimaryKey(System.Guid id)
		{
			return base.FindByPrimaryKey(id) as SysNameFormatDetailTombstones;
		}

		#endregion

		#region IEnumerable<SysNameFormatDetailTombstones> Members

		/// <summary>
		/// Walks the non-generic enumeration and casts each item with 'as', so an item of another
		/// type comes out as null instead of throwing.
		/// </summary>
		IEnumerator<SysNameFormatDetailTombstones> IEnumerable<SysNameFormatDetailTombstones>.GetEnumerator()
		{
			IEnumerable enumer = this as IEnumerable;
			
			foreach (object entity in enumer)
			{
				yield return entity as SysNameFormatDetailTombstones;
			}
		}

		#endregion
	}
}
