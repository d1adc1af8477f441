/*
 * Typed base for collections of Outputs entities. It casts the generic entity-collection members
 * to Outputs and connects queries so their results fill this collection.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esOutputsCollection : esEntityCollection
	{		
		public esOutputsCollection()
		{
		}

		protected override string GetCollectionName()
		{
			return "OutputsCollection";
		}
		
		#region Protected Query Methods
		
		/// <summary>
		/// Every query initialised here shares the collection's connection and, once loaded, passes
		/// its result table to OnQueryLoaded.
		/// </summary>
		protected void InitQuery(esOutputsQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// Fills the collection from the table and returns true only when at least one row is
		/// present afterwards. An empty result returns false.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			return (this.RowCount > 0) ? true : false;
		}
	
        protected override void HookupQuery(esDynamicQuery query)
        {
            this.InitQuery(query as esOutputsQuery);
        }
		
		#endregion
		
		public virtual Outputs DetachEntity(Outputs entity)
		{
			return base.DetachEntity(entity) as Outputs;
		}
		
		public virtual Outputs AttachEntity(Outputs entity)
		{
			return base.AttachEntity(entity) as Outputs;
		}
		
		public virtual void Combine(OutputsCollection collection)
		{
			base.Combine(collection);
		}
		
		/// <summary>
		/// Hides the base indexer. The as cast yields null instead of throwing when the element is
		/// not an Outputs.
		/// </summary>
		new public Outputs this[int index]
		{
			get
			{
				return base[index] as Outputs;
			}
		}

		override public Type GetEntityType()
		{
			return typeof(Outputs);
		}
		
	}
}
