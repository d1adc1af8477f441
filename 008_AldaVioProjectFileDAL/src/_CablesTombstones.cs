/*
 * Supplies the typed collection, query wiring and serializable proxy stubs for CablesTombstones
 * entities, whose Guid key is ID and which carry DeletedPK and DeletedDate columns. The collection
 * creates its query lazily and keeps it in one field that GetDynamicQuery, Query and Load all
 * share. The collection stub turns a collection into a list of entity stubs, and GetCollection
 * turns that list back into a collection by attaching each stub's entity.
 */
#region Using Directives
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
#endregion

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("CablesTombstonesCollection")]
	public class CablesTombstonesCollection : esCablesTombstonesCollection, IEnumerable<CablesTombstones>
	{
		/// <summary>
		/// Shared by GetDynamicQuery, Query and Load; null until first needed, and QueryReset sets
		/// it back to null.
		/// </summary>
		private CablesTombstonesQuery query;

		public CablesTombstonesCollection()
		{

		}
		
		/// <summary>
		/// Copies the entities into a new List through the typed enumerator, so the list does not
		/// follow later changes to the collection.
		/// </summary>
		public static implicit operator List<CablesTombstones>(CablesTombstonesCollection coll)
		{
			List<CablesTombstones> list = new List<CablesTombstones>();
			
			foreach (CablesTombstones emp in (IEnumerable<CablesTombstones>)coll)
			{
				list.Add(emp);
			}

			return list;
		}

		#region Protected Abstract Properties
		
		protected override IMetadata Meta
		{
			get
			{
				return CablesTombstonesMetadata.Meta();
			}
		}
		
		#endregion
		
		protected override esDynamicQuery GetDynamicQuery()
		{
			// Builds and initializes the query once, so later calls return the same instance and
			// any conditions already set on it.
			if(this.query == null)
			{
				this.query = new CablesTombstonesQuery();
				InitQuery(this.query);
			}
			
			return this.query;
		}
		
		#region Protected Factory Methods
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new CablesTombstones(row);
		}

		protected override esEntity CreateEntity()
		{
			return new CablesTombstones();
		}	
		#endregion
			

		#region Public Functions

		[BrowsableAttribute( false )]
		public CablesTombstonesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new CablesTombstonesQuery();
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
		/// Replaces any earlier query with the given one and initializes it against this collection
		/// before loading; Query then returns this same instance.
		/// </summary>
		public bool Load(CablesTombstonesQuery query)
		{
			this.query = query;
			base.InitQuery(this.query);
			return this.Query.Load();
		}
		
		public CablesTombstones AddNew()
		{
			CablesTombstones entity = base.AddNewEntity() as CablesTombstones;
			return entity;
		}

		/// <summary>
		/// Narrows the base lookup to CablesTombstones with as, so a missing key or another entity
		/// type gives null.
		/// </summary>
		new public CablesTombstones FindByPrimaryKey(System.Guid id)
		{
			return base.FindByPrimaryKey(id) as CablesTombstones;
		}
		#endregion

		#region IEnumerable< CablesTombstones> Members

		IEnumerator< CablesTombstones> IEnumerable<CablesTombstones>.GetEnumerator()
		{
			// Each item is cast with as, so an item that is not a CablesTombstones is yielded as
			// null instead of throwing.
			foreach (object entity in (IEnumerable)this)
				yield return entity as CablesTombstones;
		}

		#endregion
	}



	[Serializable]
	[XmlType(TypeName="CablesTombstonesProxyStub")]
	public class CablesTombstonesProxyStub : esEntityProxyStub
	{
		[NonSerializedAttribute()]
		[CLSCompliant(false)]
		[XmlIgnore()]
		public CablesTombstones entity;

		public CablesTombstonesProxyStub ()
		{
			base.theEntity = this.entity = new CablesTombstones();
		}

		public CablesTombstonesProxyStub (CablesTombstones obj)
		{
			base.theEntity = this.entity = obj;
		}

		public CablesTombstonesProxyStub (CablesTombstones obj, bool dirtyColumnsOnly)
		{
			base.theEntity = this.entity = obj;
			base.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		#region Protected Overrides Methods
		public override System.Type GetEntityType() 
		{
			return typeof(CablesTombstones);
		}
		#endregion

		#region ProxyStub Properties

		public System.Guid? Id
		{
			get
			{
				// A deleted entity reports the original ID column value, so a stub made from a
				// deleted row still carries its key.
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
				// Returns null when IncludeColumn excludes the column, as it can when the stub was
				// built with dirtyColumnsOnly.
				if(IncludeColumn("DeletedPK"))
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
				if(IncludeColumn("DeletedDate"))
					return this.Entity.DeletedDate;
				else
					return null;
			}
			set
			{
				this.Entity.DeletedDate = value;
			}
		}
			
		public string esRowState
		{
			get
			{
				return base.TheRowState;
			}
			set
			{
				base.TheRowState = value;
			}
		}

		[XmlIgnore()]
		public CablesTombstones Entity
		{
			get
			{
				// Creates an empty entity on first access and keeps base.theEntity pointing at the
				// same object.
				if (this.entity == null)
					base.theEntity = this.entity = new CablesTombstones();

				return this.entity;	
			}
			set
			{
				this.theEntity = this.entity = value;
			}
		}
		#endregion
	}



	[Serializable]
	[XmlType(TypeName="CablesTombstonesCollectionProxyStub")]
	public class CablesTombstonesCollectionProxyStub : esEntityCollectionProxyStub
	{
		[NonSerializedAttribute()]
		private CablesTombstonesCollection _coll;
		
		public List<CablesTombstonesProxyStub> Collection = new List<CablesTombstonesProxyStub>();
		
		#region Protected Constructors

		protected CablesTombstonesCollectionProxyStub() {}
		
		public CablesTombstonesCollectionProxyStub(esEntityCollection coll) : this(coll, false, false) {}
		
		public CablesTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false) {}
		
		#endregion
		
		#region Protected Overrides Methods
		public override System.Type GetEntityType() 
		{
			return typeof(CablesTombstones);
		}
		#endregion
		
		#region Constructors

		public CablesTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Adds Deleted to the filter for the loop so that deleted rows are packed too. For
			// example, Unchanged|Added becomes Unchanged|Added|Deleted, and with dirtyRowsOnly
			// Unchanged is toggled off, giving Added|Deleted.
			coll.RowStateFilter |= DataViewRowState.Deleted;

			if (dirtyRowsOnly)
				coll.RowStateFilter ^= DataViewRowState.Unchanged;
			
			foreach (CablesTombstones entity in coll)
			{
				this.Collection.Add(new CablesTombstonesProxyStub(entity, dirtyColumnsOnly));
			}
			
			// Toggles the same flags back after the loop, so the caller's collection returns to
			// its earlier filter.
			coll.RowStateFilter ^= DataViewRowState.Deleted;
			
			if (dirtyRowsOnly)
				coll.RowStateFilter |= DataViewRowState.Unchanged;
		}
		
		#endregion
		
		public CablesTombstonesCollection GetCollection()
		{
			// Builds the collection only once and caches it, so stubs added to Collection after
			// the first call do not show up in the result.
			if (this._coll == null)
			{
				this._coll = new CablesTombstonesCollection();
				
				foreach (CablesTombstonesProxyStub entity in this.Collection)
				{
					this._coll.AttachEntity(entity.Entity);
				}
			}
			
			return this._coll;
		}
	}
	
}
