/*
 * A collection of cable entities that loads any number of rows through an esTblChildCablesQuery
 * and returns them typed as TblChildCables. HookupQuery sends queries through InitQuery, which
 * points their load callback at OnQueryLoaded and shares the collection's connection.
 * OnQueryLoaded reports true when at least one row arrived.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{
	//Basically a Table (Plural)
	[Serializable]
	public abstract class esTblChildCablesCollection : esEntityCollection
	{
		public esTblChildCablesCollection()
		{
		}
		
		protected override string GetCollectionName()
		{
			return "TblChildCablesCollection";
		}
	
		protected void InitQuery(esTblChildCablesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
	
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
		
			if (this.RowCount > 0)
			{
				return true;
			}
			return false;
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			// The as cast gives null for a query of another type, and InitQuery then fails on its
			// first assignment.
			InitQuery(query as esTblChildCablesQuery);
		}

		public virtual TblChildCables DetachEntity(TblChildCables entity)
		{
			return base.DetachEntity(entity) as TblChildCables;
		}
		
		public virtual TblChildCables AttachEntity(TblChildCables entity)
		{
			return base.AttachEntity(entity) as TblChildCables;
		}
		
		public virtual void Combine(TblChildCablesCollection collection)
		{
			base.Combine(collection);
		}
		
		new public TblChildCables this[int index]
		{
			// Hides the base indexer with a typed one; an element that is not a TblChildCables
			// comes back as null.
			get { return base[index] as TblChildCables; }
		}
		
		public override Type GetEntityType()
		{
			return typeof(TblChildCables);
		}
	}
}
