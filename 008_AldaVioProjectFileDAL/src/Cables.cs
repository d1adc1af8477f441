/*
 * Cables is the entity for the 'Cables' table. Deleting it first records a tombstone for its
 * CableGUID in the owning collection's tombstone set. Three child collections keyed by CableID
 * load lazily on first read and are registered for post-save, so a deep save writes the cable
 * first and then ApplyPostSaveKeys stamps CableGUID into newly added children. The Circuits parent
 * is registered for pre-save instead, so ApplyPreSaveKeys can copy its CktGUID into CktID before
 * this row is written. The class also holds three field-backed properties for binding and manages
 * a single cached query.
 */
namespace AldaVio.ProjectFile.DAL
{
	using System;
	using System.Data;
	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Xml.Serialization;
	using System.Diagnostics;


	/// <summary>
	/// Encapsulates the 'Cables' table
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Cables ({CableGUID})")]
	public class Cables : esCables
	{
		/// <summary>
		/// The cast expects Collection to be a CablesCollection or null. An entity with no owning
		/// collection skips tombstoning and is only marked deleted.
		/// </summary>
		public override void MarkAsDeleted()
		{
			// add Tombstone
			var parent = (CablesCollection)Collection;
			if (parent != null)
			{
				// get / create tombstones
				var tombstones = parent.GetTombstonesCollection();
				// A separate collection on the tombstones' connection runs the lookup, so the
				// check reads the store without touching the tombstones collection that receives
				// new entries.
				var existingTombstones = new CablesTombstonesCollection();
				existingTombstones.es.Connection = tombstones.es.Connection;

				try
				{
					// check if tombstone exists already
					existingTombstones.Query.Where(existingTombstones.Query.DeletedPK == CableGUID);
					// A tombstone is added only when the lookup loads no existing row whose
					// DeletedPK equals this CableGUID.
					if (!existingTombstones.Query.Load())
					{
						CablesTombstones tombstone = tombstones.AddNew();
						// DateTime.Now records local time, not UTC.
						tombstone.DeletedDate = DateTime.Now;
						tombstone.DeletedPK = CableGUID;
						Console.WriteLine("Added Tombstone");
					}
				}
				catch (Exception)
				{
					throw;
				}
			}

			// Runs after the tombstone step, so an exception in the lookup stops the delete before
			// the row is marked deleted.
			base.MarkAsDeleted();
		}

		#region override Constructors
		public Cables()
		{
		}

		/// <summary>
		/// Wraps an existing DataRow, for example one produced when a collection is populated from
		/// a query result.
		/// </summary>
		public Cables(DataRow row)
			: base(row)
		{
		}
		#endregion

		#region 2.7 Additional

		/// <summary>
		/// DBRef, Handle and CoreDataString are backed by private fields rather than the entity's
		/// row values, so they exist only on this object instance.
		/// </summary>
		public string DBRef
		{
			get { return dBRef; }
			set { dBRef = value; }
		}

		#region private fields
		private string dBRef;
		#endregion

		public string Handle
		{
			get { return handle; }
			set { handle = value; }
		}

		#region private fields
		private string handle;
		#endregion

		public string CoreDataString
		{
			get { return coreDataString; }
			set { coreDataString = value; }
		}

		#region private fields
		private string coreDataString;
		#endregion

		/// <summary>
		/// Adds the three field-backed properties as String descriptors, so binding sees them next
		/// to the column properties.
		/// </summary>
		protected override List<esPropertyDescriptor> GetLocalBindingProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();

			props.Add(new esPropertyDescriptor(this, "Handle", typeof(System.String)));
			props.Add(new esPropertyDescriptor(this, "DBRef", typeof(System.String)));
			props.Add(new esPropertyDescriptor(this, "CoreDataString", typeof(System.String)));

			return props;
		}

		/// <summary>
		/// A cable whose CableNo is 12 displays as "CableNo: 12".
		/// </summary>
		public override string ToString()
		{
			return String.Format("CableNo: {0}", this.CableNo);
		}

		#endregion


	#region CableConductorsCollectionByCableID - Zero To Many

        /// <summary>
        /// The first read creates the collection on this entity's connection name and registers it
        /// for post-save. When CableGUID has a value, it loads the rows whose CableID equals it and
        /// records CableID as a foreign key for the collection. When CableGUID is null the
        /// collection stays empty, and ApplyPostSaveKeys supplies CableID to added rows after the
        /// save.
        /// </summary>
        [XmlIgnore]
        public CableConductorsCollection CableConductorsCollectionByCableID
		{
			get
			{
				if(this._CableConductorsCollectionByCableID == null)
				{
					this._CableConductorsCollectionByCableID = new CableConductorsCollection();
					this._CableConductorsCollectionByCableID.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("CableConductorsCollectionByCableID", this._CableConductorsCollectionByCableID);

					if (CableGUID != null)
					{				
						CableConductorsQuery filter = _CableConductorsCollectionByCableID.Query;
						filter.Where(_CableConductorsCollectionByCableID.Query.CableID == this.CableGUID);
						this._CableConductorsCollectionByCableID.Query.Load();

						// Auto-hookup Foreign Keys
			            _CableConductorsCollectionByCableID.fks.Add(CableConductorsMetadata.ColumnNames.CableID, this.CableGUID);
					}
				}
			
				return this._CableConductorsCollectionByCableID; 
			}
			
			// Only null is accepted, and any other value throws. Clearing drops the cached
			// collection and its post-save registration, so the next read reloads from the store
			// and unsaved child changes held in the old collection are discarded.
			set
			{
				if(value != null) throw new Exception("'value' Must be null");
				
				if(this._CableConductorsCollectionByCableID != null)
				{
					this.RemovePostSave("CableConductorsCollectionByCableID");
					this._CableConductorsCollectionByCableID = null;
					this.OnPropertyChanged("CableConductorsCollectionByCableID");
				} 
			} 
		}
		
		private CableConductorsCollection _CableConductorsCollectionByCableID;



	#endregion

	#region CablesDrawingsCablesCollectionByCableID - Zero To Many

        /// <summary>
        /// Follows the same lazy-load, post-save and clear-only-with-null rules as the conductors
        /// collection, but for CablesDrawingsCables rows.
        /// </summary>
        [XmlIgnore]
        public CablesDrawingsCablesCollection CablesDrawingsCablesCollectionByCableID
		{
			get
			{
				if(this._CablesDrawingsCablesCollectionByCableID == null)
				{
					this._CablesDrawingsCablesCollectionByCableID = new CablesDrawingsCablesCollection();
					this._CablesDrawingsCablesCollectionByCableID.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("CablesDrawingsCablesCollectionByCableID", this._CablesDrawingsCablesCollectionByCableID);

					if (CableGUID != null)
					{				
						CablesDrawingsCablesQuery filter = _CablesDrawingsCablesCollectionByCableID.Query;
						filter.Where(_CablesDrawingsCablesCollectionByCableID.Query.CableID == this.CableGUID);
						this._CablesDrawingsCablesCollectionByCableID.Query.Load();

						// Auto-hookup Foreign Keys
			            _CablesDrawingsCablesCollectionByCableID.fks.Add(CablesDrawingsCablesMetadata.ColumnNames.CableID, this.CableGUID);
					}
				}
			
				return this._CablesDrawingsCablesCollectionByCableID; 
			}
			
			set
			{
				if(value != null) throw new Exception("'value' Must be null");
				
				if(this._CablesDrawingsCablesCollectionByCableID != null)
				{
					this.RemovePostSave("CablesDrawingsCablesCollectionByCableID");
					this._CablesDrawingsCablesCollectionByCableID = null;
					this.OnPropertyChanged("CablesDrawingsCablesCollectionByCableID");
				} 
			} 
		}
		
		private CablesDrawingsCablesCollection _CablesDrawingsCablesCollectionByCableID;



	#endregion

	#region SysnamesCablesSysnamesCollectionByCableID - Zero To Many

        /// <summary>
        /// Follows the same lazy-load, post-save and clear-only-with-null rules, for
        /// SysnamesCablesSysnames rows.
        /// </summary>
        [XmlIgnore]
        public SysnamesCablesSysnamesCollection SysnamesCablesSysnamesCollectionByCableID
		{
			get
			{
				if(this._SysnamesCablesSysnamesCollectionByCableID == null)
				{
					this._SysnamesCablesSysnamesCollectionByCableID = new SysnamesCablesSysnamesCollection();
					this._SysnamesCablesSysnamesCollectionByCableID.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("SysnamesCablesSysnamesCollectionByCableID", this._SysnamesCablesSysnamesCollectionByCableID);

					if (CableGUID != null)
					{				
						SysnamesCablesSysnamesQuery filter = _SysnamesCablesSysnamesCollectionByCableID.Query;
						filter.Where(_SysnamesCablesSysnamesCollectionByCableID.Query.CableID == this.CableGUID);
						this._SysnamesCablesSysnamesCollectionByCableID.Query.Load();

						// Auto-hookup Foreign Keys
			            _SysnamesCablesSysnamesCollectionByCableID.fks.Add(SysnamesCablesSysnamesMetadata.ColumnNames.CableID, this.CableGUID);
					}
				}
			
				return this._SysnamesCablesSysnamesCollectionByCableID; 
			}
			
			set
			{
				if(value != null) throw new Exception("'value' Must be null");
				
				if(this._SysnamesCablesSysnamesCollectionByCableID != null)
				{
					this.RemovePostSave("SysnamesCablesSysnamesCollectionByCableID");
					this._SysnamesCablesSysnamesCollectionByCableID = null;
					this.OnPropertyChanged("SysnamesCablesSysnamesCollectionByCableID");
				} 
			} 
		}
		
		private SysnamesCablesSysnamesCollection _SysnamesCablesSysnamesCollectionByCableID;



	#endregion

	#region UpToCircuitsByCktID - Many To One

        /// <summary>
        /// Returns null while CktID is null. Otherwise, on first read it loads the Circuits row
        /// whose CktGUID equals CktID and registers it for pre-save, so a deep save writes the
        /// circuit before this cable.
        /// </summary>
        [XmlIgnore]
        public Circuits UpToCircuitsByCktID
		{
			get
			{
			    if(this._UpToCircuitsByCktID == null && CktID != null)
			    {
					this._UpToCircuitsByCktID = new Circuits();
					this._UpToCircuitsByCktID.es.Connection.Name = this.es.Connection.Name;
					this.SetPreSave("UpToCircuitsByCktID", this._UpToCircuitsByCktID);
				
					// Auto-hookup Foreign Keys
					CircuitsQuery filter = this._UpToCircuitsByCktID.Query;
					filter.Where(filter.CktGUID == this.CktID);

					this._UpToCircuitsByCktID.Query.Load();
			    }
			
			    return this._UpToCircuitsByCktID; 
			}

			// The old pre-save registration is removed first so it can never outlive the
			// assignment. A null value clears CktID, and a circuit copies its CktGUID into CktID.
			// changed compares references, so reassigning the same instance raises no event.
			set
			{
				this.RemovePreSave("UpToCircuitsByCktID");

				bool changed = this._UpToCircuitsByCktID != value;

				if(value == null)
				{
					this.CktID = null;
					this._UpToCircuitsByCktID = null;
				}
				else
				{
					this.CktID = value.CktGUID;
					this._UpToCircuitsByCktID = value;
					this.SetPreSave("UpToCircuitsByCktID", this._UpToCircuitsByCktID);
				}
				
				if(changed)
				{
					this.OnPropertyChanged("UpToCircuitsByCktID");
				}
			} 
		}

		#endregion
		
		/// <summary>
		/// Each child collection is described with a sample entity of its element type, which gives
		/// hierarchical binding the shape of the child rows.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			props.Add(new esPropertyDescriptor(this, "CableConductorsCollectionByCableID", typeof(CableConductorsCollection), new CableConductors()));
			props.Add(new esPropertyDescriptor(this, "CablesDrawingsCablesCollectionByCableID", typeof(CablesDrawingsCablesCollection), new CablesDrawingsCables()));
			props.Add(new esPropertyDescriptor(this, "SysnamesCablesSysnamesCollectionByCableID", typeof(SysnamesCablesSysnamesCollection), new SysnamesCablesSysnames()));
			return props;
		}
		
		/// <summary>
		/// Used internally to for auto deep saves. Internal use only, not intended for user code.
		/// </summary>	
		protected override void ApplyPreSaveKeys()
		{
			// Deleted rows are skipped. For others, the circuit's key is copied after the pre-save
			// has run, so a circuit that was saved first supplies its final CktGUID.
			if(!this.es.IsDeleted && this._UpToCircuitsByCktID != null)
			{
				this.CktID = this._UpToCircuitsByCktID.CktGUID;
			}
		}
		
		/// <summary>
		/// Used internally to for auto deep saves. Internal use only, not intended for user code.
		/// </summary>	
		protected override void ApplyPostSaveKeys()
		{
			// Only children in the added state receive CableGUID, so existing rows keep the
			// CableID already stored with them.
			if(this._CableConductorsCollectionByCableID != null)
			{
				foreach(CableConductors obj in this._CableConductorsCollectionByCableID)
				{
					if(obj.es.IsAdded)
					{
						obj.CableID = this.CableGUID;
					}
				}
			}
			if(this._CablesDrawingsCablesCollectionByCableID != null)
			{
				foreach(CablesDrawingsCables obj in this._CablesDrawingsCablesCollectionByCableID)
				{
					if(obj.es.IsAdded)
					{
						obj.CableID = this.CableGUID;
					}
				}
			}
			if(this._SysnamesCablesSysnamesCollectionByCableID != null)
			{
				foreach(SysnamesCablesSysnames obj in this._SysnamesCablesSysnamesCollectionByCableID)
				{
					if(obj.es.IsAdded)
					{
						obj.CableID = this.CableGUID;
					}
				}
			}

		}
		
		/// <summary>
		/// Used internally to for auto deep saves. Internal use only, not intended for user code.
		/// </summary>	
		protected override void ApplyPostOneSaveKeys()
		{
		}		


		#region Dynamic Query Engine Implementation
		override protected IMetadata Meta
		{
			get { return CablesMetadata.Meta(); }
		}
		
		/// <summary>
		/// Starts a fresh query on each call and caches it as the entity's query, so no old
		/// conditions carry over.
		/// </summary>
		override protected esCablesQuery GetDynamicQuery()
		{
			this.QueryReset();
			if (this.query == null)
			{
				this.query = new CablesQuery();
				this.InitQuery(this.query);
			}

			return this.query;
		}
		
		/// <summary>
		/// Unlike GetDynamicQuery, this getter reuses any existing query, so conditions set earlier
		/// stay in place until QueryReset is called.
		/// </summary>
		[BrowsableAttribute( false )]
		public CablesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new CablesQuery();
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}


		/// <summary>
		/// Adopts the caller's query and hooks it to this entity through InitQuery. It then loads
		/// through Query, which returns that same instance because the field is now set.
		/// </summary>
		public bool Load(CablesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion

		
		private CablesQuery query;
	}
}
