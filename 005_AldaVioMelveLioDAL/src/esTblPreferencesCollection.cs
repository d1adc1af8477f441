/*
 * Abstract EntitySpaces collection base for TblPreferences entities. HookupQuery passes a query to
 * InitQuery, which registers OnQueryLoaded as its load callback and gives it the collection's
 * connection. The loaded table then fills this collection. The typed members cast base results to
 * TblPreferences.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	abstract public class esTblPreferencesCollection : esEntityCollection
	{
		public esTblPreferencesCollection()
		{

		}

		protected override string GetCollectionName()
		{
			return "TblPreferencesCollection";
		}
			
		#region Initialization
		
		protected void InitQuery(esTblPreferencesQuery query)
		{
			query.OnLoadDelegate = new esDynamicQuery.QueryLoadedDelegate(this.OnQueryLoaded);
			// Makes the query run on the same connection as the collection.
			query.es.Connection = ((IEntityCollection)this).Connection;
		}

		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);

			// Reports whether the load yielded rows; an empty table returns false.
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

		override protected void HookupQuery(esDynamicQuery query)
		{
			// Routes the base hookup to the typed initializer.
			this.InitQuery(query as esTblPreferencesQuery);
		}
		
		#region Overrides

		virtual public new TblPreferences DetachEntity(TblPreferences entity)
		{
			return base.DetachEntity(entity) as TblPreferences;
		}

		virtual public new TblPreferences AttachEntity(TblPreferences entity)
		{
			return base.AttachEntity(entity) as TblPreferences;
		}

		virtual public new void Combine(TblPreferencesCollection collection)
		{
			base.Combine(collection);
		}
		
		new public TblPreferences this[int index]
		{
			get
			{
				// The `as` cast gives null rather than throwing when the item is not a
				// TblPreferences.
				return base[index] as TblPreferences;
			}
		}
		
		#endregion
		
		override public Type GetEntityType()
		{
			return typeof(TblPreferences);
		}
	}
}
