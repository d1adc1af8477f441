/*
 * Abstract base for the manufacturer collection, linking queries to it. InitQuery gives a query
 * this collection's connection and sends its result to OnQueryLoaded, which fills the collection.
 * HookupQuery applies the same wiring to queries the framework passes in. Typed wrappers narrow
 * base results to TblManufacturers.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Data.OleDb;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	abstract public class esTblManufacturersCollection : esEntityCollection
	{
		public esTblManufacturersCollection()
		{
			
		}
		
		protected override string GetCollectionName()
		{
			return "TblManufacturersCollection";
		}
				
		#region Query Logic
		protected void InitQuery(esTblManufacturersQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
				
		/// <summary>
		/// Returns true only when the load produced at least one row, so an empty result counts as
		/// a failed load.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			
			if (this.RowCount > 0)
				return true;
				
			return false;
		}	

		/// <summary>
		/// Expects an esTblManufacturersQuery; the as cast gives null for any other type.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query) 
		{ 
			this.InitQuery(query as esTblManufacturersQuery); 
		}		
		#endregion  
		
		
		virtual public TblManufacturers DetachEntity(TblManufacturers entity)
		{
			return base.DetachEntity(entity) as TblManufacturers;
		}
		
		virtual public TblManufacturers AttachEntity(TblManufacturers entity)
		{
			return base.AttachEntity(entity) as TblManufacturers;
		}
		
		virtual public void Combine(TblManufacturersCollection collection)
		{
			base.Combine(collection);
		}
		
		/// <summary>
		/// Hides the base indexer with a typed, read-only one; an item of another type reads as
		/// null.
		/// </summary>
		new public TblManufacturers this[int index]
		{
			get
			{
				return base[index] as TblManufacturers;
			}
		}
		
		public override Type GetEntityType()
		{
			return typeof(TblManufacturers);
		}
	}
}
