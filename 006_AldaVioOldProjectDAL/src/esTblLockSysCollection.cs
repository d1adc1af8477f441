/*
 * Base collection that wires lock queries to its connection and load callback. It fills itself
 * from the returned table and reports whether any rows came back. HookupQuery lets the base class
 * wire queries it creates itself. The typed helpers cast base results with as.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblLockSysCollection : esEntityCollection
	{
		public esTblLockSysCollection()
		{

		}
		
		protected override string GetCollectionName()
		{
			return "TblLockSysCollection";
		}
		
		#region Query Logic
		protected void InitQuery(esTblLockSysQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}	

		/// <summary>
		/// Returns false for an empty result, so a Load that matches no rows reports false.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			
			if (this.RowCount > 0)
			{
				return true;
			}
			
			return false;
		}			
		#endregion
		
		/// <summary>
		/// A query of another type becomes null through the as cast, and InitQuery then throws
		/// NullReferenceException.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esTblLockSysQuery);
		}

		#region Utility Functions

		virtual public TblLockSys DetachEntity(TblLockSys entity)
		{
			return base.DetachEntity(entity) as TblLockSys;
		}

		virtual public TblLockSys AttachEntity(TblLockSys entity)
		{
			return base.AttachEntity(entity) as TblLockSys;
		}
		
		virtual public void Combine(TblLockSysCollection collection)
		{
			base.Combine(collection);
		}
		
		/// <summary>
		/// Hides the base indexer with a read-only typed version. An item of another type gives
		/// null.
		/// </summary>
		new public TblLockSys this[int index]
		{
			get
			{
				return base[index] as TblLockSys;
			}
		}
		
		override public Type GetEntityType()
		{
			return typeof(TblLockSys);
		}

		#endregion
	}
}
