/*
 * Typed collection base for LockCables entities. A query attached through HookupQuery gets this
 * collection's connection and a load callback that fills the collection from the result table. The
 * indexer and the attach and detach helpers cast the base results to LockCables.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;


namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esLockCablesCollection : esEntityCollection
	{	
		public esLockCablesCollection()
		{
		
		}
	
		protected override string GetCollectionName()
		{
			return "LockCablesCollection";
		}

		#region Query Logic
		protected void InitQuery(esLockCablesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected bool OnQueryLoaded(System.Data.DataTable table)
		{
			this.PopulateCollection(table);
			// Succeeds only when at least one row was loaded, so an empty result returns false.
			return (this.RowCount > 0) ? true : false;
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The as cast gives null for a query that is not an esLockCablesQuery, and InitQuery
			// would then fail on it.
			this.InitQuery(query as esLockCablesQuery);
		}
		#endregion
			
		
		public virtual LockCables DetachEntity(LockCables entity)
		{
			return base.DetachEntity(entity) as LockCables;
		}
		
		public virtual LockCables AttachEntity(LockCables entity)
		{
			return base.AttachEntity(entity) as LockCables;
		}
		
		public virtual void Combine(LockCablesCollection collection)
		{
			base.Combine(collection);
		}
		
		new public LockCables this[int index]
		{
			get
			{
				return base[index] as LockCables;
			}
		}
		
		override public Type GetEntityType()
		{
			return typeof(LockCables);
		}
	}
}
