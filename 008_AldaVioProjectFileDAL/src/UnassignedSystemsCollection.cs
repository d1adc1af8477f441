/*
 * Keeps a collection of unassigned-system rows in step with another collection of the same type.
 * It matches rows by their Guid key, applies deletion tombstones from both sides, then copies
 * adds, replacements and conflicts across as the sync direction allows. Sync loads both sides
 * through GetDictionary, builds its lists in one scan, applies them, and saves both sides with
 * isSyncSave set so that Save keeps the copied timestamps. Save, LoadAll and RejectChanges each
 * act on the lazily made tombstones collection before the rows. Query, GetDynamicQuery and Load
 * share one lazily built query object, which QueryReset drops so that the next use builds a fresh
 * one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("UnassignedSystemsCollection")]
	public class UnassignedSystemsCollection : esUnassignedSystemsCollection, IEnumerable<UnassignedSystems>
	{
        /// <summary>
        /// Made on the first call to GetTombstonesCollection and reused after that.
        /// </summary>
        UnassignedSystemsTombstonesCollection tombstonesCollection;
        private UnassignedSystemsQuery query;
        public event DALSyncProgressHandler SyncProgress;
        public UnassignedSystemsTombstonesCollection GetTombstonesCollection()
        {
            if (tombstonesCollection == null)
            {
                tombstonesCollection = new UnassignedSystemsTombstonesCollection();
                // The connection is copied only when the tombstones collection is made, so a later
                // change to this collection's connection does not reach it.
                tombstonesCollection.es.Connection = this.es.Connection;
            }
            return tombstonesCollection;
        }

        /// <summary>
        /// True only while Sync saves both sides, so Save skips stamping ModifiedOn and CreatedOn;
        /// otherwise every copied row would look newer than its source on the next sync.
        /// </summary>
        bool isSyncSave = false;
        public bool IsSyncSave
        {
            get { return isSyncSave; }
            set { isSyncSave = value;}
        }
        /// <summary>
        /// The counts in the returned stats come from the scan, before the direction filter. For
        /// example, with Export, RecordsAddedHere still counts rows that are not added here.
        /// </summary>
        public SyncStats Sync(UnassignedSystemsCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective, UnassignedSystemsCollection conflictHereCollection, UnassignedSystemsCollection conflictThereCollection)
        {
            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
            sw.Start();
            SyncStats info = new SyncStats();
            info.CollectionName = this.es.Destination;

            if (IncomingCollection == null)
                throw new NullReferenceException("IncomingCollection cannot be null");

            // An import with an empty incoming side returns before anything is scanned, so every
            // count in the returned stats stays zero.
            if (syncDirection == SyncDirection.Import && !IncomingCollection.LoadAll())
                return info;

            // With CopyToCoflictdb and either conflict collection null, empty stats come back
            // before any row is changed.
            if (conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
                return info;

            if (conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
                return info;

            if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Sync Scan"));
            List<UnassignedSystems> ThisDeleteList = new List<UnassignedSystems>();
            List<UnassignedSystems> ThatDeleteList = new List<UnassignedSystems>();
            List<UnassignedSystems> AddToThisList = new List<UnassignedSystems>();
            List<UnassignedSystems> AddToThatList = new List<UnassignedSystems>();
            List<UnassignedSystems> ReplaceInThisList = new List<UnassignedSystems>();
            List<UnassignedSystems> ReplaceInThatList = new List<UnassignedSystems>();
            List<UnassignedSystems> ConflictsThis = new List<UnassignedSystems>();
            List<UnassignedSystems> ConflictsThat = new List<UnassignedSystems>();
            // GetDictionary calls LoadAll on each side, and LoadAll rejects pending tombstone
            // changes, so unsaved tombstones on either side are dropped before this scan.
            Dictionary<Guid, UnassignedSystems> thisd = this.GetDictionary();
            Dictionary<Guid, UnassignedSystems> thatd = IncomingCollection.GetDictionary();
            UnassignedSystemsTombstonesCollection thisTombstones = this.GetTombstonesCollection();
            UnassignedSystemsTombstonesCollection thatTombstones = IncomingCollection.GetTombstonesCollection();
            // Each tombstone collection is loaded through a newly built query rather than one left
            // over from an earlier load.
            thisTombstones.QueryReset();
            thatTombstones.QueryReset();
            thisTombstones.LoadAll();
            thatTombstones.LoadAll();
            // A tombstone with a key removes that row from both dictionaries and queues it for
            // deletion on the side that holds it. If the row's ModifiedOn is later than
            // DeletedDate, the row is also recorded as a conflict. Because the key is removed, the
            // add and replace scans below never see a deleted row.
            foreach (UnassignedSystemsTombstones f in thisTombstones)
            {
                UnassignedSystemsTombstones ts = f;
                if (!ts.DeletedPK.HasValue)
                    continue;

                if (thisd.ContainsKey(ts.DeletedPK.Value))
                {
                    // If ModifiedOn has no value, the lifted comparison is false and no conflict
                    // is recorded.
                    if (thisd[ts.DeletedPK.Value].ModifiedOn > ts.DeletedDate) ConflictsThis.Add(thisd[ts.DeletedPK.Value]);
                    ThisDeleteList.Add(thisd[ts.DeletedPK.Value]);
                    thisd.Remove(ts.DeletedPK.Value);
                }
                if (thatd.ContainsKey(ts.DeletedPK.Value))
                {
                    if (thatd[ts.DeletedPK.Value].ModifiedOn > ts.DeletedDate) ConflictsThat.Add(thatd[ts.DeletedPK.Value]);
                    ThatDeleteList.Add(thatd[ts.DeletedPK.Value]);
                    thatd.Remove(ts.DeletedPK.Value);
                }
            }
            // A key tombstoned on both sides is handled only once, because the first pass has
            // already removed it from both dictionaries.
            foreach (UnassignedSystemsTombstones f in thatTombstones)
            {
                UnassignedSystemsTombstones ts = f;
                if (!ts.DeletedPK.HasValue)
                    continue;

                if (thisd.ContainsKey(ts.DeletedPK.Value))
                {
                    if (thisd[ts.DeletedPK.Value].ModifiedOn > ts.DeletedDate) ConflictsThis.Add(thisd[ts.DeletedPK.Value]);
                    ThisDeleteList.Add(thisd[ts.DeletedPK.Value]);
                    thisd.Remove(ts.DeletedPK.Value);
                }
                if (thatd.ContainsKey(ts.DeletedPK.Value))
                {
                    if (thatd[ts.DeletedPK.Value].ModifiedOn > ts.DeletedDate) ConflictsThat.Add(thatd[ts.DeletedPK.Value]);
                    ThatDeleteList.Add(thatd[ts.DeletedPK.Value]);
                    thatd.Remove(ts.DeletedPK.Value);
                }
            }

            // A row found only here is queued to add there. A row on both sides is queued to
            // replace there only when this copy is newer by more than one second. For example,
            // 10:00:01.5 against 10:00:00.0 gives 1.5 s, so it is replaced, while a gap of 1.0 s
            // or less counts as equal.
            foreach (KeyValuePair<Guid, UnassignedSystems> f in thisd)
            {
                KeyValuePair<Guid, UnassignedSystems> kvpThis = f;
                if (!thatd.ContainsKey(kvpThis.Key))
                {
                    AddToThatList.Add(kvpThis.Value);
                }

                if (thatd.ContainsKey(kvpThis.Key) &&
                     kvpThis.Value.ModifiedOn > thatd[kvpThis.Key].ModifiedOn)
                {
                    if ((kvpThis.Value.ModifiedOn.Value - thatd[kvpThis.Key].ModifiedOn.Value).TotalSeconds > 1)
                        ReplaceInThatList.Add(thisd[kvpThis.Key]);
                }
            }

            // Mirrors the scan above, in the other direction.
            foreach (KeyValuePair<Guid, UnassignedSystems> f in thatd)
            {
                KeyValuePair<Guid, UnassignedSystems> kvpThat = f;
                if (!thisd.ContainsKey(kvpThat.Key))
                {
                    AddToThisList.Add(kvpThat.Value);
                }

                if (thisd.ContainsKey(kvpThat.Key) &&
                     kvpThat.Value.ModifiedOn > thisd[kvpThat.Key].ModifiedOn)
                {
                    if ((kvpThat.Value.ModifiedOn.Value - thisd[kvpThat.Key].ModifiedOn.Value).TotalSeconds > 1)
                        ReplaceInThisList.Add(thatd[kvpThat.Key]);
                }
            }

            // The stats are filled before the direction filter, so they describe what the scan
            // found, not what was applied.
            info.CollectionName = this.es.Destination;
            info.RecordsAddedHere = AddToThisList.Count;
            info.RecordsAddedThere = AddToThatList.Count;
            info.RecordsConflictingHere = ConflictsThis.Count;
            info.RecordsConflictingThere = ConflictsThat.Count;
            info.RecordsDeletedHere = ThisDeleteList.Count;
            info.RecordsDeletedThere = ThatDeleteList.Count;
            info.RecordsUpdatedHere = ReplaceInThisList.Count;
            info.RecordsUpdatedThere = ReplaceInThatList.Count;
            info.SyncDirection = syncDirection;

            Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count);
            Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);
            Console.WriteLine("AddToThisList = " + AddToThisList.Count);
            Console.WriteLine("AddToThatList = " + AddToThatList.Count);
            Console.WriteLine("ReplaceinThisList = " + ReplaceInThisList.Count);
            Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);
            Console.WriteLine("ConflictsThis = " + ConflictsThis.Count);
            Console.WriteLine("ConflictsThat = " + ConflictsThat.Count);

            Console.WriteLine("Elapsed Time to scan for changes = " + sw.Elapsed.ToString());

            int count = 0;
            UnassignedSystems pc;
            UnassignedSystems pcD;


            #region Deleting
            // Import and Bidirectional apply changes to this side, and Export and Bidirectional
            // apply them to the incoming side. MarkAsDeleted only flags each row; the rows are
            // removed by the Save calls below.
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                foreach (UnassignedSystems f in ThisDeleteList)
                {
                    pc = f;
                    pc.MarkAsDeleted();
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                foreach (UnassignedSystems f in ThatDeleteList)
                {
                    pc = f;
                    pc.MarkAsDeleted();
                }
            }
            #endregion

            #region Add
            count = 0;
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                foreach (UnassignedSystems f in AddToThisList)
                {
                    pc = f;
                    if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(AddToThisList.Count, count++, "Adding Items in This"));
                    // Every column is copied, primary key included, so the new row keeps the same
                    // Guid and ModifiedOn on both sides.
                    pcD = this.AddNew();
                    foreach (esColumnMetadata cm in pc.es.Meta.Columns)
                    {
                        pcD.SetColumn(cm.PropertyName, pc.GetColumn(cm.PropertyName));
                    }
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                count = 0;
                foreach (UnassignedSystems f in AddToThatList)
                {
                    pc = f;
                    if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(AddToThatList.Count, count++, "Adding Items in That"));
                    pcD = IncomingCollection.AddNew();
                    foreach (esColumnMetadata cm in pc.es.Meta.Columns)
                    {
                        pcD.SetColumn(cm.PropertyName, pc.GetColumn(cm.PropertyName));
                    }
                }
            }
            #endregion

            #region Replace
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                count = 0;
                foreach (UnassignedSystems f in ReplaceInThisList)
                {
                    pc = f;
                    if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(ReplaceInThisList.Count, count++, "Replacing Items in This"));
                    // The key came from thisd, so GetDictionary loaded the row into this
                    // collection. Primary key columns are skipped because the target already has
                    // that key.
                    pcD = this.FindByPrimaryKey(pc.SysNameGUID.Value);
                    foreach (esColumnMetadata cm in pc.es.Meta.Columns)
                    {
                        if (!cm.IsInPrimaryKey)
                            pcD.SetColumn(cm.PropertyName, pc.GetColumn(cm.PropertyName));
                    }
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                count = 0;
                foreach (UnassignedSystems f in ReplaceInThatList)
                {
                    pc = f;
                    if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(ReplaceInThatList.Count, count++, "Replacing Items in That"));
                    // Same as the replace above, looking up the target row in the incoming
                    // collection.
                    pcD = IncomingCollection.FindByPrimaryKey(pc.SysNameGUID.Value);
                    foreach (esColumnMetadata cm in pc.es.Meta.Columns)
                    {
                        if (!cm.IsInPrimaryKey)
                            pcD.SetColumn(cm.PropertyName, pc.GetColumn(cm.PropertyName));
                    }
                }
            }
            #endregion

            #region Conflicts
            // Conflict rows are copied whatever the sync direction, and each conflict collection
            // is saved at once. A row already marked deleted is read through its original values.
            // Under Export, ConflictsThis rows are not marked deleted here, so their current
            // values are read.
            count = 0;
            if (conflictHereCollection != null)
            {
                foreach (UnassignedSystems f in ConflictsThis)
                {
                    pc = f;
                    if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(ConflictsThis.Count, count++, "Updating Conflicts Tables"));
                    pcD = conflictHereCollection.AddNew();
                    foreach (esColumnMetadata cm in pc.es.Meta.Columns)
                    {
                        pcD.SetColumn(cm.PropertyName, pc.es.IsDeleted ? pc.GetOriginalColumnValue(cm.PropertyName) : pc.GetColumn(cm.PropertyName));
                    }
                }

                conflictHereCollection.Save();
            }

            count = 0;
            if (conflictThereCollection != null)
            {
                foreach (UnassignedSystems f in ConflictsThat)
                {
                    pc = f;
                    if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(ConflictsThat.Count, count++, "Updating Conflicts Tables"));
                    pcD = conflictThereCollection.AddNew();
                    foreach (esColumnMetadata cm in pc.es.Meta.Columns)
                    {
                        pcD.SetColumn(cm.PropertyName, pc.es.IsDeleted ? pc.GetOriginalColumnValue(cm.PropertyName) : pc.GetColumn(cm.PropertyName));
                    }
                }

                conflictThereCollection.Save();
            }
            #endregion

            // Set on both sides so that each Save keeps the ModifiedOn and CreatedOn values copied
            // from the other side.
            isSyncSave = true;
            IncomingCollection.isSyncSave = true;

            // Each Save first saves that side's tombstones.
            if (this.IsDirty) this.Save();
            if (IncomingCollection.IsDirty) IncomingCollection.Save();

            isSyncSave = false;
            IncomingCollection.isSyncSave = false;

            sw.Stop();
            Console.WriteLine("Elapsed Time = " + sw.Elapsed.ToString());
            if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));
            // Drops the stored queries so that later loads on either collection build fresh ones.
            this.QueryReset();
            IncomingCollection.QueryReset();
            // This side's Count is used, falling back to the incoming count when this side is
            // empty.
            info.FinalRecordCount = this.Count != 0 ? this.Count : IncomingCollection.Count;
            info.ElapsedTime = sw.Elapsed;
            return info;
        }

        /// <summary>
        /// Tombstones are saved first, and any failure in that save is passed on, so the rows are
        /// not saved then. Outside a sync, each modified or dirty row gets a new ModifiedOn and
        /// each added row gets a CreatedOn from local time.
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

            // ModifiedOn is stamped when either IsModified or IsDirty is set, so a row that is
            // both gets the same kind of value from two separate DateTime.Now calls.
            if (!isSyncSave)
            {
                foreach (UnassignedSystems suss in this)
                {
                    if (suss.es.IsModified) suss.ModifiedOn = DateTime.Now;
                    if (suss.es.IsDirty) suss.ModifiedOn = DateTime.Now;
                    if (suss.es.IsAdded)
                    {
                        suss.CreatedOn = DateTime.Now;
                    }
                }
            }
            base.Save();
        }

        /// <summary>
        /// Pending tombstone changes are rejected before the rows reload, so the tombstones do not
        /// stay ahead of the reloaded data.
        /// </summary>
        public override bool LoadAll()
        {
            GetTombstonesCollection().RejectChanges();
            return base.LoadAll();
        }

        public override void RejectChanges()
        {
            GetTombstonesCollection().RejectChanges();
            base.RejectChanges();
        }

        /// <summary>
        /// Reloads the rows first, then maps each Guid to its row. Dictionary.Add throws on a
        /// duplicate key, and .Value throws when SysNameGUID is null.
        /// </summary>
        public Dictionary<Guid, UnassignedSystems> GetDictionary()
        {
            LoadAll();
            Dictionary<Guid, UnassignedSystems> result = new Dictionary<Guid, UnassignedSystems>();
            foreach (UnassignedSystems s in this)
            {
                result.Add(s.SysNameGUID.Value, s);
            }
            return result;
        }

        public UnassignedSystemsCollection()
        {
        }

		/// <summary>
		/// Copies the row references into a new list, so rows added to or removed from the
		/// collection later are not reflected in it.
		/// </summary>
		public static implicit operator List<UnassignedSystems>(UnassignedSystemsCollection coll)
		{
			List<UnassignedSystems> list = new List<UnassignedSystems>();
			
			foreach (UnassignedSystems emp in coll)
				list.Add(emp);
				
			return list;
		}

		#region IEnumerable<UnassignedSystems> Members
 
		/// <summary>
		/// Each item is cast with "as", so any item that is not an UnassignedSystems is yielded as
		/// null.
		/// </summary>
		System.Collections.Generic.IEnumerator<UnassignedSystems> System.Collections.Generic.IEnumerable<UnassignedSystems>.GetEnumerator()
		{
			foreach (object entity in (System.Collections.IEnumerable)this)
				yield return entity as UnassignedSystems;
		}

		#endregion
		
		override protected IMetadata Meta
		{
			get { return UnassignedSystemsMetadata.Meta(); }
		}
 		
		/// <summary>
		/// Returns the same lazily built query as the Query property, so both see one shared query.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
            if (this.query == null)
			{
                this.query = new UnassignedSystemsQuery();
				this.InitQuery(this.query);
			}
			
			return this.query;
		}

		#region CollectionItemCreators Overrides
		override protected esEntity CreateEntityForCollection(DataRow row)
		{
			return new UnassignedSystems(row);
		}
		
		override protected esEntity CreateEntity()
		{
			return new UnassignedSystems();
		}
		#endregion
		

		[BrowsableAttribute( false )]
		public UnassignedSystemsQuery Query
		{
			get
			{
                if (this.query == null)
				{
                    this.query = new UnassignedSystemsQuery();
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
		/// The caller's query replaces the stored one and is hooked to this collection through
		/// InitQuery. Query then returns that same object to load.
		/// </summary>
		public bool Load(UnassignedSystemsQuery query)
		{
            this.query = query;
			this.InitQuery(this.query);
			return Query.Load();
		}
		
		public UnassignedSystems AddNew()
		{
			UnassignedSystems entity = base.AddNewEntity() as UnassignedSystems;
			
			return entity;
		}
		
		public UnassignedSystems FindByPrimaryKey(System.Guid sysNameGUID)
		{
			return base.FindByPrimaryKey(sysNameGUID) as UnassignedSystems;
		}
	}
}
