using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;   




using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Typed base collection for WorkOrderDetail rows. It wraps the untyped base members so callers
	/// get WorkOrderDetail back.
	/// </summary>
	[Serializable]
	abstract public class esWorkOrderDetailCollection : esEntityCollection
	{
		public esWorkOrderDetailCollection()
		{

		}
		
		protected override string GetCollectionName()
		{
			return "WorkOrderDetailCollection";
		}
		
        protected void InitQuery(esWorkOrderDetailQuery query)
        {
            query.OnLoadDelegate = this.OnQueryLoaded;
            query.es.Connection = ((IEntityCollection)this).Connection;
        }
        
        protected bool OnQueryLoaded(DataTable table)
        {
			this.PopulateCollection(table);
			// An empty result still populates the collection but reports false, meaning nothing
			// was loaded.
			return this.RowCount > 0 ? true : false;
        }
        
        protected override void HookupQuery(esDynamicQuery query)
        {
			// The "as" cast yields null for a query of another type.
			this.InitQuery(query as esWorkOrderDetailQuery);
		}

		#region Casted Entity Collection Methods
		
		/// <summary>
		/// Detach an esEntity from this Collection. If deep is true then the entity
		/// is recursively detached from other EntityCollections that are loaded 
		/// in the esEntity.
		/// </summary>
		public virtual WorkOrderDetail DetachEntity(WorkOrderDetail entity)
		{
			return base.DetachEntity(entity) as WorkOrderDetail;
		}

		/// <summary>
		/// Attach an esEntity to this Collection.
		/// </summary>
		public virtual WorkOrderDetail AttachEntity(WorkOrderDetail entity)
		{
			return base.AttachEntity(entity) as WorkOrderDetail;
		}

		/// <summary>
		/// Combine data from input collection with data in this collection.
		/// </summary>
		public virtual void Combine(WorkOrderDetailCollection collection)
		{
			base.Combine(collection);
		}
		
		new public WorkOrderDetail this[int index]
		{
			get
			{
				// Yields null rather than throwing if the stored entity is not a WorkOrderDetail.
				return base[index] as WorkOrderDetail;
			}
		}

		#endregion

		#region Collection Properties
		
		public override Type GetEntityType()
		{
			return typeof(WorkOrderDetail);
		}
		
		#endregion
		
	}
}
