/*
 * Abstract base collection for TblProjectPrefs entities. HookupQuery passes a dynamic query to
 * InitQuery, which points the query's load callback at OnQueryLoaded and gives it the collection's
 * connection; OnQueryLoaded then fills the collection from the returned table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esTblProjectPrefsCollection : esEntityCollection
	{
		public esTblProjectPrefsCollection()
		{

		}
		
		protected override string GetCollectionName()
		{
			return "TblProjectPrefsCollection";
		}

        protected void InitQuery(esTblProjectPrefsQuery query)
        {
        	query.OnLoadDelegate = this.OnQueryLoaded;
            query.es.Connection = ((IEntityCollection)this).Connection;
			
			
        }

        protected bool OnQueryLoaded(DataTable table)
        {
			this.PopulateCollection(table);
            // True only when at least one row was loaded, so an empty result reports false.
            return this.RowCount > 0 ? true : false;
        }
        
        protected override void HookupQuery(esDynamicQuery query)
        {
            // The "as" cast yields null for a query of any other type.
            this.InitQuery(query as esTblProjectPrefsQuery);
        }

		#region Casted This Methods

		virtual public TblProjectPrefs DetachEntity(TblProjectPrefs entity)
		{
			// These typed wrappers cast with "as", giving null if the base returns something that
			// is not a TblProjectPrefs.
			return base.DetachEntity(entity) as TblProjectPrefs;
		}
		
		virtual public TblProjectPrefs AttachEntity(TblProjectPrefs entity)
		{
			return base.AttachEntity(entity) as TblProjectPrefs;
		}
		
		virtual public void Combine(TblProjectPrefsCollection collection)
		{
			base.Combine(collection);
		}

		new public TblProjectPrefs this[int index]
		{
			get { return base[index] as TblProjectPrefs; }
		}
		
		#endregion
		
		#region Population Methods		
		#endregion
		
		#region Query Logic

		#endregion

		#region GetCollectionType Methods
		/// <summary>
		/// Reports TblProjectPrefs as the entity type this collection holds.
		/// </summary>
		public override System.Type GetEntityType()
		{
			return typeof(TblProjectPrefs);
		}
		#endregion

	}
}
