/*
 * Abstract base for the named-paths collection. InitQuery hooks a query to OnQueryLoaded and to
 * this collection's connection, so loading the query fills the collection from the returned table.
 * The remaining members narrow base collection members to TblNamedPaths.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Diagnostics;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("TblNamedPathsCollection")]
	abstract public class esTblNamedPathsCollection : EntitySpaces.Core.esEntityCollection
	{
		public esTblNamedPathsCollection()
		{

		}
		
		#region Abstract Properties

		protected override string GetCollectionName()
		{
			return "TblNamedPathsCollection";
		}

		#endregion

		#region Private Methods
		
		protected void InitQuery(esTblNamedPathsQuery query)
		{
			query.OnLoadDelegate  = new esDynamicQuery.QueryLoadedDelegate(OnQueryLoaded);
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// Returns true when at least one row was loaded. An empty table still repopulates the
		/// collection and yields false.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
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
		
		#endregion
		
		#region Query Logic
		
		/// <summary>
		/// Casts with as, so a query of another type arrives as null and InitQuery throws when it
		/// sets the delegate.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esTblNamedPathsQuery);
		}

        #endregion

        #region Methods
        
        public virtual TblNamedPaths DetachEntity(TblNamedPaths entity)
        {
            return base.DetachEntity(entity) as TblNamedPaths;
        }
        
        public virtual TblNamedPaths AttachEntity(TblNamedPaths entity)
        {
            return base.AttachEntity(entity) as TblNamedPaths;
        }
        
        public virtual void Combine(TblNamedPathsCollection collection)
        {
            base.Combine(collection);
        }
        
        /// <summary>
        /// Hides the base indexer with new, so only calls made through this type get the narrowed
        /// result. The as cast yields null for an item of another type.
        /// </summary>
        new public TblNamedPaths this[int index]
        {
            get
            {
                return base[index] as TblNamedPaths;
            }
        }
        
        
        public override Type GetEntityType()
        {
            return typeof(TblNamedPaths);
        }

        #endregion
    }
}
