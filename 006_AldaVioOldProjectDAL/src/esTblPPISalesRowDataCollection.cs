/*
 * An abstract base for a collection of TblPPISalesRowData entities. It connects dynamic queries to
 * the collection: InitQuery sets the query's load callback to OnQueryLoaded and copies the
 * collection's connection onto it. When the query loads, the callback fills the collection from
 * the DataTable and reports whether any rows came back. The remaining members wrap the base
 * attach, detach, combine and indexer operations with the concrete entity type.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	public abstract class esTblPPISalesRowDataCollection : esEntityCollection
	{
		public esTblPPISalesRowDataCollection()
		{

		}
		
		protected override string GetCollectionName()
		{
			return "TblPPISalesRowDataCollection";
		}
		
		#region Query Logic
		protected void InitQuery(esTblPPISalesRowDataQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}

		/// <summary>
		/// Returns true only if RowCount is above 0 after the collection is filled. An empty table
		/// gives false.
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

		/// <summary>
		/// The "as" cast gives null for a query of any other type, and InitQuery then throws
		/// NullReferenceException when it sets OnLoadDelegate.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esTblPPISalesRowDataQuery);
		}
		#endregion
		
		#region Helper Properties
		public virtual TblPPISalesRowData DetachEntity(TblPPISalesRowData entity)
		{
			return base.DetachEntity(entity) as TblPPISalesRowData;		
		}
		
		public virtual TblPPISalesRowData AttachEntity(TblPPISalesRowData entity)
		{
			return base.AttachEntity(entity) as TblPPISalesRowData;		
		}

		public virtual void Combine(TblPPISalesRowDataCollection collection)
		{
			base.Combine(collection);
		}
		
		/// <summary>
		/// Hides the base indexer. An element that is not a TblPPISalesRowData comes back as null.
		/// </summary>
		new public TblPPISalesRowData this[int index]
		{
			get { return base[index] as TblPPISalesRowData; }
		}

		#endregion
	
		#region ICollectionable Members
		/// <summary>
		/// Reports the concrete entity type for the base collection to use.
		/// </summary>
		override public Type GetEntityType()
		{
			return typeof(TblPPISalesRowData);
		}
		#endregion
		
	}
}
