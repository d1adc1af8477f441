/*
 * Two-way synchronisation of two settings value enum collections, driven by per-row ModifiedOn
 * stamps and tombstone rows that record deleted keys. Sync loads both sides into dictionaries
 * keyed by Id. It first uses the tombstones of both sides to find deletions and delete-versus-edit
 * conflicts. It then sorts the remaining keys into additions and updates and applies only the
 * changes the chosen direction allows. Conflicts are copied to optional conflict collections.
 * Finally both sides are saved with isSyncSave set, so Save keeps the copied timestamps instead of
 * stamping new ones. The tombstones collection and query object are created lazily and cached in
 * fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Xml;
using System.Xml.Serialization;


namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
    [System.Xml.Serialization.XmlType("SettingsValueEnumsCollection")]
	public class SettingsValueEnumsCollection : esSettingsValueEnumsCollection, IEnumerable<SettingsValueEnums>
	{
        /// <summary>
        /// Cached by GetTombstonesCollection and saved, rejected and loaded together with this
        /// collection.
        /// </summary>
        SettingsValueEnumsTombstonesCollection tombstonesCollection;
        /// <summary>
        /// Single query object shared by GetDynamicQuery, Query and Load; QueryReset clears it so
        /// the next access builds a fresh one.
        /// </summary>
        SettingsValueEnumsQuery query;

        public SettingsValueEnumsTombstonesCollection GetTombstonesCollection()
        {
            // Created on the first call, taking the connection this collection has at that moment;
            // later connection changes are not copied to it.
            if (tombstonesCollection == null)
            {
                tombstonesCollection = new SettingsValueEnumsTombstonesCollection();
                tombstonesCollection.es.Connection = this.es.Connection;
            }
            return tombstonesCollection;
        }
        /// <summary>
        /// Raised with a total, a current index and a message during each apply phase of Sync.
        /// </summary>
        public event DALSyncProgressHandler SyncProgress;
        /// <summary>
        /// While true, Save skips updating ModifiedOn and CreatedOn, so values copied from the
        /// other side survive the save.
        /// </summary>
        bool isSyncSave = false;

        public bool IsSyncSave
        {
            get { return isSyncSave; }
            set { isSyncSave = value; }
        }

        /// <summary>
        /// Returns counts of what was found and applied; the counts describe the scan even for
        /// phases the direction skips.
        /// </summary>
        public SyncStats Sync(SettingsValueEnumsCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective, SettingsValueEnumsCollection conflictHereCollection, SettingsValueEnumsCollection conflictThereCollection)
        {
            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
            sw.Start();
            SyncStats R = new SyncStats();
            R.CollectionName = this.es.Destination;

            // Validate incoming records
            if (IncomingCollection == null) throw new NullReferenceException("IncomingCollection cannot be null");
            // For an import, an incoming side that loads no rows ends the sync early with an empty
            // result.
            if (syncDirection == SyncDirection.Import && !IncomingCollection.LoadAll()) return R;
            // The CopyToCoflictdb directive needs both conflict targets; if either is missing,
            // nothing is synced.
            if (conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb) return R;
            if (conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb) return R;

            if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Sync Scan"));

            List<SettingsValueEnums> ThisDeleteList = new List<SettingsValueEnums>();
            List<SettingsValueEnums> ThatDeleteList = new List<SettingsValueEnums>();
            List<SettingsValueEnums> AddToThisList = new List<SettingsValueEnums>();
            List<SettingsValueEnums> AddToThatList = new List<SettingsValueEnums>();
            List<SettingsValueEnums> ReplaceinThisList = new List<SettingsValueEnums>();
            List<SettingsValueEnums> ReplaceInThatList = new List<SettingsValueEnums>();
            List<SettingsValueEnums> ConflictsThis = new List<SettingsValueEnums>();
            List<SettingsValueEnums> ConflictsThat = new List<SettingsValueEnums>();

            // GetDictionary reloads each side first, so the scan works on stored rows, not on
            // unsaved edits.
            Dictionary<Guid, SettingsValueEnums> ThisDict = this.GetDictionary();
            Dictionary<Guid, SettingsValueEnums> ThatDict = IncomingCollection.GetDictionary();

            SettingsValueEnumsTombstonesCollection tombsThis = this.GetTombstonesCollection();
            SettingsValueEnumsTombstonesCollection tombsThat = IncomingCollection.GetTombstonesCollection();
            // Resetting the queries before LoadAll makes both tombstone collections load every row
            // with a fresh default query.
            tombsThis.QueryReset();
            tombsThat.QueryReset();
            tombsThis.LoadAll();
            tombsThat.LoadAll();
            SettingsValueEnumsTombstones tombstone;


            // Determine the list of added, removed, updated and in conflict records
            // By Scanning tombstones first

            // Scan This Tombstones first
            foreach (SettingsValueEnumsTombstones iTemp in tombsThis)
            {
                tombstone = iTemp;
                // Tombstones without a deleted key cannot be matched to any row and are ignored.
                if (!tombstone.DeletedPK.HasValue) continue;

                // If IncomingCollection exists here, determine if a conflict needs to be made
                if (ThisDict.ContainsKey(tombstone.DeletedPK.Value))
                {
                    // A row edited after its deletion is recorded as a conflict but is still
                    // deleted. For example, ModifiedOn 12:05 with DeletedDate 12:00 gives both a
                    // conflict entry and a delete.
                    if (ThisDict[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
                    {
                        ConflictsThis.Add(ThisDict[tombstone.DeletedPK.Value]);
                    }
                    ThisDeleteList.Add(ThisDict[tombstone.DeletedPK.Value]);
                    // Removing the key keeps deleted rows out of the add and update scans, and
                    // stops a second tombstone for the same key from counting it twice.
                    ThisDict.Remove(tombstone.DeletedPK.Value);
                }

                // if This item exists at destination detrmine if a delete is needed
                if (ThatDict.ContainsKey(tombstone.DeletedPK.Value))
                {
                    if (ThatDict[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
                    {
                        ConflictsThat.Add(ThatDict[tombstone.DeletedPK.Value]);
                    }
                    ThatDeleteList.Add(ThatDict[tombstone.DeletedPK.Value]);
                    ThatDict.Remove(tombstone.DeletedPK.Value);
                }
            }

            // Scan That Tombstones next
            foreach (SettingsValueEnumsTombstones iTemp in tombsThat)
            {
                // Same handling as the local tombstones: a deletion recorded on the incoming side
                // removes the row from both sides.
                tombstone = iTemp;
                if (!tombstone.DeletedPK.HasValue) continue;

                // If This item needs to be removed
                if (ThisDict.ContainsKey(tombstone.DeletedPK.Value))
                {
                    if (ThisDict[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
                    {
                        ConflictsThis.Add(ThisDict[tombstone.DeletedPK.Value]);
                    }
                    ThisDeleteList.Add(ThisDict[tombstone.DeletedPK.Value]);
                    ThisDict.Remove(tombstone.DeletedPK.Value);
                }

                // If That item needs to be deleted too
                if (ThatDict.ContainsKey(tombstone.DeletedPK.Value))
                {
                    if (ThatDict[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
                    {
                        ConflictsThat.Add(ThatDict[tombstone.DeletedPK.Value]);
                    }
                    ThatDeleteList.Add(ThatDict[tombstone.DeletedPK.Value]);
                    ThatDict.Remove(tombstone.DeletedPK.Value);
                }
            }

            // THIS ITEMS
            // Now from This, determine remaining added items and conflict/update items
            foreach (KeyValuePair<Guid, SettingsValueEnums> kv in ThisDict)
            {
                // If This item doesn't exist there then it needs to be added
                if (!ThatDict.ContainsKey(kv.Key))
                {
                    // After the tombstone scans, a key present only here is a row the other side
                    // has never had.
                    AddToThatList.Add(kv.Value);
                }

                // If the ThatDict contains the item, see if ThisItem needs to be replaced
                if (ThatDict.ContainsKey(kv.Key))
                {
                    // Both stamps must be non-null for the lifted comparison to be true, so the
                    // Value reads below cannot fail.
                    if (kv.Value.ModifiedOn > ThatDict[kv.Key].ModifiedOn)
                    {
                        // Differences of one second or less count as equal. For example,
                        // 10:00:01.2 against 10:00:00.5 is 0.7 s, so the row is not queued.
                        if ((kv.Value.ModifiedOn.Value - ThatDict[kv.Key].ModifiedOn.Value).TotalSeconds > 1)
                            ReplaceInThatList.Add(ThisDict[kv.Key]);
                    }
                }
            }

            // THAT ITEMS
            // Now from That, determine remaining added items and conflict/update items
            foreach (KeyValuePair<Guid, SettingsValueEnums> kv in ThatDict)
            {
                // If That item doesn't exist hereand it needs to be added
                if (!ThisDict.ContainsKey(kv.Key))
                {
                    // A key present only on the incoming side is a new row for this side.
                    AddToThisList.Add(kv.Value);
                }

                // If the ThatDict contains the item, see if ThisItem needs to be replaced
                if (ThisDict.ContainsKey(kv.Key))
                {
                    if (kv.Value.ModifiedOn > ThisDict[kv.Key].ModifiedOn)
                    {
                        // The same one-second rule applies in the other direction; equal or close
                        // stamps produce no update on either side.
                        if ((kv.Value.ModifiedOn.Value - ThisDict[kv.Key].ModifiedOn.Value).TotalSeconds > 1)
                            ReplaceinThisList.Add(ThatDict[kv.Key]);                        
                    }
                }
            }


            // Set the significant results data
            R.CollectionName = this.es.Destination;
            R.RecordsAddedHere = AddToThisList.Count;
            R.RecordsAddedThere = AddToThatList.Count;
            R.RecordsConflictingHere = ConflictsThis.Count;
            R.RecordsConflictingThere = ConflictsThat.Count;
            R.RecordsDeletedHere = ThisDeleteList.Count;
            R.RecordsDeletedThere = ThatDeleteList.Count;
            R.RecordsUpdatedHere = ReplaceinThisList.Count;
            R.RecordsUpdatedThere = ReplaceInThatList.Count;
            R.SyncDirection = syncDirection;

            // Console trace of the scan results and of the scan time, written before any changes
            // are applied.
            Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count);
            Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);
            Console.WriteLine("AddToThisList = " + AddToThisList.Count);
            Console.WriteLine("AddToThatList = " + AddToThatList.Count);
            Console.WriteLine("ReplaceinThisList = " + ReplaceinThisList.Count);
            Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);
            Console.WriteLine("ConflictsThis = " + ConflictsThis.Count);
            Console.WriteLine("ConflictsThat = " + ConflictsThat.Count);
            Console.WriteLine("Elapsed Time to scan for changes = " + sw.Elapsed.ToString());

 
            int rec = 0;

            // ---------------------------------------------------
            // Save Source
            //
            // Execute the changes AFTER iterating over the dictionaries
            // Start with Deletes 
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                // Deletes are only marked here; they reach the store when the collections are
                // saved at the end of the method.
                foreach (SettingsValueEnums ddl in ThisDeleteList)
                {
                    ddl.MarkAsDeleted();
                }
            }

            // Export applies deletions only to the incoming collection.
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                foreach (SettingsValueEnums tdl in ThatDeleteList)
                {
                    tdl.MarkAsDeleted();
                }
            }


            // Now Add the Missing Items
            rec = 0;
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                foreach (SettingsValueEnums atal in AddToThisList)
                {
                    if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(AddToThisList.Count, rec++, "Adding Items in This"));
                    SettingsValueEnums NewRecord = this.AddNew();
                    // Every column is copied, the primary key included, so the added row keeps the
                    // same Id on both sides.
                    foreach (esColumnMetadata C in atal.es.Meta.Columns)
                    {
                        NewRecord.SetColumn(C.PropertyName, atal.GetColumn(C.PropertyName));
                    }
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                rec = 0;
                foreach (SettingsValueEnums tal in AddToThatList)
                {
                    if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(AddToThatList.Count, rec++, "Adding Items in That"));
                    // Additions for the other side are created inside IncomingCollection, so its
                    // final Save persists them.
                    SettingsValueEnums NewRecord = IncomingCollection.AddNew();
                    foreach (esColumnMetadata C in tal.es.Meta.Columns)
                    {
                        NewRecord.SetColumn(C.PropertyName, tal.GetColumn(C.PropertyName));
                    }
                }
            }
            // Now Replace the updated items

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                rec = 0;
                foreach (SettingsValueEnums riTl in ReplaceinThisList)
                {
                    if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(ReplaceinThisList.Count, rec++, "Replacing Items in This"));
                    // The row to update is found by Id in this collection; the loop then copies
                    // every non-key column from the newer row.
                    SettingsValueEnums MatchingRecord = this.FindByPrimaryKey(riTl.Id.Value);
                    foreach (esColumnMetadata C in riTl.es.Meta.Columns)
                    {
                        if (!C.IsInPrimaryKey)
                            MatchingRecord.SetColumn(C.PropertyName, riTl.GetColumn(C.PropertyName));
                    }
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                rec = 0;
                foreach (SettingsValueEnums triTl in ReplaceInThatList)
                {
                    if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(ReplaceInThatList.Count, rec++, "Replacing Items in That"));
                    // Mirror of the import update: the newer local row overwrites the matching
                    // incoming row except for its key.
                    SettingsValueEnums MatchingRecord = IncomingCollection.FindByPrimaryKey(triTl.Id.Value);
                    foreach (esColumnMetadata C in triTl.es.Meta.Columns)
                    {
                        if (!C.IsInPrimaryKey)
                            MatchingRecord.SetColumn(C.PropertyName, triTl.GetColumn(C.PropertyName));
                    }
                }
            }


            // Update of conflict tables
            rec = 0;
            // Conflict copies are written whenever a target collection is given, whatever the sync
            // direction or directive.
            if (conflictHereCollection != null)
            {
                foreach (SettingsValueEnums ct in ConflictsThis)
                {
                    if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(ConflictsThis.Count, rec++, "Updating Conflicts Tables"));
                    SettingsValueEnums MatchingRecord = conflictHereCollection.AddNew();
                    foreach (esColumnMetadata C in ct.es.Meta.Columns)
                    {
                        // Rows already marked deleted supply their original values, because their
                        // current values are no longer readable.
                        MatchingRecord.SetColumn(C.PropertyName, ct.es.IsDeleted ? ct.GetOriginalColumnValue(C.PropertyName) : ct.GetColumn(C.PropertyName));
                    }
                }
                conflictHereCollection.Save();
            }

            rec = 0;
            if (conflictThereCollection != null)
            {
                foreach (SettingsValueEnums cT in ConflictsThat)
                {
                    if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(ConflictsThat.Count, rec++, "Updating Conflicts Tables"));
                    SettingsValueEnums MatchingRecord = conflictThereCollection.AddNew();
                    foreach (esColumnMetadata C in cT.es.Meta.Columns)
                    {
                        MatchingRecord.SetColumn(C.PropertyName, cT.es.IsDeleted ? cT.GetOriginalColumnValue(C.PropertyName) : cT.GetColumn(C.PropertyName));
                    }
                }
                // Each conflict collection is saved on its own, before the two main collections.
                conflictThereCollection.Save();
            }

            // Both flags are set before saving so that neither collection restamps ModifiedOn.
            // Restamping would make every synced row look newer on the next run.
            isSyncSave = true;
            IncomingCollection.isSyncSave = true;
            // Only collections with pending changes are saved, so a sync that found nothing writes
            // nothing.
            if (this.IsDirty) this.Save();
            if (IncomingCollection.IsDirty) IncomingCollection.Save();
            isSyncSave = false;
            IncomingCollection.isSyncSave = false;

            sw.Stop();
            Console.WriteLine("Elapsed Time = " + sw.Elapsed.ToString());

            // The final progress event uses a fixed total of 10 and index 0 with the message
            // "Done".
            if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));

            // Only the cached query objects are discarded; the loaded rows stay in both
            // collections.
            this.QueryReset();
            IncomingCollection.QueryReset();

            // Results
            R.FinalRecordCount = this.Count != 0 ? this.Count : IncomingCollection.Count;
            R.ElapsedTime = sw.Elapsed;
            return R;
        }


        /// <summary>
        /// Saves tombstones first, passing failures on, then stamps times on changed rows unless this
        /// is a sync save.
        /// </summary>
        public override void Save()
        {
            try
            {
                // Tombstones are saved before the rows; any failure is rethrown, so the rows are
                // not saved.
                this.GetTombstonesCollection().Save();
            }
            catch (Exception)
            {
                throw;
            }

            if (!isSyncSave)
            {
                foreach (SettingsValueEnums si in this)
                {
                    // Modified or dirty rows get the current local time as ModifiedOn; a row that
                    // is both just gets the same stamp again.
                    if (si.es.IsModified) si.ModifiedOn = DateTime.Now;
                    if (si.es.IsDirty) si.ModifiedOn = DateTime.Now;
                    // Newly added rows also get CreatedOn, and as dirty rows they get ModifiedOn
                    // as well.
                    if (si.es.IsAdded)
                    {
                        si.CreatedOn = DateTime.Now;
                    }
                }
            }
            base.Save();
        }

        public override bool LoadAll()
        {
            // Pending tombstone changes are discarded before reloading, so tombstone state does
            // not run ahead of the freshly loaded rows.
            this.GetTombstonesCollection().RejectChanges();
            return base.LoadAll();
        }

        public override void RejectChanges()
        {
            // Rejecting changes also rejects the tombstone collection, keeping both in step.
            this.GetTombstonesCollection().RejectChanges();
            base.RejectChanges();
        }

        public Dictionary<Guid, SettingsValueEnums> GetDictionary()
        {
            // Reloads before building, so the dictionary reflects stored rows rather than
            // in-memory edits.
            this.LoadAll();
            Dictionary<Guid, SettingsValueEnums> R = new Dictionary<Guid, SettingsValueEnums>();
            foreach (SettingsValueEnums se in this)
            {
                // A row with a null Id throws here, and so does a second row with the same Id.
                R.Add(se.Id.Value, se);
            }
            return R;
        }

        public SettingsValueEnumsCollection() : base()
        {

        }

        /// <summary>
        /// Builds a new list that holds the same entity references, not copies.
        /// </summary>
        public static implicit operator List<SettingsValueEnums>(SettingsValueEnumsCollection coll)
        {
            var list = new List<SettingsValueEnums>();
            foreach (var item in coll) { list.Add(item); }
            return list;
        }

		override protected IMetadata Meta
		{
			get { return SettingsValueEnumsMetadata.Meta(); }
		}

		override protected esDynamicQuery GetDynamicQuery()
		{
			// Lazily creates and hooks up the shared query, the same object the Query property
			// returns.
			if (this.query == null)
			{
                this.query = new SettingsValueEnumsQuery();
                this.InitQuery(query);
			}
			return this.query;
		}

		override protected esEntity CreateEntityForCollection(DataRow row)
		{
			return new SettingsValueEnums(row);
		}

		override protected esEntity CreateEntity()
		{
			return new SettingsValueEnums();
		}


		#region QUERY LOGIC

		[System.ComponentModel.Browsable(false)]
		public SettingsValueEnumsQuery Query
		{
			get
			{
			    if (this.query == null)
			    {
                    this.query = new SettingsValueEnumsQuery();
                    this.InitQuery(query);
			    }

				return this.query;
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}

		/// <summary>
		/// Adopts the caller's query, wires its load callback to this collection, then loads
		/// through it.
		/// </summary>
		public bool Load(SettingsValueEnumsQuery query)
		{
            this.query = query;
            this.InitQuery(this.query);
			return this.Query.Load();
		}

		#endregion
		
        #region ADDNEW

        public SettingsValueEnums AddNew()
        {
            // The new entity is added to this collection and is inserted into the store on the
            // next Save.
            SettingsValueEnums entity = this.AddNewEntity() as SettingsValueEnums;

            return entity;
        }

        #endregion

        #region FindByPrimaryKey

		public SettingsValueEnums FindByPrimaryKey(Guid id)
		{
			// Boxes the Guid for the untyped lookup; the result is null if no row matches or the
			// row is not this type.
			return this.FindByPrimaryKey((object) id) as SettingsValueEnums;
		}
		
        #endregion
        #region IEnumerable<SettingsValueEnums> Members

        IEnumerator<SettingsValueEnums> IEnumerable<SettingsValueEnums>.GetEnumerator()
        {
            // Wraps the untyped enumerator so the collection can be used in typed foreach loops
            // and LINQ.
            foreach (SettingsValueEnums entity in this as IEnumerable)
                yield return entity as SettingsValueEnums;
        }
        #endregion
    }
}
