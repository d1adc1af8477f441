#region Using directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esSalesRowDataTombstonesCollection : esEntityCollection
	{		
		public esSalesRowDataTombstonesCollection()
		{
		}

		#region Convenience Methods

		#region Query Logic
		protected void InitQuery(esSalesRowDataTombstonesQuery query)
		{
			// Routes the DataTable that the query returns into PopulateCollection through
			// OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
			// The query must use the collection's own connection so that it loads from the same
			// database.
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		#endregion
				
		#region Fill Collection
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			// Reports true only when at least one row was loaded; an empty result gives false
			// without throwing.
			var retVal = this.RowCount > 0 ? true : false;
			return retVal;
		}
		#endregion
		
		#region esEntityCollection Members
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// If the query is not an esSalesRowDataTombstonesQuery, the cast yields null and
			// InitQuery then fails with a null reference.
			this.InitQuery(query as esSalesRowDataTombstonesQuery);
		}
		
		#endregion
		
		override protected string GetCollectionName()
		{
			return "SalesRowDataTombstonesCollection";
		}
		
		#region Attach/Detach

		/// <summary>
		/// Detaches a SalesRowDataTombstones entity.
		/// </summary>
		/// <returns>An entity of type SalesRowDataTombstones.</returns>
		public virtual SalesRowDataTombstones DetachEntity(SalesRowDataTombstones entity)
		{
			return base.DetachEntity(entity) as SalesRowDataTombstones;
		}
		
		/// <summary>
		/// Attaches an SalesRowDataTombstones entity.
		/// </summary>
		/// <returns>An entity of type SalesRowDataTombstones.</returns>
		public virtual SalesRowDataTombstones AttachEntity(SalesRowDataTombstones entity)
		{
            return base.AttachEntity(entity) as SalesRowDataTombstones;
		}
		
		/// <summary>
		/// Combines the current collection with the specified 'collection' which you
		/// pass in. After the operation all of the entities in the new collection are
		/// attached to this collection. If a duplicate entity is encountered it is ignored.
		/// </summary>
		/// <param name="collection">The collection to combine with.</param>
		public virtual void Combine(SalesRowDataTombstonesCollection collection)
		{
			base.Combine(collection);
		}
		
		
		public SalesRowDataTombstones this[int index]
		{
			get { return base[index] as SalesRowDataTombstones; }
		}
		#endregion

		#endregion
		
		#region esEntityCollection Overrides
		
		public override Type GetEntityType()
		{
			return typeof(SalesRowDataTombstones);
		}

		#endregion
	}
}
