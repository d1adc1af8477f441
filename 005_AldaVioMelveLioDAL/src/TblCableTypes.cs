/*
 * Represents one cable-type row and gives it a lazily loaded collection of related cable-pair
 * rows. The first read of TblCablePairsCollectionByCableTypeID builds that collection, loads the
 * pairs whose CableTypeID matches this entity, and registers it for post-save handling.
 * ApplyPostSaveKeys then copies this entity's CableTypeID into each newly added child.
 * GetDynamicQuery creates the query on demand and caches it until QueryReset clears it or Load
 * replaces it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("TblCableTypes" + " ({" + "CableTypeID" + "})")]
	public class TblCableTypes : esTblCableTypes
	{
		#region Collection Properties
		
		#region TblCablePairsCollectionByCableTypeID - Zero To Many
		/// <summary>
		/// This property is left out of XML serialization. The getter creates, loads and caches the
		/// children, and the setter accepts only null, which drops the cache.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public TblCablePairsCollection TblCablePairsCollectionByCableTypeID
		{
			get 
			{
				// The collection is built only once, so later reads return the cached instance
				// even if CableTypeID has changed since.
				if(this._TblCablePairsCollectionByCableTypeID == null) 
				{
					this._TblCablePairsCollectionByCableTypeID = new TblCablePairsCollection();
					// The children use the parent's named connection, so they load and save
					// through the same database.
					this._TblCablePairsCollectionByCableTypeID.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("TblCablePairsCollectionByCableTypeID", this._TblCablePairsCollectionByCableTypeID);
                    // An entity without a key gets an empty, unloaded collection. Children added
                    // to it receive the key later in ApplyPostSaveKeys.
                    if (this.CableTypeID.HasValue)
                    {
                        this._TblCablePairsCollectionByCableTypeID.Query.Where(this._TblCablePairsCollectionByCableTypeID.Query.CableTypeID == this.CableTypeID);
                        this._TblCablePairsCollectionByCableTypeID.Query.Load();
                        this._TblCablePairsCollectionByCableTypeID.fks.Add("CableTypeID", this.CableTypeID);
                    }
                }

				return this._TblCablePairsCollectionByCableTypeID;
			}
			
			set
			{ 
                // Assigning null discards the cached collection and its post-save registration, so
                // the next read reloads from the database. Any other value throws.
                if (value != null) throw new Exception("'value' Must be null"); 
				
				if(this._TblCablePairsCollectionByCableTypeID != null) 
				{ 
					this.RemovePostSave("TblCablePairsCollectionByCableTypeID"); 
					this._TblCablePairsCollectionByCableTypeID = null;
					
                } 
			} 			
		}
		#endregion
		
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			props.Add(new esPropertyDescriptor(this, "TblCablePairsCollectionByCableTypeID", typeof(TblCablePairsCollection), new TblCablePairs()));
			return props;
		}
		#endregion
		
        #region esPreSaveKeys
		protected override void ApplyPreSaveKeys()
		{
		}
		
		/// <summary>
		/// Runs after this entity is saved and copies its CableTypeID into every child whose
		/// es.IsAdded is set; existing children keep their value. Nothing happens if the getter was
		/// never read, because the field is still null.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			if(this._TblCablePairsCollectionByCableTypeID != null)
			{
                foreach (TblCablePairs obj in this._TblCablePairsCollectionByCableTypeID)
				{
                    if (obj.es.IsAdded)
					{
						obj.CableTypeID = this.CableTypeID;
					}
				}
			}
		}
		
		protected override void ApplyPostOneSaveKeys()
		{
		}

        #endregion

        #region IMetadataAware Members

        #endregion



        #region Constructors
		
        public TblCableTypes() : base()
        {
        }
		
        public TblCableTypes(DataRow row) : base(row)
        {
        }
        #endregion
		
		#region Query Logic
		protected override IMetadata Meta
		{
			get { return TblCableTypesMetadata.Meta(); }
		}
		
		/// <summary>
		/// Creates the query on first use and wires it through InitQuery. The same instance is
		/// reused until QueryReset sets the field back to null.
		/// </summary>
		protected override esTblCableTypesQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblCableTypesQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		[System.ComponentModel.Browsable(false)]
		public TblCableTypesQuery Query
		{
			get { return this.GetDynamicQuery() as TblCableTypesQuery; }
		}
		
		public void QueryReset()
		{
            this.query = null;
		}
		
        /// <summary>
        /// Replaces the cached query with one the caller built, wires it to this entity and returns
        /// the result of Load.
        /// </summary>
        public bool Load(TblCableTypesQuery query)
        {
            this.query = query;
            this.InitQuery(this.query);
            return this.Query.Load();
        }
		
		#region Underlying Query Types
		private TblCableTypesQuery query;
		#endregion
		#endregion
		
		#region Private Variables

        private TblCablePairsCollection _TblCablePairsCollectionByCableTypeID;

		#endregion
    }
}
