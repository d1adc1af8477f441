/*
 * Base collection of tblNamedPaths entities. Queries bound through InitQuery, or through
 * HookupQuery for a generic esDynamicQuery, return their result table to OnQueryLoaded, which
 * fills the collection. The typed members cast base results to TblNamedPaths.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblNamedPathsCollection : esEntityCollection
	{
		public esTblNamedPathsCollection()
		{
		}

		protected override string GetCollectionName()
		{
			return "TblNamedPathsCollection";
		}

		#region Query Logic
		protected void InitQuery(esTblNamedPathsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// Returns true when at least one row was loaded, so an empty result reports false.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);

			return (this.RowCount > 0) ? true : false;
		}		
		
		/// <summary>
		/// The as cast yields null for a query of another type.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esTblNamedPathsQuery);
		}		
		#endregion
		
		virtual public TblNamedPaths DetachEntity(TblNamedPaths entity)
		{
			return base.DetachEntity(entity) as TblNamedPaths;
		}
		
		virtual public TblNamedPaths AttachEntity(TblNamedPaths entity)
		{
			return base.AttachEntity(entity) as TblNamedPaths;
		}
		
		virtual public void Combine(TblNamedPathsCollection collection)
		{
			base.Combine(collection);
		}
		
		/// <summary>
		/// Hides the base indexer. An item that is not a TblNamedPaths comes back as null rather
		/// than throwing.
		/// </summary>
		new public TblNamedPaths this[int index]
		{
			get
			{
				return base[index] as TblNamedPaths;
			}
		}

		override public Type GetEntityType()
		{
			return typeof(TblNamedPaths);
		}
	}
}
