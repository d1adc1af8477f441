/*
 * Gives one Pins row entity its query object, a lazily loaded link to the Connectors row that
 * FkConnector points at, and tombstone recording on delete, on top of the esPins base. The Query
 * property and GetDynamicQuery share one cached PinsQuery. InitQuery wires that query so the table
 * it loads fills this entity over the entity's own connection. The Connectors link and FkConnector
 * stay in step: setting the link writes the key, and ApplyPreSaveKeys copies the connector's
 * ConnectorGUID back before saving. esPinsQuery exposes each column as a typed query item for
 * building Where conditions.
 */
using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Pins ({PinoutGUID})")]
	public class Pins : esPins
	{
        /// <summary>
        /// Cached query shared by Query, GetDynamicQuery and Load; conditions added through any of
        /// them go onto this one instance until QueryReset sets it back to null.
        /// </summary>
        private PinsQuery query;

		[System.Xml.Serialization.XmlIgnore]
		public Connectors UpToConnectorsByFkConnector
		{
			get
			{
				// Loads only when nothing is cached and a key is present, so with FkConnector null
				// the getter returns null. The Load result is not checked, so a key matching no
				// row still returns an empty Connectors object. SetPreSave registers the connector
				// with this entity as a pre-save item.
				if(this._UpToConnectorsByFkConnector == null && FkConnector != null)
				{
					this._UpToConnectorsByFkConnector = new Connectors();
					// Copies the connection name so the connector loads from the same connection
					// as this pin.
					this._UpToConnectorsByFkConnector.es.Connection.Name = this.es.Connection.Name;
					this.SetPreSave("UpToConnectorsByFkConnector", this._UpToConnectorsByFkConnector);
				    this._UpToConnectorsByFkConnector.Query.Where(this._UpToConnectorsByFkConnector.Query.ConnectorGUID == this.FkConnector);
				    this._UpToConnectorsByFkConnector.Query.Load();
				}
				return this._UpToConnectorsByFkConnector;
			}
			
			set
			{
				// Drops any earlier pre-save registration first, so a replaced or cleared
				// connector is no longer registered with this pin.
				this.RemovePreSave("UpToConnectorsByFkConnector");
				
				// Compared by reference before assignment, so assigning the same object again
				// raises no change event.
				bool changed = this._UpToConnectorsByFkConnector != value;

				if(value == null)
				{
					this.FkConnector = null;
					this._UpToConnectorsByFkConnector = null;
				}
				else
				{
					// The key is written before the cache field because the FkConnector setter
					// clears _UpToConnectorsByFkConnector whenever the key changes; the reverse
					// order would wipe out the value just assigned.
					this.FkConnector = value.ConnectorGUID;
					this._UpToConnectorsByFkConnector = value;
					this.SetPreSave("UpToConnectorsByFkConnector", this._UpToConnectorsByFkConnector);
				}
				
				if(changed)
				{
					this.OnPropertyChanged("UpToConnectorsByFkConnector");
				}
			}
		}
		
		/// <summary>
		/// Returns an empty list, so this entity reports no hierarchical properties.
		/// </summary>
		protected override System.Collections.Generic.List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			System.Collections.Generic.List<esPropertyDescriptor> props = new System.Collections.Generic.List<esPropertyDescriptor>();
			
			return props;
		}
		
		#region ***** ApplyPreSaveKeys Methods ******
		
		protected override void ApplyPreSaveKeys()
		{
			// Skipped for deleted rows; otherwise the connector's current key overwrites
			// FkConnector, so a ConnectorGUID assigned to the connector after the link was set
			// still reaches this row.
			if(!this.es.IsDeleted && this._UpToConnectorsByFkConnector != null)
			{
				this.FkConnector = this._UpToConnectorsByFkConnector.ConnectorGUID;
			}
		}
		
		#endregion
			
		#region ***** ApplyPostSaveKeys Methods *****

		protected override void ApplyPostSaveKeys()
		{
		}
		
		#endregion

		#region ***** ApplyPostOneSaveKeys Methods *****

		protected override void ApplyPostOneSaveKeys()
		{
		}
		
		#endregion

		#region Constructors

		public Pins() : base()
		{
		}

		/// <summary>
		/// Wraps an existing DataRow instead of starting empty.
		/// </summary>
		public Pins(DataRow row) : base(row)
		{
		}

		#endregion

		#region Properties

		protected override IMetadata Meta
		{
			get
			{
				return PinsMetadata.Meta();
			}
		}
		
		/// <summary>
		/// Same lazy creation as Query, so LoadByPrimaryKey in the base works on the very query
		/// object that Query returns.
		/// </summary>
		protected override esPinsQuery GetDynamicQuery()
		{
            if (this.query == null)
            {
                this.query = new PinsQuery();
                this.InitQuery(this.query);
            }

            return this.query;
		}
		
		[System.ComponentModel.Browsable(false)]
		public PinsQuery Query
		{
			get
			{
                if (this.query == null)
                {
                    this.query = new PinsQuery();
                    this.InitQuery(this.query);
                }

				return this.query;
			}
		}

        /// <summary>
        /// The next access to Query or GetDynamicQuery builds a fresh query with no conditions.
        /// </summary>
        public void QueryReset()
        {
            this.query = null;
        }

		/// <summary>
		/// Replaces the cached query with the caller's, wires its load callback and connection
		/// through InitQuery, then returns the result of running it.
		/// </summary>
		public bool Load(PinsQuery query)
		{
			this.query = query;

            this.InitQuery(this.query);
            
            return Query.Load();
		}

		#endregion
		
        #region CompositeKeyMarkAsDeleted

		
		/// <summary>
		/// The delete method also inserts a record into the tombstone table if 
		/// its part of the databasse schema
		/// </summary>
		public override void MarkAsDeleted()
		{

			// The tombstone step runs only when the entity belongs to a collection; a standalone
			// entity, with Collection null, is just marked deleted.
			PinsCollection coll = (PinsCollection)this.Collection;

			if (coll != null)
			{
				PinsTombstonesCollection ttColl = coll.GetTombstonesCollection();
				
				// A separate collection on the tombstone collection's connection looks for an
				// existing tombstone with this PinoutGUID, so deleting the same key twice adds
				// only one tombstone.
				PinsTombstonesCollection tcol = new PinsTombstonesCollection();
				tcol.es.Connection = ttColl.es.Connection;
				tcol.Query.Where(tcol.Query.DeletedPK == this.PinoutGUID);
				if (!tcol.Query.Load())
				{
					
					// The new tombstone goes into the collection returned by
					// GetTombstonesCollection, stamped with local time and the deleted key.
					PinsTombstones ttStone = ttColl.AddNew();
					ttStone.DeletedDate = System.DateTime.Now;
					ttStone.DeletedPK = this.PinoutGUID;
					
					System.Console.WriteLine("Added Tombstone");
				}			 
			}

			// Runs in both branches, after any tombstone has been added.
			base.MarkAsDeleted();
		}
		#endregion
	}

	/// <summary>
	/// Each property returns a new esQueryItem naming one Pins column and its type; comparing it
	/// with a value, as in query.PinoutGUID == pinoutGUID, produces the condition passed to Where.
	/// </summary>
	[Serializable]
	abstract public class esPinsQuery : EntitySpaces.Interfaces.esDynamicQuery
	{
		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return PinsMetadata.Meta();
			}
		}

		public EntitySpaces.Interfaces.esQueryItem PinoutGUID
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, PinsMetadata.ColumnNames.PinoutGUID, EntitySpaces.Interfaces.esSystemType.Guid);
			}
		} 
		
		public EntitySpaces.Interfaces.esQueryItem FkConnector
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, PinsMetadata.ColumnNames.FkConnector, EntitySpaces.Interfaces.esSystemType.Guid);
			}
		} 
		
		public EntitySpaces.Interfaces.esQueryItem PinOutKey
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, PinsMetadata.ColumnNames.PinOutKey, EntitySpaces.Interfaces.esSystemType.Int32);
			}
		} 
		
		public EntitySpaces.Interfaces.esQueryItem ConnectorKey
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, PinsMetadata.ColumnNames.ConnectorKey, EntitySpaces.Interfaces.esSystemType.Int32);
			}
		} 
		
		public EntitySpaces.Interfaces.esQueryItem ConnectorName
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, PinsMetadata.ColumnNames.ConnectorName, EntitySpaces.Interfaces.esSystemType.String);
			}
		} 
		
		public EntitySpaces.Interfaces.esQueryItem ProfileName
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, PinsMetadata.ColumnNames.ProfileName, EntitySpaces.Interfaces.esSystemType.String);
			}
		} 
		
		public EntitySpaces.Interfaces.esQueryItem PinNumber
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, PinsMetadata.ColumnNames.PinNumber, EntitySpaces.Interfaces.esSystemType.String);
			}
		} 
		
		public EntitySpaces.Interfaces.esQueryItem Function
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, PinsMetadata.ColumnNames.Function, EntitySpaces.Interfaces.esSystemType.String);
			}
		} 
		
		public EntitySpaces.Interfaces.esQueryItem Conductor
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, PinsMetadata.ColumnNames.Conductor, EntitySpaces.Interfaces.esSystemType.String);
			}
		} 
		
		public EntitySpaces.Interfaces.esQueryItem JumperedTo
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, PinsMetadata.ColumnNames.JumperedTo, EntitySpaces.Interfaces.esSystemType.String);
			}
		} 
		
		public EntitySpaces.Interfaces.esQueryItem ModifiedBy
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, PinsMetadata.ColumnNames.ModifiedBy, EntitySpaces.Interfaces.esSystemType.Int32);
			}
		} 
		
		public EntitySpaces.Interfaces.esQueryItem ModifiedOn
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, PinsMetadata.ColumnNames.ModifiedOn, EntitySpaces.Interfaces.esSystemType.DateTime);
			}
		} 
		
		public EntitySpaces.Interfaces.esQueryItem CreatedOn
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, PinsMetadata.ColumnNames.CreatedOn, EntitySpaces.Interfaces.esSystemType.DateTime);
			}
		} 
	}
}
