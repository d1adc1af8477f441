/*
 * Abstract base for TblInputs collections that ties dynamic queries to the collection. InitQuery
 * registers OnQueryLoaded as the query's load callback and copies the collection's connection onto
 * the query. When that query loads, its DataTable fills this collection. HookupQuery routes an
 * esDynamicQuery through the same wiring, and the typed wrappers cast base results to TblInputs.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;


using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	public abstract class esTblInputsCollection : esEntityCollection
	{
		public esTblInputsCollection()
		{
		}
	
		#region Query/Load Logic

		protected override string GetCollectionName()
		{
			// This fixed name is what the collection reports as its collection name.
			return "TblInputsCollection";
		}
		
		protected void InitQuery(esTblInputsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			// A query that succeeds but returns zero rows still makes the load return false.
			return this.RowCount > 0 ? true : false;
		}

		#endregion

		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esTblInputsQuery);
		}

		#region Collection Methods

		public virtual TblInputs DetachEntity(TblInputs entity)
		{
			return base.DetachEntity(entity) as TblInputs;	
		}
	
		public virtual TblInputs AttachEntity(TblInputs entity)
		{
			return base.AttachEntity(entity) as TblInputs;
		}
		
		public virtual void Combine(TblInputsCollection collection)
		{
			base.Combine(collection);
		}
		
		#endregion
		
		public TblInputs this[int index]
		{
			// The as cast yields null if the element at index is not a TblInputs.
			get { return base[index] as TblInputs; }
		}
		
		public override Type GetEntityType()
		{
			return typeof(TblInputs);
		}
	}
}
