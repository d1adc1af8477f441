/*
 * Typed abstract EntitySpaces base for the SignalTypesTombstones table. Its query hookup fills the
 * collection from the loaded DataTable, and its members wrap the base methods so they take and
 * return SignalTypesTombstones entities.
 */
using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esSignalTypesTombstonesCollection : esEntityCollection
	{
		public esSignalTypesTombstonesCollection()
		{

		}
	
		protected override string GetCollectionName()
		{
			return "SignalTypesTombstonesCollection";
		} 
	
		#region QUERY LOGIC
		/// <summary>
		/// Points the query's load callback at this collection and shares the collection's
		/// connection with the query.
		/// </summary>
		protected void InitQuery(esSignalTypesTombstonesQuery query)
		{
			query.OnLoadDelegate = new esDynamicQuery.QueryLoadedDelegate(OnQueryLoaded);
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
	
		/// <summary>
		/// Returns true only when at least one row was loaded.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			return (this.RowCount > 0) ? true : false;
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esSignalTypesTombstonesQuery);
		}
		#endregion
		
		virtual public SignalTypesTombstones DetachEntity(SignalTypesTombstones entity)
		{
			return base.DetachEntity(entity) as SignalTypesTombstones;
		}
		
		virtual public SignalTypesTombstones AttachEntity(SignalTypesTombstones entity)
		{
			return base.AttachEntity(entity) as SignalTypesTombstones;
		}
		
		virtual public void Combine(SignalTypesTombstonesCollection collection)
		{
			base.Combine(collection);
		}
		
		/// <summary>
		/// Typed indexer; an entry that is not SignalTypesTombstones comes back as null.
		/// </summary>
		new public SignalTypesTombstones this[int index]
		{
			get
			{
				return base[index] as SignalTypesTombstones;
			}
		}
		
		public override Type GetEntityType()
		{
			return typeof(SignalTypesTombstones);
		}
	}
	
}
