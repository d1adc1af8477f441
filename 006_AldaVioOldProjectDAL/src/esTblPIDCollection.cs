/*
 * Abstract base for the PID collection, built the same way as the named-paths one. InitQuery binds
 * a query's load callback and connection to this collection, and the remaining overrides narrow
 * results to TblPID.
 */
using System;
using System.Data;
using System.Data.SqlTypes;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblPIDCollection : EntitySpaces.Core.esEntityCollection
	{
		public esTblPIDCollection()
		{

		}
		
		#region Abstract Properties

		protected override string GetCollectionName()
		{
			return "TblPIDCollection";
		}

		#endregion

		#region Private Methods
		
		protected void InitQuery(esTblPIDQuery query)
		{
			query.OnLoadDelegate  = new esDynamicQuery.QueryLoadedDelegate(OnQueryLoaded);
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// Fills the collection from the loaded table and reports whether any row arrived; it
		/// returns false for zero rows.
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
		/// The as cast turns a query of another type into null, and InitQuery then throws on it.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esTblPIDQuery);
		}

        #endregion

        #region Methods
        
        public virtual TblPID DetachEntity(TblPID entity)
        {
            return base.DetachEntity(entity) as TblPID;
        }
        
        public virtual TblPID AttachEntity(TblPID entity)
        {
            return base.AttachEntity(entity) as TblPID;
        }
        
        /// <summary>
        /// Forwards to the base Combine; the typed parameter only limits what callers can pass.
        /// </summary>
        public virtual void Combine(TblPIDCollection collection)
        {
            base.Combine(collection);
        }
        
        new public TblPID this[int index]
        {
            get
            {
                return base[index] as TblPID;
            }
        }
        
        
        public override Type GetEntityType()
        {
            return typeof(TblPID);
        }

        #endregion
    }
}
