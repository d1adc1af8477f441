using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	public abstract class esEquipmentTombstonesCollection : esEntityCollection
	{
		public esEquipmentTombstonesCollection()
		{

		}

		protected override string GetCollectionName()
		{
			return "EquipmentTombstonesCollection";
		}

		#region Query Logic
		/// <summary>
		/// Ties the query to this collection's connection and routes its loaded table into
		/// PopulateCollection.
		/// </summary>
		protected void InitQuery(esEquipmentTombstonesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected bool OnQueryLoaded(DataTable table) 
		{
			this.PopulateCollection(table);
			
			// An empty result is reported as false but is not an error.
			return this.RowCount > 0;
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The 'as' cast yields null for a query of another type.
			this.InitQuery(query as esEquipmentTombstonesQuery);
		}
		#endregion

		#region Explicit accessor methods

		/// <summary>
		/// Detaches the specified entity from the collection.
		/// </summary>
		/// <param name="entity">The entity.</param>
		/// <returns>if the entity was successfully detached.</returns>
		public virtual EquipmentTombstones DetachEntity(EquipmentTombstones entity)
		{
			return base.DetachEntity(entity) as EquipmentTombstones;
		}
		
		/// <summary>
		/// Attaches the specified entity to the collection.
		/// </summary>
		/// <param name="entity">The entity.</param>
		public virtual EquipmentTombstones AttachEntity(EquipmentTombstones entity)
		{
			return base.AttachEntity(entity) as EquipmentTombstones;
		}
		
		/// <summary>
		/// Combines data from the specified collection into this collection.
		/// </summary>
		/// <param name="collection">The collection.</param>
		public virtual void Combine(EquipmentTombstonesCollection collection)
		{
			base.Combine(collection);
		}
		
		public new EquipmentTombstones this[int index]
		{
			get
			{
				return base[index] as EquipmentTombstones;
			}
		}

		public override Type GetEntityType()
		{
			return typeof(EquipmentTombstones);
		}
		#endregion
	}
}
