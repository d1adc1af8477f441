using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;


namespace AldaVio.GlobalDataAccess
{
    [Serializable]
	abstract public class esRevisionNoCollection : EntitySpaces.Core.esEntityCollection
	{		
		public esRevisionNoCollection()
		{  
		}

		protected override string GetCollectionName()
		{
			return "RevisionNoCollection";
		}

		protected 	void InitQuery(esRevisionNoQuery query)
		{
			// The query fills this collection through OnQueryLoaded and shares its connection, so
			// loads run in the collection's transaction context.
			query.OnLoadDelegate = this.OnQueryLoaded;		
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected bool OnQueryLoaded(DataTable table)
		{
			// Returns true only when the loaded table held at least one row; an empty result
			// returns false.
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

		protected override void HookupQuery(esDynamicQuery query)
		{
			// The as cast yields null for any query not of type esRevisionNoQuery, and InitQuery
			// then throws NullReferenceException.
			this.InitQuery(query as esRevisionNoQuery);
		}
		
		#region Convenience Methods

		/// <summary>
		/// Detaches <i>entity</i> from this collection if it exists 
		/// </summary>
		/// <param name="entity">Entity to be removed</param>
		/// <returns>Returns the entity that was removed, or null if not found</returns>
		public virtual RevisionNo DetachEntity(RevisionNo entity)
		{
			return base.DetachEntity(entity) as RevisionNo;
		}
		
		/// <summary>
		/// Attaches a single entity to this collection.
		/// </summary>
		/// <param name="entity">Entity to be attached</param>
		/// <returns>Returns the entity that was attached, or null if not attached</returns>
		public virtual RevisionNo AttachEntity(RevisionNo entity)
		{
			return base.AttachEntity(entity) as RevisionNo;
		}
		
		/// <summary>
		/// Transfers entities from the collection passed in to the current collection.
		/// NOTE: Unmapped detached nodes should probably not be transferred by calling this method, but the code is
		/// here to handle it.
		/// </summary>
		/// <param name="collection">The collection to pull entities from</param>
		public virtual void Combine(RevisionNoCollection collection)
		{
			base.Combine(collection);
		}
		
		/// <summary>
		/// Convenience property.
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public RevisionNo this[int index]
		{
			get
			{
				return base[index] as RevisionNo;
			}
		}

		public override Type GetEntityType()
		{
			return typeof(RevisionNo);
		}
		
		#endregion

	}
}
