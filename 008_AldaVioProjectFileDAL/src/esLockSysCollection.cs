/*
 * Base collection for LockSys entities. Queries hooked to it pass their loaded table to
 * OnQueryLoaded, which fills the collection and reports whether any row came back. The casting
 * helpers return entities typed as LockSys.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esLockSysCollection : esEntityCollection
	{
		public esLockSysCollection()
		{}

		#region Query Logic
		protected void InitQuery(esLockSysQuery query)
		{
			query.OnLoadDelegate = new esDynamicQuery.QueryLoadedDelegate(OnQueryLoaded);
			query.es.Connection = ((IEntityCollection)this).Connection;
		}

		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			// True for one or more rows, false for an empty result.
			return (this.RowCount > 0) ? true : false;
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			// Expects an esLockSysQuery; any other query type becomes null through the as cast and
			// then fails inside InitQuery.
			this.InitQuery(query as esLockSysQuery);
		}
		#endregion
			
		override protected string GetCollectionName()
		{
		    return "LockSysCollection";
		}	
	
		#region Casting Convenience Methods
		public virtual LockSys DetachEntity(LockSys entity)
		{
			return base.DetachEntity(entity) as LockSys;
		}

		public virtual LockSys AttachEntity(LockSys entity)
		{
			return base.AttachEntity(entity) as LockSys;
		}
		
		public virtual void Combine(LockSysCollection collection)
		{
		    base.Combine(collection);
		}

		new public LockSys this[int index]
		{
			get
			{
				// The as cast yields null for an element that is not a LockSys.
				return base[index] as LockSys;
			}
		}
		#endregion
	
		override public Type GetEntityType()
		{
			return typeof(LockSys);
		}
	}
}
