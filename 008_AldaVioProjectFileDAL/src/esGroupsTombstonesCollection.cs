/*
 * Abstract base for the groups tombstones collection. It wires queries so that their loaded
 * DataTable fills this collection, and it adds typed casts over the untyped base members.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esGroupsTombstonesCollection : esEntityCollection
	{
		public esGroupsTombstonesCollection()
		{

		}
		
		#region ILoadEntity
		
		protected override string GetCollectionName()
		{
			return "GroupsTombstonesCollection";
		}
		#endregion
		
		#region Query Logic
		protected void InitQuery(esGroupsTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
            query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// Returns true when the loaded table produced at least one row, and false for an empty
		/// result.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			return this.RowCount > 0 ? true : false;
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			// A query of any other type becomes null through the as cast, and InitQuery then
			// throws a NullReferenceException.
			this.InitQuery(query as esGroupsTombstonesQuery);
		}		
		#endregion
			
		#region Casting  - ArrayList
		
		public virtual GroupsTombstones DetachEntity(GroupsTombstones entity)
		{
			return base.DetachEntity(entity) as GroupsTombstones;
		}
		
		public virtual GroupsTombstones AttachEntity(GroupsTombstones entity)
		{
			return base.AttachEntity(entity) as GroupsTombstones;
		}
		
		public virtual void Combine(GroupsTombstonesCollection collection)
		{
			base.Combine(collection);
		}
		
		/// <summary>
		/// Typed read-only indexer. An item of another type comes back as null.
		/// </summary>
		new public GroupsTombstones this[int index]
		{
			get
			{
				return base[index] as GroupsTombstones;
			}
		}
		
		public override Type GetEntityType()
		{
			return typeof(GroupsTombstones);
		}
		#endregion
	}
}
