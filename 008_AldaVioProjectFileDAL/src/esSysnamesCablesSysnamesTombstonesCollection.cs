/*
 * Base collection of SysnamesCablesSysnamesTombstones entities. InitQuery hooks a query to the
 * collection, and OnQueryLoaded fills the collection from the query's result table. The typed
 * members wrap esEntityCollection members and cast their results to
 * SysnamesCablesSysnamesTombstones.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esSysnamesCablesSysnamesTombstonesCollection : esEntityCollection
	{
		public esSysnamesCablesSysnamesTombstonesCollection()
		{

		}
	
		protected override string GetCollectionName()
		{
			return "SysnamesCablesSysnamesTombstonesCollection";
		}

		#region Query Logic
		protected void InitQuery(esSysnamesCablesSysnamesTombstonesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}		

		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);

            // Returns true only when at least one row was loaded, so an empty result reports
            // false.
            return this.RowCount > 0 ? true : false;
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// Expects a query of this entity's type and wires it the same way InitQuery does.
			this.InitQuery(query as esSysnamesCablesSysnamesTombstonesQuery);
		}
		#endregion
		
		#region EntityFactory

		public virtual SysnamesCablesSysnamesTombstones DetachEntity(SysnamesCablesSysnamesTombstones entity)
		{
			return base.DetachEntity(entity) as SysnamesCablesSysnamesTombstones;
		}
		
		public virtual SysnamesCablesSysnamesTombstones AttachEntity(SysnamesCablesSysnamesTombstones entity)
		{
			return base.AttachEntity(entity) as SysnamesCablesSysnamesTombstones;
		}

        public virtual void Combine(SysnamesCablesSysnamesTombstonesCollection collection)
        {
            base.Combine(collection);
        }
		
		/// <summary>
		/// Hides the base indexer with a typed one; because of the as cast, an element of any other
		/// type comes back as null.
		/// </summary>
		public new SysnamesCablesSysnamesTombstones this[int index]
		{
			get
			{
				return base[index] as SysnamesCablesSysnamesTombstones;
			}
		}
		#endregion

		public override Type GetEntityType()
		{
			return typeof(SysnamesCablesSysnamesTombstones);
		}
	}
}
