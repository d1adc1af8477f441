/*
 * Abstract base for TblRack collections. InitQuery connects a query to this collection: it shares
 * the collection's connection and routes the loaded table to OnQueryLoaded, which fills the
 * collection. The typed members convert base results to TblRack with as.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblRackCollection : esEntityCollection
	{
		public esTblRackCollection()
		{
		
		}
		
		protected override string GetCollectionName()
		{
			return "TblRackCollection";
		}

		#region Query Logic
		/// <summary>
		/// Must run before the query loads, or the loaded rows never reach this collection and the
		/// query uses another connection.
		/// </summary>
		protected void InitQuery(esTblRackQuery query)
		{
            query.OnLoadDelegate = new esDynamicQuery.QueryLoadedDelegate(OnQueryLoaded);
            query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// Fills the collection from the loaded table and reports true only when at least one row
		/// arrived; an empty table gives false.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
            this.PopulateCollection(table);
			
            if(this.RowCount > 0)
			{
                return true;
			}
			else
			{
                return false;
			}
		}

		/// <summary>
		/// Called with an untyped query; as yields null for a query of any other type.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esTblRackQuery);
		}
		#endregion
		
		#region Non-Generic Enumerator
        public virtual new TblRack DetachEntity(TblRack entity)
        {
            return base.DetachEntity(entity) as TblRack;
        }
		
        public virtual new TblRack AttachEntity(TblRack entity)
        {
            return base.AttachEntity(entity) as TblRack;
        }

        public virtual new void Combine(TblRackCollection collection)
        {
            base.Combine(collection);
        }
		
		/// <summary>
		/// Read-only typed indexer; an item that is not a TblRack comes back as null.
		/// </summary>
		new public TblRack this[int index]
		{
			get
			{
                return base[index] as TblRack;
			}
		}
		#endregion
		
        public override Type GetEntityType()
        {
            return typeof(TblRack);
        }
	}
}
