/*
 * Collection and proxy-stub types for unassigned-systems tombstones. The collection wraps each
 * DataRow in UnassignedSystemsTombstones and offers typed AddNew, FindByPrimaryKey, enumeration
 * and a List conversion, all over one lazily built query. UnassignedSystemsTombstonesProxyStub and
 * its collection counterpart copy entities into serializable form, including deleted rows.
 * GetCollection turns the stubs back into a live collection.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[XmlType("UnassignedSystemsTombstonesCollection")]
	public class UnassignedSystemsTombstonesCollection : esUnassignedSystemsTombstonesCollection, IEnumerable< UnassignedSystemsTombstones>
	{
		public UnassignedSystemsTombstonesCollection() {}
		#region Static Cast
		/// <summary>
		/// Copies the entity references into a new List. Entities added to or removed from the
		/// collection later are not reflected in the list.
		/// </summary>
		public static implicit operator List<UnassignedSystemsTombstones>(UnassignedSystemsTombstonesCollection coll)
		{
			List<UnassignedSystemsTombstones> list = new List<UnassignedSystemsTombstones>();
			
			foreach (UnassignedSystemsTombstones emp in (IEnumerable<UnassignedSystemsTombstones>)coll)
			{
				list.Add(emp);
			}
				
			return list;
		}
		#endregion

		protected override IMetadata Meta
		{
			get
			{
				return UnassignedSystemsTombstonesMetadata.Meta();
			}
		}

		/// <summary>
		/// Unlike the single entity, the collection does not reset its query here. A query built
		/// earlier, here or by Query, is reused with its conditions.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
            if (this.query == null)
            {
                this.query = new UnassignedSystemsTombstonesQuery();
                this.InitQuery(query);
            }
			
            return this.query;
		}
		#region Dynamic Query
        [BrowsableAttribute( false )]
        public UnassignedSystemsTombstonesQuery Query
        {
            get
            {
                if (this.query == null)
                {
                    this.query = new UnassignedSystemsTombstonesQuery();
                    InitQuery(query);                
                }		
			
                return this.query;
            }
        }
	
        public void QueryReset()
        {
            this.query = null;
        }
        
        public bool Load(UnassignedSystemsTombstonesQuery query)
        {
            this.query = query;
            base.InitQuery(this.query);
            return this.Query.Load();
        }

        private UnassignedSystemsTombstonesQuery query;
        #endregion
						
		#region IEnumerable<UnassignedSystemsTombstones> Members

		IEnumerator<UnassignedSystemsTombstones> IEnumerable<UnassignedSystemsTombstones>.GetEnumerator()
		{
            // Enumerates through the non-generic base enumerator. An item that is not
            // UnassignedSystemsTombstones comes out as null rather than throwing.
            foreach (object entity in (System.Collections.IEnumerable)this)
                yield return entity as UnassignedSystemsTombstones;
		}

		#endregion
		
		/// <summary>
		/// Factory the base uses to wrap a DataRow in the concrete entity type.
		/// </summary>
		protected override EntitySpaces.Core.esEntity CreateEntityForCollection(DataRow row)
		{
			return new UnassignedSystemsTombstones(row);
		}

		protected override EntitySpaces.Core.esEntity CreateEntity()
		{
			return new UnassignedSystemsTombstones();
		}		
		
		#region Collection Methods
			
		/// <summary>
		/// Hides the base AddNew only to return the concrete type. The as cast gives null if the
		/// base returns some other type.
		/// </summary>
		public new UnassignedSystemsTombstones AddNew()
		{
			return this.AddNewEntity() as UnassignedSystemsTombstones;
		}
		#endregion		

		#region FindByPrimaryKey
		
		public UnassignedSystemsTombstones FindByPrimaryKey(System.Guid id)
		{
			// Boxes the Guid to reach the object overload. The as cast yields null when that call
			// returns null or another type.
			return this.FindByPrimaryKey((System.Object)id) as UnassignedSystemsTombstones;
		}
		#endregion	
	}

	[Serializable]
	[XmlType(TypeName="UnassignedSystemsTombstonesProxyStub")]
	public class UnassignedSystemsTombstonesProxyStub : esEntityProxyStub
	{
		[ NonSerialized ]
		[ CLSCompliant(false) ]
		[ XmlIgnore ]
		public UnassignedSystemsTombstones entity;
		
		public UnassignedSystemsTombstonesProxyStub()
		{
			this.theEntity = this.entity = new UnassignedSystemsTombstones();
		}
		
		public UnassignedSystemsTombstonesProxyStub(UnassignedSystemsTombstones obj)
		{
			this.theEntity = this.entity = obj;
		}
		
		public UnassignedSystemsTombstonesProxyStub(UnassignedSystemsTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		
		public override System.Type GetEntityType()
		{
			return typeof(UnassignedSystemsTombstones);
		}
		
		public System.Guid? Id
		{
			get
			{
				// The key is always sent. For a deleted row it is read from the original value of
				// column ID, because a deleted row has no current value.
				if (this.Entity.es.IsDeleted)
					return (System.Guid?)this.Entity.GetOriginalColumnValue("ID");
				else
					return this.Entity.Id;
			}
			set
			{
				this.Entity.Id = value;
			}
		}
		
		public System.Guid? DeletedPK
		{
			get
			{
				// Returns null when IncludeColumn rejects the column, so an excluded value and a
				// stored null look the same.
				if (this.IncludeColumn("DeletedPK"))
					return this.Entity.DeletedPK;
				else
					return null;
			}
			
			set
			{
				this.Entity.DeletedPK = value;
			}
		}
		
		public System.DateTime? DeletedDate
		{
			get
			{
				if (this.IncludeColumn("DeletedDate"))
					return this.Entity.DeletedDate;
				else
					return null;
			}
			
			set
			{
				this.Entity.DeletedDate = value;
			}
		}
		
		#region Sub-Properties

		public string esRowState
		{
			get
			{
				return this.TheRowState;
			}
			set
			{
				this.TheRowState = value;
			}
		}
		#endregion
		
		[ XmlIgnore ]
		public UnassignedSystemsTombstones Entity
		{
			get
			{			
				// Creates an empty entity when the non-serialized field is null, as it is after
				// deserialization. The fields entity and theEntity are always assigned together.
				if (this.entity == null)
				{
					this.theEntity = this.entity = new UnassignedSystemsTombstones();
				}

				return this.entity;
			}
			
			set
			{
				this.theEntity = this.entity = value;
			}
		}
	}

	[Serializable]
	[XmlType(TypeName="UnassignedSystemsTombstonesCollectionProxyStub")]
	public class UnassignedSystemsTombstonesCollectionProxyStub : esEntityCollectionProxyStub
	{
		[ NonSerialized ]
		private UnassignedSystemsTombstonesCollection _coll;
		
		public List<UnassignedSystemsTombstonesProxyStub> Collection = new List<UnassignedSystemsTombstonesProxyStub>();
		
		protected UnassignedSystemsTombstonesCollectionProxyStub()
		{
		}
		
		public UnassignedSystemsTombstonesCollectionProxyStub(esEntityCollection coll)
			: this(coll, false, false)
		{
		}

		public UnassignedSystemsTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{
		}
		
		public override System.Type GetEntityType()
		{
			return typeof(UnassignedSystemsTombstones);
		}
		
		public UnassignedSystemsTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Adding Deleted lets deleted rows be copied. When dirtyRowsOnly is set and the filter
			// started as CurrentRows, the XOR removes Unchanged, so only added, modified and
			// deleted rows are copied.
			coll.RowStateFilter |= System.Data.DataViewRowState.Deleted;

			if (dirtyRowsOnly) coll.RowStateFilter ^= System.Data.DataViewRowState.Unchanged;
			
			foreach (UnassignedSystemsTombstones entity in coll)
			{
				Collection.Add(new UnassignedSystemsTombstonesProxyStub(entity, dirtyColumnsOnly));
			}

			// Clears Deleted again. When dirtyRowsOnly is set, the next line turns Unchanged back
			// on.
			coll.RowStateFilter ^= System.Data.DataViewRowState.Deleted;

			if (dirtyRowsOnly) coll.RowStateFilter |= System.Data.DataViewRowState.Unchanged;
		}
		
		public UnassignedSystemsTombstonesCollection GetCollection()
		{
			// Built once and cached, so stubs added to Collection after the first call are not
			// attached.
			if (_coll == null)
			{	
				_coll = new UnassignedSystemsTombstonesCollection();

				foreach (UnassignedSystemsTombstonesProxyStub stub in this.Collection)
				{
					_coll.AttachEntity(stub.Entity);
				}
			}
			
			return _coll;
		}
	}
}
