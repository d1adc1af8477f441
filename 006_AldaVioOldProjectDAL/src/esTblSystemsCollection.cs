/*
 * Abstract base for a collection of TblSystems entities. InitQuery points a query's load callback
 * at OnQueryLoaded and copies the collection's connection, so loading that query fills this
 * collection. HookupQuery applies the same setup to any dynamic query the framework passes in.
 * Typed wrappers cast framework results to TblSystems.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblSystemsCollection : esEntityCollection
    {
		public esTblSystemsCollection()
		{
		}

		#region Housekeeping methods

	
		override protected string GetCollectionName()
		{
			return "TblSystemsCollection";
		}  
		
		protected void InitQuery(esTblSystemsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected bool OnQueryLoaded(DataTable table)
		{
			// Fills the collection from the loaded table, then reports true only if at least one
			// row arrived, so an empty result gives false.
			this.PopulateCollection(table);
						
			if (this.RowCount > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The "as" cast passes null to InitQuery when the query is not an esTblSystemsQuery.
			this.InitQuery(query as esTblSystemsQuery);
		}
		
		#endregion		

		#region Public Properties
		public virtual TblSystems DetachEntity(TblSystems entity)
		{
			// The "as" cast returns null if the base result is not a TblSystems.
			return base.DetachEntity(entity) as TblSystems;
		}
		
		public virtual TblSystems AttachEntity(TblSystems entity)
		{
			return base.AttachEntity(entity) as TblSystems;
		}
		
		#endregion
		
		#region Protected Properties

		#endregion
		
    	#region Primary Key Exposed Collection (CollectionByPrimaryKey)
		#endregion
		
		#region Convenience Methods
		
		public virtual void Combine(TblSystemsCollection collection)
		{
			base.Combine(collection);
		}

		new public TblSystems this[int index]
		{
			get
			{
				// Read-only typed indexer that yields null for an element that is not a
				// TblSystems.
				return base[index] as TblSystems;
			}
		}

        public override Type GetEntityType()
        {
            return typeof(TblSystems);
        }
	
		#endregion
	}
}
