/*
 * Abstract base for the sales row data collection: it wires queries to the collection and exposes
 * typed versions of the base attach, detach, combine and index operations. InitQuery links a
 * query's load callback and connection to this collection, so loading the query fills it.
 */
using System;
using System.Data;
using System.Data.Common;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;


namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esSalesRowDataCollection : esEntityCollection
	{
		public esSalesRowDataCollection()
		{

		}

		protected override string GetCollectionName()
		{
			return "SalesRowDataCollection";
		}

        protected void InitQuery(esSalesRowDataQuery query)
        {
            // When the query loads, OnQueryLoaded fills this collection from the returned table.
            query.OnLoadDelegate = this.OnQueryLoaded;
            query.es.Connection = ((IEntityCollection)this).Connection;
        }

		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			// Returns true only when the loaded table produced at least one row.
			return (this.RowCount > 0) ? true : false;
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esSalesRowDataQuery);
		}

		#region Strongly Typed Methods

		public virtual SalesRowData DetachEntity(SalesRowData entity)
		{
			return base.DetachEntity(entity) as SalesRowData;
		}

		public virtual SalesRowData AttachEntity(SalesRowData entity)
		{
			return base.AttachEntity(entity) as SalesRowData;
		}

		public virtual void Combine(SalesRowDataCollection collection)
		{
			base.Combine(collection);
		}

		new public SalesRowData this[int index]
		{
			get
			{
				// The as cast returns null instead of throwing when the entry is not a sales row.
				return base[index] as SalesRowData;
			}
		}

		public override Type GetEntityType()
		{
			return typeof(SalesRowData);
		}

		#endregion
	}
}
