/*
 * Maps the Equipment table into typed EntitySpaces collections. The abstract base wires each typed
 * query so that its loaded DataTable fills the collection. The concrete class adds name and key
 * lookups, custom loads and a lazily created tombstone collection. Its Sync method reloads both
 * sides and keys them by EquipmentGUID. It then uses the tombstones and ModifiedOn times to decide
 * deletes, adds, replacements and conflicts, and saves. Save writes the tombstones first and
 * stamps ModifiedOn and CreatedOn, except while Sync has isSyncSave set, so that values copied
 * from the other side are kept.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esEquipmentCollection : esEntityCollection
	{
		public esEquipmentCollection()
		{

		}
	
		protected override string GetCollectionName()
		{
			return "EquipmentCollection";
		} 
	
		#region QUERY LOGIC
		/// <summary>
		/// Registers OnQueryLoaded as the query's load callback, so that running the query fills
		/// this collection. It also gives the query this collection's connection, so both use the
		/// same data source.
		/// </summary>
		protected void InitQuery(esEquipmentQuery query)
		{
			query.OnLoadDelegate = new esDynamicQuery.QueryLoadedDelegate(OnQueryLoaded);
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
	
		/// <summary>
		/// Returns true only when the loaded table gave at least one row, so an empty result
		/// reports false.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			return (this.RowCount > 0) ? true : false;
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esEquipmentQuery);
		}
		#endregion
		
		virtual public Equipment DetachEntity(Equipment entity)
		{
			return base.DetachEntity(entity) as Equipment;
		}
		
		virtual public Equipment AttachEntity(Equipment entity)
		{
			return base.AttachEntity(entity) as Equipment;
		}
		
		virtual public void Combine(EquipmentCollection collection)
		{
			base.Combine(collection);
		}
		
		/// <summary>
		/// Hides the base indexer with an Equipment-typed one; an entry that is not Equipment comes
		/// back as null.
		/// </summary>
		new public Equipment this[int index]
		{
			get
			{
				return base[index] as Equipment;
			}
		}
		
		public override Type GetEntityType()
		{
			return typeof(Equipment);
		}
	}
	



	[Serializable]
	[XmlType("EquipmentCollection")]	
	[DebuggerDisplay("Count = {Count}")]
	public class EquipmentCollection : esEquipmentCollection, IEnumerable<Equipment>
	{
		#region Runtime Properties
		/// <summary>
		/// Shared by Query, GetDynamicQuery and Load, and created on first use. QueryReset sets it
		/// back to null so the next access builds a fresh query.
		/// </summary>
		EquipmentQuery query = null;
		/// <summary>
		/// Created once by GetTombstonesCollection and reused afterwards, so tombstones loaded or
		/// added stay with this collection.
		/// </summary>
		EquipmentTombstonesCollection tombstonesCollection = null;
		
		/// <summary>
		/// Search the collection for a match against the
		/// name column. Returns the matching entity, otherwise null.
		/// </summary>
		/// <param name="name">The case-insensitive value trying to be matched</param>
		/// <returns>The Matched Value</returns>
		public Equipment FindByEquipmentName(string name)
		{
			// A null or empty name returns null without scanning.
			if (string.IsNullOrEmpty(name)) return null;
			
			// Linear scan that lower-cases both sides before comparing. When names repeat, the
			// first entity in enumeration order is returned.
			foreach (Equipment entity in this)
			{
				if(entity.EquipmentName.ToLower() == name.ToLower())
				{
					return entity;
				}
			}
			
			return null;
		}
		
		/// <returns>Indication of success.</returns>
		public  bool LoadDuplicateEquipment()
		{
			// Groups rows by manufacturer and name and keeps the groups that occur more than once.
			// The loaded entities hold only those two columns plus the unnamed count column.
			return base.Load
			(
			esQueryType.Text,
			"select EquipmentName, ManufacturerID, count(EquipmentName) from Equipment group by  ManufacturerID, EquipmentName having count(EquipmentName) > 1");
		}

		/// <returns>Indication of success.</returns>
		public  bool ManyToManyKitsCollection(System.Nullable<System.Guid> KitsGUID)
		{
			// The kit key is passed as the KitsGUID parameter to a many-to-many load, which joins
			// Equipment through KitsItems.
			esParameters parms = new esParameters();
			parms.Add("KitsGUID",KitsGUID);
			
			return base.Load
			(
			esQueryType.ManyToMany,
			"Equipment,KitsItems|EquipmentGUID,PkEquipGUID|PkKitGUID",parms);
		}

		public EquipmentCollection()
		{
			
		}
		
		/// <summary>
		/// Creates an instance of a typed List&lt;Equipment&gt; using the items in the collection
		/// to initialize it.
		/// </summary>
		public static implicit operator List<Equipment>(EquipmentCollection coll)
		{
			// Builds a new list on each conversion. It holds references to the same Equipment
			// objects, so edits through the list change this collection's entities.
			List<Equipment> list = new List<Equipment>();
			
			foreach (Equipment emp in coll)
				list.Add(emp);
				
			return list;
		}
		#endregion
		
		#region Query Logic
		protected override IMetadata Meta
		{
			get
			{
				return EquipmentMetadata.Meta();
			}
		}
		
		
		/// <summary>
		/// Lazily creates and wires the shared query, the same way the Query property does.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new EquipmentQuery();
				this.InitQuery(this.query);
			}
				
			return this.query;
		}
		#endregion

		#region Utility Functions
		/// <summary>
		/// Builds an entity from a loaded row, while CreateEntity below builds an empty one for
		/// AddNew.
		/// </summary>
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new Equipment(row);
		}
		
		protected override esEntity CreateEntity()
		{
			return new Equipment();
		}
		#endregion

		#region IEnumerable<Equipment> Members
		/// <summary>
		/// Walks the non-generic enumerator and casts each item with as, so a non-Equipment item
		/// would be yielded as null.
		/// </summary>
		IEnumerator<Equipment> IEnumerable<Equipment>.GetEnumerator()
		{
			foreach (object entity in (IEnumerable)this)
				yield return entity as Equipment;
		}
		#endregion
		
		#region Public Methods
		[BrowsableAttribute( false )]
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
				
		public void QueryReset()
		{
			this.query = null;
		}
		
		/// <summary>
		/// Replaces the stored query with the caller's query and wires it to this collection before
		/// loading. Query then returns this same instance.
		/// </summary>
		public bool Load(EquipmentQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		public Equipment AddNew()
		{
			Equipment entity = base.AddNewEntity() as Equipment;
			
			return entity;
		}

		public Equipment FindByPrimaryKey(System.Guid equipmentGUID)
		{
			return base.FindByPrimaryKey(equipmentGUID) as Equipment;
		}
		#endregion
		
		#region SyncProgressHandler
		[NonSerialized]
		private DALSyncProgressHandler _syncHandler;

		public event DALSyncProgressHandler SyncProgress
		{
			add { _syncHandler += value; }
			remove { _syncHandler -= value; }
		}
		#endregion
		
		/// <summary>
		/// The tombstone collection copies the connection only when it is first created, so a later
		/// change to this collection's connection is not passed on.
		/// </summary>
		public EquipmentTombstonesCollection GetTombstonesCollection()
		{
			if (this.tombstonesCollection == null)
			{
				this.tombstonesCollection = new EquipmentTombstonesCollection();
				this.tombstonesCollection.es.Connection = this.es.Connection;
			}
			
			return this.tombstonesCollection;
		}
		
		/// <summary>
		/// Not serialized, so a deserialized collection starts with normal timestamp stamping.
		/// </summary>
		[NonSerialized]
		private bool isSyncSave = false;
		
		public bool IsSyncSave
		{
			get { return isSyncSave; }
			set { isSyncSave = value; }
		}
		
		///<summary>
		///		Synchronizes this collection with the incoming collection. Deletions recorded
		///		in the tombstone tables of either side are applied, records missing on one side
		///		are added, and records that are more than one second older on one side are
		///		replaced. Records deleted on one side but modified later on the other are
		///		copied into the conflict collections when these are provided.
		///</summary>
		///<param name="IncomingCollection">Required</param>
		///<param name="syncDirection">Options: Bidirectional, Import or Export</param>
		///<param name="conflictDirective">Options: CopyToCoflictdb or Fail</param>
		///<param name="conflictHereCollection">Conditionally Required</param>
		///<param name="conflictThereCollection">Conditionally Required</param>
		public SyncStats Sync(EquipmentCollection IncomingCollection,                                 
                              SyncDirection syncDirection,
                              ConflictDirective conflictDirective,
                              EquipmentCollection conflictHereCollection,
                              EquipmentCollection conflictThereCollection
                              )
		{
			// Times the whole sync. The same stopwatch gives the scan time printed below and the
			// ElapsedTime in the stats.
			Stopwatch sw = new Stopwatch();
            sw.Start();
            
			
			SyncStats stats = new SyncStats();
			stats.CollectionName = this.es.Destination;

            // Throws NullReferenceException on purpose, before any load or change takes place.
            if (IncomingCollection == null)
                throw new NullReferenceException("IncomingCollection cannot be null");

            // An import from an incoming side with no rows and no tombstones returns empty stats,
            // so nothing here gets deleted or replaced.
            if (syncDirection == SyncDirection.Import && IncomingCollection.LoadAll() == false
                && IncomingCollection.GetTombstonesCollection().LoadAll() == false)
                return stats;

            // With CopyToCoflictdb, a missing conflict target ends the sync early with
            // empty stats and no changes.
            if (conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
                return stats;

            if (conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
                return stats;

			// Reports the start with the current count, before the reloads below change it.
			if (_syncHandler != null)
			{
				_syncHandler(this, new DALProgressEventArgs(this.Count, 0, "Beginning Sync Scan"));
			}
			
			
            
            //BuildGenericCollections
            List<Equipment> ThisDeleteList = new List<Equipment>();
            // Each list collects entities for one action. Only the later direction checks decide
            // which actions run, so every list is filled regardless of syncDirection.
            List<Equipment> ThatDeleteList = new List<Equipment>();
            List<Equipment> AddToThisList = new List<Equipment>();
            List<Equipment> AddToThatList = new List<Equipment>();
            List<Equipment> ReplaceInThisList = new List<Equipment>();
            List<Equipment> ReplaceInThatList = new List<Equipment>();
            List<Equipment> ConflictHereList = new List<Equipment>();
            List<Equipment> ConflictThereList = new List<Equipment>();
			
			// GetDictionary calls LoadAll on each side, so both dictionaries reflect freshly
			// loaded rows. A null or repeated EquipmentGUID makes it throw.
			Dictionary<System.Guid, Equipment> thisDictionary = this.GetDictionary();
			Dictionary<System.Guid, Equipment> incomingDictionary = IncomingCollection.GetDictionary();

			EquipmentTombstonesCollection thisTombstones = this.GetTombstonesCollection();
			EquipmentTombstonesCollection incomingTombstones = IncomingCollection.GetTombstonesCollection();
			
			// Resets each tombstone query and loads all tombstones, so both sides see every
			// recorded deletion.
			thisTombstones.QueryReset();
			incomingTombstones.QueryReset();
			
			thisTombstones.LoadAll();
			incomingTombstones.LoadAll();
			
			// A tombstone from this side deletes the key on both sides. If a record was modified
			// after its DeletedDate, it is listed as a conflict but still deleted. For example, a
			// record deleted at 10:00 and modified at 10:05 goes into both lists. Removing the key
			// keeps the record out of the add and replace passes, and out of the incoming
			// tombstone loop, so it is listed only once.
			foreach (EquipmentTombstones tombstone in thisTombstones)
			{
				if (tombstone.DeletedPK != null)
				{
					if (thisDictionary.ContainsKey((System.Guid)tombstone.DeletedPK))
					{
                        if (thisDictionary[(System.Guid)tombstone.DeletedPK].ModifiedOn > tombstone.DeletedDate)
                        {
                            ConflictHereList.Add(thisDictionary[(System.Guid)tombstone.DeletedPK]);
                        }
                        
                        ThisDeleteList.Add(thisDictionary[(System.Guid)tombstone.DeletedPK]);
						thisDictionary.Remove((System.Guid)tombstone.DeletedPK);
					}
					
					if (incomingDictionary.ContainsKey((System.Guid)tombstone.DeletedPK))
                    {
                        if (incomingDictionary[(System.Guid)tombstone.DeletedPK].ModifiedOn > tombstone.DeletedDate)
                        {
                            ConflictThereList.Add(incomingDictionary[(System.Guid)tombstone.DeletedPK]);
                        }
                        
                        ThatDeleteList.Add(incomingDictionary[(System.Guid)tombstone.DeletedPK]);
                        incomingDictionary.Remove((System.Guid)tombstone.DeletedPK);
                    }
				}
			}
			
			// Same rules for the incoming tombstones. Keys already removed by the loop above are
			// not found again.
			foreach (EquipmentTombstones tombstone in incomingTombstones)
			{
				if (tombstone.DeletedPK != null)
				{
					if (thisDictionary.ContainsKey((System.Guid)tombstone.DeletedPK))
					{
    					if (thisDictionary[(System.Guid)tombstone.DeletedPK].ModifiedOn > tombstone.DeletedDate)
                        {
                            ConflictHereList.Add(thisDictionary[(System.Guid)tombstone.DeletedPK]);
                        }
                        
                        ThisDeleteList.Add(thisDictionary[(System.Guid)tombstone.DeletedPK]);
						thisDictionary.Remove((System.Guid)tombstone.DeletedPK);
					}
					
					if (incomingDictionary.ContainsKey((System.Guid)tombstone.DeletedPK))
					{
                        if (incomingDictionary[(System.Guid)tombstone.DeletedPK].ModifiedOn > tombstone.DeletedDate)
                        {
                            ConflictThereList.Add(incomingDictionary[(System.Guid)tombstone.DeletedPK]);
                        }
                        
                        ThatDeleteList.Add(incomingDictionary[(System.Guid)tombstone.DeletedPK]);
						incomingDictionary.Remove((System.Guid)tombstone.DeletedPK);
					}
				}
			}

			TimeSpan ts;
			
			// A key only here is added there. A key on both sides is replaced there when this copy
			// is newer by more than one second. For example, 10:00:02 against 10:00:00.5 differs
			// by 1.5 s and is replaced, while a 0.8 s gap is ignored.
			foreach (KeyValuePair<System.Guid, Equipment> entry in thisDictionary)
			{
				if (!incomingDictionary.ContainsKey(entry.Key))
				{
					AddToThatList.Add(entry.Value);
				}
				
				if (incomingDictionary.ContainsKey(entry.Key))
				{
					if (entry.Value.ModifiedOn > incomingDictionary[entry.Key].ModifiedOn)
					{
						// The casts are reached only when the lifted comparison was true, which
						// requires both ModifiedOn values to be non-null.
						ts = (System.DateTime)entry.Value.ModifiedOn - (System.DateTime)incomingDictionary[entry.Key].ModifiedOn;
						if (ts.TotalSeconds > 1)
						{
							ReplaceInThatList.Add(thisDictionary[entry.Key]);
						}
					}
				}
			}
			
			// Mirror of the pass above, so a newer incoming copy replaces the local one. Keys
			// present on both sides fall into at most one replace list.
			foreach (KeyValuePair<System.Guid, Equipment> entry in incomingDictionary)
			{
				if (!thisDictionary.ContainsKey(entry.Key))
				{
					AddToThisList.Add(entry.Value);
				}
				
				if (thisDictionary.ContainsKey(entry.Key))
				{
					if (entry.Value.ModifiedOn > thisDictionary[entry.Key].ModifiedOn)
					{
						ts = (System.DateTime)entry.Value.ModifiedOn - (System.DateTime)thisDictionary[entry.Key].ModifiedOn;
						
						if (ts.TotalSeconds > 1)
						{
							ReplaceInThisList.Add(incomingDictionary[entry.Key]);
						}
					}
				}
			}
			
			// The counts come from the scan lists before the direction checks. An Import therefore
			// still reports RecordsAddedThere and RecordsUpdatedThere, even though those actions
			// are skipped.
			stats.CollectionName = this.es.Destination;
			stats.RecordsAddedHere = AddToThisList.Count;
			stats.RecordsAddedThere = AddToThatList.Count;
			stats.RecordsConflictingHere = ConflictHereList.Count;
			stats.RecordsConflictingThere = ConflictThereList.Count;
			stats.RecordsDeletedHere = ThisDeleteList.Count;
			stats.RecordsDeletedThere = ThatDeleteList.Count;
			stats.RecordsUpdatedHere = ReplaceInThisList.Count;
			stats.RecordsUpdatedThere = ReplaceInThatList.Count;
			stats.SyncDirection = syncDirection;
            
            Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count);
            Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);
            Console.WriteLine("AddToThisList = " + AddToThisList.Count);
            Console.WriteLine("AddToThatList = " + AddToThatList.Count);
            Console.WriteLine("ReplaceinThisList = " + ReplaceInThisList.Count);
            Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);
            Console.WriteLine("ConflictsThis = " + ConflictHereList.Count);
            Console.WriteLine("ConflictsThat = " + ConflictThereList.Count);
			
			
			Console.WriteLine("Elapsed Time to scan for changes = " + sw.Elapsed);
			
			int i = 0;
            
            // MarkAsDeleted only flags the entity; the row is removed when the collection is saved
            // below.
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                foreach (Equipment entity in ThisDeleteList)
                {
                    entity.MarkAsDeleted();
                }
            }
            
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                foreach (Equipment entity in ThatDeleteList)
                {
                    entity.MarkAsDeleted();
                }
            }
            
            # region Add New Records to both
            // The progress counter restarts for each stage, so the reported indexes run from 0 to
            // Count-1.
            i = 0;
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                foreach (Equipment entitykey in AddToThisList)
                {
                    if (_syncHandler != null)
                    {
                        _syncHandler(this, new DALProgressEventArgs(AddToThisList.Count, i++, "Adding Items in This"));
                    }
                    
                    Equipment entity = this.AddNew();

                    // FKManufacturer is set first and skipped in the loop by a case-insensitive
                    // name check. Every other column is copied, including the primary key, so the
                    // new row keeps the same EquipmentGUID.
                    entity.FKManufacturer = entitykey.FKManufacturer;
                    
                    foreach (esColumnMetadata col in entitykey.es.Meta.Columns)
                    {
                        if (col.Name.ToLower() == "fkmanufacturer")
						{
							continue;
						}
						entity.SetColumn(col.PropertyName, entitykey.GetColumn(col.PropertyName));
                    }
                }
            }
            
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                i = 0;
                foreach (Equipment entitykey in AddToThatList)
                {
                    if (_syncHandler != null)
                    {
                        _syncHandler(this, new DALProgressEventArgs(AddToThatList.Count, i++, "Adding Items in That"));
                    }
                    
                    Equipment entity = IncomingCollection.AddNew();

                    entity.FKManufacturer = entitykey.FKManufacturer;
                    
                    foreach (esColumnMetadata col in entitykey.es.Meta.Columns)
                    {
                        if (col.Name.ToLower() == "fkmanufacturer")
						{
							continue;
						}
						entity.SetColumn(col.PropertyName, entitykey.GetColumn(col.PropertyName));
                    }
                }
            }
            #endregion

            #region Update Existing Records in BothCollections

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                i = 0;
                foreach (Equipment ent_new in ReplaceInThisList)
                {
                    if (_syncHandler != null)
                    {
                        _syncHandler(this, new DALProgressEventArgs(ReplaceInThisList.Count, i++, "Replacing Items in This"));
                    }
                    
                    // The target is found by key in this collection. Only non-key columns are
                    // copied, including ModifiedOn, so both sides end with the same timestamp.
                    Equipment ent_orig = this.FindByPrimaryKey((System.Guid)ent_new.EquipmentGUID);
                    foreach (esColumnMetadata col in ent_new.es.Meta.Columns)
                    {
                        if (col.IsInPrimaryKey)
                            continue;

						ent_orig.SetColumn(col.PropertyName, ent_new.GetColumn(col.PropertyName));
                    }
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                i = 0;
                foreach (Equipment ent_new in ReplaceInThatList)
                {
                    if (_syncHandler != null)
                    {
                        _syncHandler(this, new DALProgressEventArgs(ReplaceInThatList.Count, i++, "Replacing Items in That"));
                    }
                    
                    // Same replacement on the incoming side, looked up by the key of the newer
                    // local copy.
                    Equipment ent_orig = IncomingCollection.FindByPrimaryKey((System.Guid)ent_new.EquipmentGUID);
                    foreach (esColumnMetadata col in ent_new.es.Meta.Columns)
                    {
                        if (col.IsInPrimaryKey)
                            continue;

						ent_orig.SetColumn(col.PropertyName, ent_new.GetColumn(col.PropertyName));
                    }
                }
            }
            #endregion

            i = 0;
			#region Add Records to Conflict Tables
			// Conflicts are written whenever a conflict collection is given, whatever
			// syncDirection is. With Fail and no collections, conflicts are only counted.
			if (conflictHereCollection != null)
			{
				foreach (Equipment conflictEnt in ConflictHereList)
				{
					if (_syncHandler != null)
					{
						_syncHandler(this, new DALProgressEventArgs(ConflictHereList.Count, i++, "Updating Conflicts Tables"));
					}
					
					Equipment ins = conflictHereCollection.AddNew();
					foreach (esColumnMetadata col in conflictEnt.es.Meta.Columns)
					{
						// Entities already marked deleted above are copied from their original
						// column values; others are copied from their current values.
						ins.SetColumn(col.PropertyName, conflictEnt.es.IsDeleted ? conflictEnt.GetOriginalColumnValue(col.PropertyName) : conflictEnt.GetColumn(col.PropertyName));
					}
				}
				
				// Each conflict collection is saved right away, before either main collection.
				conflictHereCollection.Save();
			}
			
			i = 0;
			if (conflictThereCollection != null)
			{
				foreach (Equipment conflictEnt in ConflictThereList)
				{
					if (_syncHandler != null)
					{
						_syncHandler(this, new DALProgressEventArgs(ConflictThereList.Count, i++, "Updating Conflicts Tables"));
					}
					
					Equipment ins = conflictThereCollection.AddNew();
					foreach (esColumnMetadata col in conflictEnt.es.Meta.Columns)
					{
						ins.SetColumn(col.PropertyName, conflictEnt.es.IsDeleted ? conflictEnt.GetOriginalColumnValue(col.PropertyName) : conflictEnt.GetColumn(col.PropertyName));
					}
				}
				
				conflictThereCollection.Save();
			}
			#endregion

			// Setting the flag makes Save skip timestamp stamping, so copied ModifiedOn values
			// stay as they came from the other side.
			this.isSyncSave = true;
			IncomingCollection.isSyncSave = true;

			// A side is saved only when it has pending changes. Saving writes its tombstones and
			// then its records.
			if (this.IsDirty)
			{
				this.Save();
			}

			if (IncomingCollection.IsDirty)
			{
				IncomingCollection.Save();
			}

			this.isSyncSave = false;
			IncomingCollection.isSyncSave = false;
			
			sw.Stop();
			
			Console.WriteLine("Elapsed Time = " + sw.Elapsed);
			
			if (_syncHandler != null)
			{
				_syncHandler(this, new DALProgressEventArgs(10, 0, "Done"));
			}
			
			// Clears both stored queries so the next use starts a fresh one.
			this.QueryReset();
			IncomingCollection.QueryReset();
			
			// Uses this side's count unless it is zero, in which case the incoming side's count is
			// used.
			stats.FinalRecordCount = (this.Count != 0 ? this.Count : IncomingCollection.Count);
			stats.ElapsedTime = sw.Elapsed;
			
			return stats;
		}

		/// <summary>
		/// Tombstones are saved first. A failure there ends Save before the records are written.
		/// </summary>
		public override void Save()
		{
    		try
			{
    			// Tombstones are saved before the records, and a failure while saving them is
    			// rethrown so the record save does not run.
    			this.GetTombstonesCollection().Save();
			}
			catch (Exception)	
			{
				throw;
			}
			
			// Outside a sync, a modified or dirty entity gets ModifiedOn set to local now, and an
			// added entity also gets CreatedOn.
			if (this.isSyncSave == false)
			{
				foreach (Equipment entity in this)
				{
					if (entity.es.IsModified)
					{
						entity.ModifiedOn = System.DateTime.Now;
					}
					
					if (entity.es.IsDirty)
					{
						entity.ModifiedOn = System.DateTime.Now;
					}
					
					if (entity.es.IsAdded)
					{
						entity.CreatedOn = System.DateTime.Now;
					}
				}
			}
			
			base.Save();
		}
		
		public override bool LoadAll()
		{
			// Discards pending tombstone changes before reloading, so unsaved deletion records do
			// not survive a reload.
			this.GetTombstonesCollection().RejectChanges();
			return base.LoadAll();
		}

		public override void RejectChanges()
		{
			// Rejects tombstone changes together with record changes, which keeps the two
			// collections consistent.
			this.GetTombstonesCollection().RejectChanges();
			base.RejectChanges();
		}

		public Dictionary<System.Guid, Equipment> GetDictionary()
		{
			this.LoadAll();
			
			Dictionary<System.Guid, Equipment> dict = new Dictionary<System.Guid, Equipment>();
			
			foreach (Equipment entity in this)
			{
				dict.Add((System.Guid)entity.EquipmentGUID, entity);
			}
			
			return dict;
		}
	}
}
