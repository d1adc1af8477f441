/*
 * Concrete Manufacturers entity that adds a cached query, two lazily loaded child collections
 * (Equipment and Kits) and tombstone recording on delete. Query, GetDynamicQuery and Load share
 * one cached ManufacturersQuery, which InitQuery ties to this entity's load callback and
 * connection. Each child collection is loaded on first access, filtered by this row's ManuGUID,
 * and registered to be saved after the parent. After the parent saves, ApplyPostSaveKeys copies
 * ManuGUID into newly added children. MarkAsDeleted queues a tombstone row in the parent
 * collection's tombstone collection before the base delete.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Collections.Generic;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[DebuggerDisplay("Manufacturers ({ManuGUID})")]
	public class Manufacturers : esManufacturers
	{
		#region Constructors
		
		public Manufacturers()
		{
		}
		
		public Manufacturers(DataRow row)
			: base(row)
		{
		}
		
		#endregion
		
		#region Query
		
		override protected IMetadata Meta
		{
			get { return ManufacturersMetadata.Meta(); }
		}
		
		/// <summary>
		/// Shares the query field with Query, so both return the same instance; InitQuery runs
		/// once, when that instance is created.
		/// </summary>
		override protected esManufacturersQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new ManufacturersQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}
		
		[BrowsableAttribute( false )]
		public ManufacturersQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ManufacturersQuery();
					this.InitQuery(this.query);
				}
				return this.query;
			}
		}
		
		/// <summary>
		/// Drops the cached query so the next access builds a fresh one, without the Where clauses
		/// added earlier.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}
		
		/// <summary>
		/// Adopts the caller's query and rewires it to this entity's callback and connection. Query
		/// then returns that non-null instance, and its Load fills this entity through
		/// OnQueryLoaded.
		/// </summary>
		public bool Load(ManufacturersQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		private ManufacturersQuery query;
		
		#endregion
		
		#region EquipmentCollectionByFKManufacturer - Zero To Many
		
		/// <summary>
		/// Prefetch description pairing this ManuGUID with the child's FKManufacturer; saves
		/// cascade from the parent, deletes propagate in neither direction.
		/// </summary>
		static public esPrefetchMap Prefetch_EquipmentCollectionByFKManufacturer
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PropertyName = "EquipmentCollectionByFKManufacturer";
				map.MyColumnName = "ManuGUID";
				map.ParentColumnName = "FKManufacturer";
				map.IsMultiPartKey = false;
				map.PropertyCollectionType = typeof(EquipmentCollection);
				map.ParentSavePropagation = esSaveOperationType.Cascade;
				map.ParentDeletePropagation = esDeleteOperationType.None;
				map.ChildSavePropagation = esSaveOperationType.None;
				map.ChildDeletePropagation = esDeleteOperationType.None;
				return map;
			}
		}

		[XmlIgnore]
		public EquipmentCollection EquipmentCollectionByFKManufacturer
		{
			get
			{
				// The collection is created and loaded only once. Setting the property to null
				// clears the cache, so the next read queries again.
				if(_EquipmentCollectionByFKManufacturer == null)
				{
					_EquipmentCollectionByFKManufacturer = new EquipmentCollection();
					_EquipmentCollectionByFKManufacturer.es.Connection.Name = this.es.Connection.Name;	
					this.SetPostSave("EquipmentCollectionByFKManufacturer", _EquipmentCollectionByFKManufacturer);
					
					// A new manufacturer with no ManuGUID gets an empty, unloaded collection;
					// ApplyPostSaveKeys fills in the key on its added children later.
					if(ManuGUID != null)
					{
						EquipmentQuery query = _EquipmentCollectionByFKManufacturer.Query;
						query.Where(_EquipmentCollectionByFKManufacturer.Query.FKManufacturer == ManuGUID);	
						_EquipmentCollectionByFKManufacturer.Query.Load();
						
						// Auto-hookup Foreign Keys
						_EquipmentCollectionByFKManufacturer.fks.Add("FK_Manufacturer", ManuGUID);
					}
				}

				return _EquipmentCollectionByFKManufacturer;
			}
			
			set
			{
				// Only null is accepted, to discard the cached collection; any other value throws.
				if(value != null) throw new Exception("'value' Must be null");
				
				if(_EquipmentCollectionByFKManufacturer != null)
				{
					this.RemovePostSave("EquipmentCollectionByFKManufacturer");
					_EquipmentCollectionByFKManufacturer = null;
					this.OnPropertyChanged("EquipmentCollectionByFKManufacturer");
				}
			}
		}		
		
		private EquipmentCollection _EquipmentCollectionByFKManufacturer;
		
		#endregion

		#region KitsCollectionByFKManuID - Zero To Many
		
		/// <summary>
		/// Same lazy pattern as the Equipment collection, but it filters on FKManuID and registers
		/// the key under "FKManuID".
		/// </summary>
		static public esPrefetchMap Prefetch_KitsCollectionByFKManuID
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PropertyName = "KitsCollectionByFKManuID";
				map.MyColumnName = "ManuGUID";
				map.ParentColumnName = "FKManuID";
				map.IsMultiPartKey = false;
				map.PropertyCollectionType = typeof(KitsCollection);
				map.ParentSavePropagation = esSaveOperationType.Cascade;
				map.ParentDeletePropagation = esDeleteOperationType.None;
				map.ChildSavePropagation = esSaveOperationType.None;
				map.ChildDeletePropagation = esDeleteOperationType.None;
				return map;
			}
		}

		[XmlIgnore]
		public KitsCollection KitsCollectionByFKManuID
		{
			get
			{
				if(_KitsCollectionByFKManuID == null)
				{
					_KitsCollectionByFKManuID = new KitsCollection();
					_KitsCollectionByFKManuID.es.Connection.Name = this.es.Connection.Name;	
					this.SetPostSave("KitsCollectionByFKManuID", _KitsCollectionByFKManuID);
					
					if(ManuGUID != null)
					{
						KitsQuery query = _KitsCollectionByFKManuID.Query;
						query.Where(_KitsCollectionByFKManuID.Query.FKManuID == ManuGUID);	
						_KitsCollectionByFKManuID.Query.Load();
						
						// Auto-hookup Foreign Keys
						_KitsCollectionByFKManuID.fks.Add("FKManuID", ManuGUID);
					}
				}

				return _KitsCollectionByFKManuID;
			}
			
			set
			{
				if(value != null) throw new Exception("'value' Must be null");
				
				if(_KitsCollectionByFKManuID != null)
				{
					this.RemovePostSave("KitsCollectionByFKManuID");
					_KitsCollectionByFKManuID = null;
					this.OnPropertyChanged("KitsCollectionByFKManuID");
				}
			}
		}		
		
		private KitsCollection _KitsCollectionByFKManuID;
		
		#endregion
		
		// Hierarchical Properties
		
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{ 
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			props.Add(new esPropertyDescriptor(this, "EquipmentCollectionByFKManufacturer", typeof(EquipmentCollection), new Equipment()));
			props.Add(new esPropertyDescriptor(this, "KitsCollectionByFKManuID", typeof(KitsCollection), new Kits()));			
			return props;
		}
		
		#region Utility Functions
		
		protected override void ApplyPreSaveKeys()
		{
		}
		
		/// <summary>
		/// Runs after this entity is saved. Only children in the Added state get the key; existing
		/// children are left unchanged, and collections never read are still null and are skipped.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			if(this._EquipmentCollectionByFKManufacturer != null)
			{
				foreach(Equipment obj in this._EquipmentCollectionByFKManufacturer)
				{
					if(obj.es.IsAdded)
					{
						obj.FKManufacturer = this.ManuGUID;
					}
				}
			}
			if(this._KitsCollectionByFKManuID != null)
			{
				foreach(Kits obj in this._KitsCollectionByFKManuID)
				{
					if(obj.es.IsAdded)
					{
						obj.FKManuID = this.ManuGUID;
					}
				}
			}
		}
		
		protected override void ApplyPostOneSaveKeys()
		{
		}
		
		#endregion
	

		public override void MarkAsDeleted()
		{
			
			{
				// Tombstones are recorded only when this entity belongs to a collection; a
				// standalone entity goes straight to base.MarkAsDeleted.
				ManufacturersCollection parentColl = (ManufacturersCollection)this.Collection;
				if (parentColl != null)
				{
					ManufacturersTombstonesCollection tombstoneColl = parentColl.GetTombstonesCollection();
					ManufacturersTombstonesCollection tombstoneCollTemp = new ManufacturersTombstonesCollection();
					tombstoneCollTemp.es.Connection = tombstoneColl.es.Connection;
					tombstoneCollTemp.Query.Where(tombstoneCollTemp.Query.DeletedPK == ManuGUID);
					// A separate query on the same connection checks for a stored tombstone with
					// this key. Load returns false when no row matches, so a stored tombstone is
					// never added twice. The new row is only queued in the parent's tombstone
					// collection and is saved with that collection.
					if(!tombstoneCollTemp.Query.Load())
					{
						ManufacturersTombstones tombstone = tombstoneColl.AddNew();
						tombstone.DeletedDate = DateTime.Now;
						tombstone.DeletedPK = ManuGUID;
						System.Console.WriteLine("Added Tombstone");
					}
				}
			}
			
			base.MarkAsDeleted();
		}
		
		public override string ToString()
		{
			// Returns null when the name column is null.
			return this.ManufacturerName;
		}		
	}
}
