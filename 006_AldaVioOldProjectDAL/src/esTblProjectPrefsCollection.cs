/*
 * Abstract base for the prefs collection: InitQuery points a query's load callback at
 * OnQueryLoaded and gives it the collection's connection. HookupQuery lets the base class do the
 * same for queries it starts. The remaining members narrow base results to TblProjectPrefs.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using System.Data.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;


namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblProjectPrefsCollection : esEntityCollection
	{
		public esTblProjectPrefsCollection()
		{
		}
	
		protected override string GetCollectionName()
		{
			return "TblProjectPrefsCollection";
		}
		
		#region Query Logic
		protected void InitQuery(esTblProjectPrefsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}

		protected bool OnQueryLoaded(DataTable table)
		{
			// Reports success only when the loaded table held at least one row; an empty result
			// returns false.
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
			
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esTblProjectPrefsQuery);
		}
		#endregion
		

		virtual public TblProjectPrefs DetachEntity(TblProjectPrefs entity)
		{
			return base.DetachEntity(entity) as TblProjectPrefs;
		}
		
		virtual public TblProjectPrefs AttachEntity(TblProjectPrefs entity)
		{
			return base.AttachEntity(entity) as TblProjectPrefs;
		}
		
		virtual public void Combine(TblProjectPrefsCollection collection)
		{
			base.Combine(collection);
		}
		
		/// <summary>
		/// Hides the base indexer with a typed cast, so an item of another type comes back as null.
		/// </summary>
		new public TblProjectPrefs this[int index]
		{
			get
			{
				return base[index] as TblProjectPrefs;
			}
		}

		public override Type GetEntityType()
		{
			return typeof(TblProjectPrefs);
		}
	}
}
