/*
 * Abstract base for a collection of tombstone entities. It supplies the collection name, typed
 * wrappers over the framework's detach, attach, combine and indexer members, and the query wiring.
 * HookupQuery and InitQuery point a query's load callback at OnQueryLoaded and give it the
 * collection's connection, so a loaded table fills the whole collection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esRelatedProjectsTombstonesCollection : esEntityCollection
	{
		public esRelatedProjectsTombstonesCollection()
		{
		}
		
		override protected string GetCollectionName()
		{
			return "RelatedProjectsTombstonesCollection";
		}

        protected void InitQuery(esRelatedProjectsTombstonesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;			
			query.es.Connection = ((IEntityCollection)this).Connection;			
		}
		
		/// <summary>
		/// Unlike the single entity, any number of rows is accepted here; the result is true when
		/// at least one row arrived.
		/// </summary>
		protected bool OnQueryLoaded(System.Data.DataTable table)
		{
			this.PopulateCollection(table);
			return (this.RowCount > 0) ? true : false;
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esRelatedProjectsTombstonesQuery);
		}
		
		#region Collection Methods
				
		public virtual RelatedProjectsTombstones DetachEntity(RelatedProjectsTombstones entity)
		{
			return base.DetachEntity(entity) as RelatedProjectsTombstones;
		}

		public virtual RelatedProjectsTombstones AttachEntity(RelatedProjectsTombstones entity)
		{
			return base.AttachEntity(entity) as RelatedProjectsTombstones;
		}

		public virtual void Combine(RelatedProjectsTombstonesCollection collection)
		{
			base.Combine(collection);
		}
		
		/// <summary>
		/// Hides the base indexer with a typed one; an item of another type comes back as null.
		/// </summary>
		new public RelatedProjectsTombstones this[int index]
		{
			get
			{
				return base[index] as RelatedProjectsTombstones;
			}
		}

		override public Type GetEntityType()
		{
			return typeof(RelatedProjectsTombstones);
		}
		#endregion
		
	}	
}
