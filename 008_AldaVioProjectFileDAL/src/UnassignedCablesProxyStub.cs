/*
 * Carries one UnassignedCables entity for serialization, with one property per column that reads
 * from and writes to the wrapped entity. Getters other than CableGUID return null when the base
 * IncludeColumn check excludes the column, and the collection proxy stub controls that check
 * through dirtyColumnsOnly. The entity field is not serialized, so on the receiving side the
 * Entity getter creates a blank entity, and the property setters fill it from the transmitted
 * values. CableGUID is always included, and for deleted rows it returns the original value.
 */
using System;
using System.Data.SqlClient;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;



namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Xml.Serialization.XmlType("UnassignedCablesProxyStub")]
	public class UnassignedCablesProxyStub : esEntityProxyStub
	{
		/// <summary>
		/// Starts with an empty entity, so setters used while filling the stub have a target.
		/// </summary>
		public UnassignedCablesProxyStub()
		{
			this.theEntity = this.entity = new UnassignedCables();
		}

		public UnassignedCablesProxyStub(UnassignedCables obj)
		{
			this.theEntity = this.entity = obj;
		}

        /// <summary>
        /// The flag is kept in the base class, where IncludeColumn reads it when each getter
        /// decides whether to return its column.
        /// </summary>
        public UnassignedCablesProxyStub(UnassignedCables obj, bool dirtyColumnsOnly)
        {
            this.theEntity = this.entity = obj;
            this.dirtyColumnsOnly = dirtyColumnsOnly;
        }

        public override System.Type GetEntityType()
        {
            return typeof(UnassignedCables);
        }
		#region Nested esProxyStubBase

        /// <summary>
        /// Excluded from both binary and XML serialization, so only the column properties carry
        /// data. Every assignment also sets the base class's theEntity, keeping the two references
        /// the same.
        /// </summary>
        [NonSerialized]
        [System.Xml.Serialization.XmlIgnore]
        [CLSCompliant(false)]
        public UnassignedCables entity;

        /// <summary>
        /// Skips IncludeColumn so the key travels even when only dirty columns are sent. A deleted
        /// row's current values are not readable, so its original key is returned instead.
        /// </summary>
        public System.Nullable< System.Guid > CableGUID
        {
            get
            {
                // if deleted we need to return the original because the relations
                // need it and this is the ONLY time we should return the original
                if (this.Entity.es.IsDeleted)
                    return (System.Nullable< System.Guid >)this.Entity.GetOriginalColumnValue("CableGUID");
                else
                    return this.Entity.CableGUID;
            }
            set
            {
                this.Entity.CableGUID = value;
            }
        }
			

        /// <summary>
        /// An excluded column comes back as null, which looks the same as a stored null on the
        /// receiving side.
        /// </summary>
        public System.Nullable< System.Guid > FKDrawing
        {
            get
            {
                if (this.IncludeColumn("FKDrawing"))
                    return this.Entity.FKDrawing;
                else
                    return default( System.Nullable< System.Guid > );
            }
            set
            {
                this.Entity.FKDrawing = value;
            }
        }
			

        /// <summary>
        /// Strings follow the same pattern. Setters always write through to the entity, whatever
        /// IncludeColumn says.
        /// </summary>
        public System.String Handle
        {
            get
            {
                if (this.IncludeColumn("Handle"))
                    return this.Entity.Handle;
                else
                    return null;
            }
            set
            {
                this.Entity.Handle = value;
            }
        }
			

        public System.String SRCSys
        {
            get
            {
                if (this.IncludeColumn("SRCSys"))
                    return this.Entity.SRCSys;
                else
                    return null;
            }
            set
            {
                this.Entity.SRCSys = value;
            }
        }
			

        public System.String DestSys
        {
            get
            {
                if (this.IncludeColumn("DestSys"))
                    return this.Entity.DestSys;
                else
                    return null;
            }
            set
            {
                this.Entity.DestSys = value;
            }
        }
			

        public System.String SRCPin
        {
            get
            {
                if (this.IncludeColumn("SRCPin"))
                    return this.Entity.SRCPin;
                else
                    return null;
            }
            set
            {
                this.Entity.SRCPin = value;
            }
        }
			

        public System.String DestPin
        {
            get
            {
                if (this.IncludeColumn("DestPin"))
                    return this.Entity.DestPin;
                else
                    return null;
            }
            set
            {
                this.Entity.DestPin = value;
            }
        }
			

        public System.String SRCConn
        {
            get
            {
                if (this.IncludeColumn("SRCConn"))
                    return this.Entity.SRCConn;
                else
                    return null;
            }
            set
            {
                this.Entity.SRCConn = value;
            }
        }
			

        public System.String DestConn
        {
            get
            {
                if (this.IncludeColumn("DestConn"))
                    return this.Entity.DestConn;
                else
                    return null;
            }
            set
            {
                this.Entity.DestConn = value;
            }
        }
			

        public System.String SignalType
        {
            get
            {
                if (this.IncludeColumn("SignalType"))
                    return this.Entity.SignalType;
                else
                    return null;
            }
            set
            {
                this.Entity.SignalType = value;
            }
        }
			

        public System.String ProjectRevision
        {
            get
            {
                if (this.IncludeColumn("ProjectRevision"))
                    return this.Entity.ProjectRevision;
                else
                    return null;
            }
            set
            {
                this.Entity.ProjectRevision = value;
            }
        }
			

        public System.String CreatedBy
        {
            get
            {
                if (this.IncludeColumn("CreatedBy"))
                    return this.Entity.CreatedBy;
                else
                    return null;
            }
            set
            {
                this.Entity.CreatedBy = value;
            }
        }
			

        public System.String CableName
        {
            get
            {
                if (this.IncludeColumn("CableName"))
                    return this.Entity.CableName;
                else
                    return null;
            }
            set
            {
                this.Entity.CableName = value;
            }
        }

			

        public System.String CableType
        {
            get
            {
                if (this.IncludeColumn("CableType"))
                    return this.Entity.CableType;
                else
                    return null;
            }
            set
            {
                this.Entity.CableType = value;
            }
        }
			

        /// <summary>
        /// Stamped by the collection's Save unless a sync save is running.
        /// </summary>
        public System.Nullable< System.DateTime > CreatedOn
        {
            get
            {
                if (this.IncludeColumn("CreatedOn"))
                    return this.Entity.CreatedOn;
                else
                    return default( System.Nullable< System.DateTime > );
            }
            set
            {
                this.Entity.CreatedOn = value;
            }
        }
			

        /// <summary>
        /// Sync compares this timestamp across stores. In dirty-columns mode it is sent only when
        /// IncludeColumn includes it and otherwise arrives as null.
        /// </summary>
        public System.Nullable< System.DateTime > ModifiedOn
        {
            get
            {
                if (this.IncludeColumn("ModifiedOn"))
                    return this.Entity.ModifiedOn;
                else
                    return default( System.Nullable< System.DateTime > );
            }
            set
            {
                this.Entity.ModifiedOn = value;
            }
        }
			

        /// <summary>
        /// Creates a blank entity on first access when none is attached, which happens after
        /// deserialization because the field is not serialized.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public UnassignedCables Entity
        {
            get
            {
                if (this.entity == null)
                    this.theEntity = this.entity = new UnassignedCables();

                return this.entity;
            }
            set
            {
                this.theEntity = this.entity = value;
            }
        }

        /// <summary>
        /// Carries the base row state as a string, so the receiver can tell added, modified and
        /// deleted rows apart.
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
	}
}
