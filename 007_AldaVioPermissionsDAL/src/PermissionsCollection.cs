/*
 * Holds many Permissions rows loaded through a PermissionsQuery. It creates a Permissions entity
 * for each DataRow through CreateEntityForCollection and for each added row through CreateEntity.
 * The query field is created lazily and shared by Query, GetDynamicQuery and Load. QueryReset
 * discards it so filters do not pile up across loads. Typed access comes through generic
 * enumeration, an implicit List conversion, AddNew and FindByPrimaryKey.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using System.Collections;
using System.Xml.Serialization;

using System.Data;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.Permissions.DAL
{	
	[Serializable]
	[XmlType("PermissionsCollection")]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	public class PermissionsCollection : esPermissionsCollection, IEnumerable<Permissions>
	{
		private PermissionsQuery query;

		public PermissionsCollection()
		{

		}
		
#region Explicit IEnumerable<T> Members

		IEnumerator<Permissions> IEnumerable<Permissions>.GetEnumerator()
		{
			// Casting to IEnumerable uses the base class's non-generic enumerator, so each item is
			// cast to Permissions.
			foreach (Permissions entity in (IEnumerable)this)
				yield return entity;
		}

#endregion
		
		/// <summary>
		/// Builds a new list on every conversion, so adding to or removing from that list does not
		/// change the collection.
		/// </summary>
		public static implicit operator List<Permissions>(PermissionsCollection coll)
		{
			List<Permissions> list = new List<Permissions>();
			
			foreach (Permissions emp in coll)
			{
				list.Add(emp);
			}
			
			return list;
		}

		#region Housekeeping methods
		protected override IMetadata Meta
		{
			get { return PermissionsMetadata.Meta(); }
		}

		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new PermissionsQuery();
				this.InitQuery(query);
			}

			return this.query;
		}

		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new Permissions(row);
		}

		protected override esEntity CreateEntity()
		{
			return new Permissions();
		}
		#endregion

		[BrowsableAttribute(false)]
		public PermissionsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new PermissionsQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}

		public bool Load(PermissionsQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		public Permissions AddNew()
		{
			Permissions entity = base.AddNewEntity() as Permissions;

			return entity;
		}

		public Permissions FindByPrimaryKey(System.Guid permGUID)
		{
			// The as cast yields null when the base lookup returns nothing or a different entity
			// type.
			return base.FindByPrimaryKey(permGUID) as Permissions;
		}
	}
}
