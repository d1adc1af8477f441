/*
 * Base collection for TblCableTypes entities. HookupQuery and InitQuery attach a query to the
 * collection's connection and send its result table through OnQueryLoaded. OnQueryLoaded fills the
 * collection and reports whether any row arrived. The typed members cast the base collection's
 * entities to TblCableTypes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using AldaVio.MelveLio.DAL;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	abstract public class esTblCableTypesCollection : esEntityCollection
	{
		public esTblCableTypesCollection() {}
		
		override protected string GetCollectionName()
		{
			return "TblCableTypesCollection";
		}
			
		protected void InitQuery(esTblCableTypesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			
			// Returns true only when at least one row was loaded, so an empty result gives false.
			if (this.RowCount > 0)
				return true;
			else
				return false;
		}
		
		override protected void HookupQuery(esDynamicQuery query)
		{
			InitQuery(query as esTblCableTypesQuery);
		}
		
		#region Object Model Hookup
		virtual public TblCableTypes DetachEntity(TblCableTypes entity)
		{
			return base.DetachEntity(entity) as TblCableTypes;
		}
		
		virtual public TblCableTypes AttachEntity(TblCableTypes entity)
		{
			return base.AttachEntity(entity) as TblCableTypes;
		}
		
		virtual public void Combine(TblCableTypesCollection collection)
		{
			base.Combine(collection);
		}
		
		new public TblCableTypes this[int index]
		{
			get
			{
				// Hides the base indexer with a typed one; the as cast returns null instead of
				// throwing for an item of another type.
				return base[index] as TblCableTypes;
			}
		}
		#endregion
		
		override public Type GetEntityType()
		{
			return typeof(TblCableTypes);
		}
	}
}
