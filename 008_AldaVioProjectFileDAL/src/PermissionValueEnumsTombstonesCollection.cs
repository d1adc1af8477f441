/*
 * A typed collection of PermissionValueEnumsTombstones entities. Loads go through a query object
 * that is created lazily and hooked to this collection with InitQuery. The entity factories let
 * the base class build entities either from data rows or blank. The explicit IEnumerable
 * implementation and the implicit List conversion let callers work with typed items.
 */
namespace AldaVio.ProjectFile.DAL
{
	using System;
	using System.Collections.Generic;
	using System.Data;

	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;
	
	[Serializable]
	[System.Xml.Serialization.XmlType("PermissionValueEnumsTombstonesCollection")]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]	
	public class PermissionValueEnumsTombstonesCollection : esPermissionValueEnumsTombstonesCollection, IEnumerable<PermissionValueEnumsTombstones>
	{
		public static implicit operator List<PermissionValueEnumsTombstones>(PermissionValueEnumsTombstonesCollection coll)
		{
			// Builds a new list of the same entity references in enumeration order; an empty
			// collection gives an empty list.
			List<PermissionValueEnumsTombstones> list = new List<PermissionValueEnumsTombstones>();
			
			foreach (PermissionValueEnumsTombstones emp in (IEnumerable<PermissionValueEnumsTombstones>)coll)
				list.Add(emp);
				
			return list;
		}
		
		#region Protected Methods

		protected override EntitySpaces.Interfaces.IMetadata Meta { get { return PermissionValueEnumsTombstonesMetadata.Meta(); } }
		/// <summary>
		/// Creates and initializes the query on first use, then returns that same instance until
		/// QueryReset clears it.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()	{
			if (this.query == null) {
				query = new PermissionValueEnumsTombstonesQuery();
				this.InitQuery(query);
			}
			return query;
		}
		
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new PermissionValueEnumsTombstones(row);
		}
		
		protected override esEntity CreateEntity()
		{
			return new PermissionValueEnumsTombstones();
		}
		
		#endregion

		[System.ComponentModel.Browsable(false)]
		public PermissionValueEnumsTombstonesQuery Query {
			get {
				if(query == null) {
					query = new PermissionValueEnumsTombstonesQuery();
					this.InitQuery(query);
				}
				
				return query;
			}
		}

		public void QueryReset()
		{
			// After this, the next access to Query or GetDynamicQuery builds and initializes a new
			// query.
			this.query = null;
		}
 		
		public bool Load(PermissionValueEnumsTombstonesQuery query)
		{
			// The supplied query replaces the stored one and is hooked to this collection before
			// loading, so its results fill this collection.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		public PermissionValueEnumsTombstones AddNew()
		{
			PermissionValueEnumsTombstones entity = base.AddNewEntity() as PermissionValueEnumsTombstones;

			return entity;
		}
	
		public PermissionValueEnumsTombstones FindByPrimaryKey(System.Guid id)
		{
			// The as cast gives null when the base result is null or of another type.
			return base.FindByPrimaryKey(id) as PermissionValueEnumsTombstones;
		}

		#region IEnumerable<PermissionValueEnumsTombstones> Members

		IEnumerator<PermissionValueEnumsTombstones> IEnumerable<PermissionValueEnumsTombstones>.GetEnumerator()
		{
			// Items that are not PermissionValueEnumsTombstones are yielded as null instead of
			// throwing.
			foreach (object emp in (System.Collections.IEnumerable)this)
				yield return emp as PermissionValueEnumsTombstones;
		}

		#endregion
		
		private PermissionValueEnumsTombstonesQuery query;
	}
}
