using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	/// <summary>
	/// Collection of deleted revision entries, each holding the deleted key and its deletion date.
	/// </summary>
	[Serializable]
	abstract public class esRevisionNoTombstonesCollection : esEntityCollection
	{	
		#region Constructor and Collection Name
		public esRevisionNoTombstonesCollection() { }
		
		protected override string GetCollectionName()
		{
			return "RevisionNoTombstonesCollection";
		}	
		#endregion
	
		#region Query Logic
		protected void InitQuery(esRevisionNoTombstonesQuery query)
		{
			// Hooking the load callback routes query results into this collection instead of into
			// a loose table.
			query.OnLoadDelegate = OnQueryLoaded;
			// Query shares the collection's connection so both run against the same database.
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			// Reports whether anything was loaded; an empty result gives false and an empty
			// collection.
			return (this.RowCount > 0) ? true : false;
		}
	
		protected override void HookupQuery(esDynamicQuery query)
		{
			// Cast gives null for any other query type, so only this entity's queries should be
			// hooked here.
			this.InitQuery(query as esRevisionNoTombstonesQuery);
		}
		#endregion
		
		#region Properties	
				
		public virtual RevisionNoTombstones DetachEntity(RevisionNoTombstones entity)
		{
			return base.DetachEntity(entity) as RevisionNoTombstones;
		}
		
		public virtual RevisionNoTombstones AttachEntity(RevisionNoTombstones entity)
		{
			return base.AttachEntity(entity) as RevisionNoTombstones;
		}

		/// <summary>
		/// Combines data from the source collection into the current.
		/// </summary>
		/// <remarks>
		/// Similar to a Union Sql statement except that the collections must be of the same type.
		/// </remarks>
		/// <param name="collection">The source collection to combine with the current collection.</param>
		public virtual void Combine(RevisionNoTombstonesCollection collection)
		{
			// Both collections must hold this entity type.
			base.Combine(collection);
		}	
		
		public new RevisionNoTombstones this[int index]
		{
			get
			{
				// Cast gives null if the item at the index is not this entity type.
				return base[index] as RevisionNoTombstones;
			}
		}
		
		public override Type GetEntityType()
		{
			return typeof(RevisionNoTombstones);
		}
		#endregion
	}
}
