/*
 * Abstract base for the typed TblCables collection on EntitySpaces that wires its queries so
 * loaded rows flow into the collection. InitQuery points a query's load callback at OnQueryLoaded
 * and gives the query the collection's connection. When the query loads, OnQueryLoaded fills the
 * collection from the DataTable. The remaining members wrap base calls and cast their results to
 * TblCables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

using AldaVio.OldProject.DAL;

// Entities Business Logic Layer (DataAccess - Typed List)

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblCablesCollection : esEntityCollection
	{		
		#region Protected Data Members

		public esTblCablesCollection()
		{
		}

		protected override string GetCollectionName()
		{
			return "TblCablesCollection";
		}

		#endregion
				
		#region Query Logic

		protected void InitQuery(esTblCablesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;		
			query.es.Connection = base.Connection;
		}
		
		/// <summary>
		/// Returns true only when the loaded table produced at least one row; an empty result gives
		/// false.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			return (this.RowCount > 0) ? true : false;
		}
		
		/// <summary>
		/// The framework passes the query here as esDynamicQuery, so the cast restores the typed
		/// query before it is wired.
		/// </summary>
		override protected void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esTblCablesQuery);
		}

		#endregion

		#region Object quick access

		public virtual TblCables DetachEntity(TblCables entity)
		{
			return base.DetachEntity(entity) as TblCables;
		}

		public virtual TblCables AttachEntity(TblCables entity)
		{
			return base.AttachEntity(entity) as TblCables;
		}

		public virtual void Combine(TblCablesCollection collection)
		{
			base.Combine(collection);
		} 

		/// <summary>
		/// Hides the base indexer to return TblCables; the as cast gives null for an item of any
		/// other type.
		/// </summary>
		new public TblCables this[int index]
		{
			get
			{
				return base[index] as TblCables;
			}
		}

		#endregion

		#region EntityType Logic
		
		public override Type GetEntityType()
		{
			return typeof(TblCables);
		}
		
		#endregion

			

	}	
}
