/*
 * Typed base for PermissionValueEnumsTombstones collections that connects dynamic queries to the
 * EntitySpaces collection machinery. The base calls HookupQuery with a query, InitQuery sets its
 * connection and load callback, and OnQueryLoaded fills the collection from the returned table.
 * The public members wrap untyped base calls with casts to PermissionValueEnumsTombstones.
 */
namespace AldaVio.ProjectFile.DAL
{
	using System;
	using System.Data;
	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;
	
	#region esPermissionValueEnumsTombstonesCollection
	/// <summary>
	/// Encapsulates the 'PermissionValueEnumsTombstones' table
	/// </summary>
	
	[Serializable]
	public abstract class esPermissionValueEnumsTombstonesCollection : esEntityCollection
	{	
		public esPermissionValueEnumsTombstonesCollection()
		{
		}

		#region Protected Members
		protected override string GetCollectionName()
		{
			return "PermissionValueEnumsTombstonesCollection";
		}
		#endregion Protected Members
		#region Internal Members
		protected void InitQuery(esPermissionValueEnumsTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}

		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			// A load reports success only when at least one row arrived, and an empty result
			// returns false without throwing.
			return this.RowCount > 0 ? true : false;
		}
		
		#endregion Internal Members
		#region Overridden esEntityCollection Methods
		protected override void HookupQuery(esDynamicQuery query)
		{
			// A query of any other type becomes null through the as cast, and InitQuery then
			// throws a NullReferenceException when writing to it.
			this.InitQuery(query as esPermissionValueEnumsTombstonesQuery);
		}
		#endregion Overridden esEntityCollection Methods
		
		#region Public Methods

		virtual public PermissionValueEnumsTombstones DetachEntity(PermissionValueEnumsTombstones entity)
		{
			return base.DetachEntity(entity) as PermissionValueEnumsTombstones;
		}
		
		virtual public PermissionValueEnumsTombstones AttachEntity(PermissionValueEnumsTombstones entity)
		{
			return base.AttachEntity(entity) as PermissionValueEnumsTombstones;
		}
		
		virtual public void Combine(PermissionValueEnumsTombstonesCollection collection)
		{
			base.Combine(collection);
		}
		
		new public PermissionValueEnumsTombstones this[int index]
		{
			get
			{
				// Returns null when the member at index is not a PermissionValueEnumsTombstones.
				return base[index] as PermissionValueEnumsTombstones;
			}
		}
		#endregion
		
		public override Type GetEntityType()
		{
			return typeof(PermissionValueEnumsTombstones);
		}
	}
	#endregion
}
