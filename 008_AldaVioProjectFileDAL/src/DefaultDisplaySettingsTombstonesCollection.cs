/*
 * Holds a typed collection of tombstone entities, building each member from a data row or as a new
 * blank entity and exposing the members as strongly typed values. Like the single entity, it keeps
 * one query in its query field, created on demand by Query or GetDynamicQuery and wired through
 * InitQuery so that loading fills this collection. Unlike the entity's GetDynamicQuery, the one
 * here does not reset the field, so successive calls reuse the same query until QueryReset clears
 * it.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[XmlType("DefaultDisplaySettingsTombstonesCollection")]
	public class DefaultDisplaySettingsTombstonesCollection : esDefaultDisplaySettingsTombstonesCollection, IEnumerable<DefaultDisplaySettingsTombstones>
	{
		private DefaultDisplaySettingsTombstonesQuery query;

		public DefaultDisplaySettingsTombstonesCollection()
		{
		}

		/// <summary>
		/// Copies the members into a new list that holds the same entity references, so edits made
		/// through the list change the collection's entities.
		/// </summary>
		public static implicit operator List<DefaultDisplaySettingsTombstones>(DefaultDisplaySettingsTombstonesCollection coll)
		{
			List<DefaultDisplaySettingsTombstones> list = new List<DefaultDisplaySettingsTombstones>();
			
			foreach (DefaultDisplaySettingsTombstones emp in (IEnumerable<DefaultDisplaySettingsTombstones>)coll)
			{
				list.Add(emp);
			}
		
			return list; 
		}

		protected override IMetadata Meta
		{
			get
			{
				return DefaultDisplaySettingsTombstonesMetadata.Meta();
			}
		}

		#region Linq Support
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new DefaultDisplaySettingsTombstonesQuery();
				this.InitQuery(query);
			}

			return this.query;
		}
		#endregion
		
		/// <summary>
		/// Wraps a row supplied by the base collection in a typed entity.
		/// </summary>
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			 return new DefaultDisplaySettingsTombstones(row);
		}
		
		protected override esEntity CreateEntity()
		{
			return new DefaultDisplaySettingsTombstones();
		}
		
		#region Query Logic

		[BrowsableAttribute(false)]
		public DefaultDisplaySettingsTombstonesQuery Query
		{
			get
			{				
				if(this.query == null)
				{
					this.query = new DefaultDisplaySettingsTombstonesQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		
		public bool Load(DefaultDisplaySettingsTombstonesQuery query)
		{
			// The supplied query becomes this collection's query and is wired for loading before
			// Query hands it back.
			this.query = query;
			this.InitQuery(this.query);			
			return Query.Load();
		}		
		#endregion

		public DefaultDisplaySettingsTombstones AddNew()
		{
			return base.AddNewEntity() as DefaultDisplaySettingsTombstones;
		}

		#region Find By Primary Key Methods
		
		/// <returns>DefaultDisplaySettingsTombstones</returns>
		public DefaultDisplaySettingsTombstones FindByPrimaryKey(System.Guid id)
		{
			return base.FindByPrimaryKey(id) as DefaultDisplaySettingsTombstones;
		}
		#endregion		
		
		#region IEnumerable<DefaultDisplaySettingsTombstones> Members

		/// <summary>
		/// Walks the non-generic enumerator and casts each item with as, so any member that is not
		/// this entity type comes out as null rather than throwing.
		/// </summary>
		IEnumerator<DefaultDisplaySettingsTombstones> IEnumerable<DefaultDisplaySettingsTombstones>.GetEnumerator()
		{
			System.Collections.IEnumerable enumer = this;
			
			foreach(object entity in enumer)
				yield return entity as DefaultDisplaySettingsTombstones;
		}

		#endregion

	}
}
