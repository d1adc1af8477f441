using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess
{
	/// <summary>
	/// Base collection of pin tombstones; every typed member is a cast over the untyped base.
	/// </summary>
	[Serializable]
	abstract public class esPinsTombstonesCollection : esEntityCollection
	{
		public esPinsTombstonesCollection()
		{
	
		}

		protected override string GetCollectionName()
		{
			return "PinsTombstonesCollection";
		}
	
		#region Query Logic
		protected void InitQuery(esPinsTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected bool OnQueryLoaded(DataTable table)
		{
			// Replaces the collection contents with the loaded rows.
			this.PopulateCollection(table);

		    // Load reports success only when at least one row came back; an empty result gives
		    // false.
		    if (this.RowCount > 0)
		    {
		        return true;
		    }
		    else
		    {
		        return false;
		    }
		}
		
		/// <summary>
		/// Lets the base class hand over a query to be wired to this collection.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esPinsTombstonesQuery);
		}
		#endregion
			
		#region Casting Methods	
		
		/// <summary>
		/// <para>Detaches the <c>PinsTombstones</c> instance from the collection if it has been added.
		/// Once an instance is detached, it is no longer associated with the collection.</para>
		/// </summary>
		/// <returns>The detached <c>PinsTombstones</c> instance.</returns>
		public virtual PinsTombstones DetachEntity(PinsTombstones entity)
		{
			return base.DetachEntity(entity) as PinsTombstones;
		}
		
		/// <summary>
		/// <para>Associates a <c>PinsTombstones</c> instance with the collection.
		/// Once an instance is attached, it is associated with the collection.</para>
		/// </summary>
		/// <returns>The attached <c>PinsTombstones</c> instance.</returns>
		public virtual PinsTombstones AttachEntity(PinsTombstones entity)
		{
			return base.AttachEntity(entity) as PinsTombstones;
		}
		
		/// <summary>
		/// Combines the current collection with another specified collection.
		/// </summary>
		public virtual void Combine(PinsTombstonesCollection collection)
		{
			base.Combine(collection);
		}

		/// <summary>
		/// Hides the base indexer; the cast returns null when the item is not a PinsTombstones.
		/// </summary>
		public new PinsTombstones this[int index]
		{
			get { return base[index] as PinsTombstones; }
		}
		#endregion
	
		public override Type GetEntityType()
		{
			return typeof(PinsTombstones);
		}
	}	
}
