/*
 * Base collection for TblInternalTracking entities. Each query it receives is wired through
 * InitQuery to the collection's connection and to OnQueryLoaded, which fills the collection from
 * the result table and reports whether any row came back. The typed indexer and the attach, detach
 * and combine members cast base results to TblInternalTracking.
 */
using System;
using System.Data;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblInternalTrackingCollection : esEntityCollection
	{
		public esTblInternalTrackingCollection()
		{

		}

		protected override string GetCollectionName()
		{
			return "TblInternalTrackingCollection";
		}

        #region Query Logic
		protected void InitQuery(esTblInternalTrackingQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;			
		}

		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			
			// Returns true for one or more rows and false for an empty result; unlike the single
			// entity, it accepts any number of rows.
			if(this.RowCount > 0)
				return true;

			return false;
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esTblInternalTrackingQuery);
		}
		#endregion
				

        #region Detach\Attach from Entity
		virtual public TblInternalTracking DetachEntity(TblInternalTracking entity)
		{
			return base.DetachEntity(entity) as TblInternalTracking;
		}
		
		virtual public TblInternalTracking AttachEntity(TblInternalTracking entity)
		{
			return base.AttachEntity(entity) as TblInternalTracking;
		}
		
		virtual public void Combine(TblInternalTrackingCollection collection)
		{
			base.Combine(collection);
		}
        #endregion
		
		
		public TblInternalTracking this[int index]
		{
			get
			{
				// The as cast returns null for an element that is not a TblInternalTracking.
				return base[index] as TblInternalTracking;
			}
		}
		
		override public Type GetEntityType()
		{
			return typeof(TblInternalTracking);
		}
	}
}
