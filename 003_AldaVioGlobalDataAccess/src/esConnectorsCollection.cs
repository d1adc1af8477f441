/*
 * Abstract EntitySpaces collection base for Connectors. InitQuery links a query's load callback
 * and connection to this collection, so loading the query fills the collection through
 * OnQueryLoaded.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	public abstract class esConnectorsCollection : esEntityCollection
	{
		#region General

		public esConnectorsCollection()
		{			
		}

		override protected string GetCollectionName()
        {
            return "ConnectorsCollection";
        }

		#endregion
		#region Private Methods
		protected void InitQuery(esConnectorsQuery query)
		{			
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}

		protected bool OnQueryLoaded(DataTable table)
        {	
			base.PopulateCollection(table);
			// Reports whether any rows were loaded; an empty result returns false.
			return (base.RowCount > 0) ? true : false;
        }
		
		protected override void HookupQuery(esDynamicQuery query)
		{		    
			// A query that is not an esConnectorsQuery becomes null here, and InitQuery then
			// throws NullReferenceException.
			this.InitQuery(query as esConnectorsQuery);
		}
		#endregion
			
		#region Collection Methods
            
        public virtual Connectors DetachEntity(Connectors entity)
		{
			return base.DetachEntity(entity) as Connectors;
		}
		
		public virtual Connectors AttachEntity(Connectors entity)
		{
            return base.AttachEntity(entity) as Connectors;
		}
				
		public virtual void Combine(ConnectorsCollection collection)
		{
            base.Combine(collection);
		}

		
		public new Connectors this[int index]
		{
			get
			{
				// Returns null if the item at index is not a Connectors.
				return base[index] as Connectors;
			}
		}				
		
		public override Type GetEntityType()
		{
			return typeof(Connectors);
		}	
		#endregion	
	}
}
