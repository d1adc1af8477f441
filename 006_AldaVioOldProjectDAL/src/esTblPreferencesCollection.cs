/*
 * Typed base collection for TblPreferences entities. It narrows the untyped collection members
 * (indexer, attach, detach, combine) to TblPreferences. It also wires any query passed to
 * HookupQuery so that loading that query fills this collection through OnQueryLoaded, using the
 * collection's own connection.
 */
using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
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
	
		#region Query Logic
		protected void InitQuery(esTblPreferencesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// Fills the collection from the loaded table and returns true only when at least one row
		/// was loaded, so an empty result returns false.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			return (this.RowCount > 0) ? true : false;
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esTblPreferencesQuery);
		}
		#endregion
			
		public virtual TblPreferences DetachEntity(TblPreferences entity)
		{
			return base.DetachEntity(entity) as TblPreferences;
		}
		
		public virtual TblPreferences AttachEntity(TblPreferences entity)
		{
			return base.AttachEntity(entity) as TblPreferences;
		}
		
		public virtual void Combine(TblPreferencesCollection collection)
		{
			base.Combine(collection);
		}
		
		new public TblPreferences this[int index]
		{
			get
			{
				return base[index] as TblPreferences;
			}
		}
		
		public override Type GetEntityType()
		{
			return typeof(TblPreferences);
		}
	}
}
