/*
 * Adds synchronization between two DrawingRevisionsCollection instances and overrides that keep a
 * tombstones collection in step with saving, loading and rejecting changes. Sync loads both sides
 * keyed by DwgRevGUID and removes the rows that either side's tombstones name. It sorts the
 * remaining rows into add, replace and conflict lists by key presence and ModifiedOn, and applies
 * the lists the sync direction allows. It then saves both sides with isSyncSave set, so Save
 * leaves the timestamps unchanged. In every other save, tombstones are flushed first and then
 * CreatedOn and ModifiedOn are stamped.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	public partial class DrawingRevisionsCollection : esDrawingRevisionsCollection
	{ 
#region SyncProgress
        /// <summary>
        /// Raised during Sync with a total count, a running index and a message; each raise checks
        /// for null first, so having no subscriber is allowed.
        /// </summary>
        public event DALSyncProgressHandler SyncProgress;
#endregion

		/// <summary>
		/// The tombstones collection takes this collection's connection when it is created; a later
		/// change to this collection's connection is not copied to it.
		/// </summary>
		public DrawingRevisionsTombstonesCollection GetTombstonesCollection()
		{
			if (this.tombstonesCollection == null)
			{
				this.tombstonesCollection = new DrawingRevisionsTombstonesCollection();
				this.tombstonesCollection.es.Connection = base.es.Connection;
			}		
			return this.tombstonesCollection;
		}

#region IsSyncSave
        /// <summary>
        /// True only while Sync is saving; Save skips the CreatedOn and ModifiedOn stamping while
        /// it is set. Sync sets the field directly on IncomingCollection, which is the same class.
        /// </summary>
        private bool isSyncSave = false;
		
        public bool IsSyncSave
        {
            get { return isSyncSave; }
            set { isSyncSave = value; }
        }
#endregion

#region Sync
        /// <summary>
        /// "This" and "Here" mean this collection, and "That" and "There" mean IncomingCollection.
        /// Each early return gives stats with only CollectionName filled.
        /// </summary>
        public SyncStats Sync(DrawingRevisionsCollection IncomingCollection,
                  SyncDirection syncDirection,
                  ConflictDirective conflictDirective,
                  DrawingRevisionsCollection conflictHereCollection,
                  DrawingRevisionsCollection conflictThereCollection)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();
            SyncStats stats = new SyncStats();
            stats.CollectionName = base.es.Destination;

            if (IncomingCollection == null)
                    throw new NullReferenceException("IncomingCollection cannot be null");

            // With no direction and no incoming data, nothing needs to be done, so empty stats are
            // returned before anything else is loaded.
            if (syncDirection == SyncDirection.Import && !IncomingCollection.LoadAll())
                    return stats;

            // With CopyToCoflictdb, both conflict collections are required; if either is missing,
            // empty stats are returned before any scanning.
            if ((conflictHereCollection == null) && (conflictDirective == ConflictDirective.CopyToCoflictdb))
                return stats;

            if ((conflictThereCollection == null) && (conflictDirective == ConflictDirective.CopyToCoflictdb))
                return stats;

            if (this.SyncProgress != null)
                SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Sync Scan"));

			//Set up the reconciliation buckets
        	List<DrawingRevisions> ThisDeleteList = new List<DrawingRevisions>();
        	List<DrawingRevisions> ThatDeleteList = new List<DrawingRevisions>();
        	List<DrawingRevisions> AddToThisList = new List<DrawingRevisions>();
        	List<DrawingRevisions> AddToThatList = new List<DrawingRevisions>();
        	List<DrawingRevisions> ReplaceinThisList = new List<DrawingRevisions>();
        	List<DrawingRevisions> ReplaceInThatList = new List<DrawingRevisions>();
        	List<DrawingRevisions> ConflictsThis = new List<DrawingRevisions>();
        	List<DrawingRevisions> ConflictsThat = new List<DrawingRevisions>();

            // GetDictionary calls LoadAll, so both sides are reloaded here and any pending
            // tombstone changes on either side are rejected.
            Dictionary<Guid, DrawingRevisions> thisDictionary = this.GetDictionary();
            Dictionary<Guid, DrawingRevisions> thatDictionary = IncomingCollection.GetDictionary();

			DrawingRevisionsTombstonesCollection thisTombstones = this.GetTombstonesCollection();
			DrawingRevisionsTombstonesCollection thatTombstones = IncomingCollection.GetTombstonesCollection();

			// Clearing each cached query before LoadAll means the tombstones are loaded with a
			// freshly built query.
			thisTombstones.QueryReset();
			thatTombstones.QueryReset();
			
			thisTombstones.LoadAll();
			thatTombstones.LoadAll();

			// A tombstone without DeletedPK is skipped. A matching row on either side goes to that
			// side's delete list and is removed from its dictionary, so the add and replace scans
			// never see it. If the row's ModifiedOn is later than DeletedDate, for example 10:05
			// against 10:00, the row is also recorded as a conflict. A null on either side makes
			// the lifted comparison false, so no conflict is recorded.
			foreach (DrawingRevisionsTombstones x in thisTombstones)
			{
				DrawingRevisionsTombstones t = x;
				if (!t.DeletedPK.HasValue)
					continue;

				if (thisDictionary.ContainsKey(t.DeletedPK.Value))
				{
					if (thisDictionary[t.DeletedPK.Value].ModifiedOn > t.DeletedDate)
					{
						ConflictsThis.Add(thisDictionary[t.DeletedPK.Value]);
					}
					ThisDeleteList.Add(thisDictionary[t.DeletedPK.Value]);
					thisDictionary.Remove(t.DeletedPK.Value);
				}
				if (thatDictionary.ContainsKey(t.DeletedPK.Value))
				{
					if (thatDictionary[t.DeletedPK.Value].ModifiedOn > t.DeletedDate)
					{
						ConflictsThat.Add(thatDictionary[t.DeletedPK.Value]);
					}
					ThatDeleteList.Add(thatDictionary[t.DeletedPK.Value]);
					thatDictionary.Remove(t.DeletedPK.Value);
				}

			}

			// Rows already removed by the first pass no longer match, so a key that is tombstoned
			// on both sides is deleted and counted only once.
			foreach (DrawingRevisionsTombstones x in thatTombstones)
			{
				DrawingRevisionsTombstones t = x;
				if (!t.DeletedPK.HasValue)
					continue;

				if (thisDictionary.ContainsKey(t.DeletedPK.Value))
				{
					if (thisDictionary[t.DeletedPK.Value].ModifiedOn > t.DeletedDate)
					{
						ConflictsThis.Add(thisDictionary[t.DeletedPK.Value]);
					}
					ThisDeleteList.Add(thisDictionary[t.DeletedPK.Value]);
					thisDictionary.Remove(t.DeletedPK.Value);
				}
				if (thatDictionary.ContainsKey(t.DeletedPK.Value))
				{
					if (thatDictionary[t.DeletedPK.Value].ModifiedOn > t.DeletedDate)
					{
						ConflictsThat.Add(thatDictionary[t.DeletedPK.Value]);
					}
					ThatDeleteList.Add(thatDictionary[t.DeletedPK.Value]);
					thatDictionary.Remove(t.DeletedPK.Value);
				}

			}

			// A key found only here goes to AddToThat. For a key on both sides, this row replaces
			// the other only if it is newer by more than one second: 10:00:03 against 10:00:01 is
			// replaced, but 10:00:01.5 against 10:00:01 is skipped.
			foreach (KeyValuePair<Guid, DrawingRevisions> keyValues in thisDictionary)
			{
                KeyValuePair<Guid, DrawingRevisions> kv = keyValues;
				if ((!thatDictionary.ContainsKey( kv.Key)))
				{
					AddToThatList.Add( kv.Value);
				}
				if (thatDictionary.ContainsKey(kv.Key))
				{
					if (kv.Value.ModifiedOn > thatDictionary[kv.Key].ModifiedOn)
					{
						TimeSpan span = (kv.Value.ModifiedOn.Value - thatDictionary[kv.Key].ModifiedOn.Value);
						if (span.TotalSeconds > 1)
							ReplaceInThatList.Add(thisDictionary[kv.Key]);
					}
				}
			}

			// Mirror of the scan above, from the incoming side toward this collection.
			foreach (KeyValuePair<Guid, DrawingRevisions> keyValues in thatDictionary)
			{
                KeyValuePair<Guid, DrawingRevisions> kv = keyValues;
				if ((!thisDictionary.ContainsKey(kv.Key)))
				{
					AddToThisList.Add(kv.Value);
				}
				if (thisDictionary.ContainsKey(kv.Key))
				{
					if (kv.Value.ModifiedOn > thisDictionary[kv.Key].ModifiedOn)
					{
						TimeSpan span = (kv.Value.ModifiedOn.Value - thisDictionary[kv.Key].ModifiedOn.Value);
						if (span.TotalSeconds > 1)
							ReplaceinThisList.Add(thatDictionary[kv.Key]);
					}
				}
			}

			// The counts come from the lists, whatever the direction, so they report the changes
			// found, including those the direction does not apply.
			stats.CollectionName = base.es.Destination;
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

			//Delete the records
            int cnt = 0;
			// Rows are only marked as deleted here; they are removed from the store when the save
			// at the end runs. Import applies the changes to this collection and Export to
			// IncomingCollection.
			if (syncDirection == SyncDirection.Bidirectional ||
				syncDirection == SyncDirection.Import)
			{
                foreach (DrawingRevisions x in ThisDeleteList)
                {
                    DrawingRevisions t = x;
					t.MarkAsDeleted();
				}
			}
			if (syncDirection == SyncDirection.Bidirectional ||
				syncDirection == SyncDirection.Export)
			{
				foreach (DrawingRevisions x in ThatDeleteList)
				{
                    DrawingRevisions t = x;
					t.MarkAsDeleted();
				}
			}

			//Add the records
			cnt = 0;
			if (syncDirection == SyncDirection.Bidirectional ||
				syncDirection == SyncDirection.Import)
			{
				foreach (DrawingRevisions x in AddToThisList)
				{
                    DrawingRevisions t = x;
                    if (this.SyncProgress != null)
                        SyncProgress(this, new DALProgressEventArgs(AddToThisList.Count, cnt++, "Adding Items in This"));

					// Every column is copied, including the key, so the new row has the same
					// DwgRevGUID as its source.
					DrawingRevisions entity = this.AddNew();
					foreach (esColumnMetadata col in t.es.Meta.Columns)
					{
						entity.SetColumn(col.PropertyName, t.GetColumn(col.PropertyName));
					}
				}
			}
			if (syncDirection == SyncDirection.Bidirectional ||
				syncDirection == SyncDirection.Export)
			{
				cnt = 0;
				foreach (DrawingRevisions x in AddToThatList)
				{
					DrawingRevisions t = x;

                    if (this.SyncProgress != null)
                        SyncProgress(this, new DALProgressEventArgs(AddToThatList.Count, cnt++, "Adding Items in That"));

                    DrawingRevisions entity = IncomingCollection.AddNew();
					foreach (esColumnMetadata col in t.es.Meta.Columns)
					{
						entity.SetColumn( col.PropertyName, t.GetColumn( col.PropertyName));
					}
				}
			}

			//Replace the records
			if (syncDirection == SyncDirection.Bidirectional ||
				syncDirection == SyncDirection.Import)
			{
				cnt = 0;
				foreach (DrawingRevisions x in ReplaceinThisList)
				{
					DrawingRevisions t = x;
                    if (this.SyncProgress != null)
                        SyncProgress(this, new DALProgressEventArgs(ReplaceinThisList.Count, cnt++, "Replacing Items in This"));

					// The row is looked up by key in this collection, which GetDictionary's
					// LoadAll filled, and only non-key columns are copied onto it.
					DrawingRevisions entity = this.FindByPrimaryKey(t.DwgRevGUID.Value);
					foreach (esColumnMetadata col in t.es.Meta.Columns)
					{
						if (!col.IsInPrimaryKey)
							entity.SetColumn(col.PropertyName, t.GetColumn(col.PropertyName));
					}
				}
			}
			if (syncDirection == SyncDirection.Bidirectional ||
				syncDirection == SyncDirection.Export)
			{
				cnt = 0;
				foreach (DrawingRevisions x in ReplaceInThatList)
				{
					DrawingRevisions t = x;

                    if (this.SyncProgress != null)
                        SyncProgress(this, new DALProgressEventArgs(ReplaceInThatList.Count, cnt++, "Replacing Items in That"));

					// Same as above, applied to the matching row in IncomingCollection.
					DrawingRevisions entity = IncomingCollection.FindByPrimaryKey(t.DwgRevGUID.Value);
					foreach (esColumnMetadata col in t.es.Meta.Columns)
					{
						if (!col.IsInPrimaryKey) 
							entity.SetColumn(col.PropertyName, t.GetColumn(col.PropertyName));
					}
				}
			}

			cnt = 0;
			// Conflicts are copied whenever a conflict collection is given, whatever the
			// direction. A conflict row may already be marked deleted by the delete step, so
			// original values are read for it. Each conflict collection is saved at once, before
			// the main saves.
			if (conflictHereCollection != null)
			{
				foreach (DrawingRevisions x in ConflictsThis)
				{
                    DrawingRevisions t = x;
					if (this.SyncProgress != null)
                        SyncProgress(this, new DALProgressEventArgs(ConflictsThis.Count, cnt++, "Updating Conflicts Tables"));
					
                    DrawingRevisions entity = conflictHereCollection.AddNew();
					foreach (esColumnMetadata col in t.es.Meta.Columns)
					{
						entity.SetColumn(col.PropertyName, t.es.IsDeleted ? t.GetOriginalColumnValue(col.PropertyName) : t.GetColumn(col.PropertyName));
					}
				}
                conflictHereCollection.Save();
			}

			cnt = 0;
			if (conflictThereCollection != null)
			{
				foreach (DrawingRevisions x in ConflictsThat)
				{
					DrawingRevisions t = x;

                    if (this.SyncProgress != null)
                        SyncProgress(this, new DALProgressEventArgs(ConflictsThat.Count, cnt++, "Updating Conflicts Tables"));

                    DrawingRevisions entity = conflictThereCollection.AddNew();
					foreach (esColumnMetadata col in t.es.Meta.Columns)
					{
						entity.SetColumn(col.PropertyName, t.es.IsDeleted ? t.GetOriginalColumnValue(col.PropertyName) : t.GetColumn(col.PropertyName));
					}
				}
                conflictThereCollection.Save();
			}

            // With the flag set, Save keeps the copied ModifiedOn values; stamping the current
            // time instead would make every synced row newer than its source on the next run. Each
            // side is saved only if it is dirty.
            this.isSyncSave = true;
            IncomingCollection.isSyncSave = true;

            if (this.IsDirty)
                this.Save();

            if (IncomingCollection.IsDirty)
                IncomingCollection.Save();

            this.isSyncSave = false;
            IncomingCollection.isSyncSave = false;

			sw.Stop();

			Console.WriteLine("Elapsed Time = " + sw.Elapsed.ToString());

            if (this.SyncProgress != null)
                SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));

			// Both cached queries are cleared, so the next load builds a new query.
			this.QueryReset();
			IncomingCollection.QueryReset();

			// Uses this collection's count unless it is zero, in which case the incoming count is
			// used.
			stats.FinalRecordCount = this.Count != 0? this.Count : IncomingCollection.Count;
			stats.ElapsedTime = sw.Elapsed;

			return stats;
        }
#endregion
		
#region Save
        /// <summary>
        /// Tombstones are saved first, and any failure there is passed on, so the main rows are
        /// not saved without them.
        /// </summary>
        public override void Save()
        {
            //Flush the tombstones always
            try
            {
                this.GetTombstonesCollection().Save();
            }
            catch (Exception)
            {
                throw;
            }

            //If this record is being saved due to a Sync, then don't update stamps
            if (!this.isSyncSave)
            {
                //Update the ModifiedOn if needed
				foreach (DrawingRevisions x in this)
				{
                    // Each row reads DateTime.Now on its own, so the stamps within one save can
                    // differ slightly.
                    if (x.es.IsModified)
                        x.ModifiedOn = DateTime.Now;

                    if (x.es.IsDirty)
                        x.ModifiedOn = DateTime.Now;

                    if (x.es.IsAdded)
                    {
						x.CreatedOn = DateTime.Now;
                    }
                }
            }

            base.Save();
        }
#endregion

#region LoadAll
        /// <summary>
        /// Pending tombstone changes are rejected before the rows are reloaded, so unsaved
        /// tombstones do not survive a reload.
        /// </summary>
        public override bool LoadAll()
        {
			this.GetTombstonesCollection().RejectChanges();
			return base.LoadAll();
        }
#endregion
		
#region RejectChanges
        /// <summary>
        /// Tombstone changes are rejected together with the row changes, so the two stay
        /// consistent.
        /// </summary>
        public override void RejectChanges()
        {
			GetTombstonesCollection().RejectChanges();
			base.RejectChanges();
        }
#endregion
		
#region GetDictionary

        /// <summary>
        /// Reloads through the overridden LoadAll first. Add throws on a duplicate key, and .Value
        /// throws on a row whose DwgRevGUID is null.
        /// </summary>
        public Dictionary<Guid, DrawingRevisions> GetDictionary()
        {
            LoadAll();

            Dictionary<Guid, DrawingRevisions> newDictionary = new Dictionary<Guid, DrawingRevisions>();
			foreach (DrawingRevisions x in this)
			{
                DrawingRevisions t = x;
				newDictionary.Add(t.DwgRevGUID.Value, t);
			}

            return newDictionary;
        }

#endregion
    }
}
