/*
 * Abstract base for the location collection. It names the collection and wires queries so their
 * results fill it. It also adds TblLocation-typed wrappers over the base attach, detach, combine
 * and indexer operations.
 */
using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblLocationCollection : esEntityCollection
	{
		public esTblLocationCollection()
		{		
		}	
		
		protected override string GetCollectionName() { return "TblLocationCollection"; }

		/// <summary>
		/// Routes loaded tables to OnQueryLoaded and makes the query use this collection's
		/// connection.
		/// </summary>
		protected void InitQuery(esTblLocationQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}

		/// <summary>
		/// Fills the collection from the table, then reports whether any rows exist; an empty
		/// result returns false.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			
			if (this.RowCount > 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// The as cast yields null for a query of another type, and InitQuery then throws
		/// NullReferenceException when it sets OnLoadDelegate.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query) { this.InitQuery(query as esTblLocationQuery); }
		
		#region Convenience Methods
		
		public virtual TblLocation DetachEntity(TblLocation entity)
		{
			return base.DetachEntity(entity) as TblLocation;
		}			
	
		public virtual TblLocation AttachEntity(TblLocation entity)
		{
			return base.AttachEntity(entity) as TblLocation;
		}					

		public virtual void Combine(TblLocationCollection collection)
		{
			base.Combine(collection);
		}
		
		/// <summary>
		/// Hides the base indexer; the as cast returns null for an item that is not a TblLocation.
		/// </summary>
		new public TblLocation this[int index]
		{
			get
			{
				return base[index] as TblLocation;
			}
		}
		#endregion
		
		public override Type GetEntityType()
		{
			return typeof(TblLocation);
		}
	}
}
