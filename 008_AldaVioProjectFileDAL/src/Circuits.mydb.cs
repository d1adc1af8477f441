/*
 * Circuits is the concrete circuit entity over esCircuits. It binds the metadata, keeps one typed
 * query, and lazily loads its Cables and Chases child collections filtered by its CktGUID. When
 * the entity belongs to a collection, MarkAsDeleted first adds a tombstone row holding its CktGUID
 * and the current time, unless such a row already exists. After a save, ApplyPostSaveKeys stamps
 * CktGUID into the child rows that were newly added. Reading a child property before CktGUID has a
 * value gives an empty collection with no filter and no foreign key entry.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Circuits ({CktGUID})")]
	public class Circuits : esCircuits
	{
		public Circuits()
		{

		}
	
		public Circuits(DataRow row)
			: base(row)
		{

		}

		#region Protected IMetadata Linkages

		protected override IMetadata Meta
		{
			get { return CircuitsMetadata.Meta(); }
		}
		#endregion

		#region Dynamic Query Delegate Work
				
		/// <summary>
		/// Starts a fresh query on each call and caches it as the entity's query, so no old
		/// conditions carry over.
		/// </summary>
		protected override esCircuitsQuery GetDynamicQuery()
		{
			// Because the reset comes first, the null check below always passes, so every call
			// builds a new query and wires it to this entity's loader and connection.
			this.QueryReset();
			if (this.query == null)
			{
				this.query = new CircuitsQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}
		
		[System.ComponentModel.Browsable(false)]
		public CircuitsQuery Query
		{
			// This getter reuses the cached query, so any Where conditions added earlier through
			// it are still there; only GetDynamicQuery and QueryReset discard them.
			get
			{
				if (this.query == null)
				{
					this.query = new CircuitsQuery();
					InitQuery(this.query);
				}

				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		
		/// <summary>
		/// The caller's query replaces the cached one and is rewired to fill this entity, so the
		/// Query getter returns that same object and its conditions run.
		/// </summary>
		public bool Load(CircuitsQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		#endregion

		#region Public Tombstone Support

        public override void MarkAsDeleted()
        {
            CircuitsCollection collection = (CircuitsCollection)this.Collection;
            if (collection != null)
            {
                CircuitsTombstonesCollection tombstones = collection.GetTombstonesCollection();

                // A separate collection on the same connection is used only to look up an existing
                // tombstone for this CktGUID, so the lookup leaves the tombstones collection
                // unchanged.
                CircuitsTombstonesCollection tombstonesToDelete = new CircuitsTombstonesCollection();
                tombstonesToDelete.es.Connection = tombstones.es.Connection;
                tombstonesToDelete.Query.Where(tombstonesToDelete.Query.DeletedPK.Equal(this.CktGUID));

                // A false load result is taken to mean no tombstone holds this key, so exactly one
                // is added to the collection's tombstones; deleting the same circuit twice adds no
                // duplicate.
                if (!tombstonesToDelete.Query.Load())
                {
                    AldaVio.ProjectFile.DAL.CircuitsTombstones item = tombstones.AddNew();
                    item.DeletedDate = DateTime.Now;
                    item.DeletedPK = this.CktGUID;
                    Console.WriteLine("Added Tombstone");
                }
            }

            // The base delete runs whether or not a tombstone was added, and also when the entity
            // has no collection.
            base.MarkAsDeleted();
        }
		#endregion
				
		#region Private Properties
		/// <summary>
		/// The cached query shared by Query, GetDynamicQuery and Load; null means the next Query
		/// read builds a new one.
		/// </summary>
		private CircuitsQuery query;		
		#endregion
		
		#region Auto Update

			#region CablesCollectionByCktID

		[XmlIgnore]
		public CablesCollection CablesCollectionByCktID
		{
			// The collection is built once and cached, and it copies this entity's connection
			// name. It is registered with SetPostSave under its property name, which is the same
			// name the setter removes. It loads and records CktID in fks only when CktGUID has a
			// value.
			get
			{
                if(_CablesCollectionByCktID == null)
				{
					_CablesCollectionByCktID = new CablesCollection();
					_CablesCollectionByCktID.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("CablesCollectionByCktID", _CablesCollectionByCktID);
				
                    if(this.CktGUID.HasValue)
                    {
                        CablesQuery q = _CablesCollectionByCktID.Query;
                        q.Where(_CablesCollectionByCktID.Query.CktID == CktGUID);
                        q.Load();

                        // Auto-hookup Foreign Keys
                        CablesCollection coll = _CablesCollectionByCktID;
                        ((System.Collections.Generic.Dictionary<string, object>)(coll.fks)).Add("CktID", this.CktGUID);
                    }
				}
					
				return _CablesCollectionByCktID;
			}
			
			// Only null is accepted, and any other value throws. Clearing a loaded collection
			// drops the cache and the post-save registration and raises PropertyChanged, so the
			// next read loads it again. Clearing one that is already null does nothing.
			set
			{
				if (value != null) throw new Exception("'value' Must be null"); 
			
				if(_CablesCollectionByCktID != null)
				{	
					this.RemovePostSave("CablesCollectionByCktID");
					_CablesCollectionByCktID = null;
					
					this.OnPropertyChanged("CablesCollectionByCktID");
				}
			} 
		}
	
            #endregion
        
			#region ChasesCollectionByCircuitID

		[XmlIgnore]
		public ChasesCollection ChasesCollectionByCircuitID
		{
			// This follows the Cables pattern, but it filters on CircuitID and records CircuitID
			// in fks.
			get
			{
                if(_ChasesCollectionByCircuitID == null)
				{
					_ChasesCollectionByCircuitID = new ChasesCollection();
					_ChasesCollectionByCircuitID.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("ChasesCollectionByCircuitID", _ChasesCollectionByCircuitID);
				
                    if(this.CktGUID.HasValue)
                    {
                        ChasesQuery q = _ChasesCollectionByCircuitID.Query;
                        q.Where(_ChasesCollectionByCircuitID.Query.CircuitID == CktGUID);
                        q.Load();

                        // Auto-hookup Foreign Keys
                        ChasesCollection coll = _ChasesCollectionByCircuitID;
                        ((System.Collections.Generic.Dictionary<string, object>)(coll.fks)).Add("CircuitID", this.CktGUID);
                    }
				}
					
				return _ChasesCollectionByCircuitID;
			}
			
			set
			{
				if (value != null) throw new Exception("'value' Must be null"); 
			
				if(_ChasesCollectionByCircuitID != null)
				{	
					this.RemovePostSave("ChasesCollectionByCircuitID");
					_ChasesCollectionByCircuitID = null;
					
					this.OnPropertyChanged("ChasesCollectionByCircuitID");
				}
			} 
		}
	
            #endregion
        
		
		/// <summary>
		/// Exposes the two child collections for hierarchical binding, each described with an empty
		/// prototype entity of its row type.
		/// </summary>
		protected override System.Collections.Generic.List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			System.Collections.Generic.List<esPropertyDescriptor> props = new System.Collections.Generic.List<esPropertyDescriptor>();
			
				props.Add(new esPropertyDescriptor(this, "CablesCollectionByCktID", typeof(CablesCollection), new Cables()));
				props.Add(new esPropertyDescriptor(this, "ChasesCollectionByCircuitID", typeof(ChasesCollection), new Chases()));
			
			return props;
		}
		
		
			
		private CablesCollection _CablesCollectionByCktID;

		private ChasesCollection _ChasesCollectionByCircuitID;
	

		protected override void ApplyPreSaveKeys()
		{
		}		
			
		/// <summary>
		/// Only child collections already created through their getters are visited, and only rows
		/// in the added state get the key. For example, a new circuit saved with two new cables
		/// ends with both cables' CktID equal to its CktGUID, while cables that were loaded keep
		/// theirs.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
				if(this._CablesCollectionByCktID != null)
				{
					foreach(Cables obj in this._CablesCollectionByCktID)
					{
						if(obj.es.IsAdded)
						{
							obj.CktID = this.CktGUID;
						}
					}
				}
				if(this._ChasesCollectionByCircuitID != null)
				{
					foreach(Chases obj in this._ChasesCollectionByCircuitID)
					{
						if(obj.es.IsAdded)
						{
							obj.CircuitID = this.CktGUID;
						}
					}
				}
		}	

		protected override void ApplyPostOneSaveKeys()
		{
		}

		

		#endregion	
		
	}
}
