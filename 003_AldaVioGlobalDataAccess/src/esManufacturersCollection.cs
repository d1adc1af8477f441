/*
 * Typed base for the manufacturers collection. It connects EntitySpaces queries to this collection
 * and narrows the generic entity members to Manufacturers. When a query is hooked up, it receives
 * this collection's connection and a load callback, so a loaded DataTable fills this collection
 * directly.
 */
using System;
using System.Data;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	/// <summary>
	/// Encapsulates the 'Manufacturers' collection
	/// </summary>

	[Serializable]
	public abstract class esManufacturersCollection : esEntityCollection
	{
		public esManufacturersCollection()
		{
		}	
		
		protected override string GetCollectionName()
		{
			return "ManufacturersCollection";
		} 
		
		#region Query Logic
		protected void InitQuery(esManufacturersQuery query)
		{
			query.OnLoadDelegate = new EntitySpaces.Interfaces.esDynamicQuery.QueryLoadedDelegate(OnQueryLoaded);
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// Fills the collection from the loaded table and reports whether any row arrived; an empty
		/// result returns false.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			
			if (this.RowCount <= 0)
			{
				return false;
			}
			
			return true;
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			// A query of another type becomes null through as, and InitQuery then throws
			// NullReferenceException.
			this.InitQuery(query as esManufacturersQuery);
		}
		#endregion
		
		public virtual Manufacturers DetachEntity(Manufacturers entity)
		{
			return base.DetachEntity(entity) as Manufacturers;
		}
		
		public virtual Manufacturers AttachEntity(Manufacturers entity)
		{
			return base.AttachEntity(entity) as Manufacturers;
		}		
		
		public virtual void Combine(ManufacturersCollection collection)
		{
			base.Combine(collection);
		}
		
		public new Manufacturers this[int index]
		{
			get
			{
				return base[index] as Manufacturers;
			}
		}
		
		public override Type GetEntityType()
		{
			return typeof(Manufacturers);
		}
	}
}
