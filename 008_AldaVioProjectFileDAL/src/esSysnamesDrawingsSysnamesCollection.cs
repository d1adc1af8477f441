/*
 * Abstract base giving an EntitySpaces collection typed access to SysnamesDrawingsSysnames.
 * InitQuery points a query's load callback at OnQueryLoaded and gives it this collection's
 * connection, and HookupQuery routes base queries through InitQuery. The attach, detach and
 * indexer wrappers cast base results to SysnamesDrawingsSysnames.
 */
using System;
using System.Data.Common;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esSysnamesDrawingsSysnamesCollection : esEntityCollection
	{
        public esSysnamesDrawingsSysnamesCollection()
		{
		}
		
		protected override string GetCollectionName()
		{
			return "SysnamesDrawingsSysnamesCollection";
		}

		#region Protected Methods 
		
		/// <summary>
		/// Loaded rows reach this collection only through OnLoadDelegate, and the query runs on
		/// this collection's connection.
		/// </summary>
		protected void InitQuery(esSysnamesDrawingsSysnamesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// Fills the collection from the table and reports true only when at least one row came
		/// back.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			return (this.RowCount > 0) ? true : false;
		}
		
		/// <summary>
		/// Expects an esSysnamesDrawingsSysnamesQuery; any other query type becomes null through
		/// the as cast.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esSysnamesDrawingsSysnamesQuery);
		}
		
		#endregion
		
		public virtual SysnamesDrawingsSysnames DetachEntity(SysnamesDrawingsSysnames entity)
		{
			return base.DetachEntity(entity) as SysnamesDrawingsSysnames;
		}
		
		public virtual SysnamesDrawingsSysnames AttachEntity(SysnamesDrawingsSysnames entity)
		{
			return base.AttachEntity(entity) as SysnamesDrawingsSysnames;
		}
		
		public virtual void Combine(SysnamesDrawingsSysnamesCollection collection)
		{
			base.Combine(collection);
		}
		
		/// <summary>
		/// Hides the base indexer so callers get a typed entity; an element of another type comes
		/// back as null.
		/// </summary>
		public new SysnamesDrawingsSysnames this[int index]
		{
			get
			{
				return base[index] as SysnamesDrawingsSysnames;
			}
		}
		
		public override Type GetEntityType()
		{
			return typeof(SysnamesDrawingsSysnames);
		}

	}
}
