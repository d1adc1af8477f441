/*
 * Wraps a generated EntitySpaces collection of KitsRelations rows and adds a merge between two
 * such collections. Sync loads both sides and their tombstone collections, keys the rows by
 * KitRelationGUID, and sorts each key into delete, add, replace or conflict lists using tombstones
 * and ModifiedOn. It then applies those lists according to SyncDirection, copies conflicting rows
 * into optional conflict collections, and saves both sides with IsSyncSave set so that Save keeps
 * the copied timestamps. Save, LoadAll and RejectChanges also act on the tombstones collection,
 * which GetTombstonesCollection creates lazily. The two proxy stub classes wrap an entity or a
 * collection for serialization, carrying row state and, if asked, only changed rows or columns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.GlobalDataAccess
{
    /// <summary>
    /// Encapsulates the 'KitsRelations' table
	/// </summary>

	[Serializable]
    [DebuggerDisplay("Count = {Count}")]
	[XmlType("KitsRelationsCollection")]
	public class KitsRelationsCollection : esKitsRelationsCollection, IEnumerable<KitsRelations>
	{
        /// <summary>
        /// Cached query shared by GetDynamicQuery and the Query property. Load replaces it and
        /// QueryReset clears it, so the next access builds a fresh one.
        /// </summary>
        private KitsRelationsQuery query;
        /// <summary>
        /// Created on first call to GetTombstonesCollection and reused after that. Save, LoadAll,
        /// RejectChanges and Sync all go through that method.
        /// </summary>
        private KitsRelationsTombstonesCollection tombstonesCollection;

        /// <summary>
        /// Builds a new list holding the same entity objects in enumeration order. Later edits to
        /// those entities show through both the list and the collection.
        /// </summary>
        public static implicit operator List<KitsRelations>(KitsRelationsCollection coll)
        {
            List<KitsRelations> list = new List<KitsRelations>();

            foreach (KitsRelations emp in coll)
            {
                list.Add(emp);
            }

            return list;
        }
        #region Private Methods
        protected override IMetadata Meta
        {
            get { return KitsRelationsMetadata.Meta(); }
        }
        /// <summary>
        /// Uses the same lazy field as the Query property, so the base class and callers share one
        /// query object until QueryReset is called.
        /// </summary>
        protected override esDynamicQuery GetDynamicQuery()
        {
            if (query == null)
            {
                query = new KitsRelationsQuery();
                this.InitQuery(query);
            }
            return query;
        }
        protected override esEntity CreateEntityForCollection(DataRow row)
        {
            return new KitsRelations(row);
        }
        protected override esEntity CreateEntity()
        {
            return new KitsRelations();
        }

        #endregion

        [BrowsableAttribute(false)]
        public KitsRelationsQuery Query
        {
            get
            {
                if (query == null)
                {
                    query = new KitsRelationsQuery();
                    this.InitQuery(query);
                }

                return query;
            }
        }

        /// <summary>
        /// Resets the Collection.Query object, after this call it will be null and can then
        /// be consumed again by calling a Load() the Query property will allocate a new object.
        /// </summary>
        public void QueryReset()
        {
            query = null;
        }

        /// <summary>
        /// Load from the Query. It only returns true or false if data is loaded.
        /// </summary>
        /// <param name="query">A KitsRelationsQuery instance</param>
        /// <returns>bool</returns>
        public bool Load(KitsRelationsQuery query)
        {
            // The caller's query replaces any cached one, so Query returns it afterwards and a
            // reset is needed before building another.
            this.query = query;
            this.InitQuery(this.query);
            return Query.Load();
        }

		/// <summary>
		/// Adds a new entity to the collection.
		/// </summary>
		/// <returns></returns>
		public KitsRelations AddNew()
		{
			// The base entity is cast with as, so the result is null if the base returns some
			// other entity type.
			KitsRelations entity = base.AddNewEntity() as KitsRelations;
			
			return entity;
		}		

		/// <summary>
		/// Finds the specified Primary Key in the Collection.
		/// </summary>
		/// <param name="kitRelationGUID"></param>
		/// <returns></returns>
		public KitsRelations FindByPrimaryKey(System.Guid kitRelationGUID)
		{
			// The lookup is delegated to the base class and the result is cast with as.
			return base.FindByPrimaryKey(kitRelationGUID) as KitsRelations;
		}
        /// <summary>
        /// Walks the non-generic enumerator and casts each item with as, so an item of another type
        /// would come out as null.
        /// </summary>
        System.Collections.Generic.IEnumerator<AldaVio.GlobalDataAccess.KitsRelations> System.Collections.Generic.IEnumerable<AldaVio.GlobalDataAccess.KitsRelations>.GetEnumerator()
        {
            IEnumerable enumerable = this;
            IEnumerator enumerator = enumerable.GetEnumerator();
            while (enumerator.MoveNext())
            {
                yield return enumerator.Current as AldaVio.GlobalDataAccess.KitsRelations;
            }
        }

        /// <summary>
        /// Raised by Sync with a total, a running counter and a status message. Handlers run
        /// synchronously on the calling thread.
        /// </summary>
        public event DALSyncProgressHandler SyncProgress;

        /// <summary>
        /// The connection is copied from this collection only at creation, so a later change to
        /// this collection's connection is not passed on.
        /// </summary>
        public KitsRelationsTombstonesCollection GetTombstonesCollection()
        {
            if (tombstonesCollection == null)
            {
                tombstonesCollection = new KitsRelationsTombstonesCollection();
                tombstonesCollection.es.Connection = this.es.Connection;
            }
            return tombstonesCollection;
        }

        /// <summary>
        /// Checked by Save. Sync sets it on both this collection and the incoming one, then clears
        /// it after saving.
        /// </summary>
        private bool isSyncSave = false;

        /// <summary>
        /// Set to true by the Sync Function. Used by the Save function to bypass 
        /// updating the CreatedOn/ModifiedOn.
        /// </summary>
        public bool IsSyncSave
        {
            get { return isSyncSave; }
            set { isSyncSave = value; }
        }



        /// <summary>
        /// Merges this collection with IncomingCollection. Deletes, adds and replaces are applied
        /// only on the sides that syncDirection allows. Rows found in conflict are copied into the
        /// non-null conflict collections whatever the direction. Returns counts of every change
        /// found, even changes the direction skips.
        /// </summary>
        public SyncStats Sync(KitsRelationsCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective, KitsRelationsCollection conflictHereCollection, KitsRelationsCollection conflictThereCollection)
        {
            Stopwatch sw = new Stopwatch();

            sw.Start();

            SyncStats syncStats = new SyncStats();
            syncStats.CollectionName = this.es.Destination;
            

            if (IncomingCollection == null)
            {
                // A null incoming collection fails here, before any progress event is raised or
                // any data is loaded.
                throw new NullReferenceException("IncomingCollection cannot be null");
            }

            // An import with no incoming rows and no incoming tombstones returns empty stats and
            // leaves this collection untouched.
            if (syncDirection == SyncDirection.Import)
            {
                // The && short-circuits: if the incoming rows load, the tombstones are not loaded
                // here. They are loaded again further down in any case.
                if (!IncomingCollection.LoadAll() && !IncomingCollection.GetTombstonesCollection().LoadAll())
                {
                    return syncStats;
                }

            }

            // CopyToCoflictdb needs both conflict collections; if either is null the sync returns empty
            // stats without changing anything.
            if (conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
            {
                return syncStats;
            }

            if (conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
            {
                return syncStats;
            }

             // The first progress event reports this collection's count before it is reloaded by
             // GetDictionary.
             if (this.SyncProgress != null)
             {
                this.SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Sync Scan"));
             }


            List<KitsRelations> thisList2Delete = new List<KitsRelations>();  // List of the items to be Marked for Deletion
            List<KitsRelations> thatList2Delete = new List<KitsRelations>();  // List of the items to be Marked for Deletion
            List<KitsRelations> thisList2Add = new List<KitsRelations>();  // List of the items to add in this - from that
            List<KitsRelations> thatList2Add = new List<KitsRelations>();  // List of the items to add in that - from this
            List<KitsRelations> thisList2Replace = new List<KitsRelations>();  // List of the items to update in this - from that
            List<KitsRelations> thatList2Replace = new List<KitsRelations>();  // List of the items to update in that - from this

            // Rows that a tombstone deletes but that were modified after the tombstone's
            // DeletedDate. They are deleted anyway and also copied to the conflict collections.
            List<KitsRelations> thisBoth2Update = new List<KitsRelations>();
            List<KitsRelations> thatBoth2Update = new List<KitsRelations>();


            // GetDictionary reloads each side through LoadAll before keying it. A row with a null
            // KitRelationGUID throws on .Value, and a duplicate key throws from Dictionary.Add.
            Dictionary<System.Guid, KitsRelations> theseEntities = this.GetDictionary();
            Dictionary<System.Guid, KitsRelations> thoseEntities = IncomingCollection.GetDictionary();

            KitsRelationsTombstonesCollection theseTombstones = this.GetTombstonesCollection();
            KitsRelationsTombstonesCollection thoseTombstones = IncomingCollection.GetTombstonesCollection();

            // Resetting the queries makes each LoadAll start from a new query instead of one left
            // over from an earlier call.
            theseTombstones.QueryReset();
            thoseTombstones.QueryReset();

            theseTombstones.LoadAll();
            thoseTombstones.LoadAll();

            // Logic for Scanning Tombstones
            foreach (KitsRelationsTombstones t in theseTombstones)
            {
                if (t.DeletedPK.HasValue)
                {
                    if (theseEntities.ContainsKey(t.DeletedPK.Value))
                    { 
                        // The incoming delete date wins, remove from this collection
                        if (theseEntities[t.DeletedPK.Value].ModifiedOn > t.DeletedDate)
                        {
                            thisBoth2Update.Add(theseEntities[t.DeletedPK.Value]);                        
                        }

                        thisList2Delete.Add(theseEntities[t.DeletedPK.Value]);
                        theseEntities.Remove(t.DeletedPK.Value);
                    }

                    if (thoseEntities.ContainsKey(t.DeletedPK.Value))
                    {
                        // The incoming delete date wins, remove from this collection

                        if (thoseEntities[t.DeletedPK.Value].ModifiedOn > t.DeletedDate)
                        {
                            thatBoth2Update.Add(thoseEntities[t.DeletedPK.Value]);                        
                        }

                        thatList2Delete.Add(thoseEntities[t.DeletedPK.Value]);
                        thoseEntities.Remove(t.DeletedPK.Value);
                    }
                }
            }

            // Applies the same rules to the incoming side's tombstones. A key already removed by
            // this side's tombstones no longer matches here.
            foreach (KitsRelationsTombstones t in thoseTombstones)
            {
                if (t.DeletedPK.HasValue)
                {
                    if (theseEntities.ContainsKey(t.DeletedPK.Value))
                    {
                        // The incoming delete date wins, remove from this collection
                        if (theseEntities[t.DeletedPK.Value].ModifiedOn > t.DeletedDate)
                        {
                            thisBoth2Update.Add(theseEntities[t.DeletedPK.Value]);                        
                        }

                        thisList2Delete.Add(theseEntities[t.DeletedPK.Value]);
                        theseEntities.Remove(t.DeletedPK.Value);
                    }

                    if (thoseEntities.ContainsKey(t.DeletedPK.Value))
                    {
                        // The incoming delete date wins, remove from this collection
                        if (thoseEntities[t.DeletedPK.Value].ModifiedOn > t.DeletedDate)
                        {
                            thatBoth2Update.Add(thoseEntities[t.DeletedPK.Value]);                        
                        }

                        thatList2Delete.Add(thoseEntities[t.DeletedPK.Value]);
                        thoseEntities.Remove(t.DeletedPK.Value);
                    }
                }
            }

            // Scan over This Collection For Records to be added in That
            foreach (KeyValuePair<System.Guid, KitsRelations> kvp in theseEntities)
            {
                if (thoseEntities.ContainsKey(kvp.Key))
                {
                    continue;
                }
                else
                {
                    thatList2Add.Add(kvp.Value);
                }
            }

            // Scan over That Collection For Records to be added in This
            foreach (KeyValuePair<System.Guid, KitsRelations> kvp in thoseEntities)
            {
                if (theseEntities.ContainsKey(kvp.Key))
                {
                    continue;
                }
                else
                {
                    thisList2Add.Add(kvp.Value);
                }
            }


            // Scan Over Records To Be Replaced
            foreach (KeyValuePair<System.Guid, KitsRelations> kvp in theseEntities)
            {
                if (thoseEntities.ContainsKey(kvp.Key))
                {
                    if (kvp.Value.ModifiedOn  > thoseEntities[kvp.Key].ModifiedOn )
                    {
                        TimeSpan diff = kvp.Value.ModifiedOn.Value - thoseEntities[kvp.Key].ModifiedOn.Value;

                        if (diff.TotalSeconds > 1)
                        {
                            thatList2Replace.Add(theseEntities[kvp.Key]);
                        }
                    }
                }
            }

            foreach (KeyValuePair<System.Guid, KitsRelations> kvp in thoseEntities)
            {
                if (theseEntities.ContainsKey(kvp.Key))
                {
                    if (kvp.Value.ModifiedOn > theseEntities[kvp.Key].ModifiedOn)
                    {                        
                        TimeSpan diff = kvp.Value.ModifiedOn.Value - theseEntities[kvp.Key].ModifiedOn.Value;
                        if (diff.TotalSeconds > 1)
                        {
                            thisList2Replace.Add(thoseEntities[kvp.Key]);
                        }
                    }
                }
            }


            // The stats count everything found, including changes the chosen direction will not
            // apply.
            syncStats.CollectionName = this.es.Destination;
            syncStats.RecordsAddedHere = thisList2Add.Count;
            syncStats.RecordsAddedThere = thatList2Add.Count;
            syncStats.RecordsConflictingHere = thisBoth2Update.Count;
            syncStats.RecordsConflictingThere = thatBoth2Update.Count;
            syncStats.RecordsDeletedHere = thisList2Delete.Count;
            syncStats.RecordsDeletedThere = thatList2Delete.Count;
            syncStats.RecordsUpdatedHere = thisList2Replace.Count;
            syncStats.RecordsUpdatedThere = thatList2Replace.Count;
            syncStats.SyncDirection = syncDirection;

            Console.WriteLine("ThisDeleteList = " + thisList2Delete.Count);
            Console.WriteLine("ThatDeleteList = " + thatList2Delete.Count);
            Console.WriteLine("AddToThisList = " + thisList2Add.Count);
            Console.WriteLine("AddToThatList = "  + thatList2Add.Count);
            Console.WriteLine("ReplaceinThisList = " + thisList2Replace.Count);
            Console.WriteLine("ReplaceInThatList = " + thatList2Replace.Count);
            Console.WriteLine("ConflictsThis = " + thisBoth2Update.Count);
            Console.WriteLine("ConflictsThat = " + thatBoth2Update.Count);

            Console.WriteLine("Elapsed Time to scan for changes = " + sw.Elapsed.ToString());

            // Running index passed to SyncProgress. Each apply loop resets it to zero.
            int compteur = 0;

            
            // Deletions only mark rows here. The rows leave the store when Save runs further down.
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                foreach (KitsRelations kr in thisList2Delete)
                {
                    kr.MarkAsDeleted();
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                foreach (KitsRelations kr in thatList2Delete)
                {
                    kr.MarkAsDeleted();
                }
            }


            compteur = 0;

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                foreach (KitsRelations kr in thisList2Add)
                {
                    if (this.SyncProgress != null)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(thisList2Add.Count, compteur++, "Adding Items in This"));
                    }
                    // Every column is copied, including the primary key, so the new row keeps the
                    // same KitRelationGUID on both sides.
                    KitsRelations entity = this.AddNew();
                    foreach (esColumnMetadata col in kr.es.Meta.Columns)
                    {
                        entity.SetColumn(col.PropertyName, kr.GetColumn(col.PropertyName));
                    }
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                compteur = 0;
                foreach (KitsRelations kr in thatList2Add)
                {
                    if (this.SyncProgress != null)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(thatList2Add.Count, compteur++, "Adding Items in That"));
                    }
                    KitsRelations entity = IncomingCollection.AddNew();
                    foreach (esColumnMetadata col in kr.es.Meta.Columns)
                    {
                        entity.SetColumn(col.PropertyName, kr.GetColumn(col.PropertyName));
                    }
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                compteur = 0;
                foreach (KitsRelations kr in thisList2Replace)
                {
                    if (this.SyncProgress != null)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(thisList2Replace.Count, compteur++, "Replacing Items in This"));
                    }
                    // The key is known to exist here because the replace scan only listed keys
                    // present in both dictionaries. Primary key columns are skipped so the key
                    // itself is never rewritten.
                    KitsRelations entity = this.FindByPrimaryKey(kr.KitRelationGUID.Value);

                    foreach (esColumnMetadata col in kr.es.Meta.Columns)
                    {
                        if (!col.IsInPrimaryKey)
                        {
                            entity.SetColumn(col.PropertyName, kr.GetColumn(col.PropertyName));
                        }
                    }
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                compteur = 0;
                foreach (KitsRelations kr in thatList2Replace)
                {
                    if (this.SyncProgress != null)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(thatList2Replace.Count, compteur++, "Replacing Items in That"));
                    }
                    KitsRelations entity = IncomingCollection.FindByPrimaryKey(kr.KitRelationGUID.Value);

                    foreach (esColumnMetadata col in kr.es.Meta.Columns)
                    {
                        if (!col.IsInPrimaryKey)
                        {
                            entity.SetColumn(col.PropertyName, kr.GetColumn(col.PropertyName));
                        }
                    }
                }
            }

            // Conflict rows are written whenever a conflict collection is supplied, whatever the
            // direction.
            compteur = 0;
            if (conflictHereCollection != null)
            {
                foreach (KitsRelations kr in thisBoth2Update)
                {
                    if (this.SyncProgress != null)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(thisBoth2Update.Count, compteur++, "Updating Conflicts Tables"));
                    }
                    KitsRelations entity = conflictHereCollection.AddNew();
                    foreach (esColumnMetadata col in kr.es.Meta.Columns)
                    {
                        // A row already marked deleted gives its original column values, because a
                        // deleted DataRow has no current values to read.
                        entity.SetColumn(col.PropertyName, kr.es.IsDeleted ? kr.GetOriginalColumnValue(col.PropertyName) : kr.GetColumn(col.PropertyName));
                    }

                }
                // Each conflict collection is saved on its own, before either main collection.
                conflictHereCollection.Save();
            }

            compteur = 0;
            if (conflictThereCollection != null)
            {
                foreach (KitsRelations kr in thatBoth2Update)
                {
                    if (this.SyncProgress != null)
                    {
                        this.SyncProgress(this, new DALProgressEventArgs(thatBoth2Update.Count, compteur++, "Updating Conflicts Tables"));
                    }
                    KitsRelations entity = conflictThereCollection.AddNew();
                    foreach (esColumnMetadata col in kr.es.Meta.Columns)
                    {
                        entity.SetColumn(col.PropertyName, kr.es.IsDeleted ? kr.GetOriginalColumnValue(col.PropertyName) : kr.GetColumn(col.PropertyName));
                    }

                }

                conflictThereCollection.Save();
            }

            // With the flag set, Save leaves ModifiedOn and CreatedOn as copied from the other
            // side, so the next sync still sees matching timestamps.
            isSyncSave = true;
            IncomingCollection.isSyncSave = true;

            if (this.IsDirty)
                 this.Save();


            if (IncomingCollection.IsDirty)
                IncomingCollection.Save();

            isSyncSave = false;
            IncomingCollection.isSyncSave = false;

            sw.Stop();
            Console.WriteLine("Elapsed Time = " + sw.Elapsed.ToString());


             // The final event passes fixed values of 10 and 0 with the message "Done".
             if (this.SyncProgress != null)
             {
                this.SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));
             }

            // Clears the cached queries so the next Load on either collection starts fresh.
            this.QueryReset();
            IncomingCollection.QueryReset();

            // Uses this side's count unless it is zero. For example, with 0 rows here and 5
            // incoming, it reports 5.
            syncStats.FinalRecordCount = this.Count > 0 ? this.Count : IncomingCollection.Count;
            syncStats.ElapsedTime = sw.Elapsed;

            return syncStats;
 
            
        }

        
        


        /// <summary>
        /// Saves the tombstones first and catches any exception from that step without rethrowing
        /// it. Then, outside a sync save, it stamps ModifiedOn on modified or dirty rows and
        /// CreatedOn on added rows with the local DateTime.Now before the base save.
        /// </summary>
        public override void Save()
        {
            try
            {
                GetTombstonesCollection().Save();
            }
            catch (Exception)
            {
                
            }

            if (!isSyncSave)
            {
                foreach (KitsRelations emp in this)
                {
                    if (emp.es.IsModified)
                        emp.ModifiedOn = DateTime.Now;



                    if (emp.es.IsDirty)
                        emp.ModifiedOn = DateTime.Now;

                    if (emp.es.IsAdded)
                        emp.CreatedOn = DateTime.Now;
                }
            }

            base.Save();
        }

        /// <summary>
        /// Discards pending tombstone changes before reloading, so tombstones recorded for rows
        /// that are about to be reloaded are not saved later.
        /// </summary>
        public override bool LoadAll()
        {
            this.GetTombstonesCollection().RejectChanges();

            return base.LoadAll();
        }

        /// <summary>
        /// Rolls back the tombstones together with the rows so both stay consistent.
        /// </summary>
        public override void RejectChanges()
        {
            this.GetTombstonesCollection().RejectChanges();

            base.RejectChanges();
        }

        /// <summary>
        /// Reloads the collection from its query before building the map, so the map reflects
        /// stored rows rather than unsaved edits.
        /// </summary>
        public Dictionary<System.Guid, KitsRelations> GetDictionary()
        {
            this.LoadAll();

            Dictionary<System.Guid, KitsRelations> results = new Dictionary<System.Guid, KitsRelations>();

            foreach (KitsRelations emp in this)
            {
                results.Add(emp.KitRelationGUID.Value, emp);
            }

            return results;
        }
	}

    /// <summary>
    /// Serializable wrapper around one KitsRelations entity. Every column except the key reads
    /// through IncludeColumn, so a column can come back null when the stub was built with
    /// dirtyColumnsOnly.
    /// </summary>
    [Serializable]
    [XmlType("KitsRelationsProxyStub")]
    public class KitsRelationsProxyStub : esEntityProxyStub
    {
        [NonSerialized]
        [CLSCompliant(false)]
        [XmlIgnore]
        public KitsRelations entity;

		public KitsRelationsProxyStub()
		{
			// The base field theEntity and the local field entity are set to the same object, so
			// base logic and these properties share one entity.
			this.theEntity = this.entity = new KitsRelations();
		}
		
		public KitsRelationsProxyStub(KitsRelations obj)
		{
			this.theEntity = this.entity = obj;
		}

        public KitsRelationsProxyStub(KitsRelations obj, bool dirtyColumnsOnly)
        {
            this.theEntity = this.entity = obj;
            this.dirtyColumnsOnly = dirtyColumnsOnly;
        }

        public override Type GetEntityType()
        {
            return typeof(AldaVio.GlobalDataAccess.KitsRelations);
        }
		
		/// <summary>
		/// The key is always returned, unlike the other columns. For a deleted entity it comes from
		/// the original value, since a deleted row's current values cannot be read.
		/// </summary>
		public System.Guid? KitRelationGUID
		{
			get 
            {
				if(this.Entity.es.IsDeleted)
					return (System.Guid?)this.Entity.GetOriginalColumnValue("KitRelationGUID");
				return this.Entity.KitRelationGUID;
			}
			
			set { this.Entity.KitRelationGUID = value; }
		}
		
		public System.Guid? Fkkit
		{
			get
            {
				// Returns null when IncludeColumn excludes the column, not the entity's stored
				// value.
				if(this.IncludeColumn("Fkkit"))
					return this.Entity.Fkkit;
				return null;
			}
			
			set { this.Entity.Fkkit = value; }
		}
		
		public System.Guid? FkEquip
		{
			get
            {
				if(this.IncludeColumn("FkEquip"))
					return this.Entity.FkEquip;
				return null;
			}
			
			set { this.Entity.FkEquip = value; }
		}
		
		public System.Int64? Qty
		{
			get
            {
				if(this.IncludeColumn("Qty"))
					return this.Entity.Qty;
				return null;
			}
			
			set { this.Entity.Qty = value; }
		}
		
		public System.Int32? ModifiedBy
		{
			get
            {
				if(this.IncludeColumn("ModifiedBy"))
					return this.Entity.ModifiedBy;
				return null;
			}
			
			set { this.Entity.ModifiedBy = value; }
		}
		
		public System.DateTime? ModifiedOn
		{
			get
            {
				if(this.IncludeColumn("ModifiedOn"))
					return this.Entity.ModifiedOn;
				return null;
			}
			
			set { this.Entity.ModifiedOn = value; }
		}
		
		public System.DateTime? CreatedOn
		{
			get
            {
				if(this.IncludeColumn("CreatedOn"))
					return this.Entity.CreatedOn;
				return null;
			}
			
			set { this.Entity.CreatedOn = value; }
		}

		/// <summary>
		/// Passes the base row-state text through so it is serialized with the columns.
		/// </summary>
		public string esRowState
		{
			get { return base.TheRowState; }
			set { base.TheRowState = value; }
		}

		/// <summary>
		/// Creates an empty entity on first access if none was given, and sets both fields to it.
		/// </summary>
		[XmlIgnore]
		public KitsRelations Entity
		{
			get
			{
				if(this.entity == null)
					this.theEntity = this.entity = new KitsRelations();
					
				return this.entity;
			}
			
			set {
				this.entity = value;
			}
		}
    }

    [Serializable]
    [XmlType("KitsRelationsCollectionProxyStub")]
    public class KitsRelationsCollectionProxyStub : esEntityCollectionProxyStub
    {
        /// <summary>
        /// Collection rebuilt by GetCollection. It is not serialized.
        /// </summary>
        [NonSerialized]
        private KitsRelationsCollection _coll;

		/// <summary>
		/// Public list so that serializers write and read each stub in it.
		/// </summary>
		public List<KitsRelationsProxyStub> Collection = new List<KitsRelationsProxyStub>();

        protected KitsRelationsCollectionProxyStub()
        {
        }

        public KitsRelationsCollectionProxyStub(esEntityCollection coll)
            : this(coll, false)
        {
        }

        public KitsRelationsCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly)
            : this(coll, dirtyRowsOnly, false)
        {
        }

        public override Type GetEntityType()
        {
            return typeof(AldaVio.GlobalDataAccess.KitsRelations);
        }

        /// <summary>
        /// Temporarily adds Deleted to the row filter so deleted rows are included. With
        /// dirtyRowsOnly it also toggles Unchanged off, so only added, modified and deleted rows
        /// become stubs. Afterwards it toggles the same flags back on the caller's collection.
        /// </summary>
        public KitsRelationsCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly) 
        {
            coll.RowStateFilter |= System.Data.DataViewRowState.Deleted;
            if(dirtyRowsOnly)
                coll.RowStateFilter ^= System.Data.DataViewRowState.Unchanged;
				
			foreach (KitsRelations entity in coll)
			{
				this.Collection.Add(new KitsRelationsProxyStub(entity, dirtyColumnsOnly));
			}

            coll.RowStateFilter ^= System.Data.DataViewRowState.Deleted;
			if(dirtyRowsOnly)
                coll.RowStateFilter |= System.Data.DataViewRowState.Unchanged;
        }
		
		/// <summary>
		/// Builds the collection once from the stubs' entities and caches it. Stubs added to
		/// Collection later are not attached unless the cache is empty.
		/// </summary>
		public KitsRelationsCollection GetCollection()
        {
			if(this._coll == null)
			{
				this._coll = new KitsRelationsCollection();
				
				foreach (KitsRelationsProxyStub proxyStub in this.Collection)
				{
					this._coll.AttachEntity(proxyStub.Entity);
				}
			}				

			return this._coll;
        }
    }	
}
