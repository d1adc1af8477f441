/*
 * Base collection of user entities. InitQuery wires a query to this collection's connection and to
 * OnQueryLoaded, which fills the collection and reports whether any rows came back. HookupQuery
 * applies the same wiring to queries that the base class passes in. The remaining members cast
 * base results to TblUsers.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	public abstract class esTblUsersCollection : EntitySpaces.Core.esEntityCollection
	{
		public esTblUsersCollection() { }
		protected override string GetCollectionName()
		{
			return "TblUsersCollection";
		}
		
		#region Housekeeping methods
		
		protected void InitQuery(esTblUsersQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((EntitySpaces.Core.IEntityCollection)this).Connection;
		}

		/// <summary>
		/// Returns false when zero rows load, so an empty result reports false even though no error
		/// occurred.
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
		
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
            this.InitQuery(query as esTblUsersQuery);
		}
		#endregion
		
		public virtual TblUsers DetachEntity(TblUsers entity)
		{
			return base.DetachEntity(entity) as TblUsers;
		}
		
		public virtual TblUsers AttachEntity(TblUsers entity)
		{
			return base.AttachEntity(entity) as TblUsers;
		}
		
		public virtual void Combine(TblUsersCollection collection)
		{
			base.Combine(collection);
		}
		
		/// <summary>
		/// This indexer hides the base one. The as cast yields null for an item that is not a
		/// TblUsers.
		/// </summary>
		new public TblUsers this[int index]
		{
			get { return base[index] as TblUsers; }
		}
		
		public override Type GetEntityType()
		{
			return typeof(TblUsers);
		}
		
	}
}
