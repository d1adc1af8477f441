using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'CableNoFormatMaster_tombstones' table
	/// </summary>
	
	[Serializable]
	public abstract class esCableNoFormatMasterTombstonesCollection : esEntityCollection
	{
		public esCableNoFormatMasterTombstonesCollection()
		{
		}

		#region CollectionName
		
		protected override string GetCollectionName()
		{
			return "CableNoFormatMasterTombstonesCollection";
		}
		#endregion
	
		#region Query Logic
		protected void InitQuery(esCableNoFormatMasterTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			// Returns false for an empty result, which callers treat as nothing loaded.
			return (this.RowCount > 0) ? true : false;
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast yields null for another query type, and InitQuery would then throw
			// NullReferenceException.
			this.InitQuery(query as esCableNoFormatMasterTombstonesQuery);
		}
		#endregion
		
		#region Attach/Detach/Combine Methods

		/// <summary>
		/// Detaches the specified entity from this collection
		/// </summary>
		/// <param name="entity">the entity to detach from the collection</param>
		/// <returns>CableNoFormatMasterTombstones</returns>
		public virtual CableNoFormatMasterTombstones DetachEntity(CableNoFormatMasterTombstones entity)
		{
			return base.DetachEntity(entity) as CableNoFormatMasterTombstones;
		}
		
		/// <summary>
		///  Attaches the specified entity to this collection
		/// </summary>
		/// <param name="entity">the entity to attach to the collection</param>
		/// <returns>CableNoFormatMasterTombstones</returns>
		public virtual CableNoFormatMasterTombstones AttachEntity(CableNoFormatMasterTombstones entity)
		{
			return base.AttachEntity(entity) as CableNoFormatMasterTombstones;
		}
		
		/// <summary>
		/// Combines the current collection with the specified collection
		/// </summary>
		/// <param name="collection">the collection to combine with</param>
		public virtual void Combine(CableNoFormatMasterTombstonesCollection collection)
		{
			base.Combine(collection);
		}
		#endregion
		
		#region Indexer		
		
		/// <summary>
		/// Hides the base indexer to return the typed entity; items of any other type come back as
		/// null.
		/// </summary>
		public new CableNoFormatMasterTombstones this[int index]
		{
			get
			{
				return base[index] as CableNoFormatMasterTombstones;
			}
		}
		#endregion
		
		public override Type GetEntityType()
		{
			return typeof(CableNoFormatMasterTombstones);
		}
	}
}
