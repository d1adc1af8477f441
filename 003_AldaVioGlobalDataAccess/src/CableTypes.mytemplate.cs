/*
 * Represents one CableTypes row on top of the esCableTypes base. It adds three things: a tombstone
 * record when the row is deleted, a lazily loaded child collection of CablePairs joined through
 * FKCableType, and a cached query object. Reading CablePairsCollectionByFKCableType loads the
 * children once and registers them with SetPostSave; ApplyPostSaveKeys later copies this row's
 * CableTypeGUID into each child added since. Query, GetDynamicQuery and Load all share the one
 * query field, and InitQuery wires it back to this entity so that loaded rows land here.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("CableTypes ({CableTypeGUID})")]
	public class CableTypes : esCableTypes
	{
        /// <summary>
        /// Cached child collection. It stays null until the property getter first runs, and becomes
        /// null again after the setter clears it.
        /// </summary>
        private CablePairsCollection _CablePairsCollectionByFKCableType;
        /// <summary>
        /// Shared by Query, GetDynamicQuery and Load. QueryReset drops it so that the next access
        /// builds and wires a fresh one.
        /// </summary>
        private CableTypesQuery query;

        /// <summary>
        /// This event is invoked to update Tombstone
        /// </summary>
        public override void MarkAsDeleted()
        {
            // Get a reference to the Collection we exist within
            CableTypesCollection pEntityCollectinon = (CableTypesCollection)this.Collection;

            // An entity with no owning collection writes no tombstone; only the base delete runs.
            if (pEntityCollectinon != null)
            {
                CableTypesTombstonesCollection pTombStoneCollection = pEntityCollectinon.GetTombstonesCollection();

                // Let's peek to see if there is already a tombstone for this PK...
                CableTypesTombstonesCollection checkTombstoneCollection = new CableTypesTombstonesCollection();
                // The check runs on the same connection as the tombstone collection, so the lookup
                // reads the same database.
                checkTombstoneCollection.es.Connection = pTombStoneCollection.es.Connection;
                CableTypesTombstonesQuery pTombStoneCheckQuery = checkTombstoneCollection.Query;
                
                pTombStoneCheckQuery.Where(checkTombstoneCollection.Query.DeletedPK == this.CableTypeGUID);
                // Load returns false when no stored tombstone has this key, so a tombstone already
                // stored for this CableTypeGUID prevents a second one.
                if (!checkTombstoneCollection.Query.Load())
                {
                    // The tombstone goes into the owning collection's tombstone collection, not
                    // into the throwaway check collection, and records the local time and the
                    // deleted key.
                    CableTypesTombstones pTombStone = pTombStoneCollection.AddNew();
                    pTombStone.DeletedDate = DateTime.Now;
                    pTombStone.DeletedPK = this.CableTypeGUID;

                    // Notify we've done this...
                    Console.WriteLine("Added Tombstone");
                }
            }

            // Runs whether or not a tombstone was added.
            base.MarkAsDeleted();
        }
        /// <summary>
        /// This event is invoked to update the return value of this instance, as it's ToString()
        /// </summary>
        public override string ToString()
        {
            // Display text is the CableType column, so it can be null.
            return this.CableType;
        }

		#region CablePairsCollectionByFKCableType - Zero To Many
		/// <summary>
		/// Zero to Many
		/// Foreign Key Name - FK_CableType
		/// </summary>

		[XmlIgnore]
		public CablePairsCollection CablePairsCollectionByFKCableType
		{
			get
			{
				// The first read builds the collection on this entity's connection name. Later
				// reads return the cached instance without querying again.
				if(_CablePairsCollectionByFKCableType == null)
				{
					_CablePairsCollectionByFKCableType = new CablePairsCollection();
					_CablePairsCollectionByFKCableType.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("CablePairsCollectionByFKCableType", _CablePairsCollectionByFKCableType);
				
				
					// An entity with no key yet gets an empty, unloaded collection. Children added
					// to it receive the key after save through ApplyPostSaveKeys.
					if (this.CableTypeGUID.HasValue)
					{
					    _CablePairsCollectionByFKCableType.Query.Where(_CablePairsCollectionByFKCableType.Query.FKCableType == this.CableTypeGUID);
						_CablePairsCollectionByFKCableType.Query.Load();

						// Auto-hookup Foreign Keys
						_CablePairsCollectionByFKCableType.fks.Add("FK_CableType", this.CableTypeGUID);
					}
				}

				return _CablePairsCollectionByFKCableType;
			}
			
			set
			{
				// Only null is accepted. Assigning null discards the cached collection and its
				// post-save registration, so the next read reloads it.
				if(value != null)
					throw new Exception("'value' Must be null");

				if(_CablePairsCollectionByFKCableType != null) 
				{ 
					this.RemovePostSave("CablePairsCollectionByFKCableType"); 
					_CablePairsCollectionByFKCableType = null;
					this.OnPropertyChanged("CablePairsCollectionByFKCableType");
				}
			} 
		}

		
		#endregion
		
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();

			// The child collection is the only hierarchical property, with a blank CablePairs as
			// its item template.
			props.Add(new esPropertyDescriptor(this, "CablePairsCollectionByFKCableType", typeof(CablePairsCollection), new CablePairs()));
			return props;
		}
		
		/// <summary>
		/// Called at the Beginning of the Save process.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
		}
		
		/// <summary>
		/// Called at the End of the Save process.
		/// Sets the Foreign Key on any new records in the Child Collections.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
            if (this._CablePairsCollectionByFKCableType != null)
            {
                foreach (CablePairs obj in this._CablePairsCollectionByFKCableType)
                {
                    // Only newly added children are given the key; existing children keep their
                    // FKCableType.
                    if (obj.es.IsAdded)
                    {
                        obj.FKCableType = this.CableTypeGUID;
                    }
                }
            }
		}
		
		protected override void ApplyPostOneSaveKeys()
		{
		}
		
		#region Constructors
		public CableTypes() : base() {}
	
		public CableTypes(DataRow row) : base(row) {}
		#endregion
		
		#region Overrides
		protected override IMetadata Meta
		{
			get { return CableTypesMetadata.Meta(); }
		}

		protected override esCableTypesQuery GetDynamicQuery()
		{
			// The query is built lazily, on this entity's connection and load delegate, the same
			// way as in Query below.
			if (this.query == null)
			{
				this.query = new CableTypesQuery();
	            this.InitQuery(this.query);
			}
	        return this.query;
		}
		
		
		#endregion
		
		[BrowsableAttribute(false)] 
		public CableTypesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new CableTypesQuery();
	                this.InitQuery(this.query);
				}
	            return this.query;
			}
		}
		
		/// <summary>
		/// Forces the next Query or GetDynamicQuery access to start from a new query with no Where
		/// conditions.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}
		
		public bool Load(
		    CableTypesQuery query)
		{
			// Replaces the cached query with the caller's and rewires its load delegate and
			// connection to this entity. The result is whatever the query's Load reports.
			this.query = query;
            this.InitQuery(this.query);
		    return this.Query.Load();
		}
	}
}
