/*
 * Concrete entity for one kit/equipment link row, layered on esKitsItems, that supplies metadata,
 * owns a lazily created query and adds lazy navigation to the parent Equipment and Kits records.
 * The query built by GetDynamicQuery or Query is wired through InitQuery so loaded rows flow back
 * into this entity, and Load swaps in a caller's query first. Navigation getters register the
 * loaded parent as a pre-save object, and ApplyPreSaveKeys copies the parents' GUIDs into the key
 * columns before a save. MarkAsDeleted adds a tombstone keyed by PkEquipGUID to the owning
 * collection's tombstone collection unless the database already holds one for that key.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess
{	
	[Serializable]
	[DebuggerDisplay("KitsItems ({PkKitGUID},{PkEquipGUID})")]
	public class KitsItems : esKitsItems
	{
		public KitsItems()
		{

		}
	
		public KitsItems(DataRow row)
			: base(row)
		{

		}
	
		#region Custom Properties
		/// <summary>
		/// Column lookups such as SetProperty's FindByPropertyName in the base class go through
		/// this metadata.
		/// </summary>
		override protected IMetadata Meta {get {return KitsItemsMetadata.Meta();}}
		
		#endregion
		
		#region Dynamic Query Handling
		
		/// <summary>
		/// Shared by GetDynamicQuery, Query and Load; it stays null until first use and again after
		/// QueryReset.
		/// </summary>
		private KitsItemsQuery query;
		/// <summary>
		/// Overrides the base hook that returns null, so LoadByPrimaryKeyDynamic gets a real query
		/// bound to this entity through InitQuery.
		/// </summary>
		override protected esKitsItemsQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
			    this.query = new KitsItemsQuery();
				this.InitQuery(this.query);
			}
			
			return this.query;
		}
		
		[BrowsableAttribute(false)]
		public KitsItemsQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new KitsItemsQuery();
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}
		
		/// <summary>
		/// Dropping the cached query makes the next Query or GetDynamicQuery access build a fresh
		/// one, discarding any earlier Where clauses.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}
        
		/// <summary>
		/// Replaces the cached query with the caller's one; InitQuery must run before loading so
		/// the results populate this entity through OnQueryLoaded, which throws if more than one
		/// row comes back.
		/// </summary>
		public bool Load(KitsItemsQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
        
		public override void MarkAsDeleted()
		{
			KitsItemsCollection coll =	(KitsItemsCollection) this.Collection;
			
			// Only an entity held in a collection gets a tombstone; a standalone entity goes
			// straight to the base deletion.
			if(coll != null)
			{
				KitsItemsTombstonesCollection tombCollection = coll.GetTombstonesCollection();
				// A separate collection on the same connection does the lookup, so loading it does
				// not add rows to tombCollection itself.
				KitsItemsTombstonesCollection tombstones = new KitsItemsTombstonesCollection();
				tombstones.es.Connection = tombCollection.es.Connection;
				KitsItemsTombstones tomb;

                tombstones.Query.Where(tombstones.Query.DeletedPK.Equal(this.PkEquipGUID));
                
                // Load returns false when no stored tombstone has this DeletedPK, so deleting an
                // already tombstoned key adds nothing new.
                if (!tombstones.Query.Load())
				{				
					tomb = tombCollection.AddNew();
                    tomb.DeletedDate = DateTime.Now;
					tomb.DeletedPK = this.PkEquipGUID;
					Console.WriteLine("Added Tombstone");
				}
            }
			
			// Runs after the tombstone step whether or not a collection was present.
			base.MarkAsDeleted();
		}

        #endregion

		#region Navigation Properties

		[XmlIgnore]
		public Equipment UpToEquipmentByPkEquipGUID
		{
			get
			{
				// The parent is fetched once and cached; the PkEquipGUID setter clears the cache
				// so the next read reloads it. With a null key the getter returns null without
				// querying.
				if(_UpToEquipmentByPkEquipGUID == null)
				{
					if(this.PkEquipGUID != null)
					{
						_UpToEquipmentByPkEquipGUID = new Equipment();
						// Uses the same connection name as this entity so the lookup reads from
						// the same database.
						_UpToEquipmentByPkEquipGUID.es.Connection.Name = this.es.Connection.Name;
						// Registered as a pre-save object so ApplyPreSaveKeys can copy its GUID
						// into PkEquipGUID before saving.
						this.SetPreSave("UpToEquipmentByPkEquipGUID", _UpToEquipmentByPkEquipGUID);

						EquipmentQuery query = _UpToEquipmentByPkEquipGUID.Query;
                        query.Where(_UpToEquipmentByPkEquipGUID.Query.EquipmentGUID == this.PkEquipGUID);
						query.Load();
					}
				}
				
				return _UpToEquipmentByPkEquipGUID;
			}
			
			set
			{
				this.RemovePreSave("UpToEquipmentByPkEquipGUID");
				

				// Compared before the key is reassigned, because setting PkEquipGUID below clears
				// the cached field.
				bool changed = _UpToEquipmentByPkEquipGUID != value;

				if(value == null)
				{
					this.PkEquipGUID = null;
					_UpToEquipmentByPkEquipGUID = null;
				}
				else
				{
					// The key is set first because its setter nulls the cached parent; assigning
					// the field afterwards restores it.
					this.PkEquipGUID = value.EquipmentGUID;
					_UpToEquipmentByPkEquipGUID = value;
					this.SetPreSave("UpToEquipmentByPkEquipGUID", _UpToEquipmentByPkEquipGUID);
				}
				
				// The key setter already raised this name when the key changed; this raises it
				// again only if a different object was assigned.
				if(changed)
				{
					OnPropertyChanged("UpToEquipmentByPkEquipGUID");
				}
			}
		}
		
		[XmlIgnore]
		public Kits UpToKitsByPkKitGUID
		{
			get
			{
				// Same lazy load and caching as the Equipment getter, matching PkKitGUID against
				// KitsGUID.
				if(_UpToKitsByPkKitGUID == null)
				{
					if(this.PkKitGUID != null)
					{
						_UpToKitsByPkKitGUID = new Kits();
						_UpToKitsByPkKitGUID.es.Connection.Name = this.es.Connection.Name;
						this.SetPreSave("UpToKitsByPkKitGUID", _UpToKitsByPkKitGUID);

						KitsQuery query = _UpToKitsByPkKitGUID.Query;
                        query.Where(_UpToKitsByPkKitGUID.Query.KitsGUID == this.PkKitGUID);
						query.Load();
					}
				}
				
				return _UpToKitsByPkKitGUID;
			}
			
			set
			{
				this.RemovePreSave("UpToKitsByPkKitGUID");
				

				bool changed = _UpToKitsByPkKitGUID != value;

				if(value == null)
				{
					this.PkKitGUID = null;
					_UpToKitsByPkKitGUID = null;
				}
				else
				{
					// As above, the key goes first because its setter clears _UpToKitsByPkKitGUID.
					this.PkKitGUID = value.KitsGUID;
					_UpToKitsByPkKitGUID = value;
					this.SetPreSave("UpToKitsByPkKitGUID", _UpToKitsByPkKitGUID);
				}
				
				if(changed)
				{
					OnPropertyChanged("UpToKitsByPkKitGUID");
				}
			}
		}
		#endregion
		
		#region Protected/Private Properties
        protected override List<esPropertyDescriptor> GetHierarchicalProperties()
        {
            List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
            
            return props;
        }
		#endregion

		#region ApplyPreSaveKeys

		/// <summary>
		/// Skipped for deleted rows; otherwise a parent assigned or loaded through navigation
		/// overwrites the key column with its current GUID, so the link follows the parent even if
		/// its GUID changed after assignment.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			if(!this.es.IsDeleted && this._UpToEquipmentByPkEquipGUID != null)
			{
				this.PkEquipGUID = this._UpToEquipmentByPkEquipGUID.EquipmentGUID;
			}
			if(!this.es.IsDeleted && this._UpToKitsByPkKitGUID != null)
			{
				this.PkKitGUID = this._UpToKitsByPkKitGUID.KitsGUID;
			}
		}

		#endregion

		protected override void ApplyPostSaveKeys()
		{
		}
		
		protected override void ApplyPostOneSaveKeys()
		{
		}
	}
}
