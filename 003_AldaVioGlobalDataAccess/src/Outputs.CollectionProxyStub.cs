/*
 * Wraps one Outputs entity, or a list of them, in serializable stubs so they can be sent over .NET
 * Remoting or XML serialization. Each OutputsProxyStub shares a single entity with its base class
 * through theEntity. Its column getters consult IncludeColumn and its setters write straight into
 * the entity. OutputsCollectionProxyStub turns a live collection, deleted rows included, into a
 * list of entity stubs. On the receiving side, GetCollection attaches those stubs' entities to a
 * new OutputsCollection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;


namespace AldaVio.GlobalDataAccess
{
	/// <summary>
	/// Serves as a stub which enables this entity to be transmitted
	/// over .NET Remoting.
	/// </summary>
    [Serializable]
    [XmlType("OutputsProxyStub")]
    public class OutputsProxyStub : esEntityProxyStub
    {
        /// <summary>
        /// Marked NonSerialized and XmlIgnore so only the stub's properties travel; after binary
        /// deserialization the field is null until the Entity getter recreates it.
        /// </summary>
        [NonSerializedAttribute]
        [CLSCompliant(false)]
        [XmlIgnoreAttribute]
        public Outputs entity;

		public OutputsProxyStub()
		{                    
            // Both the base field and the typed field point at the same new entity, so base-class
            // logic and the typed properties work on one object; serializers use this
            // parameterless constructor before setting properties.
            this.theEntity = this.entity = new Outputs();
		}

		public OutputsProxyStub(Outputs obj)
		{                    
            this.theEntity = this.entity = obj;
		}

		public OutputsProxyStub(Outputs obj, bool dirtyColumnsOnly)
		{                    
            this.theEntity = this.entity = obj;
            // Stored in the base-class field; the collection stub passes its own dirtyColumnsOnly
            // argument through here for every entity.
            this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		public override Type GetEntityType() 
		{ 			
			return typeof(Outputs); 
		}

    	#region Primary Key
        public System.Guid? OutputGUID
        {
            get
            {
                // The key is never filtered by IncludeColumn; for an entity marked deleted it is
                // read from the original column value instead of the current one.
                if(Entity.es.IsDeleted)
                    return (System.Guid?)Entity.GetOriginalColumnValue("OutputGUID");
                else
                    return Entity.OutputGUID;
            }

            set
            {  
                Entity.OutputGUID = value;
            }
    	}
    	#endregion

        #region Foreign Keys
        public System.Guid? FkEquipment
        {
            get
            {
                // When IncludeColumn returns false the getter yields null, so null is what gets
                // serialized for that column; the setter always writes through to the entity
                // regardless.
                if (IncludeColumn("FkEquipment"))
                    return Entity.FkEquipment;
                else
                    return null;
            }

            set
            {  
                Entity.FkEquipment = value;
            }
    	}

        #endregion

        #region Column Properties
        public System.Int32? EquipmentID
        {
            get
            {
                if (IncludeColumn("EquipmentID"))
                    return Entity.EquipmentID;
                else
                    return null;
            }

            set
            {  
                Entity.EquipmentID = value;
            }
    	}

        public System.String Name
        {
            get
            {
                if (IncludeColumn("Name"))
                    return Entity.Name;
                else
                    return null;
            }

            set
            {  
                Entity.Name = value;
            }
    	}

        public System.String Grouping
        {
            get
            {
                if (IncludeColumn("Grouping"))
                    return Entity.Grouping;
                else
                    return null;
            }

            set
            {  
                Entity.Grouping = value;
            }
    	}

        public System.String Type
        {
            get
            {
                if (IncludeColumn("Type"))
                    return Entity.Type;
                else
                    return null;
            }

            set
            {  
                Entity.Type = value;
            }
    	}

        public System.String Conn
        {
            get
            {
                if (IncludeColumn("Conn"))
                    return Entity.Conn;
                else
                    return null;
            }

            set
            {  
                Entity.Conn = value;
            }
    	}

        public System.Int32? OutputID
        {
            get
            {
                if (IncludeColumn("OutputID"))
                    return Entity.OutputID;
                else
                    return null;
            }

            set
            {  
                Entity.OutputID = value;
            }
    	}

        public System.Int16? DisplayOrder
        {
            get
            {
                if (IncludeColumn("DisplayOrder"))
                    return Entity.DisplayOrder;
                else
                    return null;
            }

            set
            {  
                Entity.DisplayOrder = value;
            }
    	}

        public System.String PinType
        {
            get
            {
                if (IncludeColumn("PinType"))
                    return Entity.PinType;
                else
                    return null;
            }

            set
            {  
                Entity.PinType = value;
            }
    	}

        public System.Int32? ModifiedBy
        {
            get
            {
                if (IncludeColumn("ModifiedBy"))
                    return Entity.ModifiedBy;
                else
                    return null;
            }

            set
            {  
                Entity.ModifiedBy = value;
            }
    	}

        public System.DateTime? ModifiedOn
        {
            get
            {
                if (IncludeColumn("ModifiedOn"))
                    return Entity.ModifiedOn;
                else
                    return null;
            }

            set
            {  
                Entity.ModifiedOn = value;
            }
    	}

        public System.DateTime? CreatedOn
        {
            get
            {
                if (IncludeColumn("CreatedOn"))
                    return Entity.CreatedOn;
                else
                    return null;
            }

            set
            {  
                Entity.CreatedOn = value;
            }
    	}


        public System.String PartNumber
        {
            get
            {
                if (IncludeColumn("PartNumber"))
                    return Entity.PartNumber;
                else
                    return null;
            }

            set
            {  
                Entity.PartNumber = value;
            }
    	}

        public System.String Preview
        {
            get
            {
                if (IncludeColumn("Preview"))
                    return Entity.Preview;
                else
                    return null;
            }

            set
            {  
                Entity.Preview = value;
            }
    	}


		public System.Boolean? Visible
		{
			get
			{
				// Same IncludeColumn rule as the other columns, written as an early return.
				if(!this.IncludeColumn("Visible")) return null;
				return Entity.Visible;
			}
			set
			{
				Entity.Visible = value;
			}
		}

        #endregion 
     	
		#region IProxyStub Members
		/// <summary>
		/// Exposes the base row state as a public read/write string so it is serialized alongside
		/// the column values and restored on the other side.
		/// </summary>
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
		#endregion
		
		[XmlIgnore]
        public Outputs Entity
        {
            // Lazily creates an entity when none is held, setting both fields so the base class
            // sees the same instance.
            get
            {
                if(this.entity == null)
                    this.theEntity = this.entity = new Outputs();

                return entity;
            }

            set
            {
                entity = value;
            }
        }
	}

	/// <summary>
	/// Serves as a stub which enables this collection to be transmitted
	/// over .NET Remoting.
	/// </summary>
    [Serializable]
    [XmlType("OutputsCollectionProxyStub")]
    public class OutputsCollectionProxyStub : esEntityCollectionProxyStub
    {
        /// <summary>
        /// Not serialized; caches the collection that GetCollection rebuilds from the stubs on the
        /// receiving side.
        /// </summary>
        [NonSerialized]
        private OutputsCollection _coll;

        /// <summary>
        /// Public field so both binary and XML serialization carry the list of entity stubs.
        /// </summary>
        public List<OutputsProxyStub> Collection = new List<OutputsProxyStub>();

		protected OutputsCollectionProxyStub()
		{
		}

		public OutputsCollectionProxyStub(esEntityCollection coll)
			: this(coll, false, false)
		{
		}

		public OutputsCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{
		}

		public override Type GetEntityType() 
		{ 			
			return typeof(Outputs); 
		}

		public OutputsCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Deleted is OR-ed into the filter so deleted rows are enumerated and stubbed too,
			// letting the receiver see the deletions.
			coll.RowStateFilter |= DataViewRowState.Deleted;

			// ^= toggles the flag, so this removes Unchanged only when it is already in the
			// filter. For example, Unchanged|Added|ModifiedCurrent plus Deleted becomes
			// Added|ModifiedCurrent|Deleted, leaving only changed and deleted rows in the loop.
			if(dirtyRowsOnly)
				coll.RowStateFilter ^= DataViewRowState.Unchanged;

			foreach(Outputs obj in coll)
			{
				this.Collection.Add(new OutputsProxyStub(obj, dirtyColumnsOnly));
			}

			// After the loop the filter is toggled back: Deleted is flipped off here and, when
			// dirtyRowsOnly is set, Unchanged is OR-ed back in, so the caller's collection
			// enumerates as before.
			coll.RowStateFilter ^= DataViewRowState.Deleted;

			if(dirtyRowsOnly)
				coll.RowStateFilter |= DataViewRowState.Unchanged;
		}

		public OutputsCollection GetCollection()
		{
			// Builds the collection only on the first call; later calls return the cached instance
			// even if Collection has changed since.
			if(this._coll == null)
			{
				this._coll = new OutputsCollection();

				foreach(OutputsProxyStub proxy in this.Collection)
				{
					// Reading proxy.Entity creates an empty Outputs for any stub whose entity is
					// null, so every stub contributes exactly one attached entity.
					this._coll.AttachEntity(proxy.Entity);
				}
			}

			return this._coll;
		}
	}
}
