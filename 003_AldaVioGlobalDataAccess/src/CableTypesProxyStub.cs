/*
 * Wraps one CableTypes row as a serializable object whose properties read and write the row's
 * columns. Each column getter returns null when IncludeColumn rejects that column, while the
 * setters always write through to the row. The key getter skips that check and, for a deleted row,
 * returns the original key. The row is held in both the entity field and the base theEntity, and
 * Entity creates a fresh row on demand.
 */
using System;
using EntitySpaces.Core;

namespace AldaVio.GlobalDataAccess 
{ 
	[Serializable]
	[System.Xml.Serialization.XmlType(TypeName="CableTypesProxyStub")]	
	public class CableTypesProxyStub : esEntityProxyStub
	{
		#region Private Fields

		/// <summary>
		/// Marked NonSerialized and XmlIgnore, so only the column properties travel. The
		/// constructors and the Entity getter keep it pointing at the same row as theEntity.
		/// </summary>
		[NonSerialized]
		[System.CLSCompliant(false)]
		[System.Xml.Serialization.XmlIgnore]				
		public CableTypes entity;
		
		#endregion
		
		#region Constructors
		
		/// <summary>
		/// Parameterless form for deserializers: it starts with an empty row that the setters then
		/// fill.
		/// </summary>
		public CableTypesProxyStub()
		{
			this.theEntity = entity = new CableTypes();
		}

		public CableTypesProxyStub(CableTypes obj)
		{			
			this.theEntity = entity = obj;
		}
		
		/// <summary>
		/// Also stores the flag in the base field dirtyColumnsOnly, alongside the row.
		/// </summary>
		public CableTypesProxyStub(CableTypes obj, bool dirtyColumnsOnly)
		{			
			this.theEntity = entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		#endregion
		
		public override System.Type GetEntityType() 
		{ 
			return typeof(CableTypes); 
		}

        /// <summary>
        /// This property resurrects the original value of the Primary Key in the
        /// Database if the Data is deleted, if its not the actual value is returned.
        /// This is needed for Synchronization so that deteleted records can
        /// be located on the other side of the Data Transfer.
        /// </summary>
        public System.Nullable<System.Guid> CableTypeGUID
		{
			// Unlike the other columns, this getter never consults IncludeColumn, so the key is
			// present even when only dirty columns are sent.
			get
			{
				if (Entity.es.IsDeleted)
					return (System.Nullable<System.Guid>)Entity.GetOriginalColumnValue("CableTypeGUID");
                return Entity.CableTypeGUID;
			}
			// Setting the key writes the row's current value, even when the row is deleted.
			set { Entity.CableTypeGUID = value; }
		}

		/// <summary>
		/// Each column property below follows this pattern: null when IncludeColumn excludes the
		/// column, otherwise the row's value. A null result therefore does not distinguish an
		/// excluded column from a stored null.
		/// </summary>
		public System.Nullable<System.Int32> CableTypeID
		{
			get
			{
				if(!this.IncludeColumn("CableTypeID"))
				{
					return null;
				}
				else
				{
					return Entity.CableTypeID;
				}
			}
			// Setters ignore IncludeColumn, so a deserialized stub fills whichever columns
			// arrived.
			set { Entity.CableTypeID = value; }
		}

		public System.String ManufacturerID
		{
			get
			{
				if(!this.IncludeColumn("ManufacturerID"))
				{
					return null;
				}
				else
				{
					return Entity.ManufacturerID;
				}
			}
			set { Entity.ManufacturerID = value; }
		}

		public System.String CableType
		{
			get
			{
				if(!this.IncludeColumn("CableType"))
				{
					return null;
				}
				else
				{
					return Entity.CableType;
				}
			}
			set { Entity.CableType = value; }
		}

		public System.String CableDescription
		{
			get
			{
				if(!this.IncludeColumn("CableDescription"))
				{
					return null;
				}
				else
				{
					return Entity.CableDescription;
				}
			}
			set { Entity.CableDescription = value; }
		}

		public System.Nullable<System.Boolean> CableMultiCore
		{
			get
			{
				if(!this.IncludeColumn("CableMultiCore"))
				{
					return null;
				}
				else
				{
					return Entity.CableMultiCore;
				}
			}
			set { Entity.CableMultiCore = value; }
		}

		public System.String CableCoreNumber
		{
			get
			{
				if(!this.IncludeColumn("CableCoreNumber"))
				{
					return null;
				}
				else
				{
					return Entity.CableCoreNumber;
				}
			}
			set { Entity.CableCoreNumber = value; }
		}

		public System.String CableCoreScheme
		{
			get
			{
				if(!this.IncludeColumn("CableCoreScheme"))
				{
					return null;
				}
				else
				{
					return Entity.CableCoreScheme;
				}
			}
			set { Entity.CableCoreScheme = value; }
		}

		public System.String CableRating
		{
			get
			{
				if(!this.IncludeColumn("CableRating"))
				{
					return null;
				}
				else
				{
					return Entity.CableRating;
				}
			}
			set { Entity.CableRating = value; }
		}

		public System.String CableConductors
		{
			get
			{
				if(!this.IncludeColumn("CableConductors"))
				{
					return null;
				}
				else
				{
					return Entity.CableConductors;
				}
			}
			set { Entity.CableConductors = value; }
		}

		public System.String CableStandardLen
		{
			get
			{
				if(!this.IncludeColumn("CableStandardLen"))
				{
					return null;
				}
				else
				{
					return Entity.CableStandardLen;
				}
			}
			set { Entity.CableStandardLen = value; }
		}

		public System.String CableWeight
		{
			get
			{
				if(!this.IncludeColumn("CableWeight"))
				{
					return null;
				}
				else
				{
					return Entity.CableWeight;
				}
			}
			set { Entity.CableWeight = value; }
		}

		public System.String CableOD
		{
			get
			{
				if(!this.IncludeColumn("CableOD"))
				{
					return null;
				}
				else
				{
					return Entity.CableOD;
				}
			}
			set { Entity.CableOD = value; }
		}

		public System.String CableCharZ
		{
			get
			{
				if(!this.IncludeColumn("CableCharZ"))
				{
					return null;
				}
				else
				{
					return Entity.CableCharZ;
				}
			}
			set { Entity.CableCharZ = value; }
		}

		public System.String CableGuage
		{
			get
			{
				if(!this.IncludeColumn("CableGuage"))
				{
					return null;
				}
				else
				{
					return Entity.CableGuage;
				}
			}
			set { Entity.CableGuage = value; }
		}

		public System.String CableVendor1
		{
			get
			{
				if(!this.IncludeColumn("CableVendor1"))
				{
					return null;
				}
				else
				{
					return Entity.CableVendor1;
				}
			}
			set { Entity.CableVendor1 = value; }
		}

		public System.String CableVendor2
		{
			get
			{
				if(!this.IncludeColumn("CableVendor2"))
				{
					return null;
				}
				else
				{
					return Entity.CableVendor2;
				}
			}
			set { Entity.CableVendor2 = value; }
		}

		public System.Nullable<System.Decimal> CableCost1
		{
			get
			{
				if(!this.IncludeColumn("CableCost1"))
				{
					return null;
				}
				else
				{
					return Entity.CableCost1;
				}
			}
			set { Entity.CableCost1 = value; }
		}

		public System.Nullable<System.Decimal> CableCost2
		{
			get
			{
				if(!this.IncludeColumn("CableCost2"))
				{
					return null;
				}
				else
				{
					return Entity.CableCost2;
				}
			}
			set { Entity.CableCost2 = value; }
		}

		public System.String CableShielding
		{
			get
			{
				if(!this.IncludeColumn("CableShielding"))
				{
					return null;
				}
				else
				{
					return Entity.CableShielding;
				}
			}
			set { Entity.CableShielding = value; }
		}


		public System.Nullable<System.Int32> ModifiedBy
		{
			get
			{
				if(!this.IncludeColumn("ModifiedBy"))
				{
					return null;
				}
				else
				{
					return Entity.ModifiedBy;
				}
			}
			set { Entity.ModifiedBy = value; }
		}

		public System.Nullable<System.DateTime> ModifiedOn
		{
			get
			{
				if(!this.IncludeColumn("ModifiedOn"))
				{
					return null;
				}
				else
				{
					return Entity.ModifiedOn;
				}
			}
			set { Entity.ModifiedOn = value; }
		}

		public System.Nullable<System.DateTime> CreatedOn
		{
			get
			{
				if(!this.IncludeColumn("CreatedOn"))
				{
					return null;
				}
				else
				{
					return Entity.CreatedOn;
				}
			}
			set { Entity.CreatedOn = value; }
		}

		/// <summary>
		/// Retrieves or sets the dirty status of the records. (RowState)
		/// </summary>
		public string esRowState
		{
			// Delegates to the base TheRowState in both directions. This string form is what
			// serializers write and read.
			get { return base.TheRowState; }
			set { base.TheRowState = value; }
		}
		
		/// <summary>
		/// This property returns the underlying esEntity for this CableTypesProxyStub instance.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public CableTypes Entity	
		{ 
			get
			{
				// Creates an empty row on first use and stores it in both fields, so this getter
				// never returns null.
				if(this.entity == null)
					this.theEntity = this.entity = new CableTypes();
					
				return this.entity;
			}
			// Assigns only the entity field, leaving theEntity with its earlier value.
			set{ this.entity = value;}
		}
	}
}
