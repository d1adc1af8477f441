/*
 * Serializable wrappers for the tombstone entity and its collection. The entity stub exposes each
 * column as a nullable property that forwards to a wrapped entity, which is itself excluded from
 * serialization. The collection stub snapshots a live collection, deleted rows included, into a
 * list of entity stubs. GetCollection turns that list back into a live collection.
 */
using System;

namespace AldaVio.ProjectFile.DAL
{
	#region CablesDrawingsCablesTombstonesProxyStub

	[Serializable]
	[System.Xml.Serialization.XmlType(TypeName = "CablesDrawingsCablesTombstonesProxyStub")]
	public class CablesDrawingsCablesTombstonesProxyStub : EntitySpaces.Core.esEntityProxyStub
	{
		/// <summary>
		/// Not serialized, so after deserialization it is null; setters reach it through Entity,
		/// which creates one on demand.
		/// </summary>
		[NonSerialized]
		[System.Xml.Serialization.XmlIgnore]
		[System.CLSCompliant(false)]
		public CablesDrawingsCablesTombstones entity;

		public CablesDrawingsCablesTombstonesProxyStub()
		{
			this.theEntity = this.entity = new CablesDrawingsCablesTombstones();
		}

		public CablesDrawingsCablesTombstonesProxyStub(CablesDrawingsCablesTombstones obj)
		{
			this.theEntity = this.entity = obj;
		}

		/// <summary>
		/// The flag is kept on the base stub for the IncludeColumn checks in the getters.
		/// </summary>
		public CablesDrawingsCablesTombstonesProxyStub(CablesDrawingsCablesTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		public override System.Type GetEntityType()
		{
			return typeof(CablesDrawingsCablesTombstones);
		}

		public System.Nullable<System.Guid> Id
		{
			get
			{
				// A deleted entity reports the key it was loaded with, taken from the original
				// column value. Id skips the IncludeColumn check, so the key is always present.
				if(this.Entity.es.IsDeleted)
					return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue("ID");
				else
					return this.Entity.Id;
			} 
			set
			{
				this.Entity.Id = value;
			} 

		} // property
	
		public System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				// When the column is excluded, the getter yields null instead of the entity's
				// value.
				if(this.IncludeColumn("DeletedPK"))
					return this.Entity.DeletedPK;
				else
					return (System.Nullable<System.Guid>)null;
			} 
			set
			{
				this.Entity.DeletedPK = value;
			} 

		} // property

		public System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				if(this.IncludeColumn("DeletedDate"))
					return this.Entity.DeletedDate;
				else
					return (System.Nullable<System.DateTime>)null;
			} 
			set
			{
				this.Entity.DeletedDate = value;
			} 

		} // property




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
		} // property

		[System.Xml.Serialization.XmlIgnore]
		public CablesDrawingsCablesTombstones Entity
		{
			get
			{
				if(this.entity == null)
				{
					this.theEntity = this.entity = new CablesDrawingsCablesTombstones();
				}

				return this.entity;
			}
			set
			{
				// Both fields are updated so the base stub and this class see one entity.
				this.theEntity = this.entity = value;
			}
		} // property


	} // Proxy class
	#endregion


	#region CablesDrawingsCablesTombstonesCollectionProxyStub

	[Serializable]
	[System.Xml.Serialization.XmlType(TypeName="CablesDrawingsCablesTombstonesCollectionProxyStub")]
	public class CablesDrawingsCablesTombstonesCollectionProxyStub : EntitySpaces.Core.esEntityCollectionProxyStub
	{
		[NonSerialized]
		private CablesDrawingsCablesTombstonesCollection _coll;


		public System.Collections.Generic.List<CablesDrawingsCablesTombstonesProxyStub> Collection = new System.Collections.Generic.List<CablesDrawingsCablesTombstonesProxyStub>();

		protected CablesDrawingsCablesTombstonesCollectionProxyStub()
		{
		}

		public CablesDrawingsCablesTombstonesCollectionProxyStub(EntitySpaces.Core.esEntityCollection coll) : this(coll, false, false)
		{
		}

		public CablesDrawingsCablesTombstonesCollectionProxyStub(EntitySpaces.Core.esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{
		}

		public override System.Type GetEntityType()
		{
			return typeof(CablesDrawingsCablesTombstones);
		}

		/// <summary>
		/// Widens RowStateFilter to enumerate deleted rows and, with dirtyRowsOnly, toggles off
		/// unchanged ones, then toggles both back. For example, from CurrentRows (Unchanged, Added,
		/// ModifiedCurrent) the loop sees Added, ModifiedCurrent and Deleted rows, and afterwards
		/// the filter is CurrentRows again.
		/// </summary>
		public CablesDrawingsCablesTombstonesCollectionProxyStub(EntitySpaces.Core.esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			coll.RowStateFilter |= System.Data.DataViewRowState.Deleted;

			if(dirtyRowsOnly)
			{
				coll.RowStateFilter = coll.RowStateFilter ^ System.Data.DataViewRowState.Unchanged;
			}

			foreach(CablesDrawingsCablesTombstones entity in coll)
			{
				this.Collection.Add(new CablesDrawingsCablesTombstonesProxyStub(entity, dirtyColumnsOnly));
			}			
			
			coll.RowStateFilter = coll.RowStateFilter ^ System.Data.DataViewRowState.Deleted;

			if(dirtyRowsOnly)
			{
				coll.RowStateFilter |= System.Data.DataViewRowState.Unchanged;
			}
		}

		/// <summary>
		/// Builds the live collection once and caches it. _coll is not serialized, so a
		/// deserialized stub rebuilds it here; stubs added to Collection after the first call are
		/// left out.
		/// </summary>
		public CablesDrawingsCablesTombstonesCollection GetCollection()
		{
			if(_coll == null)
			{
				_coll = new CablesDrawingsCablesTombstonesCollection();

				foreach(CablesDrawingsCablesTombstonesProxyStub p in Collection) 
				{
					_coll.AttachEntity(p.Entity);
				}		
			}

			return _coll;		
		}

	} // Proxy collection class	
	#endregion
}
