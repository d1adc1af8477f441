/*
 * Typed EntitySpaces collection for SysNameFormatMaster: a hooked-up query takes this collection's
 * connection and, once loaded, fills the collection from the returned DataTable, while the members
 * below cast base results to SysNameFormatMaster.
 */
#pragma warning disable 1591

using System;
using System.Data;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esSysNameFormatMasterCollection : esEntityCollection
	{
		public esSysNameFormatMasterCollection() {}

		protected override string GetCollectionName()
		{
			return "SysNameFormatMasterCollection";
		}

		#region Query Logic
		protected void InitQuery(esSysNameFormatMasterQuery query)
		{
			query.OnLoadDelegate = new esDynamicQuery.QueryLoadedDelegate(OnQueryLoaded);
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// Runs after the query loads and returns true only when the table gave at least one row,
		/// so an empty result reports false.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			return (this.RowCount > 0) ? true : false;
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esSysNameFormatMasterQuery);
		}
		#endregion
				
		virtual public SysNameFormatMaster DetachEntity(SysNameFormatMaster entity)
		{
			return base.DetachEntity(entity) as SysNameFormatMaster;
		}
		
		virtual public SysNameFormatMaster AttachEntity(SysNameFormatMaster entity)
		{
			return base.AttachEntity(entity) as SysNameFormatMaster;
		}
		
		virtual public void Combine(SysNameFormatMasterCollection collection)
		{
			base.Combine(collection);
		}
		
		/// <summary>
		/// Hides the base indexer to return a typed entity; the 'as' cast gives null instead of
		/// throwing when an item is not a SysNameFormatMaster.
		/// </summary>
		new public SysNameFormatMaster this[int index]
		{
			get
			{
				return base[index] as SysNameFormatMaster;
			}
		}
		
		public override Type GetEntityType()
		{
			return typeof(SysNameFormatMaster);
		}
	}
}
#pragma warning restore 1591
