/*
 * Abstract typed base for the Permissions collection. InitQuery binds every query it is handed to
 * this collection's connection and load callback, so loaded rows fill this collection. The indexer
 * and the attach, detach and combine members narrow the generic entity members to Permissions.
 */
using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;


namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esPermissionsCollection : esEntityCollection
	{
		public esPermissionsCollection()
		{
		}
		
		protected override string GetCollectionName()
		{
			return "PermissionsCollection";
		}
		
		protected void InitQuery(esPermissionsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			// An empty result table yields false, even though the load itself succeeded.
			return this.RowCount > 0 ? true : false;
		}

        protected override void HookupQuery(esDynamicQuery query)
        {
            // A query of another type becomes null through the as-cast, and InitQuery then throws
            // a NullReferenceException.
            this.InitQuery(query as esPermissionsQuery);
        }

		#region IEnumerable<Permissions> Members

		public virtual new Permissions DetachEntity(Permissions entity)
		{
			return base.DetachEntity(entity) as Permissions;
		}

		public virtual new Permissions AttachEntity(Permissions entity)
		{
			return base.AttachEntity(entity) as Permissions;
		}
		
		public virtual void Combine(PermissionsCollection collection)
		{
			base.Combine(collection);
		}
		
		new public Permissions this[int index]
		{
			get
			{
				// Yields null if the stored item is not a Permissions.
				return base[index] as Permissions;
			}
		}
		
		#endregion
		
		public override Type GetEntityType()
		{
			return typeof(Permissions);
		}
		
	}
}
