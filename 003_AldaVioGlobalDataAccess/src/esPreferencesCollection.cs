/*
 * Abstract typed base for a collection of Preferences entities. It supplies the collection name
 * and wires each query so its loaded DataTable populates this collection. It also narrows the
 * inherited attach, detach, combine and indexer members to the Preferences type.
 */
using System;
using System.Data;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esPreferencesCollection : esEntityCollection
	{		
		public esPreferencesCollection()
		{
		}

		protected override string GetCollectionName()
		{
			return "PreferencesCollection";
		}

		protected void InitQuery(esPreferencesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}

		/// <summary>
		/// Fills the collection from the loaded table and returns true only if at least one row
		/// arrived. An empty result returns false, which Load passes back to its caller.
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

		protected override void HookupQuery(esDynamicQuery query) 
		{
			this.InitQuery(query as esPreferencesQuery);
		}

		#region Casting Methods
		public virtual Preferences DetachEntity(Preferences entity)
		{
			return base.DetachEntity(entity) as Preferences;
		}
		
		public virtual Preferences AttachEntity(Preferences entity)
		{
			return base.AttachEntity(entity) as Preferences;
		}
		
		public virtual void Combine(PreferencesCollection collection)
		{
			base.Combine(collection);
		}
		
	    new public Preferences this[int index]
		{
			get
			{
				return base[index] as Preferences;
			}
		}
		#endregion
		
		public override Type GetEntityType()
		{
			return typeof(Preferences);
		}
	}
}
