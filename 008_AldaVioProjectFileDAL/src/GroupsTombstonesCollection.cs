/*
 * Typed collection of GroupsTombstones rows, plus proxy stubs that carry single entities and whole
 * collections through serialization. The collection gives the EntitySpaces base its metadata, a
 * cached query and entity factories, and adds typed helpers on top. GroupsTombstonesProxyStub
 * exposes one entity's three columns and reads Id from the original row version for deleted
 * entities. GroupsTombstonesCollectionProxyStub widens the source collection's row-state filter so
 * deleted rows are wrapped too, and GetCollection rebuilds a cached collection from the stubs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("GroupsTombstonesCollection")]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	public class GroupsTombstonesCollection : esGroupsTombstonesCollection, IEnumerable<GroupsTombstones>
	{
		public GroupsTombstonesCollection()
		{
		}

		/// <summary>
		/// Copies the current members into a new List. The list holds the same entity objects but
		/// does not follow later additions or removals.
		/// </summary>
		public static implicit operator List<GroupsTombstones>(GroupsTombstonesCollection coll)
		{
			List<GroupsTombstones> list = new List<GroupsTombstones>();
			
			foreach (GroupsTombstones emp in coll)
				list.Add(emp);
				
			return list;
		}
		
		protected override IMetadata Meta
		{
			get
			{
				return GroupsTombstonesMetadata.Meta();
			}
		}
		
		#region Dynamic Queries
		
		private GroupsTombstonesQuery query = null;

		/// <summary>
		/// Unlike the entity's GetDynamicQuery, this keeps and reuses the cached query. Call
		/// QueryReset to start a new one.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new GroupsTombstonesQuery();
				base.InitQuery(this.query);
			}
			
			return this.query;
		}

		/// <summary>
		/// Factories the base collection calls to create entities, from a loaded DataRow or blank,
		/// so those entities are GroupsTombstones.
		/// </summary>
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new GroupsTombstones(row);
		}

		protected override esEntity CreateEntity()
		{
			return new GroupsTombstones();
		}
		
		[BrowsableAttribute( false )]
		public GroupsTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new GroupsTombstonesQuery();
					base.InitQuery(this.query);
				}
				
				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		
		/// <summary>
		/// Same pattern as the entity's Load: the caller's query replaces the cached one and is
		/// wired by InitQuery before it loads.
		/// </summary>
		public bool Load(GroupsTombstonesQuery query)
		{
			this.query = query;
			base.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion

		#region Sugar
		
		/// <summary>
		/// The as cast yields null, rather than throwing, if the base returns some other type.
		/// </summary>
		public GroupsTombstones AddNew()
		{
			GroupsTombstones entity = base.AddNewEntity() as GroupsTombstones;
			
			return entity;
		}

		/// <summary>
		/// Takes a Guid because Id, a Guid, is the column esGroupsTombstones loads by as primary
		/// key. The as cast gives null for any result that is not a GroupsTombstones.
		/// </summary>
		public GroupsTombstones FindByPrimaryKey(System.Guid id)
		{
			return base.FindByPrimaryKey(id) as GroupsTombstones;
		}
		#endregion
		
		#region IEnumerable<GroupsTombstones> Members

		/// <summary>
		/// Walks the untyped enumeration and casts each item with as, so an item of another type
		/// comes through as null rather than throwing.
		/// </summary>
		IEnumerator<GroupsTombstones> IEnumerable<GroupsTombstones>.GetEnumerator()
		{
			foreach (object obj in (System.Collections.IEnumerable)this)
			{
				yield return obj as GroupsTombstones;
			}
		}
		
		#endregion
	}
	
		
	[Serializable]
	[XmlType(TypeName="GroupsTombstonesProxyStub")]
	public class GroupsTombstonesProxyStub : esEntityProxyStub
	{
		#region Constructors
		
		public GroupsTombstonesProxyStub()
		{
			theEntity = this.entity = new GroupsTombstones();
		}

		public GroupsTombstonesProxyStub(GroupsTombstones obj)
		{
			theEntity = this.entity = obj;
		}
		
		public GroupsTombstonesProxyStub(GroupsTombstones obj, bool dirtyColumnsOnly)
		{
			theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		
		public override Type GetEntityType()
		{
			return typeof(GroupsTombstones);
		}
		
		#endregion
		
		
		#region Data Binding
		
		#region Data Binding Properties
		
		/// <summary>
		/// Id skips IncludeColumn. For a deleted entity it comes from the original row version,
		/// because ADO.NET does not allow reading a deleted row's current values, which keeps a
		/// deleted tombstone's Id readable.
		/// </summary>
		public System.Nullable<System.Guid> Id
		{
			get
			{
				if(Entity.es.IsDeleted)
					return (System.Nullable<System.Guid>)Entity.GetOriginalColumnValue(GroupsTombstonesMetadata.ColumnNames.Id);
				else
					return (System.Nullable<System.Guid>)Entity.Id;
			}
			set { Entity.Id = (System.Nullable<System.Guid>)value; }
		}
		
		/// <summary>
		/// DeletedPK and DeletedDate return null when IncludeColumn excludes them, the same as when
		/// the stored value is null.
		/// </summary>
		public System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				if((IncludeColumn(GroupsTombstonesMetadata.ColumnNames.DeletedPK) == false))
					return default(System.Nullable<System.Guid>);
				return (System.Nullable<System.Guid>)Entity.DeletedPK;
			}
			set { Entity.DeletedPK = (System.Nullable<System.Guid>)value; }
		}
		
		public System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				if((IncludeColumn(GroupsTombstonesMetadata.ColumnNames.DeletedDate) == false))
					return default(System.Nullable<System.DateTime>);
				return (System.Nullable<System.DateTime>)Entity.DeletedDate;
			}
			set { Entity.DeletedDate = (System.Nullable<System.DateTime>)value; }
		}
		
		
		/// <summary>
		/// Carries the base row state as a string beside the three column values.
		/// </summary>
		public string esRowState
		{
			get { return base.TheRowState; }
			set { base.TheRowState = value; }
		}
		#endregion		

		#region Data Binding Methods
		
		/// <summary>
		/// Creates a blank entity if the NonSerialized field came back null after binary
		/// deserialization.
		/// </summary>
		[XmlIgnore]
		public GroupsTombstones Entity
		{
			get
			{
				if (this.entity == null)
					theEntity = this.entity = new GroupsTombstones();

				return this.entity;
    		}
			set { this.theEntity = this.entity = value; }
		}
		#endregion
				
		// This entity serves as a proxy
        [NonSerialized]
        [XmlIgnore]
        [CLSCompliant(false)]
		public GroupsTombstones entity;
		#endregion
	}



	[Serializable]
	[XmlType(TypeName="GroupsTombstonesCollectionProxyStub")]
	public class GroupsTombstonesCollectionProxyStub : esEntityCollectionProxyStub
	{
		#region Constructors
		
		protected GroupsTombstonesCollectionProxyStub()
		{
		}

		public GroupsTombstonesCollectionProxyStub(esEntityCollection coll) : this(coll, false, false)
		{
		}
		
		public GroupsTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{
		}
		
		public override Type GetEntityType()
		{
			return typeof(GroupsTombstones);
		}

		/// <summary>
		/// Handles the filter the same way as CablesCollectionProxyStub. Deleted is OR-ed in, and
		/// Unchanged is toggled out for dirty-rows-only; after the loop both are toggled back.
		/// </summary>
		public GroupsTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			coll.RowStateFilter = coll.RowStateFilter | System.Data.DataViewRowState.Deleted;	
			if (dirtyRowsOnly)
			{
				coll.RowStateFilter = coll.RowStateFilter ^ System.Data.DataViewRowState.Unchanged;
			}
			
			foreach(GroupsTombstones entity in coll)
			{
				this.Collection.Add(new GroupsTombstonesProxyStub(entity, dirtyColumnsOnly));
			}
			
			coll.RowStateFilter = coll.RowStateFilter ^ System.Data.DataViewRowState.Deleted;
			if (dirtyRowsOnly)
			{
				coll.RowStateFilter = coll.RowStateFilter | System.Data.DataViewRowState.Unchanged;
			}
		}
		#endregion
		
		/// <summary>
		/// Built once and cached in a NonSerialized field, so stubs added to Collection afterwards
		/// are not attached to the returned collection.
		/// </summary>
		public GroupsTombstonesCollection GetCollection()
		{
			if (this._coll == null)
			{
				this._coll = new GroupsTombstonesCollection();
					
				foreach (GroupsTombstonesProxyStub entity in this.Collection)
				{
					_coll.AttachEntity(entity.Entity);
				}
			}
			return this._coll;
		}
		
		[NonSerialized]
		private GroupsTombstonesCollection _coll;
		
		public List<GroupsTombstonesProxyStub> Collection = new List<GroupsTombstonesProxyStub>();
	}
}
