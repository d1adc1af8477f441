/*
 * Kits entity that adds navigation to related rows on top of esKits: equipment reached through the
 * KitsItems link table, the KitsItems rows keyed by this kit, and a parent Manufacturers record.
 * Each navigation is loaded lazily on first get and takes this entity's connection name. It is
 * registered with SetPostSave or SetPreSave so a hierarchical save writes it after or before this
 * kit. ApplyPreSaveKeys copies the manufacturer's key into FKManuID before the save, and
 * ApplyPostSaveKeys stamps this kit's KitsGUID into newly added link rows after it. MarkAsDeleted
 * records a tombstone in the owning collection's tombstone table, which KitsCollection.Sync later
 * reads.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[DebuggerDisplay("Kits ({KitsGUID})")]
	public class Kits : esKits
	{
		/// <summary>
		/// Built on the first get of UpToEquipmentCollection; null means it has not been loaded
		/// yet.
		/// </summary>
		private EquipmentCollection _UpToEquipmentCollection;
		/// <summary>
		/// Link rows created by AssociateEquipmentCollection and DissociateEquipmentCollection; it
		/// holds the pending inserts and deletes that are saved after this kit.
		/// </summary>
		private KitsItemsCollection _KitsItemsCollection;
		private KitsItemsCollection _KitsItemsCollectionByPkKitGUID;
		
		#region UpToEquipmentCollection - Zero To Many - Kits_Items_FK_KitsItems_Kits_FK - Kits_Items_FK_KitsItems_Equipment_FK
		
		[XmlIgnore]
		public EquipmentCollection UpToEquipmentCollection
		{
			get
			{
				if(this._UpToEquipmentCollection == null)
				{
					this._UpToEquipmentCollection = new EquipmentCollection();
					this._UpToEquipmentCollection.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("UpToEquipmentCollection", this._UpToEquipmentCollection);
					
					// Loads the equipment joined through KitsItems for the current KitsGUID. The
					// load runs only once, so a later KitsGUID change has no effect until the
					// setter clears the cache.
					this._UpToEquipmentCollection.ManyToManyKitsCollection(this.KitsGUID);
					
				}

				return this._UpToEquipmentCollection;
			}
			
			set 
			{ 
				// Only null is accepted. Setting null drops the cached collection and its
				// post-save registration, so the next get reloads from the database.
				if (value != null) throw new Exception("'value' Must be null"); 

				if(this._UpToEquipmentCollection != null) 
				{ 
					this.RemovePostSave("UpToEquipmentCollection"); 
					this._UpToEquipmentCollection = null;
					
					this.OnPropertyChanged("UpToEquipmentCollection");
				} 
			} 			
		}

		// ASSOCIATE EquipmentCollection to KitsCollection in Every Instance
		public void AssociateEquipmentCollection(Equipment entity)
		{
			if (this._KitsItemsCollection == null)
			{
				this._KitsItemsCollection = new KitsItemsCollection();
				this._KitsItemsCollection.es.Connection.Name = this.es.Connection.Name;
				this.SetPostSave("KitsItemsCollection", this._KitsItemsCollection);
			}

			// AddNew marks the row as added, so saving inserts a link row that pairs this kit with
			// the equipment.
			KitsItems obj = this._KitsItemsCollection.AddNew();
			// If KitsGUID is not assigned yet, ApplyPostSaveKeys fills it in on added rows once
			// the kit is saved.
			obj.PkKitGUID = this.KitsGUID;
			obj.PkEquipGUID = entity.EquipmentGUID;
		}

		// DISASSOCIATE EquipmentCollection from KitsCollection in Every Instance
		public void DissociateEquipmentCollection(Equipment entity)
		{
			if (this._KitsItemsCollection == null)
			{
				this._KitsItemsCollection = new KitsItemsCollection();
				this._KitsItemsCollection.es.Connection.Name = this.es.Connection.Name;
				this.SetPostSave("KitsItemsCollection", this._KitsItemsCollection);
			}

			KitsItems obj = this._KitsItemsCollection.AddNew();
			obj.PkKitGUID = this.KitsGUID;
			obj.PkEquipGUID = entity.EquipmentGUID;
			// AcceptChanges turns the new row into an unchanged one, so MarkAsDeleted schedules a
			// delete of the existing link with these keys instead of an insert.
			obj.AcceptChanges();
			obj.MarkAsDeleted();
		}
		#endregion
		

		#region KitsItemsCollectionByPkKitGUID - Zero To Many
		
		[XmlIgnore]
		public KitsItemsCollection KitsItemsCollectionByPkKitGUID
		{
			get
			{
				if(this._KitsItemsCollectionByPkKitGUID == null)
				{
					this._KitsItemsCollectionByPkKitGUID = new KitsItemsCollection();
					this._KitsItemsCollectionByPkKitGUID.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("KitsItemsCollectionByPkKitGUID", this._KitsItemsCollectionByPkKitGUID);
				
					// A kit with no KitsGUID gets an empty collection and no database query.
					if (this.KitsGUID.HasValue)
					{
						this._KitsItemsCollectionByPkKitGUID.Query.Where(this._KitsItemsCollectionByPkKitGUID.Query.PkKitGUID == this.KitsGUID);
						this._KitsItemsCollectionByPkKitGUID.Query.Load();

						// Auto-hookup Foreign Keys
						this._KitsItemsCollectionByPkKitGUID.fks.Add("PkKitGUID", this.KitsGUID);
					}
				}

				return this._KitsItemsCollectionByPkKitGUID;
			}
			
			set 
			{ 
				if (value != null) throw new Exception("'value' Must be null"); 

				if(this._KitsItemsCollectionByPkKitGUID != null) 
				{ 
					this.RemovePostSave("KitsItemsCollectionByPkKitGUID"); 
					this._KitsItemsCollectionByPkKitGUID = null;
					
					this.OnPropertyChanged("KitsItemsCollectionByPkKitGUID");
				} 
			} 			
		}
		#endregion
		
		#region UpToManufacturersByFKManuID - Many To One
		
		[XmlIgnore]
		public Manufacturers UpToManufacturersByFKManuID
		{
			get
			{
				// Loads only when FKManuID is set; with no FKManuID the getter returns null
				// without querying.
				if(this._UpToManufacturersByFKManuID == null && FKManuID != null)
				{
					this._UpToManufacturersByFKManuID = new Manufacturers();
					this._UpToManufacturersByFKManuID.es.Connection.Name = this.es.Connection.Name;
					// Registered as pre-save so the manufacturer is saved before this kit and
					// ApplyPreSaveKeys can copy its key.
					this.SetPreSave("UpToManufacturersByFKManuID", this._UpToManufacturersByFKManuID);
					this._UpToManufacturersByFKManuID.Query.Where(this._UpToManufacturersByFKManuID.Query.ManuGUID == this.FKManuID);
					this._UpToManufacturersByFKManuID.Query.Load();
				}
				return this._UpToManufacturersByFKManuID;
			}
			
			set
			{
				// The old pre-save registration is always dropped; it is added again only for a
				// non-null value.
				this.RemovePreSave("UpToManufacturersByFKManuID");

				// Reference comparison, taken before the field is overwritten, decides whether
				// PropertyChanged fires; FKManuID is updated either way.
				bool changed = this._UpToManufacturersByFKManuID != value;

				if(value == null)
				{
					this.FKManuID = null;
					this._UpToManufacturersByFKManuID = null;
				}
				else
				{
					this.FKManuID = value.ManuGUID;
					this._UpToManufacturersByFKManuID = value;
					this.SetPreSave("UpToManufacturersByFKManuID", this._UpToManufacturersByFKManuID);
				} 
				
				if (changed)
				{
					this.OnPropertyChanged("UpToManufacturersByFKManuID");
				}
			}
		}
		#endregion
		
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			
			// Only the KitsItems child collection is exposed for hierarchical binding.
			props.Add(new esPropertyDescriptor(this, "KitsItemsCollectionByPkKitGUID", typeof(KitsItemsCollection), new KitsItems()));
		
			return props;
		}
	
		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PreSave.
		/// </summary>
		override protected void ApplyPreSaveKeys()
		{
			// A deleted kit keeps its FKManuID; otherwise the manufacturer's current key
			// overwrites it.
			if(!this.es.IsDeleted && this._UpToManufacturersByFKManuID != null)
			{
				this.FKManuID = this._UpToManufacturersByFKManuID.ManuGUID;
			}
		}

		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PostSave.
		/// </summary>
		override protected void ApplyPostSaveKeys()
		{
			if(this._KitsItemsCollection != null)
			{
				foreach(KitsItems obj in this._KitsItemsCollection)
				{
					// Only rows still marked as added get the key, because loaded rows already
					// carry it.
					if(obj.es.IsAdded)
					{
						obj.PkKitGUID = this.KitsGUID;
					}
				}
			}
			if(this._KitsItemsCollectionByPkKitGUID != null)
			{
				foreach(KitsItems obj in this._KitsItemsCollectionByPkKitGUID)
				{
					if(obj.es.IsAdded)
					{
						obj.PkKitGUID = this.KitsGUID;
					}
				}
			}
		}
		
		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PostOneSave. Do not call this method.
		/// </summary>
		override protected void ApplyPostOneSaveKeys()
		{
		}		

		public Kits() : base()
		{
		}

		public Kits(DataRow row) : base(row)
		{
		}


		override protected IMetadata Meta
		{
			get { return KitsMetadata.Meta(); }
		}
			

		override protected esKitsQuery GetDynamicQuery()
		{
			// Shares the query field with the Query property, so both return the same instance.
			if (this.query == null)
			{
				this.query = new KitsQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
	
		[Browsable(false)]
		public KitsQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new KitsQuery();
					this.InitQuery(this.query);
				}
	
				return this.query;
			}
		}

		public void QueryReset()
		{
			// The next access to Query builds a fresh KitsQuery.
			this.query = null;
		}
		

		public bool Load(KitsQuery query)
		{
			// The supplied query replaces any cached one and becomes the one Query returns.
			this.query = query;
			this.InitQuery(query);
			
			return this.Query.Load();
		}
		
		KitsQuery query;

		#region MarkedDeleted - For DAL Tombstoning
		
		public override void MarkAsDeleted()
		{
			// Collection is null for a kit that is not held in a collection, and then no tombstone
			// is recorded.
			KitsCollection collection = (KitsCollection)this.Collection;
			if (collection != null)
			{
				KitsTombstonesCollection tombstoneCollection = collection.GetTombstonesCollection();
				KitsTombstonesCollection ndt = new KitsTombstonesCollection();
				ndt.es.Connection = tombstoneCollection.es.Connection;
				// Looks up a saved tombstone for this key. A new one is added to the collection's
				// tombstone table only when none is found, and it is written when
				// KitsCollection.Save saves the tombstones first.
				ndt.Query.Where(ndt.Query.DeletedPK == this.KitsGUID);

				if (!ndt.Query.Load())
				{
					KitsTombstones tombstoneEntity = tombstoneCollection.AddNew();
					// KitsCollection.Sync compares DeletedDate with a row's ModifiedOn to flag
					// rows that were edited after the deletion.
					tombstoneEntity.DeletedDate = DateTime.Now;
					tombstoneEntity.DeletedPK = this.KitsGUID;
				
					System.Console.WriteLine("Added Tombstone");
				}
			}
			base.MarkAsDeleted();
		}
		#endregion
	}
}
