/*
 * Holds the UnassignedCables rows of one data store as an EntitySpaces collection, and can
 * reconcile them with a second collection of the same table. Sync calls GetDictionary to load both
 * sides into dictionaries keyed by CableGUID. It applies both sides' tombstones as deletes,
 * compares ModifiedOn to plan adds and replacements, copies conflicting rows into optional
 * conflict collections, then saves both sides. During that save isSyncSave is set so Save does not
 * restamp the copied timestamps. The query and the tombstone collection are created on first use
 * and cached, and Save, LoadAll and RejectChanges act on the tombstones as well as the rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Data.SqlClient;
using System.Data;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;



namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Xml.Serialization.XmlType("UnassignedCablesCollection")]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]

	
	public class UnassignedCablesCollection : esUnassignedCablesCollection, IEnumerable<UnassignedCables>
	{
        /// <summary>
        /// Shared by Query and GetDynamicQuery; Load replaces it, and QueryReset clears it so the
        /// next access builds a fresh one.
        /// </summary>
        private UnassignedCablesQuery query;
        /// <summary>
        /// Created on first call to GetTombstonesCollection and reused after that, so every sync
        /// and save on this instance works with the same tombstone rows.
        /// </summary>
        private UnassignedCablesTombstonesCollection tombstonesCollection;

		public UnassignedCablesCollection()
		{
		}
	

		/// <summary>
		/// Builds a new list holding the same entity objects the collection enumerates; later
		/// changes to an entity show through both.
		/// </summary>
		public static implicit operator List<UnassignedCables>(UnassignedCablesCollection coll)
		{
			List<UnassignedCables> list = new List<UnassignedCables>();
			
			foreach (UnassignedCables emp in coll)
				list.Add(emp);
				
			return list;
		}

        protected override IMetadata Meta
        {
            get
            {
                return UnassignedCablesMetadata.Meta();
            }
        }

		/// <summary>
		/// Returns the same cached query object as the Query property, so the framework and callers
		/// configure and load one shared query.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{          
            if (this.query == null)
            {
                this.query = new UnassignedCablesQuery();
                this.InitQuery(this.query);
            }

			return this.query;
		}

        // Expansions must override and handle
        protected override EntitySpaces.Core.esEntity CreateEntityForCollection(DataRow row)
        {
            // Wraps a row the framework has already read instead of creating a blank entity.
            return new UnassignedCables(row);
        }

        // Expansions must override and handle
        protected override EntitySpaces.Core.esEntity CreateEntity()
        {
            return new UnassignedCables();
        }

        [BrowsableAttribute( false )]
        public UnassignedCablesQuery Query
        {
            get
            {
                if (this.query == null)
                {
                    this.query = new UnassignedCablesQuery();
                    InitQuery(this.query);
                }

                return this.query;
            }
        }

        /// <summary>
        /// Clearing the field is enough, because Query and GetDynamicQuery rebuild and initialise a
        /// query whenever the field is null.
        /// </summary>
        public void QueryReset()
        {
            this.query = null;
        }

        /// <summary>
        /// Stores and initialises the caller's query first, so the Query getter below finds it
        /// non-null and loads that query rather than building its own.
        /// </summary>
        public bool Load(UnassignedCablesQuery query)
        {
            this.query = query;
            this.InitQuery(this.query);
            return this.Query.Load();
        }

        public UnassignedCables AddNew()
        {
            // The base creates the entity through CreateEntity, which returns an UnassignedCables,
            // so the cast yields that entity.
            UnassignedCables entity = base.AddNewEntity() as UnassignedCables;
            
            return entity;
        }

        public UnassignedCables FindByPrimaryKey(System.Guid cableGUID)
        {
            return base.FindByPrimaryKey(cableGUID) as UnassignedCables;
        }

		#region IEnumerable<UnassignedCables> Members

		/// <summary>
		/// Walks the non-generic enumeration and casts each element, which lets LINQ and typed
		/// foreach loops run over the collection.
		/// </summary>
		System.Collections.Generic.IEnumerator<UnassignedCables> System.Collections.Generic.IEnumerable<UnassignedCables>.GetEnumerator()
		{
			foreach (UnassignedCables obj in (System.Collections.IEnumerable)this)
				yield return obj;
		}

		#endregion

        #region Implemented Interfaces for Sync

        /// <summary>
        /// Raised during Sync with a total, a running index and a stage message.
        /// </summary>
        public event AldaVio.ProjectFile.DAL.DALSyncProgressHandler SyncProgress;

        public UnassignedCablesTombstonesCollection GetTombstonesCollection()
        {
            if (this.tombstonesCollection == null)
            {
                this.tombstonesCollection = new UnassignedCablesTombstonesCollection();
                // The tombstones use this collection's connection, so the incoming collection's
                // tombstones are read from that collection's own store.
                this.tombstonesCollection.es.Connection = this.es.Connection;
            }
            return this.tombstonesCollection;
        }

        /// <summary>
        /// When true, Save skips stamping CreatedOn and ModifiedOn. Sync sets it on both
        /// collections so copied timestamps keep their source values.
        /// </summary>
        private bool isSyncSave;

        public bool IsSyncSave
        {
            get { return isSyncSave; }
            set { isSyncSave = value; }
        }
        

        /// <summary>
        /// Treats this collection as here and IncomingCollection as there, and plans every change
        /// before applying any. Deletes are applied first, then inserts, then replacements. The
        /// sync direction decides which side's changes are applied, conflicts go to whichever
        /// conflict collection is given, and both sides are saved at the end.
        /// </summary>
        public SyncStats Sync(UnassignedCablesCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective, UnassignedCablesCollection conflictHereCollection, UnassignedCablesCollection conflictThereCollection)
        {
            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
            sw.Start();
            SyncStats stats = new SyncStats();
            stats.CollectionName = this.es.Destination;
            if (IncomingCollection == null)
                throw new NullReferenceException("IncomingCollection cannot be null");

            // if we are syncing Import only, and the incoming collection is empty, nothing to sync
            if (syncDirection == SyncDirection.Import && !IncomingCollection.LoadAll())
                return stats;

            // With the conflict-copy directive, a missing conflict collection on either side ends
            // the sync before anything is read or changed, returning stats with only the
            // collection name filled in.
            if (conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
                return stats;

            if (conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
                return stats;

            if (SyncProgress != null)
                SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Sync Scan"));

            // Eight work lists, one per kind of change and side. Rows are only gathered here;
            // nothing is changed until the application phase below.
            List<UnassignedCables> ThisDeleteList = new List<UnassignedCables>();
            List<UnassignedCables> ThatDeleteList = new List<UnassignedCables>();

            List<UnassignedCables> AddToThisList = new List<UnassignedCables>();
            List<UnassignedCables> AddToThatList = new List<UnassignedCables>();

            List<UnassignedCables> ReplaceinThisList = new List<UnassignedCables>();
            List<UnassignedCables> ReplaceInThatList = new List<UnassignedCables>();

            List<UnassignedCables> ConflictsThis = new List<UnassignedCables>();
            List<UnassignedCables> ConflictsThat = new List<UnassignedCables>();
            
            
            // Each call reloads its collection from the store. A row with a null CableGUID makes
            // .Value throw, and a repeated CableGUID makes Dictionary.Add throw.
            Dictionary<System.Guid, UnassignedCables> ThisDictionary = this.GetDictionary();
            Dictionary<System.Guid, UnassignedCables> ThatDictionary = IncomingCollection.GetDictionary();

            UnassignedCablesTombstonesCollection ThisTombstones = this.GetTombstonesCollection();
            UnassignedCablesTombstonesCollection ThatTombstones = IncomingCollection.GetTombstonesCollection();

            // Resetting the cached queries before LoadAll reads the current tombstone rows from
            // each store.
            ThisTombstones.QueryReset();
            ThatTombstones.QueryReset();
            
            ThisTombstones.LoadAll();
            ThatTombstones.LoadAll();

            // A tombstone from here deletes the matching row on both sides. A row that changed
            // after the deletion is also listed as a conflict, but it is still deleted: a row
            // deleted at 10:00 and modified at 10:05 goes into both lists. A null ModifiedOn
            // compares false, so it never counts as a conflict. Removing the key keeps the row out
            // of the add and replace scans below.
            foreach (UnassignedCablesTombstones i in ThisTombstones)
            {
                UnassignedCablesTombstones t = i as UnassignedCablesTombstones;

                if (!t.DeletedPK.HasValue)
                    continue;
                if (ThisDictionary.ContainsKey(t.DeletedPK.Value))
                {
                    if (ThisDictionary[t.DeletedPK.Value].ModifiedOn > t.DeletedDate)
                    {
                        ConflictsThis.Add(ThisDictionary[t.DeletedPK.Value]);
                    }
                    ThisDeleteList.Add(ThisDictionary[t.DeletedPK.Value]);
                    ThisDictionary.Remove(t.DeletedPK.Value);
                }
                if (ThatDictionary.ContainsKey(t.DeletedPK.Value))
                {
                    if (ThatDictionary[t.DeletedPK.Value].ModifiedOn > t.DeletedDate)
                    {
                        ConflictsThat.Add(ThatDictionary[t.DeletedPK.Value]);
                    }
                    ThatDeleteList.Add(ThatDictionary[t.DeletedPK.Value]);
                    ThatDictionary.Remove(t.DeletedPK.Value);
                }
            }

            // Same handling for the incoming side's tombstones. Keys already removed by a
            // tombstone from here fail ContainsKey, so a row deleted on both sides is queued only
            // once per side.
            foreach (UnassignedCablesTombstones i in ThatTombstones)
            {
                UnassignedCablesTombstones t = i as UnassignedCablesTombstones;
		
                if (!t.DeletedPK.HasValue)
                    continue;
                if (ThisDictionary.ContainsKey(t.DeletedPK.Value))
                {
                    if (ThisDictionary[t.DeletedPK.Value].ModifiedOn > t.DeletedDate)
                    {
                        ConflictsThis.Add(ThisDictionary[t.DeletedPK.Value]);
                    }
                    ThisDeleteList.Add(ThisDictionary[t.DeletedPK.Value]);
                    ThisDictionary.Remove(t.DeletedPK.Value);
                }
                if (ThatDictionary.ContainsKey(t.DeletedPK.Value))
                {
                    if (ThatDictionary[t.DeletedPK.Value].ModifiedOn > t.DeletedDate)
                    {
                        ConflictsThat.Add(ThatDictionary[t.DeletedPK.Value]);
                    }
                    ThatDeleteList.Add(ThatDictionary[t.DeletedPK.Value]);
                    ThatDictionary.Remove(t.DeletedPK.Value);
                }
            }

            // A row here with no match there is queued for insertion there. A matched row replaces
            // the one there only if its ModifiedOn is more than one second later: 12:00:01.5
            // against 12:00:00 gives 1.5 s and is replaced, while 12:00:01.0 against 12:00:00
            // gives exactly 1 s and is not.
            foreach (KeyValuePair<System.Guid, UnassignedCables> i in ThisDictionary)
            {
                KeyValuePair<System.Guid, UnassignedCables> e = i;

                if (!ThatDictionary.ContainsKey(e.Key))
                {
                    AddToThatList.Add(e.Value);
                }

                if (ThatDictionary.ContainsKey(e.Key))
                {
                     if (e.Value.ModifiedOn > ThatDictionary[e.Key].ModifiedOn)
                     {
                         TimeSpan diff = e.Value.ModifiedOn.Value - ThatDictionary[e.Key].ModifiedOn.Value;
                         if (diff.TotalSeconds > 1)
                             ReplaceInThatList.Add(ThisDictionary[e.Key]);
                     }
                }
            }

            // Mirror of the previous loop. A pair within one second of each other is left alone on
            // both sides, so neither side overwrites the other.
            foreach (KeyValuePair<System.Guid, UnassignedCables> i in ThatDictionary)
            {
                KeyValuePair<System.Guid, UnassignedCables> e = i;

                if (!ThisDictionary.ContainsKey(e.Key))
                {
                    AddToThisList.Add(e.Value);
                }

                if (ThisDictionary.ContainsKey(e.Key))
                {
                    if (e.Value.ModifiedOn > ThisDictionary[e.Key].ModifiedOn)
                    {
                        TimeSpan diff = e.Value.ModifiedOn.Value - ThisDictionary[e.Key].ModifiedOn.Value;
                        if (diff.TotalSeconds > 1)
                            ReplaceinThisList.Add(ThatDictionary[e.Key]);
                    }
                }
            }

            // Counts describe what was detected, not what is applied. With Import only, the There
            // figures are still filled in, though those changes are skipped below.
            stats.CollectionName = this.es.Destination;
            stats.RecordsAddedHere = AddToThisList.Count;
            stats.RecordsAddedThere = AddToThatList.Count;
            stats.RecordsConflictingHere = ConflictsThis.Count;
            stats.RecordsConflictingThere = ConflictsThat.Count;
            stats.RecordsDeletedHere = ThisDeleteList.Count;
            stats.RecordsDeletedThere = ThatDeleteList.Count;
            stats.RecordsUpdatedHere = ReplaceinThisList.Count;
            stats.RecordsUpdatedThere = ReplaceInThatList.Count;
            stats.SyncDirection = syncDirection;

            Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count);
            Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);
            Console.WriteLine("AddToThisList = " + AddToThisList.Count);
            Console.WriteLine("AddToThatList = " + AddToThatList.Count);
            Console.WriteLine("ReplaceinThisList = " + ReplaceinThisList.Count);
            Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);
            Console.WriteLine("ConflictsThis = " + ConflictsThis.Count);
            Console.WriteLine("ConflictsThat = " + ConflictsThat.Count);
            Console.WriteLine("Elapsed Time to scan for changes = " + sw.Elapsed.ToString());
            

            // Apply Deletes First
            int count = 0;
            // do we want to delete records
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                // MarkAsDeleted only flags the row; it is removed from the store when the
                // collection is saved at the end.
                foreach (UnassignedCables e in ThisDeleteList)
                {
                    UnassignedCables MarkForDeletion = e as UnassignedCables;
                    MarkForDeletion.MarkAsDeleted();
                }
            }
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                foreach (UnassignedCables e in ThatDeleteList)
                {
                    UnassignedCables MarkForDeletion = e as UnassignedCables;
                    MarkForDeletion.MarkAsDeleted();
                }
            }

            // Items to Insert
            count = 0;
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                // Every column is copied, including the primary key and timestamps, so the new row
                // keeps its source CableGUID and ModifiedOn.
                foreach (UnassignedCables e in AddToThisList)
                {
                    UnassignedCables AddRow = e as UnassignedCables;
                    if (SyncProgress != null)
                        SyncProgress(this, new DALProgressEventArgs(AddToThisList.Count, count++, "Adding Items in This"));
                    UnassignedCables p = this.AddNew();
                    foreach (esColumnMetadata col in AddRow.es.Meta.Columns)
                    {
                        p.SetColumn(col.PropertyName, AddRow.GetColumn(col.PropertyName));
                    }
                }
            }
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                count = 0;
                // Same column-by-column copy, creating each new row in the incoming collection.
                foreach (UnassignedCables e in AddToThatList)
                {
                    UnassignedCables AddRow = e as UnassignedCables;
                    if (SyncProgress != null)
                        SyncProgress(this, new DALProgressEventArgs(AddToThatList.Count, count++, "Adding Items in That"));
                    UnassignedCables p = IncomingCollection.AddNew();
                    foreach (esColumnMetadata col in AddRow.es.Meta.Columns)
                    {
                        p.SetColumn(col.PropertyName, AddRow.GetColumn(col.PropertyName));
                    }
                }
            }

            // Replace Items
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                count = 0;
                foreach (UnassignedCables e in ReplaceinThisList)
                {
                    UnassignedCables AddRow = e as UnassignedCables;
                    if (SyncProgress != null)
                        SyncProgress(this, new DALProgressEventArgs(ReplaceinThisList.Count, count++, "Replacing Items in This"));
                    // The target is found among rows already loaded here by GetDictionary.
                    // Primary-key columns are skipped so the row's identity never changes.
                    UnassignedCables p = this.FindByPrimaryKey(AddRow.CableGUID.Value);
                    foreach (esColumnMetadata col in AddRow.es.Meta.Columns)
                    {
                        if (!col.IsInPrimaryKey)
                            p.SetColumn(col.PropertyName, AddRow.GetColumn(col.PropertyName));
                    }
                }
            }
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                count = 0;
                foreach (UnassignedCables e in ReplaceInThatList)
                {
                    UnassignedCables AddRow = e as UnassignedCables;
                    if (SyncProgress != null)
                        SyncProgress(this, new DALProgressEventArgs(ReplaceInThatList.Count, count++, "Replacing Items in That"));
                    // Same replacement applied to the matching row in the incoming collection.
                    UnassignedCables p = IncomingCollection.FindByPrimaryKey(AddRow.CableGUID.Value);

                    foreach (esColumnMetadata col in AddRow.es.Meta.Columns)
                    {
                        if (!col.IsInPrimaryKey)
                            p.SetColumn(col.PropertyName, AddRow.GetColumn(col.PropertyName));
                    }
                }
            }

            // now the conflict tables
            count = 0;
            // Conflicts are written whenever a conflict collection is given, whatever the sync
            // direction or directive. A row already marked deleted cannot have its current values
            // read, so its original values are copied. Each conflict collection is saved at once,
            // before either main collection.
            if (conflictHereCollection != null)
            {
                foreach (UnassignedCables e in ConflictsThis)
                {
                    UnassignedCables AddRow = e as UnassignedCables;
                    if (SyncProgress != null)
                        SyncProgress(this, new DALProgressEventArgs(ConflictsThis.Count, count++, "Updating Conflicts Tables"));

                    UnassignedCables p = conflictHereCollection.AddNew();
                    foreach (esColumnMetadata col in AddRow.es.Meta.Columns)
                    {
                        p.SetColumn(col.PropertyName, AddRow.es.IsDeleted ? AddRow.GetOriginalColumnValue(col.PropertyName) : AddRow.GetColumn(col.PropertyName));
                    }

                }
                conflictHereCollection.Save();
            }
            count = 0;
            if (conflictThereCollection != null)
            {
                foreach (UnassignedCables e in ConflictsThat)
                {
                    UnassignedCables AddRow = e as UnassignedCables;
                    if (SyncProgress != null)
                        SyncProgress(this, new DALProgressEventArgs(ConflictsThat.Count, count++, "Updating Conflicts Tables"));

                    UnassignedCables p = conflictThereCollection.AddNew();
                    foreach (esColumnMetadata col in AddRow.es.Meta.Columns)
                    {
                        p.SetColumn(col.PropertyName, AddRow.es.IsDeleted ? AddRow.GetOriginalColumnValue(col.PropertyName) : AddRow.GetColumn(col.PropertyName));
                    }

                }
                conflictThereCollection.Save();
            }


            // persist the changes to the tables
            isSyncSave = true;
            // Setting isSyncSave stops Save from stamping ModifiedOn with the current time.
            // Without it, every copied row would look newly modified on the next sync and be
            // pushed back.
            IncomingCollection.isSyncSave = true;
            if (this.IsDirty)
                this.Save();

            if (IncomingCollection.IsDirty)
                IncomingCollection.Save();

            isSyncSave = false;
            IncomingCollection.isSyncSave = false;

            sw.Stop();
            Console.WriteLine("Elapsed Time = " + sw.Elapsed.ToString());

            if (SyncProgress != null)
                SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));

            // Force Requery of table
            this.QueryReset();
            IncomingCollection.QueryReset();

            // Uses the count here, and falls back to the incoming count only when this collection
            // is empty.
            stats.FinalRecordCount = this.Count != 0 ? this.Count : IncomingCollection.Count;
            stats.ElapsedTime = sw.Elapsed;

            return stats;
        }

        /// <summary>
        /// Tombstones are saved first, and a failure there is passed on, so the cable rows are not
        /// saved without them.
        /// </summary>
        public override void Save()
        {
            try
            {
                GetTombstonesCollection().Save();
            }
            catch (Exception)
            {
                throw;
            }

            // Outside a sync, local time is stamped on save: ModifiedOn for modified or dirty
            // rows, and CreatedOn for added rows. An added row that also reports dirty gets both
            // stamps.
            if (!this.isSyncSave)
            {
                foreach (UnassignedCables i in this)
                {
                    UnassignedCables e = i as UnassignedCables;
                    if (e.es.IsModified)
                        e.ModifiedOn = DateTime.Now;
                    if (e.es.IsDirty)
                        e.ModifiedOn = DateTime.Now;
                    if (e.es.IsAdded)
                    {
                        e.CreatedOn = DateTime.Now;
                    }
                }

            }

            base.Save();
        }

        public override bool LoadAll()
        {
            // Pending tombstone changes are dropped before the rows reload, so tombstones created
            // but not saved are lost.
            this.GetTombstonesCollection().RejectChanges();
            return base.LoadAll();
        }

        public override void RejectChanges()
        {
            // Reverts tombstone changes along with row changes, so the two stay consistent.
            this.GetTombstonesCollection().RejectChanges();
            base.RejectChanges();
        }

        /// <summary>
        /// Calls LoadAll first, so the dictionary is built from a fresh load rather than from the
        /// collection's current contents. It holds the same entity objects, so Sync's changes to
        /// them land in this collection.
        /// </summary>
        public Dictionary<System.Guid, UnassignedCables> GetDictionary()
        {
            this.LoadAll();
            Dictionary<System.Guid, UnassignedCables> dictionary = new Dictionary<System.Guid, UnassignedCables>();

            foreach (UnassignedCables e in this)
            {
                dictionary.Add(e.CableGUID.Value, e as UnassignedCables);
            }

            return dictionary;
        }


        #endregion

    }
}
