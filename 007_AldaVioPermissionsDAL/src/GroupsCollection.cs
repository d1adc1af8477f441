/*
 * Typed collection of Groups entities. CreateEntity and CreateEntityForCollection give the base
 * collection a Groups instance for each new or loaded row. A lazily built GroupsQuery fills the
 * collection when loaded, and the class adds typed enumeration, list conversion and lookup. Query,
 * GetDynamicQuery and Load share one query field, which QueryReset clears.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.Permissions.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("GroupsCollection")]
	public class GroupsCollection : esGroupsCollection, System.Collections.Generic.IEnumerable<Groups>
	{
		private GroupsQuery query;
		
		
		
		#region Housekeeping methods
		
		public GroupsCollection()
		{
		}
		
		/// <summary>
		///  Casting operator to a List
		/// </summary>
		public static implicit operator System.Collections.Generic.List<Groups>(GroupsCollection coll)
		{
			// Copies the entity references into a new list in enumeration order. An empty
			// collection gives an empty list, and adding to or removing from the list leaves the
			// collection unchanged.
			System.Collections.Generic.List<Groups> list = new System.Collections.Generic.List<Groups>();
		
			foreach (Groups entity in (System.Collections.Generic.IEnumerable<Groups>)coll)
			{
				list.Add(entity);
			}

			return list;
		} 
		
		#endregion

#region Dynamic Query Engine Support
		
		protected override IMetadata Meta
		{
			get { return GroupsMetadata.Meta(); }
		}
			
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new GroupsQuery();
				this.InitQuery(query);
			}
			
			return this.query;
		}

		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new Groups(row);
		}

		protected override esEntity CreateEntity()
		{
			return new Groups();
		}

		[System.ComponentModel.Browsable(false)]
		public GroupsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new GroupsQuery();
					this.InitQuery(this.query);
				}
				
				return this.query;
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}
		
		public bool Load(GroupsQuery query)
		{
			// The caller's query becomes the shared one before InitQuery wires it, so Query
			// afterwards returns that same object.
			this.query = query;
			this.InitQuery(query);
			return this.Query.Load();
		}		
		
		#endregion

		#region IEnumerable<Groups> Members

		System.Collections.Generic.IEnumerator<Groups> System.Collections.Generic.IEnumerable<Groups>.GetEnumerator()
		{
			// Walks the base non-generic enumeration and casts each item with 'as'. Any item that
			// is not a Groups comes out as null instead of throwing.
			foreach (object entity in (System.Collections.IEnumerable)this)
			{
				yield return entity as Groups;
			}
		}
		
		#endregion

		#region LINQ Helpers

		public Groups AddNew()
		{
			return this.AddNewEntity() as Groups;
		}

		public Groups FindByPrimaryKey(System.Int32 pk)
		{
			return base.FindByPrimaryKey(pk) as Groups;
		}

		#endregion
		
	}
}
