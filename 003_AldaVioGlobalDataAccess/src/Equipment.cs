/*
 * Extends the generated esEquipment entity with related records that are created on first access:
 * Inputs, KitsItems and Outputs rows keyed to this equipment, Kits reached through the KitsItems
 * association, and one parent Manufacturers record. Each related object is cached in a private
 * field and registered with the entity under its property name, so it is saved together with this
 * entity: the manufacturer through the pre-save list, the child collections through the post-save
 * list. ApplyPreSaveKeys copies the manufacturer's ManuGUID into FKManufacturer. ApplyPostSaveKeys
 * stamps this entity's EquipmentGUID onto every newly added child row. MarkAsDeleted writes a
 * tombstone row through the owning collection before deleting, and two in-memory values, TagString
 * and IsInCommunity, are exposed for data binding.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.GlobalDataAccess
{	
	[Serializable]
	[DebuggerDisplay("Equipment ({EquipmentGUID})")]
	public class Equipment : esEquipment
	{
		#region Input
		
		/// <summary>
		/// Used internally for retrieving Equipment using the FK_Equip
		/// foreign key on the Inputs table.
		/// </summary>
		[XmlIgnore]
		public InputsCollection InputsCollectionByFKEquip
		{
			// On first read, builds the collection on this entity's connection name and registers
			// it for post-save under the property name. Later reads return the same cached
			// instance, so it is not reloaded even if EquipmentGUID changes afterwards.
			get
			{
				if(_InputsCollectionByFKEquip == null)
				{
					_InputsCollectionByFKEquip = new InputsCollection();
					_InputsCollectionByFKEquip.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("InputsCollectionByFKEquip", _InputsCollectionByFKEquip);
					
					// A null EquipmentGUID means no stored row can reference this entity yet, so
					// the collection is left empty and never queried.
					if (!this.EquipmentGUID.HasValue)
					{
						// new, don't load the collection
					}
					else
					{
						_InputsCollectionByFKEquip.Query.Where(_InputsCollectionByFKEquip.Query.FKEquip == this.EquipmentGUID);
						_InputsCollectionByFKEquip.Query.Load();

						// Auto-hookup Foreign Keys
						_InputsCollectionByFKEquip.fks.Add("FK_Equip", this.EquipmentGUID);
					}
				}

				return _InputsCollectionByFKEquip;
			}
			
			// The setter accepts only null and throws on any other value. Setting null discards
			// the cached collection and its post-save entry, so the dropped rows are not saved and
			// the next read reloads them from the database.
			set
			{
				if(value != null)
					throw new Exception("'value' Must be null");
					
				if (_InputsCollectionByFKEquip != null) 
				{ 
					this.RemovePostSave("InputsCollectionByFKEquip");
					_InputsCollectionByFKEquip = null;
				}
			} 
		}
		
		private InputsCollection _InputsCollectionByFKEquip;
		#endregion
		
		#region Kits - Many To Many (Assocations)
		/// <summary>
		/// Used internally for retrieving Kits through the KitsItems association table.
		/// </summary>
		[XmlIgnore]
		public KitsCollection UpToKitsCollection
		{
			// Unlike the foreign-key collections, loading is handed to
			// ManyToManyEquipmentCollection, and this entity's GUID is passed even when it is
			// null.
			get
			{
				if(_UpToKitsCollection == null)
				{
					_UpToKitsCollection = new KitsCollection();
					_UpToKitsCollection.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("UpToKitsCollection", _UpToKitsCollection);
					_UpToKitsCollection.ManyToManyEquipmentCollection(this.EquipmentGUID);
				}

				return _UpToKitsCollection;
			}
			
			set
			{
				if(value != null)
					throw new Exception("'value' Must be null");
					
				if (_UpToKitsCollection != null) 
				{ 
					this.RemovePostSave("UpToKitsCollection");
					_UpToKitsCollection = null;
				}
			} 
		}

		/// <summary>
		/// 'Associates' a Kits to this object through the KitsItems
		/// many to many association table.
		/// </summary>
		public void AssociateKitsCollection(Kits entity)
		{
			// Queues a new KitsItems row in _KitsItemsCollection, which is created and registered
			// for post-save on first use. The row is inserted when this entity is saved. If this
			// entity is still new, its null PkEquipGUID is filled in later by ApplyPostSaveKeys.
			if (this._KitsItemsCollection == null)
			{
				this._KitsItemsCollection = new KitsItemsCollection();
				this._KitsItemsCollection.es.Connection.Name = this.es.Connection.Name;
				this.SetPostSave("KitsItemsCollection", this._KitsItemsCollection);
			}

			KitsItems obj = this._KitsItemsCollection.AddNew();
			obj.PkEquipGUID = this.EquipmentGUID;
			obj.PkKitGUID = entity.KitsGUID;
		}
		
		/// <summary>
		/// 'Dissociates' Kits from this object through the KitsItems
		/// many to many association table.
		/// 
		/// Dissociations do not take place until this object is saved.
		/// </summary>
		public void DissociateKitsCollection(Kits entity)
		{
			if (this._KitsItemsCollection == null)
			{
				this._KitsItemsCollection = new KitsItemsCollection();
				this._KitsItemsCollection.es.Connection.Name = this.es.Connection.Name;
				this.SetPostSave("KitsItemsCollection", this._KitsItemsCollection);
			}

			// AcceptChanges turns the new row from added into unchanged existing data.
			// MarkAsDeleted then flags it, so saving issues a delete for this key pair instead of
			// an insert. Because the row is no longer added, ApplyPostSaveKeys skips it, so
			// EquipmentGUID must already be set when this is called.
			KitsItems obj = this._KitsItemsCollection.AddNew();
			obj.PkEquipGUID = this.EquipmentGUID;
			obj.PkKitGUID = entity.KitsGUID;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
		}

		private KitsCollection _UpToKitsCollection;
		/// <summary>
		/// Holds only pending associations and dissociations and is never loaded from the database.
		/// It is separate from _KitsItemsCollectionByPkEquipGUID.
		/// </summary>
		private KitsItemsCollection _KitsItemsCollection;
		#endregion
			
		#region KitsItems
		
		/// <summary>
		/// Used internally for retrieving Equipment using the PkEquipGUID
		/// foreign key on the KitsItems table.
		/// </summary>
		[XmlIgnore]
		public KitsItemsCollection KitsItemsCollectionByPkEquipGUID
		{
			// Uses the same lazy load as the Inputs collection, filtering KitsItems on
			// PkEquipGUID. Its added rows are keyed by ApplyPostSaveKeys, just like the rows from
			// AssociateKitsCollection.
			get
			{
				if(_KitsItemsCollectionByPkEquipGUID == null)
				{
					_KitsItemsCollectionByPkEquipGUID = new KitsItemsCollection();
					_KitsItemsCollectionByPkEquipGUID.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("KitsItemsCollectionByPkEquipGUID", _KitsItemsCollectionByPkEquipGUID);
					
					if (!this.EquipmentGUID.HasValue)
					{
						// new, don't load the collection
					}
					else
					{
						_KitsItemsCollectionByPkEquipGUID.Query.Where(_KitsItemsCollectionByPkEquipGUID.Query.PkEquipGUID == this.EquipmentGUID);
						_KitsItemsCollectionByPkEquipGUID.Query.Load();

						// Auto-hookup Foreign Keys
						_KitsItemsCollectionByPkEquipGUID.fks.Add("PkEquipGUID", this.EquipmentGUID);
					}
				}

				return _KitsItemsCollectionByPkEquipGUID;
			}
			
			set
			{
				if(value != null)
					throw new Exception("'value' Must be null");
					
				if (_KitsItemsCollectionByPkEquipGUID != null) 
				{ 
					this.RemovePostSave("KitsItemsCollectionByPkEquipGUID");
					_KitsItemsCollectionByPkEquipGUID = null;
				}
			} 
		}
		
		private KitsItemsCollection _KitsItemsCollectionByPkEquipGUID;
		#endregion
		
		#region OutputsCollectionByFkEquipment - Zero To Many
		
		/// <summary>
		/// Used internally for retrieving Equipment using the FkEquipment
		/// foreign key on the Outputs table.
		/// </summary>
		[XmlIgnore]
		public OutputsCollection OutputsCollectionByFkEquipment
		{
			// Uses the same lazy load pattern, filtering Outputs on FkEquipment.
			get
			{
				if(_OutputsCollectionByFkEquipment == null)
				{
					_OutputsCollectionByFkEquipment = new OutputsCollection();
					_OutputsCollectionByFkEquipment.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("OutputsCollectionByFkEquipment", _OutputsCollectionByFkEquipment);
					
					if (!this.EquipmentGUID.HasValue)
					{
						// new, don't load the collection
					}
					else
					{
						_OutputsCollectionByFkEquipment.Query.Where(_OutputsCollectionByFkEquipment.Query.FkEquipment == this.EquipmentGUID);
						_OutputsCollectionByFkEquipment.Query.Load();

						// Auto-hookup Foreign Keys
						_OutputsCollectionByFkEquipment.fks.Add("FkEquipment", this.EquipmentGUID);
					}
				}

				return _OutputsCollectionByFkEquipment;
			}
			
			set
			{
				if(value != null)
					throw new Exception("'value' Must be null");
					
				if (_OutputsCollectionByFkEquipment != null) 
				{ 
					this.RemovePostSave("OutputsCollectionByFkEquipment");
					_OutputsCollectionByFkEquipment = null;
				}
			} 
		}
		
		private OutputsCollection _OutputsCollectionByFkEquipment;
		#endregion

				
		#region Manufacturers - Many To One
		/// <summary>
		/// Many to One
		/// Foreign Key Name - FK_Manufacturer
		/// </summary>
		[XmlIgnore]
		public Manufacturers UpToManufacturersByFKManufacturer
		{
			get
			{
				// Loads only when nothing is cached and FKManufacturer is set, so a null key makes
				// the getter return null. The parent is registered for pre-save because its
				// ManuGUID is copied into FKManufacturer by ApplyPreSaveKeys before this row is
				// written.
				if(_UpToManufacturersByFKManufacturer == null && FKManufacturer != null)
				{
					_UpToManufacturersByFKManufacturer = new Manufacturers();
					_UpToManufacturersByFKManufacturer.es.Connection.Name = this.es.Connection.Name;
					this.SetPreSave("UpToManufacturersByFKManufacturer", _UpToManufacturersByFKManufacturer);
					_UpToManufacturersByFKManufacturer.Query.Where(_UpToManufacturersByFKManufacturer.Query.ManuGUID == this.FKManufacturer);
					_UpToManufacturersByFKManufacturer.Query.Load();
				}
				
				return _UpToManufacturersByFKManufacturer;
			}
			
			set
			{
				// The old pre-save registration is dropped first, so a replaced manufacturer is
				// not saved with this entity. Assigning null clears both the key and the cache.
				// Assigning a record copies its ManuGUID immediately, and ApplyPreSaveKeys copies
				// it again at save time.
				this.RemovePreSave("UpToManufacturersByFKManufacturer");

				if (value == null)
				{
					this.FKManufacturer = null;
					_UpToManufacturersByFKManufacturer = null;
				}
				else
				{
					this.FKManufacturer = value.ManuGUID;
					_UpToManufacturersByFKManufacturer = value;
					this.SetPreSave("UpToManufacturersByFKManufacturer", _UpToManufacturersByFKManufacturer);
				}
			}
		}
		#endregion
		
		
		/// <summary>
		/// Publishes the three foreign-key child collections as hierarchical properties, each
		/// paired with a blank item of its element type. The Kits association and the manufacturer
		/// are not listed.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			props.Add(new esPropertyDescriptor(this, "InputsCollectionByFKEquip", typeof(InputsCollection), new Inputs()));
			props.Add(new esPropertyDescriptor(this, "KitsItemsCollectionByPkEquipGUID", typeof(KitsItemsCollection), new KitsItems()));
			props.Add(new esPropertyDescriptor(this, "OutputsCollectionByFkEquipment", typeof(OutputsCollection), new Outputs()));
			return props;
		}
		
		protected override void ApplyPreSaveKeys()    	
    	{

			// Skipped for a deleted entity, so deleting never rewrites FKManufacturer. Otherwise
			// the cached manufacturer's ManuGUID overwrites the column.
			if (!this.es.IsDeleted && this._UpToManufacturersByFKManufacturer != null)
			{
				this.FKManufacturer = this._UpToManufacturersByFKManufacturer.ManuGUID;
			}
    	}
		
		/// <summary>
		/// Copies EquipmentGUID into every row still marked added in the four cached collections.
		/// Collections that were never read stay null and are skipped, and existing or deleted rows
		/// keep their keys.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			if(this._InputsCollectionByFKEquip != null)
			{
				foreach(Inputs obj in this._InputsCollectionByFKEquip)
				{
					if(obj.es.IsAdded)
					{
						obj.FKEquip = this.EquipmentGUID;
					}
				}
			}
			
			if(this._KitsItemsCollection != null)
			{
				foreach(KitsItems obj in this._KitsItemsCollection)
				{
					if(obj.es.IsAdded)
					{
						obj.PkEquipGUID = this.EquipmentGUID;
					}
				}
			}

			if(this._KitsItemsCollectionByPkEquipGUID != null)
			{
				foreach(KitsItems obj in this._KitsItemsCollectionByPkEquipGUID)
				{
					if(obj.es.IsAdded)
					{
						obj.PkEquipGUID = this.EquipmentGUID;
					}
				}
			}

			if(this._OutputsCollectionByFkEquipment != null)
			{
				foreach(Outputs obj in this._OutputsCollectionByFkEquipment)
				{
					if(obj.es.IsAdded)
					{
						obj.FkEquipment = this.EquipmentGUID;
					}
				}
			}

		}
		
		protected override void ApplyPostOneSaveKeys()
		{
		}
		
		#region Constructors
		public Equipment()
		{
		}

		public Equipment(DataRow row) : base(row)
		{
		}
		#endregion

		#region Dynamic Query Engine Support
		protected override IMetadata Meta
		{
			get
			{
				return EquipmentMetadata.Meta();
			}
		}
	
		/// <summary>
		/// GetDynamicQuery and Query both create the EquipmentQuery on first use and pass it
		/// through InitQuery. They share one cached instance until QueryReset clears it.
		/// </summary>
		protected override esEquipmentQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new EquipmentQuery();		
				this.InitQuery(this.query);
			}

			return this.query;
		}
		
		[BrowsableAttribute(false)]
		public EquipmentQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new EquipmentQuery();
					this.InitQuery(this.query);
				}
				
				return this.query;
			}
		}
		
		/// <summary>
		/// Dropping the cached query means the next Query access starts again with no conditions.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}
		
		/// <summary>
		/// Allows you to JOIN to another tables in a single Dynamic Query
		/// </summary>
		public bool Load(EquipmentQuery query)
		{
			// Replaces the cached query with the caller's query, for example one with joins, and
			// wires it to this entity through InitQuery before Load runs. Returns whatever Load
			// reports.
			this.query = query;
		
			this.InitQuery(this.query);
			
			return this.Query.Load();
		}

		private EquipmentQuery query;
		#endregion
		
		#region " Tombstone Methodology "
		
		/// <summary>
		/// Only an entity that belongs to an EquipmentCollection gets a tombstone; a standalone
		/// entity is simply marked deleted. The tombstone lookup runs on the same connection as the
		/// collection's tombstones.
		/// </summary>
		public override void MarkAsDeleted()
		{
			EquipmentCollection coll = (EquipmentCollection)this.Collection;
			if(coll != null)
			{
				EquipmentTombstonesCollection tombstones = coll.GetTombstonesCollection();
				EquipmentTombstonesCollection selTombs = new EquipmentTombstonesCollection();
				selTombs.es.Connection = tombstones.es.Connection;
				selTombs.Query.Where(selTombs.Query.DeletedPK.Equal(this.EquipmentGUID));
				// Load reports false when no tombstone with this GUID exists, so repeated deletes
				// of one key add at most one tombstone row from a stored match.
				if(!selTombs.Query.Load())
				{
					EquipmentTombstones deleted = tombstones.AddNew();
					deleted.DeletedDate = System.DateTime.Now;
					deleted.DeletedPK = this.EquipmentGUID;
					System.Console.WriteLine("Added Tombstone");
				}
			}
			base.MarkAsDeleted();
		}

		#endregion

		/// <summary>
		/// These are plain in-memory fields, not part of the row data. They reach data binding only
		/// through GetLocalBindingProperties.
		/// </summary>
		private string tagString;
		private bool isInCommunity;

		public string TagString
		{
			get { return tagString; }
			set { tagString = value; }
		}

		public bool IsInCommunity
		{
			get { return isInCommunity; }
			set { isInCommunity = value; }
		}

		/// <summary>
		/// Adds IsInCommunity and TagString as bindable descriptors looked up by name, so the
		/// strings must match the property names exactly.
		/// </summary>
		protected override List<esPropertyDescriptor> GetLocalBindingProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			esPropertyDescriptor isInCommunityProperty = new esPropertyDescriptor(this, "IsInCommunity", typeof(Boolean));
			props.Add(isInCommunityProperty);
			esPropertyDescriptor tagStringProperty = new esPropertyDescriptor(this, "TagString", typeof(String));
			props.Add(tagStringProperty);
			return props;
		}

		public override string ToString()
		{
			// Gives, for example, "EquipmentName: Mixer". A null name formats as "EquipmentName:
			// ".
			return string.Format("EquipmentName: {0}",this.EquipmentName);		
		}
		
	}
}
