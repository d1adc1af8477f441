/*
 * Abstract collection of connector entities. It wires queries so that loaded tables populate the
 * collection, and it narrows the base collection's members to TblConnectors.
 */
using System;
using System.Data;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	abstract public class esTblConnectorsCollection : esEntityCollection
	{
		public esTblConnectorsCollection()
		{

		}

		protected override string GetCollectionName()
		{
			return "TblConnectorsCollection";
		}
        protected void InitQuery(esTblConnectorsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// A load counts as successful when at least one row came back; an empty result returns
		/// false.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
 
			if (this.RowCount > 0)
				return true;
			else
				return false;
		}
		/// <summary>
		/// The framework passes in a general dynamic query, which is cast here so InitQuery can
		/// attach this collection's callback and connection.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esTblConnectorsQuery);
		}
		#region Methods
		
		public virtual TblConnectors DetachEntity(TblConnectors entity)
		{
			return base.DetachEntity(entity) as TblConnectors;
		}
		
		public virtual TblConnectors AttachEntity(TblConnectors entity)
		{
			return base.AttachEntity(entity) as TblConnectors;
		}
		
		public virtual void Combine(TblConnectorsCollection collection)
		{
			base.Combine(collection);
		}
		
		public new TblConnectors this[int index]
		{
			get
			{
				// Uses as, so an element that is not a TblConnectors yields null instead of
				// throwing.
				return base[index] as TblConnectors;
			}
		}
        public override Type GetEntityType()
        {
            return typeof(TblConnectors);
        }
		#endregion
		
	}
}
