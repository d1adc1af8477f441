/*
 * Abstract base for the tombstone collection: it wires queries to this collection's connection and
 * load callback, and adds typed wrappers over the base attach, detach, combine and indexer
 * members.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;


using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esTodoListTombstonesCollection : esEntityCollection
	{
		public esTodoListTombstonesCollection()
		{
		}
		
		#region Query Logic
		protected override string GetCollectionName()
		{
			return "TodoListTombstonesCollection";
		}	
		
		protected void InitQuery(esTodoListTombstonesQuery query)
		{
			// This must be set before Load so that loaded rows populate this collection;
			// HookupQuery applies the same wiring to queries the base supplies.
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			// True when at least one row was loaded; an empty result gives false without throwing.
			return this.RowCount > 0 ? true : false;
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// A query of another type becomes null through the as cast, and InitQuery then throws
			// NullReferenceException.
			this.InitQuery(query as esTodoListTombstonesQuery);
		}
		#endregion

		#region Indexers
		
		public virtual TodoListTombstones DetachEntity(TodoListTombstones entity)
		{
			return base.DetachEntity(entity) as TodoListTombstones;
		}
		
		public virtual TodoListTombstones AttachEntity(TodoListTombstones entity)
		{
			return base.AttachEntity(entity) as TodoListTombstones;
		}
		
		public virtual void Combine(TodoListTombstonesCollection collection)
		{
			base.Combine(collection);
		}
		
		new public TodoListTombstones this[int index]
		{
			get
			{
				return base[index] as TodoListTombstones;
			}
		}
		
		#endregion
		
		#region Find & GetEntity
		
		/// <summary>
		/// Gets the EntityType for this esEntity.
		/// </summary>
		/// <returns>A Type which indicates the esEntity's EntityType.</returns>
		public override Type GetEntityType()
		{
			return typeof(TodoListTombstones);
		}
		
		#endregion
	}
}
