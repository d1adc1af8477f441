/*
 * Base collection of outputs entities. It wires queries to itself so that loaded rows fill the
 * collection, and it adds typed wrappers over the base attach, detach, indexer and combine calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	abstract public class esTblOutputsCollection : esEntityCollection
	{
		public esTblOutputsCollection()
		{

		}

		protected override string GetCollectionName()
		{
			return "TblOutputsCollection";
		} 

        #region Query Logic
		protected void InitQuery(esTblOutputsQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection; 
		}	
    
        /// <summary>
        /// Returns true when the load produced at least one row, so an empty result reports false.
        /// </summary>
        protected bool OnQueryLoaded(DataTable table)
		{
            this.PopulateCollection(table);
			return (this.RowCount > 0) ? true : false;
		}
			
		/// <summary>
		/// The as cast yields null for any other query type, and InitQuery then throws
		/// NullReferenceException.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esTblOutputsQuery);
		}
		#endregion

		virtual public TblOutputs DetachEntity(TblOutputs entity)
		{
			return base.DetachEntity(entity) as TblOutputs;
		}

		virtual public TblOutputs AttachEntity(TblOutputs entity)
		{
			return base.AttachEntity(entity) as TblOutputs;
		}

		
		public TblOutputs this[int index]
		{
			get
			{
				return base[index] as TblOutputs;
			}
		}
		
		#region ArrayList Overloads
		public virtual void Combine(TblOutputsCollection collection)
		{
			base.Combine(collection);
		}

		/// <summary>
		/// Reports TblOutputs as the element type to the base collection.
		/// </summary>
		public override System.Type GetEntityType()
		{
			return typeof(TblOutputs);
		}
		#endregion
	}
	
} // namespace
