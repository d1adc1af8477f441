/*
 * Typed base for a collection of PreferencesTombstones entities on EntitySpaces. A query is bound
 * through InitQuery, so its load fills this collection through OnQueryLoaded and reports whether
 * any rows arrived; the indexer and the attach and detach members cast base results to
 * PreferencesTombstones.
 */
using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	public abstract class esPreferencesTombstonesCollection : esEntityCollection
	{
		public esPreferencesTombstonesCollection()
		{

		}
			
		protected override string GetCollectionName()
		{
			return "PreferencesTombstonesCollection";
		}

		#region Dynamic Query Support
		
		protected void InitQuery(esPreferencesTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			// The query borrows this collection's connection, so its loads go through the same
			// connection as the collection.
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			
			// Tells the caller whether rows were found: an empty result still populates the
			// collection but returns false.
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
			this.InitQuery(query as esPreferencesTombstonesQuery);
		}
		
		#endregion

		public virtual PreferencesTombstones DetachEntity(PreferencesTombstones entity)
		{
			return base.DetachEntity(entity) as PreferencesTombstones;
		}
	
		public virtual PreferencesTombstones AttachEntity(PreferencesTombstones entity)
		{
			return base.AttachEntity(entity) as PreferencesTombstones;
		}
	
	
		public virtual void Combine(PreferencesTombstonesCollection collection)
		{
			base.Combine(collection);
		}

		new public PreferencesTombstones this[int index]
		{
			get
			{
				return base[index] as PreferencesTombstones;
			}
			// no setter, method only
		}

		public override Type GetEntityType()
		{
			return typeof(PreferencesTombstones);
		}
	}
}
