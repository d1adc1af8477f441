/*
 * Wraps Permissions entities in serializable stubs, one per entity plus one per collection, whose
 * public properties carry column values and row state through XML or binary serialization. On the
 * sending side a stub reads its entity's values, returning null for columns the base stub chooses
 * to leave out. On the receiving side, property setters write into an entity that is created on
 * demand. The collection stub turns a collection into a list of entity stubs, including deleted
 * rows, and GetCollection rebuilds a PermissionsCollection from that list.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Data;
using System.Data.OleDb;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable()]
	[System.Xml.Serialization.XmlType("PermissionsProxyStub")]
	public class PermissionsProxyStub : esEntityProxyStub
	{
        /// <summary>
        /// The entity itself is neither binary- nor XML-serialized; only the values exposed by the
        /// properties below travel.
        /// </summary>
        [NonSerialized]
		[System.Xml.Serialization.XmlIgnore]
		[CLSCompliant(false)]
		public Permissions entity;

        /// <summary>
        /// Default Constructor - needed for Xml Serialization
        /// </summary>
        public PermissionsProxyStub() 
		{
			// Both fields are set together so the base stub's theEntity and this class's typed
			// entity always point to the same object.
			this.theEntity = this.entity = new Permissions();
		}

        public PermissionsProxyStub(Permissions obj) 
		{
			this.theEntity = this.entity = obj;
		}

        public PermissionsProxyStub(Permissions obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		
		public override Type GetEntityType() { return typeof(Permissions); }

		
		public System.Nullable<System.Guid> PermGUID    
		{
			get 
			{
				
				// For a deleted entity the key is read from the original column values, since a
				// deleted DataRow has no current values to read.
				if(this.Entity.es.IsDeleted)
					return (System.Nullable<System.Guid>) this.Entity.GetOriginalColumnValue(PermissionsMetadata.ColumnNames.PermGUID);
				else
					return this.Entity.PermGUID; 
			}

			set { this.Entity.PermGUID = value; } 
		}
		
		public System.Nullable<System.Guid> GroupID    
		{
			get 
			{
				// IncludeColumn, from the base stub, decides whether this column is carried; when
				// it is not, the getter returns null, and the same holds for each column below.
				if(IncludeColumn(PermissionsMetadata.ColumnNames.GroupID))
					return this.Entity.GroupID; 
				else
					return default(System.Nullable<System.Guid>);
			}
			
			set { this.Entity.GroupID = value; } 
		}
		
		public System.String PermissonName    
		{
			get 
			{
				if(IncludeColumn(PermissionsMetadata.ColumnNames.PermissonName))
					return this.Entity.PermissonName; 
				else
					return null;
			}
			
			set { this.Entity.PermissonName = value; } 
		}
		
		public System.Nullable<System.Int32> PermissionValue    
		{
			get 
			{
				if(IncludeColumn(PermissionsMetadata.ColumnNames.PermissionValue))
					return this.Entity.PermissionValue; 
				else
					return default(System.Nullable<System.Int32>);
			}
			
			set { this.Entity.PermissionValue = value; } 
		}
		
		public System.String AllowedValues    
		{
			get 
			{
				if(IncludeColumn(PermissionsMetadata.ColumnNames.AllowedValues))
					return this.Entity.AllowedValues; 
				else
					return null;
			}
			
			set { this.Entity.AllowedValues = value; } 
		}
		
		public System.Nullable<System.DateTime> CreatedOn    
		{
			get 
			{
				if(IncludeColumn(PermissionsMetadata.ColumnNames.CreatedOn))
					return this.Entity.CreatedOn; 
				else
					return default(System.Nullable<System.DateTime>);
			}
			
			set { this.Entity.CreatedOn = value; } 
		}
		
		public System.Nullable<System.DateTime> ModifiedOn    
		{
			get 
			{
				if(IncludeColumn(PermissionsMetadata.ColumnNames.ModifiedOn))
					return this.Entity.ModifiedOn; 
				else
					return default(System.Nullable<System.DateTime>);
			}
			
			set { this.Entity.ModifiedOn = value; } 
		}
		
		public System.Nullable<System.Guid> RepGUID    
		{
			get 
			{
				if(IncludeColumn(PermissionsMetadata.ColumnNames.RepGUID))
					return this.Entity.RepGUID; 
				else
					return default(System.Nullable<System.Guid>);
			}
			
			set { this.Entity.RepGUID = value; } 
		}
		
		/// <summary>
		/// Exposes the base stub's row state as a serializable property, so an entity's added,
		/// modified or deleted state is carried along with its values.
		/// </summary>
		public string esRowState
		{
			get { return this.TheRowState; }
			
			set { this.TheRowState = value; }
		}
		
		[System.Xml.Serialization.XmlIgnore]
		public Permissions Entity
		{
			get 
			{
				// Creating the entity on first access lets a deserializer call the setters on a
				// stub that has no entity yet.
				if(this.entity == null)
				{
					this.theEntity = this.entity = new Permissions();
				}
				
				return this.entity;
			}
			
			// Both fields are updated so the base stub and this class see one entity.
			set { this.theEntity = this.entity = value; }			
		}
	}

	[Serializable]
	[System.Xml.Serialization.XmlType("PermissionsCollectionProxyStub")]
	public class PermissionsCollectionProxyStub : esEntityCollectionProxyStub
	{
        [NonSerialized]
		private PermissionsCollection _coll = null;
		/// <summary>
		/// This public list is the serialized content of the collection stub.
		/// </summary>
		public System.Collections.Generic.List<PermissionsProxyStub> Collection = new System.Collections.Generic.List<PermissionsProxyStub>();

		public override Type GetEntityType() { return typeof(Permissions); }
		
		/// <summary>
		/// Default Constructor
		/// </summary>
		protected PermissionsCollectionProxyStub() { }
		
		/// <summary>
		///  Use this constructor to set up the object
		/// </summary>
		public PermissionsCollectionProxyStub(esEntityCollection coll) : this(coll, false, false) { }

		/// <summary>
		///  Use this constructor to set up the object
		/// </summary>
		public PermissionsCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false) { }

		public PermissionsCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Turns on deleted rows so they are wrapped as well. For example, with a filter of
			// Unchanged|Added this gives Unchanged|Added|Deleted, and with dirtyRowsOnly the XOR
			// below leaves Added|Deleted, so only changed rows are wrapped.
			coll.RowStateFilter |= DataViewRowState.Deleted;
			if(dirtyRowsOnly)
			{
			  coll.RowStateFilter ^= DataViewRowState.Unchanged; 
			}

			foreach(Permissions entity in coll)
				this.Collection.Add(new PermissionsProxyStub(entity, dirtyColumnsOnly));

			// XOR with Deleted, and OR with Unchanged when dirtyRowsOnly, reverse the two changes
			// above; in the example, Added|Deleted returns to Unchanged|Added.
			coll.RowStateFilter ^= DataViewRowState.Deleted;
			if(dirtyRowsOnly)
			{
			  coll.RowStateFilter |= DataViewRowState.Unchanged; 
			}
		}
		
		public PermissionsCollection GetCollection()
		{
			// Built once and cached, so stubs added to Collection after the first call are not in
			// the returned collection.
			if(this._coll == null)
			{
				this._coll = new PermissionsCollection();
				foreach(PermissionsProxyStub stub in Collection)
				{
					this._coll.AttachEntity(stub.Entity);
				}
			}
			
			return this._coll;
		}
	}
}
