namespace AldaVio.GlobalDataAccess
{
    using System;
    using System.Data;
    using EntitySpaces.Core;
    using AldaVio.GlobalDataAccess;

    /// <summary>
    /// 	Encapsulates a proxy instance of <see cref="AldaVio.GlobalDataAccess.CablePairs"/>.
    /// </summary>
    /// <remarks>
    /// When the à la carte language type feature is used it is advisable to use Proxy Stubs
    /// when passing business rules objects across the wire. If you are passing a collection
    /// you will want to use the associated ProxyStubCollection. Proxy Stubs Stubs are really
    /// just XmlSerializer friendly containers that expose only those columns that were loaded
    /// allowing a lean light-weight object to be transmitted maximizing performance by reducing
    /// the marshaling overhead. And they're waaaay cheaper than using a DataSet. See the MSDN 
    /// topics for UnMarshalling and Marshalling, to understand how the actual transport of data
    /// schemaless proxy stubs is performed.
    /// </remarks>
    [Serializable]
    [System.Xml.Serialization.XmlType(TypeName = "CablePairsProxyStub")]
    public class CablePairsProxyStub : esEntityProxyStub
    {
        public CablePairsProxyStub() 
        {
            // Gives every stub an entity from the start, so the column getters and setters never
            // see a null one; theEntity and entity always point at the same object.
            this.theEntity = this.entity = new CablePairs();
        }
        
        public CablePairsProxyStub(CablePairs obj) 
        {
            this.theEntity = this.entity = obj;
        }
        
        /// <summary>
        /// When dirtyColumnsOnly is true, the getters return only the columns that IncludeColumn
        /// admits, and every other column comes back as its default or null.
        /// </summary>
        public CablePairsProxyStub(CablePairs obj, bool dirtyColumnsOnly) 
        {
            this.theEntity = this.entity = obj;
            this.dirtyColumnsOnly = dirtyColumnsOnly;
        }
        
        public override System.Type GetEntityType()
        {
            return typeof(CablePairs);
        }
        
		#region Columns

        /// <summary>
		/// Maps to CablePairs.PairGUID
		/// </summary>
		public System.Nullable<System.Guid> PairGUID
		{
			get
			{
				// A deleted row's current values can't be read, so the key comes from the original
				// column value instead; this keeps deleted rows identifiable on the far side.
				if (this.Entity.es.IsDeleted)
                {
					return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue("PairGUID");
                }
				return this.Entity.PairGUID;
			}
            set
			{
				this.Entity.PairGUID = value;
			}
		}
		/// <summary>
		/// Maps to CablePairs.FK_CableType
		/// </summary>
		public System.Nullable<System.Guid> FKCableType
		{
			get
			{
				// A column that is left out reads as null here, and that looks the same as a
				// stored null, so the receiver can't tell the two apart.
				if (this.IncludeColumn("FK_CableType")) 
				{
					return this.Entity.FKCableType;
				}
				else
				{	
					// An excluded FK_CableType reads as null rather than an empty Guid.
					return default(System.Nullable<System.Guid>);
				}
			}
            set
			{
				this.Entity.FKCableType = value;
			}
		}
		/// <summary>
		/// Maps to CablePairs.PairID
		/// </summary>
		public System.Nullable<int> PairID
		{
			get
			{
				if (this.IncludeColumn("PairID")) 
				{
					return this.Entity.PairID;
				}
				else
				{	
					// An excluded int column reads as null, not zero.
					return default(System.Nullable<int>);
				}
			}
            set
			{
				this.Entity.PairID = value;
			}
		}
		/// <summary>
		/// Maps to CablePairs.CableTypeID
		/// </summary>
		public System.Nullable<int> CableTypeID
		{
			get
			{
				if (this.IncludeColumn("CableTypeID")) 
				{
					return this.Entity.CableTypeID;
				}
				else
				{	
					return default(System.Nullable<int>);
				}
			}
            set
			{
				this.Entity.CableTypeID = value;
			}
		}
		/// <summary>
		/// Maps to CablePairs.PairNumber
		/// </summary>
		public System.Nullable<int> PairNumber
		{
			get
			{
				if (this.IncludeColumn("PairNumber")) 
				{
					return this.Entity.PairNumber;
				}
				else
				{	
					return default(System.Nullable<int>);
				}
			}
            set
			{
				this.Entity.PairNumber = value;
			}
		}
		/// <summary>
		/// Maps to CablePairs.PairColorCode
		/// </summary>
		public System.String PairColorCode
		{
			get
			{
				if (this.IncludeColumn("PairColorCode")) 
				{
					return this.Entity.PairColorCode;
				}
				else
				{	
					return null;
				}
			}
            set
			{
				this.Entity.PairColorCode = value;
			}
		}
		/// <summary>
		/// Maps to CablePairs.ConductorNumber
		/// </summary>
		public System.String ConductorNumber
		{
			get
			{
				if (this.IncludeColumn("ConductorNumber")) 
				{
					return this.Entity.ConductorNumber;
				}
				else
				{	
					return null;
				}
			}
            set
			{
				this.Entity.ConductorNumber = value;
			}
		}
		/// <summary>
		/// Maps to CablePairs.ConductorColor
		/// </summary>
		public System.String ConductorColor
		{
			get
			{
				if (this.IncludeColumn("ConductorColor")) 
				{
					return this.Entity.ConductorColor;
				}
				else
				{	
					return null;
				}
			}
            set
			{
				this.Entity.ConductorColor = value;
			}
		}
		/// <summary>
		/// Maps to CablePairs.ConductorGauge
		/// </summary>
		public System.String ConductorGauge
		{
			get
			{
				if (this.IncludeColumn("ConductorGauge")) 
				{
					return this.Entity.ConductorGauge;
				}
				else
				{	
					return null;
				}
			}
            set
			{
				this.Entity.ConductorGauge = value;
			}
		}
		/// <summary>
		/// Maps to CablePairs.Note
		/// </summary>
		public System.String Note
		{
			get
			{
				if (this.IncludeColumn("Note")) 
				{
					return this.Entity.Note;
				}
				else
				{	
					return null;
				}
			}
            set
			{
				this.Entity.Note = value;
			}
		}
		/// <summary>
		/// Maps to CablePairs.CreatedOn
		/// </summary>
		public System.Nullable<System.DateTime> CreatedOn
		{
			get
			{
				if (this.IncludeColumn("CreatedOn")) 
				{
					return this.Entity.CreatedOn;
				}
				else
				{	
					// An excluded date reads as null, so the sync code on the other side sees no
					// ModifiedOn for it.
					return default(System.Nullable<System.DateTime>);
				}
			}
            set
			{
				this.Entity.CreatedOn = value;
			}
		}
		/// <summary>
		/// Maps to CablePairs.ModifiedOn
		/// </summary>
		public System.Nullable<System.DateTime> ModifiedOn
		{
			get
			{
				if (this.IncludeColumn("ModifiedOn")) 
				{
					return this.Entity.ModifiedOn;
				}
				else
				{	
					return default(System.Nullable<System.DateTime>);
				}
			}
            set
			{
				this.Entity.ModifiedOn = value;
			}
		}

		public System.String PairName
		{
			get
			{
				if (this.IncludeColumn("PairName")) 
				{
					return this.Entity.PairName;
				}
				else
				{	
					return null;
				}
			}
            set
			{
				this.Entity.PairName = value;
			}
		}

		public System.String CorePairs
		{
			get
			{
				if (this.IncludeColumn("CorePairs")) 
				{
					return this.Entity.CorePairs;
				}
				else
				{	
					return null;
				}
			}
            set
			{
				this.Entity.CorePairs = value;
			}
		}
   
		#endregion

		#region esRowState

		/// <summary>
		/// Persistence for this instance
		/// </summary>
		public string esRowState
		{
			// Carries the row state as a string, so the receiver knows whether to add, update or
			// delete the row.
			get { return this.TheRowState; }
			set { this.TheRowState = value; }
		}

		#endregion
	
		#region Private Properties
			
		/// <summary>
		/// The entity for which this instance is the proxy
		/// </summary>
        [System.Xml.Serialization.XmlIgnore]
		public CablePairs Entity
		{
			// The entity field is not serialized, so after deserialization it is null and is
			// recreated on first access.
			get
			{
				if (this.entity == null)
				{
					this.theEntity = this.entity = new CablePairs();
				}	

				return this.entity;
			}
			// Setting this changes only entity, while the constructors set both fields; a value
			// assigned here leaves theEntity pointing at the old object.
			set
			{
				this.entity = value;
			}
		}

		/// <summary>
		/// This instance of <see cref="CablePairs"/> for serialization
		/// </summary>
        [System.NonSerialized]
        [CLSCompliant(false)]
        [System.Xml.Serialization.XmlIgnore]
		public CablePairs entity;
		#endregion
    }	
}
