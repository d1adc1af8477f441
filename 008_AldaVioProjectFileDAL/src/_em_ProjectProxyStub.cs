/*
 * Wraps ProjectSignalTypes and NamedPathsTombstones entities and their collections in serializable
 * stubs that expose each column as a public property. A stub holds its entity in two fields, the
 * base theEntity and the typed entity. Every constructor and the Entity setter assign both fields
 * together. Column getters read through Entity and return null for columns that IncludeColumn
 * excludes, while the key reads its original value for deleted entities. Collection stubs build
 * one stub per entity, briefly widening the source's row filter so deleted rows are included, and
 * GetCollection rebuilds a typed collection from the stubs once.
 */
using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{

	[Serializable]
	[System.Xml.Serialization.XmlType("ProjectSignalTypesProxyStub")]
	public class ProjectSignalTypesProxyStub : esEntityProxyStub
	{
		#region Constructors
		
		/// <summary>
		/// This field is excluded from both binary and XML serialization. A deserialized stub
		/// therefore starts with it null, and the Entity getter creates a fresh entity on first
		/// access.
		/// </summary>
		[NonSerialized] 		
		[System.Xml.Serialization.XmlIgnore]
		[System.CLSCompliant(false)]		
		public ProjectSignalTypes entity;
	
		public ProjectSignalTypesProxyStub()
		{
			this.theEntity = this.entity = new ProjectSignalTypes();
		}

		public ProjectSignalTypesProxyStub(ProjectSignalTypes obj) 
		{
			this.theEntity = this.entity = obj;
		}

		/// <summary>
		/// Stores dirtyColumnsOnly on the base stub alongside the entity; the column getters below
		/// ask IncludeColumn whether to emit each value.
		/// </summary>
		public ProjectSignalTypesProxyStub(ProjectSignalTypes obj, bool dirtyColumnsOnly) 
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
	
		public override Type GetEntityType()
		{
			return typeof(ProjectSignalTypes);
		}
		#endregion
		
		#region Private. For Proxy use only.
		/// <summary>
		/// The key has no IncludeColumn check, so it is always emitted. For a deleted entity it
		/// comes from the original column value, so the stub of a removed row still carries the key
		/// that identifies it.
		/// </summary>
		public System.Guid? SignalTypeGUID
		{
			get
			{
				if(Entity.es.IsDeleted)
					return (System.Guid?)Entity.GetOriginalColumnValue("SignalTypeGUID");
				else
					return Entity.SignalTypeGUID;
			}
			set { this.Entity.SignalTypeGUID = value; }
		}
		
		/// <summary>
		/// Returns null when IncludeColumn rejects the column, so the column serializes as empty.
		/// The setter writes through to the entity without that check. Every other non-key column
		/// property in this class follows the same pattern.
		/// </summary>
		public System.String Type
		{
			get
			{
				if(IncludeColumn("Type") == false)
					return null;					

				return Entity.Type;
								
			}
			set
			{
				Entity.Type = value;
			}
		}
		
		public System.String Color
		{
			get
			{
				if(IncludeColumn("Color") == false)
					return null;					

				return Entity.Color;
								
			}
			set
			{
				Entity.Color = value;
			}
		}
		
		public System.String SignalType
		{
			get
			{
				if(IncludeColumn("SignalType") == false)
					return null;					

				return Entity.SignalType;
								
			}
			set
			{
				Entity.SignalType = value;
			}
		}
		
		public System.String CableManu
		{
			get
			{
				if(IncludeColumn("CableManu") == false)
					return null;					

				return Entity.CableManu;
								
			}
			set
			{
				Entity.CableManu = value;
			}
		}
		
		public System.String CableRange
		{
			get
			{
				if(IncludeColumn("CableRange") == false)
					return null;					

				return Entity.CableRange;
								
			}
			set
			{
				Entity.CableRange = value;
			}
		}
		
		public System.String CableType
		{
			get
			{
				if(IncludeColumn("CableType") == false)
					return null;					

				return Entity.CableType;
								
			}
			set
			{
				Entity.CableType = value;
			}
		}
		
		public System.String CableNoPrefix
		{
			get
			{
				if(IncludeColumn("CableNoPrefix") == false)
					return null;					

				return Entity.CableNoPrefix;
								
			}
			set
			{
				Entity.CableNoPrefix = value;
			}
		}
		
		public System.String LineType
		{
			get
			{
				if(IncludeColumn("LineType") == false)
					return null;					

				return Entity.LineType;
								
			}
			set
			{
				Entity.LineType = value;
			}
		}
		
		public System.String LineTypeScale
		{
			get
			{
				if(IncludeColumn("LineTypeScale") == false)
					return null;					

				return Entity.LineTypeScale;
								
			}
			set
			{
				Entity.LineTypeScale = value;
			}
		}
		
		public System.DateTime? CreatedOn
		{
			get
			{
				if(IncludeColumn("CreatedOn") == false)
					return null;					

				return Entity.CreatedOn;
								
			}
			set
			{
				Entity.CreatedOn = value;
			}
		}
		
		public System.DateTime? ModifiedOn
		{
			get
			{
				if(IncludeColumn("ModifiedOn") == false)
					return null;					

				return Entity.ModifiedOn;
								
			}
			set
			{
				Entity.ModifiedOn = value;
			}
		}
		
		public System.Guid? RepGUID
		{
			get
			{
				if(IncludeColumn("RepGUID") == false)
					return null;					

				return Entity.RepGUID;
								
			}
			set
			{
				Entity.RepGUID = value;
			}
		}
		
		/// <summary>
		/// Exposes the base row state as a public read-write string, so the serializers carry it
		/// with the stub.
		/// </summary>
		public string esRowState
		{
			get { return this.TheRowState; }
			set { this.TheRowState = value; }
		}		
		#endregion

        [System.Xml.Serialization.XmlIgnore]
		public ProjectSignalTypes Entity
		{
			// Because entity is not serialized, XML deserialization reaches this getter with the
			// field null. Creating a new entity here gives the column setters an object to write
			// into, and theEntity is kept in step.
			get 
			{ 
				if(this.entity == null)
					this.theEntity = this.entity = new ProjectSignalTypes();				
				return this.entity; 
			}
	
			// Both fields are updated so the base stub and this class see one entity.
			set { this.theEntity = this.entity = value; }
		}		
	}

	[Serializable]
	[System.Xml.Serialization.XmlType("ProjectSignalTypesCollectionProxyStub")]
	public class ProjectSignalTypesCollectionProxyStub : esEntityCollectionProxyStub
	{		
		#region Constructors
		
		/// <summary>
		/// Cache for GetCollection. It is excluded from serialization, so after a round trip it is
		/// rebuilt from Collection.
		/// </summary>
		[NonSerialized]
		private ProjectSignalTypesCollection _coll;

		/// <summary>
		/// Public so the serializers carry the stubs; this list, not _coll, is the serialized
		/// content.
		/// </summary>
		public System.Collections.Generic.List<ProjectSignalTypesProxyStub> Collection = new System.Collections.Generic.List<ProjectSignalTypesProxyStub>();
		
		protected ProjectSignalTypesCollectionProxyStub()
		{}
	
		public ProjectSignalTypesCollectionProxyStub(esEntityCollection coll) : this(coll, false, false) 
		{            
		}	

		public ProjectSignalTypesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false) 
		{            
		}	
	
		public override Type GetEntityType()
		{
			return typeof(ProjectSignalTypes);
		}
	
		/// <summary>
		/// Builds one stub per entity that the source collection enumerates under an adjusted
		/// RowStateFilter, then puts the filter back. The filter must be changed before the loop,
		/// because enumeration follows it.
		/// </summary>
		public ProjectSignalTypesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{                  
			// Adds deleted rows to the view so their stubs are included too.
			coll.RowStateFilter |= DataViewRowState.Deleted;

			if(dirtyRowsOnly)
			{
				// XOR toggles Unchanged off, leaving only changed rows. For example,
				// Unchanged|Added|ModifiedCurrent becomes Unchanged|Added|ModifiedCurrent|Deleted
				// after the line above, then Added|ModifiedCurrent|Deleted here.
				coll.RowStateFilter = coll.RowStateFilter ^ DataViewRowState.Unchanged;
			}

			foreach (ProjectSignalTypes entity in coll)
			{
				this.Collection.Add(new ProjectSignalTypesProxyStub(entity, dirtyColumnsOnly));
			}

			// Clears the Deleted bit added before the loop; in the example the filter is now
			// Added|ModifiedCurrent.
			coll.RowStateFilter = coll.RowStateFilter ^ DataViewRowState.Deleted;

			if(dirtyRowsOnly)
			{
				// Puts Unchanged back, so the example filter ends as
				// Unchanged|Added|ModifiedCurrent again.
				coll.RowStateFilter |= DataViewRowState.Unchanged;
			}
		}
		#endregion
	
		#region GetCollection
	
		/// <summary>
		/// Built only on the first call, so stubs added to Collection afterwards do not reach the
		/// cached collection. Each stub's Entity is attached, and a stub whose entity was never set
		/// gets a fresh one from the Entity getter.
		/// </summary>
		public ProjectSignalTypesCollection GetCollection()
		{
			if(_coll == null)			
			{			
				_coll = new ProjectSignalTypesCollection();
				foreach (ProjectSignalTypesProxyStub entityStub in this.Collection)
				{
					_coll.AttachEntity(entityStub.Entity);
				}
            }
            return _coll;
		}	
		#endregion		
        	
	}

	/// <summary>
	/// Same stub shape for NamedPathsTombstones: the key Id reads the original ID column for
	/// deleted entities, and DeletedPK and DeletedDate obey IncludeColumn.
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlType("NamedPathsTombstonesProxyStub")]
	public class NamedPathsTombstonesProxyStub : esEntityProxyStub
	{
		#region Constructors
		
		[NonSerialized] 		
		[System.Xml.Serialization.XmlIgnore]
		[System.CLSCompliant(false)]		
		public NamedPathsTombstones entity;
	
		public NamedPathsTombstonesProxyStub()
		{
			this.theEntity = this.entity = new NamedPathsTombstones();
		}

		public NamedPathsTombstonesProxyStub(NamedPathsTombstones obj) 
		{
			this.theEntity = this.entity = obj;
		}

		public NamedPathsTombstonesProxyStub(NamedPathsTombstones obj, bool dirtyColumnsOnly) 
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
	
		public override Type GetEntityType()
		{
			return typeof(NamedPathsTombstones);
		}
		#endregion
		
		#region Private. For Proxy use only.
		public System.Guid? Id
		{
			get
			{
				if(Entity.es.IsDeleted)
					return (System.Guid?)Entity.GetOriginalColumnValue("ID");
				else
					return Entity.Id;
			}
			set { this.Entity.Id = value; }
		}
		
		public System.Guid? DeletedPK
		{
			get
			{
				if(IncludeColumn("DeletedPK") == false)
					return null;					

				return Entity.DeletedPK;
								
			}
			set
			{
				Entity.DeletedPK = value;
			}
		}
		
		public System.DateTime? DeletedDate
		{
			get
			{
				if(IncludeColumn("DeletedDate") == false)
					return null;					

				return Entity.DeletedDate;
								
			}
			set
			{
				Entity.DeletedDate = value;
			}
		}
		
		public string esRowState
		{
			get { return this.TheRowState; }
			set { this.TheRowState = value; }
		}		
		#endregion

        /// <summary>
        /// Lazily creates the entity when deserialization left it null, assigning theEntity and
        /// entity together as the constructors do.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
		public NamedPathsTombstones Entity
		{
			get 
			{ 
				if(this.entity == null)
					this.theEntity = this.entity = new NamedPathsTombstones();				
				return this.entity; 
			}
	
			set { this.theEntity = this.entity = value; }
		}		
	}

	[Serializable]
	[System.Xml.Serialization.XmlType("NamedPathsTombstonesCollectionProxyStub")]
	public class NamedPathsTombstonesCollectionProxyStub : esEntityCollectionProxyStub
	{		
		#region Constructors
		
		[NonSerialized]
		private NamedPathsTombstonesCollection _coll;

		public System.Collections.Generic.List<NamedPathsTombstonesProxyStub> Collection = new System.Collections.Generic.List<NamedPathsTombstonesProxyStub>();
		
		protected NamedPathsTombstonesCollectionProxyStub()
		{}
	
		public NamedPathsTombstonesCollectionProxyStub(esEntityCollection coll) : this(coll, false, false) 
		{            
		}	

		public NamedPathsTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false) 
		{            
		}	
	
		public override Type GetEntityType()
		{
			return typeof(NamedPathsTombstones);
		}
	
		/// <summary>
		/// Same filter sequence as the signal type collection stub. Deleted is added for the loop
		/// and Unchanged is toggled off when only dirty rows are wanted; both bits are restored
		/// afterwards.
		/// </summary>
		public NamedPathsTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{                  
			coll.RowStateFilter |= DataViewRowState.Deleted;

			if(dirtyRowsOnly)
			{
				coll.RowStateFilter = coll.RowStateFilter ^ DataViewRowState.Unchanged;
			}

			foreach (NamedPathsTombstones entity in coll)
			{
				this.Collection.Add(new NamedPathsTombstonesProxyStub(entity, dirtyColumnsOnly));
			}

			coll.RowStateFilter = coll.RowStateFilter ^ DataViewRowState.Deleted;

			if(dirtyRowsOnly)
			{
				coll.RowStateFilter |= DataViewRowState.Unchanged;
			}
		}
		#endregion
	
		#region GetCollection
	
		/// <summary>
		/// Attaches each stub's entity to a new collection on the first call and caches the result.
		/// </summary>
		public NamedPathsTombstonesCollection GetCollection()
		{
			if(_coll == null)			
			{			
				_coll = new NamedPathsTombstonesCollection();
				foreach (NamedPathsTombstonesProxyStub entityStub in this.Collection)
				{
					_coll.AttachEntity(entityStub.Entity);
				}
            }
            return _coll;
		}	
		#endregion		
        	
	}		
}
