/*
 * Serializable wrappers for LockCables entities and collections. LockCablesProxyStub exposes each
 * column as a nullable property that reads through to the wrapped entity. It returns null for
 * columns the base stub excludes, and the original key for deleted rows.
 * LockCablesCollectionProxyStub wraps each entity a collection yields, deleted rows included and
 * unchanged rows optionally left out. Its GetCollection rebuilds a LockCablesCollection from the
 * wrapped entities once.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType( TypeName = "LockCablesProxyStub" )]
	public class LockCablesProxyStub : esEntityProxyStub
	{
		[ NonSerialized]
		[ CLSCompliant(false) ]
		[XmlIgnore]		
		public LockCables entity;
		 
        public LockCablesProxyStub()
        {
            this.theEntity = this.entity = new LockCables();
        }
        
        public LockCablesProxyStub(LockCables obj)
        {
            this.theEntity = this.entity = obj;
        }
		
		/// <summary>
		/// dirtyColumnsOnly is stored in the base stub's field of the same name.
		/// </summary>
		public LockCablesProxyStub(LockCables obj, bool dirtyColumnsOnly)
        {
            this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
        }
        
        public override Type GetEntityType()
        {
            return typeof(LockCables);
        }	
        

		#region Entity's Properties and Methods
		
        //---------------------------------------------------------------
		public Int32? LockID
		{
			get 
			{ 
				// A deleted DataRow has no current version, so the key is read from the original
				// values; the key is returned without an IncludeColumn check.
				if(Entity.es.IsDeleted)
					return (Int32?)Entity.GetOriginalColumnValue( LockCablesMetadata.ColumnNames.LockID );
				else
					return Entity.LockID; 
			}
			
			set { Entity.LockID = value; }
		}

		//---------------------------------------------------------------
		public System.Boolean? LockCables
		{
			get 
			{
				// When the base stub excludes this column, null is returned in place of the
				// entity's value.
				if(!this.IncludeColumn(LockCablesMetadata.ColumnNames.LockCables))
					return default(System.Boolean?);
				else
					return (System.Boolean?)Entity.LockCables;
			}

			set { Entity.LockCables = value; }
		}

		//---------------------------------------------------------------
		public System.String LockedBy
		{
			get 
			{
				if(!this.IncludeColumn(LockCablesMetadata.ColumnNames.LockedBy))
					return null;
				else
					return (System.String)Entity.LockedBy;
			}

			set { Entity.LockedBy = value; }
		}

		//---------------------------------------------------------------
		public System.DateTime? CreatedOn
		{
			get 
			{
				if(!this.IncludeColumn(LockCablesMetadata.ColumnNames.CreatedOn))
					return default(System.DateTime?);
				else
					return (System.DateTime?)Entity.CreatedOn;
			}

			set { Entity.CreatedOn = value; }
		}

		//---------------------------------------------------------------
		public System.DateTime? ModifiedOn
		{
			get 
			{
				if(!this.IncludeColumn(LockCablesMetadata.ColumnNames.ModifiedOn))
					return default(System.DateTime?);
				else
					return (System.DateTime?)Entity.ModifiedOn;
			}

			set { Entity.ModifiedOn = value; }
		}

		//---------------------------------------------------------------
		public System.Guid? RepGUID
		{
			get 
			{
				if(!this.IncludeColumn(LockCablesMetadata.ColumnNames.RepGUID))
					return default(System.Guid?);
				else
					return (System.Guid?)Entity.RepGUID;
			}

			set { Entity.RepGUID = value; }
		}

		/// <summary>
		/// Exposes the base row state under a public property so it is part of the serialized stub.
		/// </summary>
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
		
		[XmlIgnore]
		public LockCables Entity
		{
			get
			{
				// After deserialization entity is null, since it is NonSerialized; a new empty
				// entity is then created and bound to both fields.
				if (entity == null)
					this.theEntity = entity = new LockCables();

				return entity;
			}
			
			// Both fields are updated so the base stub and this class see one entity.
			set { theEntity = entity = value; }
	    }
	}

	[Serializable]
	[XmlType( TypeName = "LockCablesCollectionProxyStub" )]
	public class LockCablesCollectionProxyStub : esEntityCollectionProxyStub
	{
		protected LockCablesCollectionProxyStub()
        {
        }
        
        public LockCablesCollectionProxyStub(esEntityCollection coll)
			: this(coll, false, false)
        {
        }

		public LockCablesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
        {
        }

        public override Type GetEntityType()
        {
            return typeof(LockCables);
        }

		public LockCablesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
        {
			// Adds Deleted to the filter so rows deleted in the collection are wrapped too.
			coll.RowStateFilter |= DataViewRowState.Deleted;
			
			// XOR flips the Unchanged bit; when it was set, unchanged rows drop out and only
			// added, modified and deleted rows remain.
			if (dirtyRowsOnly)
				coll.RowStateFilter = coll.RowStateFilter ^ DataViewRowState.Unchanged;

			foreach (LockCables entity in coll)
			{
				// Each stub holds the same entity object the collection yielded.
				this.Collection.Add(new LockCablesProxyStub(entity, dirtyColumnsOnly));
			}
			
			// The filter changes are undone in reverse: XOR flips the Deleted bit again, and for
			// dirtyRowsOnly Unchanged is set again.
			coll.RowStateFilter = coll.RowStateFilter ^ DataViewRowState.Deleted;

			if (dirtyRowsOnly)
				coll.RowStateFilter |= DataViewRowState.Unchanged;
        }
        
		/// <summary>
		/// Public so it is serialized; holds one stub per wrapped entity.
		/// </summary>
		public List<LockCablesProxyStub> Collection = new List<LockCablesProxyStub>();
		
		[NonSerialized]
		private LockCablesCollection _coll;
		
		public LockCablesCollection GetCollection()
		{
			// Built only once; stubs added to Collection after the first call do not appear in the
			// cached collection.
			if (_coll == null)
			{
				_coll = new LockCablesCollection();

				foreach(LockCablesProxyStub proxy in this.Collection)
				{
					// Attaches each stub's entity; Entity creates an empty one if the stub has
					// none.
					_coll.AttachEntity(proxy.Entity);
				}
			}
			
			return _coll;
		}
	}
}
