/*
 * Loads, edits and saves a collection of discrepancy report rows, and reconciles two such
 * collections through Sync. Sync reads both sides fully into dictionaries keyed by DiscrepGUID and
 * removes rows named by either side's tombstones, noting a conflict when a row changed after its
 * deletion. It then compares ModifiedOn to decide adds and replacements, applies them per
 * SyncDirection, copies conflicts into optional conflict collections, and saves both sides. During
 * that save the shared isSyncSave flag stops Save from restamping timestamps. Query and
 * GetDynamicQuery share one lazily built query object, and the tombstone collection is likewise
 * created once and reused.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Diagnostics;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("DiscrepancyReportCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class DiscrepancyReportCollection : esDiscrepancyReportCollection, IEnumerable<DiscrepancyReport>
	{
		/// <summary>
		/// Backing field for both Query and GetDynamicQuery; it is null until first use or after
		/// QueryReset, and Load(query) replaces it outright.
		/// </summary>
		private DiscrepancyReportQuery query;

        /// <summary>
        /// Deletes every row of the DiscrepancyReport table with raw SQL and returns the value from
        /// ExecuteNonQuery; no tombstones are written, so on a later Sync rows still present on the
        /// other side count as missing here and are added back.
        /// </summary>
        public int Purge()
        {
            return base.ExecuteNonQuery(esQueryType.Text, "delete from DiscrepancyReport");
        }
	
		public DiscrepancyReportCollection()
		{
	
		}
	
		///<summary>
		/// Converts DiscrepancyReportCollection to List&lt;DiscrepancyReport&gt;
		/// </summary>
		public static implicit operator List<DiscrepancyReport>(DiscrepancyReportCollection coll)
		{
			// Builds a new list holding the same entity references in enumeration order; a null
			// collection makes the foreach throw.
			List<DiscrepancyReport> list = new List<DiscrepancyReport>();
			
			foreach (DiscrepancyReport rec in coll)
			{
				list.Add(rec);
			}
			
			return list;
		}

		#region Query Logic
		protected override IMetadata Meta
		{
			get { return DiscrepancyReportMetadata.Meta(); }
		}
		
		protected override esDynamicQuery GetDynamicQuery()
		{
			// Lazily creates and initialises the query so the base class and the public Query
			// property always work on the same instance.
			if (this.query == null)
			{
				this.query = new DiscrepancyReportQuery();
				this.InitQuery(query);
			}

			return this.query;
		}
		
		protected override esEntity CreateEntityForCollection(System.Data.DataRow row)
		{
			// Used by the base class to wrap each loaded DataRow, which is what makes the items
			// enumerable as DiscrepancyReport.
			return new DiscrepancyReport(row);
		}

		protected override esEntity CreateEntity()
		{
			return new DiscrepancyReport();
		}
		#endregion
		
		[BrowsableAttribute( false )]
		public DiscrepancyReportQuery Query
		{
			get
			{
				// Same lazy creation as GetDynamicQuery; whichever runs first creates the object
				// and the other reuses it.
				if (this.query == null)
				{
					this.query = new DiscrepancyReportQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}

        public void QueryReset()
        {
            // The next access to Query or GetDynamicQuery builds a fresh query, dropping any
            // filters from earlier use; Sync calls this on both collections when it finishes.
            this.query = null;
        }

		public bool Load(DiscrepancyReportQuery query)
		{
			// The caller's query becomes the stored query, so later Query accesses return it
			// rather than a new one.
			this.query = query;
			InitQuery(this.query);
			return this.Query.Load();
		}
		
	
		
		
		
		/// <summary>
		/// Adds a new entity to the collection. This does not commit it to your DataStore.
		/// </summary>
		/// <returns>Returns the newly created, but uncommitted DiscrepancyReport entity.</returns>
		public DiscrepancyReport AddNew()
		{
			// The entity joins the collection and is written only by a later Save; the as-cast
			// gives null if the base creates another type.
			DiscrepancyReport entity = base.AddNewEntity() as DiscrepancyReport;
			
			return entity;
		}

		public DiscrepancyReport FindByPrimaryKey(System.Guid discrepGUID)
		{
			// Searches the loaded rows, not the database, and gives null when no row has that key.
			return base.FindByPrimaryKey(discrepGUID) as DiscrepancyReport;
		}


		#region IEnumerable<DiscrepancyReport> Members

		IEnumerator<DiscrepancyReport> IEnumerable<DiscrepancyReport>.GetEnumerator()
		{
			// Goes through the non-generic interface and casts each element, so an element of
			// another type throws InvalidCastException.
			foreach (DiscrepancyReport obj in (System.Collections.IEnumerable)this)
			{
				yield return obj;
			}
		}

		#endregion

        #region Sync Methods & Properties & Handlers

        /// <summary>
        /// Raised with a total, a running index and a message at each phase of Sync; it is checked
        /// for null before every call.
        /// </summary>
        public event DALSyncProgressHandler SyncProgress;

        private DiscrepancyReportTombstonesCollection tombstonesCollection;

        public DiscrepancyReportTombstonesCollection GetTombstonesCollection()
        {
            // Created once and bound to this collection's connection as it is at that moment; a
            // later change to es.Connection does not reach the tombstones.
            if (this.tombstonesCollection == null)
            {
                this.tombstonesCollection = new DiscrepancyReportTombstonesCollection();
                this.tombstonesCollection.es.Connection = this.es.Connection;
            }
            return tombstonesCollection;
        }


        /// <summary>
        /// True only while Sync saves both collections, so Save leaves ModifiedOn and CreatedOn as
        /// copied from the other side.
        /// </summary>
        private bool isSyncSave = false;
        public bool IsSyncSave
        {
            get { return isSyncSave; }
            set { isSyncSave = value; }
        }

        /// <summary>
        /// Gives an empty SyncStats, apart from CollectionName, when an Import cannot load the
        /// incoming collection, or when CopyToCoflictdb is requested without both conflict
        /// collections; a null IncomingCollection throws.
        /// </summary>
        public SyncStats Sync(DiscrepancyReportCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective,
            DiscrepancyReportCollection conflictHereCollection, DiscrepancyReportCollection conflictThereCollection)
        {

            Stopwatch sw = new Stopwatch();
            sw.Start();

            SyncStats syncStats = new SyncStats();
            syncStats.CollectionName = this.es.Destination;

            if (IncomingCollection == null) throw new NullReferenceException("IncomingCollection cannot be null");
            // For Import the incoming side must load successfully before anything is compared;
            // other directions load it later through GetDictionary.
            if (syncDirection == SyncDirection.Import && !IncomingCollection.LoadAll()) return syncStats;
            if (conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb) return syncStats;
            if (conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb) return syncStats;

            if (this.SyncProgress != null) this.SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Sync Scan"));

            List<DiscrepancyReport> ThisDeleteList = new List<DiscrepancyReport>();
            List<DiscrepancyReport> ThatDeleteList = new List<DiscrepancyReport>();
            List<DiscrepancyReport> AddToThisList = new List<DiscrepancyReport>();
            List<DiscrepancyReport> AddToThatList = new List<DiscrepancyReport>();
            List<DiscrepancyReport> ReplaceinThisList = new List<DiscrepancyReport>();
            List<DiscrepancyReport> ReplaceInThatList = new List<DiscrepancyReport>();
            List<DiscrepancyReport> ConflictsThis = new List<DiscrepancyReport>();
            List<DiscrepancyReport> ConflictsThat = new List<DiscrepancyReport>();


            // GetDictionary calls LoadAll on each side, so both are reread and pending tombstone
            // changes are discarded before comparing.
            Dictionary<System.Guid, DiscrepancyReport> ThisItems = this.GetDictionary();
            Dictionary<System.Guid, DiscrepancyReport> ThatItems = IncomingCollection.GetDictionary();

            DiscrepancyReportTombstonesCollection ThisTombstones = this.GetTombstonesCollection();
            DiscrepancyReportTombstonesCollection ThatTombstones = IncomingCollection.GetTombstonesCollection();

            // Clears any stored query on the tombstone collections so LoadAll reads every
            // tombstone.
            ThisTombstones.QueryReset();
            ThatTombstones.QueryReset();

            ThisTombstones.LoadAll();
            ThatTombstones.LoadAll();

            // A tombstone from either side deletes the row on both sides; removing the key from
            // the dictionary right away keeps a row from entering a delete list twice when both
            // sides hold a tombstone for it.
            foreach (DiscrepancyReportTombstones tombstone in ThisTombstones)
            {
                DiscrepancyReportTombstones thisTombstone = tombstone;

                if (!thisTombstone.DeletedPK.HasValue) continue;

                if (ThisItems.ContainsKey(thisTombstone.DeletedPK.Value))
                {
                    // A row edited after its deletion date is still deleted but also recorded as a
                    // conflict; a null ModifiedOn or DeletedDate makes the comparison false, so no
                    // conflict is noted.
                    if (ThisItems[thisTombstone.DeletedPK.Value].ModifiedOn > thisTombstone.DeletedDate)
                    {
                        ConflictsThis.Add(ThisItems[thisTombstone.DeletedPK.Value]);
                    }
                    ThisDeleteList.Add(ThisItems[thisTombstone.DeletedPK.Value]);
                    ThisItems.Remove(thisTombstone.DeletedPK.Value);
                }

                if (ThatItems.ContainsKey(thisTombstone.DeletedPK.Value))
                {
                    if (ThatItems[thisTombstone.DeletedPK.Value].ModifiedOn > thisTombstone.DeletedDate)
                    {
                        ConflictsThat.Add(ThatItems[thisTombstone.DeletedPK.Value]);
                    }
                    ThatDeleteList.Add(ThatItems[thisTombstone.DeletedPK.Value]);
                    ThatItems.Remove(thisTombstone.DeletedPK.Value);
                }
            }

            // Same handling for the incoming side's tombstones; rows already removed by a local
            // tombstone are no longer in the dictionaries and are skipped.
            foreach (DiscrepancyReportTombstones tombstone in ThatTombstones)
            {
                DiscrepancyReportTombstones thisTombstone = tombstone;

                if (!thisTombstone.DeletedPK.HasValue) continue;

                if (ThisItems.ContainsKey(thisTombstone.DeletedPK.Value))
                {
                    if (ThisItems[thisTombstone.DeletedPK.Value].ModifiedOn > thisTombstone.DeletedDate)
                    {
                        ConflictsThis.Add(ThisItems[thisTombstone.DeletedPK.Value]);
                    }
                    ThisDeleteList.Add(ThisItems[thisTombstone.DeletedPK.Value]);
                    ThisItems.Remove(thisTombstone.DeletedPK.Value);
                }

                if (ThatItems.ContainsKey(thisTombstone.DeletedPK.Value))
                {
                    if (ThatItems[thisTombstone.DeletedPK.Value].ModifiedOn > thisTombstone.DeletedDate)
                    {
                        ConflictsThat.Add(ThatItems[thisTombstone.DeletedPK.Value]);
                    }
                    ThatDeleteList.Add(ThatItems[thisTombstone.DeletedPK.Value]);
                    ThatItems.Remove(thisTombstone.DeletedPK.Value);
                }
            }


            // Identify Items that are missing in the incoming collection
            foreach (KeyValuePair<System.Guid, DiscrepancyReport> pair in ThisItems)
            {
                KeyValuePair<System.Guid, DiscrepancyReport> thisPair = pair;

                // A key present only here is to be copied to the other side.
                if (!ThatItems.ContainsKey(thisPair.Key))
                {
                    AddToThatList.Add(thisPair.Value);
                }

                if (ThatItems.ContainsKey(thisPair.Key))
                {
                    // The lifted comparison is false when either ModifiedOn is null, so the Value
                    // reads below run only when both dates exist.
                    if (thisPair.Value.ModifiedOn > ThatItems[thisPair.Key].ModifiedOn)
                    {
                        System.TimeSpan diffs = thisPair.Value.ModifiedOn.Value - ThatItems[thisPair.Key].ModifiedOn.Value;
                        // Only a lead of more than one second counts: here 10:00:01.5 against
                        // there 10:00:00.8 differs by 0.7 s and is ignored, while 10:00:02.0
                        // against 10:00:00.8 differs by 1.2 s and queues a replacement there.
                        if (diffs.TotalSeconds > 1) ReplaceInThatList.Add(ThisItems[thisPair.Key]); // To account for Time Stamp Rounding Off Inconsistencies
                    }
                }
            }

            // Identify Items that are missing in the current collection
            foreach (KeyValuePair<System.Guid, DiscrepancyReport> pair in ThatItems)
            {
                KeyValuePair<System.Guid, DiscrepancyReport> thisPair = pair;

                // Mirror of the loop above; the two loops together find every key held by only one
                // side and every row newer by over a second on either side.
                if (!ThisItems.ContainsKey(thisPair.Key))
                {
                    AddToThisList.Add(thisPair.Value);
                }

                if (ThisItems.ContainsKey(thisPair.Key))
                {
                    if (thisPair.Value.ModifiedOn > ThisItems[thisPair.Key].ModifiedOn)
                    {
                        System.TimeSpan diffs = thisPair.Value.ModifiedOn.Value - ThisItems[thisPair.Key].ModifiedOn.Value;
                        if (diffs.TotalSeconds > 1) ReplaceinThisList.Add(ThatItems[thisPair.Key]); // To account for Time Stamp Rounding Off Inconsistencies

                    }
                }
            }

            // Counts reflect what was found, not what is applied, so with Import or Export the
            // figures for the other side include rows left untouched.
            syncStats.CollectionName = this.es.Destination;
            syncStats.RecordsAddedHere = AddToThisList.Count;
            syncStats.RecordsAddedThere = AddToThatList.Count;
            syncStats.RecordsConflictingHere = ConflictsThis.Count;
            syncStats.RecordsConflictingThere = ConflictsThat.Count;
            syncStats.RecordsDeletedHere = ThisDeleteList.Count;
            syncStats.RecordsDeletedThere = ThatDeleteList.Count;
            syncStats.RecordsUpdatedHere = ReplaceinThisList.Count;
            syncStats.RecordsUpdatedThere = ReplaceInThatList.Count;
            syncStats.SyncDirection = syncDirection;

            System.Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count);
            System.Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);
            System.Console.WriteLine("AddToThisList = " + AddToThisList.Count);
            System.Console.WriteLine("AddToThatList = " + AddToThatList.Count);
            System.Console.WriteLine("ReplaceinThisList = " + ReplaceinThisList.Count);
            System.Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);
            System.Console.WriteLine("ConflictsThis = " + ConflictsThis.Count);
            System.Console.WriteLine("ConflictsThat = " + ConflictsThat.Count);
            System.Console.WriteLine("Elapsed Time to scan for changes = " + sw.Elapsed.ToString());

            int i = 0;

            // Import and Bidirectional change this side; Export and Bidirectional change the
            // incoming side. Deletions are only marked here and reach the database at Save.
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                foreach (DiscrepancyReport item in ThisDeleteList)
                {
                    DiscrepancyReport del = item;
                    del.MarkAsDeleted();
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                foreach (DiscrepancyReport item in ThatDeleteList)
                {
                    DiscrepancyReport del = item;
                    del.MarkAsDeleted();
                }
            }

            i = 0;

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                foreach (DiscrepancyReport item in AddToThisList)
                {
                    DiscrepancyReport add = item;
                    if (this.SyncProgress != null) this.SyncProgress(this, new DALProgressEventArgs(AddToThisList.Count, i++, "Adding Items in This"));
                    DiscrepancyReport addTo = this.AddNew();
                    // Every column is copied, including DiscrepGUID, so the new row keeps the same
                    // key on both sides.
                    foreach (esColumnMetadata col in add.es.Meta.Columns)
                    {
                        addTo.SetColumn(col.PropertyName, add.GetColumn(col.PropertyName));
                    }
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                i = 0;
                foreach (DiscrepancyReport item in AddToThatList)
                {
                    DiscrepancyReport add = item;
                    if (this.SyncProgress != null) this.SyncProgress(this, new DALProgressEventArgs(AddToThatList.Count, i++, "Adding Items in That"));
                    DiscrepancyReport addTo = IncomingCollection.AddNew();
                    foreach (esColumnMetadata col in add.es.Meta.Columns)
                    {
                        addTo.SetColumn(col.PropertyName, add.GetColumn(col.PropertyName));
                    }
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                i = 0;
                foreach (DiscrepancyReport item in ReplaceinThisList)
                {
                    DiscrepancyReport ent = item;
                    if (this.SyncProgress != null) this.SyncProgress(this, new DALProgressEventArgs(ReplaceinThisList.Count, i++, "Replacing Items in This"));
                    // The target is looked up among the loaded rows; primary key columns are
                    // skipped so only data columns are overwritten.
                    DiscrepancyReport entPK = this.FindByPrimaryKey(ent.DiscrepGUID.Value);
                    foreach (esColumnMetadata col in ent.es.Meta.Columns)
                    {
                        if (!col.IsInPrimaryKey) entPK.SetColumn(col.PropertyName, ent.GetColumn(col.PropertyName));
                    }
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                i = 0;
                foreach (DiscrepancyReport item in ReplaceInThatList)
                {
                    DiscrepancyReport ent = item;
                    if (this.SyncProgress != null) this.SyncProgress(this, new DALProgressEventArgs(ReplaceInThatList.Count, i++, "Replacing Items in That"));
                    DiscrepancyReport entPK = IncomingCollection.FindByPrimaryKey(ent.DiscrepGUID.Value);
                    foreach (esColumnMetadata col in ent.es.Meta.Columns)
                    {
                        if (!col.IsInPrimaryKey) entPK.SetColumn(col.PropertyName, ent.GetColumn(col.PropertyName));
                    }
                }
            }
            i = 0;
            // Conflicts are copied whenever a conflict collection is given, whatever the
            // direction, and each conflict collection is saved at once, ahead of the main
            // collections.
            if (conflictHereCollection != null)
            {
                foreach (DiscrepancyReport item in ConflictsThis)
                {
                    DiscrepancyReport ent = item;
                    if (this.SyncProgress != null) this.SyncProgress(this, new DALProgressEventArgs(ConflictsThis.Count, i++, "Updating Conflicts Tables"));
                    DiscrepancyReport entCF = conflictHereCollection.AddNew();
                    foreach (esColumnMetadata col in ent.es.Meta.Columns)
                    {
                        // A row marked deleted above is copied with its original column values
                        // instead of its current ones.
                        entCF.SetColumn(col.PropertyName, ent.es.IsDeleted ? ent.GetOriginalColumnValue(col.PropertyName) : ent.GetColumn(col.PropertyName));
                    }
                }
                conflictHereCollection.Save();
            }

            i = 0;
            if (conflictThereCollection != null)
            {
                foreach (DiscrepancyReport item in ConflictsThat)
                {
                    DiscrepancyReport ent = item;
                    if (this.SyncProgress != null) this.SyncProgress(this, new DALProgressEventArgs(ConflictsThat.Count, i++, "Updating Conflicts Tables"));
                    DiscrepancyReport entCF = conflictThereCollection.AddNew();
                    foreach (esColumnMetadata col in ent.es.Meta.Columns)
                    {
                        entCF.SetColumn(col.PropertyName, ent.es.IsDeleted ? ent.GetOriginalColumnValue(col.PropertyName) : ent.GetColumn(col.PropertyName));
                    }
                }
                conflictThereCollection.Save();
            }

            // Set on both sides so the saves below keep copied ModifiedOn values; otherwise every
            // copied row would get the current time and look newer than its source at the next
            // Sync.
            isSyncSave = true;
            IncomingCollection.isSyncSave = true;

            // Each side is saved only if something changed; Save writes that side's tombstones
            // before its rows.
            if (this.IsDirty) this.Save();
            if (IncomingCollection.IsDirty) IncomingCollection.Save();

            isSyncSave = false;
            IncomingCollection.isSyncSave = false;

            sw.Stop();
            System.Console.WriteLine("Elapsed Time = " + sw.Elapsed.ToString());

            if (this.SyncProgress != null) this.SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));

            // Clears stored queries so later loads on either collection start unfiltered.
            this.QueryReset();
            IncomingCollection.QueryReset();

            // Reports this side's count, falling back to the incoming count when this side is
            // empty.
            syncStats.FinalRecordCount = this.Count > 0 ? this.Count : IncomingCollection.Count;
            syncStats.ElapsedTime = sw.Elapsed;

            return syncStats;
        }

        #endregion Sync Methods & Properties & Handlers


        /// <summary>
        /// The tombstones are saved first, and any failure in that step is passed on, so the records
        /// are not saved without them. Outside a sync, modified, dirty and added rows get ModifiedOn set to
        /// the local time, and added rows also get CreatedOn, before the base save runs.
        /// </summary>
        public override void Save()
        {

            try
            {
                GetTombstonesCollection().Save();
            }
            catch (Exception) { throw; }
            // Skipped during Sync, where isSyncSave is set, so timestamps taken from the other
            // side stay unchanged.
            if (!isSyncSave)
            {
                foreach (DiscrepancyReport item in this)
                {
                    // Both flags set ModifiedOn to the same kind of local time; a row matching
                    // either gets a new stamp.
                    if (item.es.IsModified) item.ModifiedOn = DateTime.Now;
                    if (item.es.IsDirty) item.ModifiedOn = DateTime.Now;

                    if (item.es.IsAdded)
                    {
                        item.CreatedOn = DateTime.Now;
                    }
                }
            }
            // Runs only after the tombstones saved without error and timestamps were stamped.
            base.Save();
        }

        public override bool LoadAll()
        {
            // Pending, unsaved tombstone changes are discarded before the rows are reloaded,
            // keeping the two in step.
            this.GetTombstonesCollection().RejectChanges();
            return base.LoadAll();
        }

        public override void RejectChanges()
        {
            // Discards pending tombstones as well as row changes so neither is saved without the
            // other.
            this.GetTombstonesCollection().RejectChanges();
            base.RejectChanges();
        }

        public Dictionary<System.Guid, DiscrepancyReport> GetDictionary()
        {
            // Always reloads first, so any unsaved changes to this collection are replaced by the
            // stored rows.
            LoadAll();
            Dictionary<System.Guid, DiscrepancyReport> newDictionary = new Dictionary<System.Guid, DiscrepancyReport>();

            foreach (DiscrepancyReport item in this)
            {
                // A row with a null DiscrepGUID makes Value throw, and a repeated key makes Add
                // throw, aborting Sync.
                newDictionary.Add(item.DiscrepGUID.Value, item);
            }

            return newDictionary;
        }
    }
}
