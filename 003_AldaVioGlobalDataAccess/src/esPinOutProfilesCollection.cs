/*
 * Serves as the base of the PinOutProfiles collection and ties dynamic queries to it. InitQuery
 * gives a query this collection's connection and a load callback, and the callback fills the
 * collection from the returned table. HookupQuery routes queries through InitQuery, and the
 * remaining members narrow base entity operations to PinOutProfiles.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esPinOutProfilesCollection : esEntityCollection
	{
		#region Protected Abstract methods
		override protected string GetCollectionName()
		{
		  return "PinOutProfilesCollection";
		}
		#endregion
		
		#region Protected Query Methods
		
		protected void InitQuery(esPinOutProfilesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
			
		/// <summary>
		/// Fills the collection from the loaded table and returns true only when at least one row
		/// was loaded.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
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
			this.InitQuery(query as esPinOutProfilesQuery);
		}
			
		#endregion
		
		virtual public PinOutProfiles DetachEntity(PinOutProfiles entity)
		{
			return base.DetachEntity(entity) as PinOutProfiles;
		}
		
		virtual public PinOutProfiles AttachEntity(PinOutProfiles entity)
		{
			return base.AttachEntity(entity) as PinOutProfiles;
		}
		
		virtual public void Combine(PinOutProfilesCollection collection)
		{
			base.Combine(collection);
		}
		
		new public PinOutProfiles this[int index]
		{
			get { return base[index] as PinOutProfiles; }
		}
		
		public override Type GetEntityType()
		{
			return typeof(PinOutProfiles);
		}
	}
}
