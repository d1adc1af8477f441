/*
 * Holds SysNameFormatDetail rows and merges them with another collection of the same kind, using
 * tombstone rows to carry deletions between the two. Sync reloads both sides and keys each by
 * SysFmtDetGUID. It then applies both sides' tombstones and sorts the remaining rows into add,
 * replace, delete and conflict lists, which it applies in the chosen direction. Save writes the
 * tombstone collection before the rows and stamps ModifiedOn and CreatedOn unless isSyncSave is
 * set; Sync sets that flag on both sides so copied rows keep their source timestamps. LoadAll and
 * RejectChanges also reject pending tombstone changes, and the loading query is cached until
 * QueryReset clears it.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

#endregion

namespace AldaVio.ProjectFile.DAL {
	#region SysNameFormatDetailCollection

	/// <summary>
	/// Represents a collection of SysNameFormatDetail.
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlType("SysNameFormatDetailCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class SysNameFormatDetailCollection : esSysNameFormatDetailCollection, IEnumerable<SysNameFormatDetail>
	{
        /// <summary>
        ///  Event subscription for IsSync saves.
        /// </summary>
        public event DALSyncProgressHandler SyncProgress;
        /// <summary>
        /// Created on first use by GetTombstonesCollection and reused afterwards, so Save, LoadAll
        /// and RejectChanges all act on the same tombstone instance.
        /// </summary>
        private SysNameFormatDetailTombstonesCollection tombstonesCollection;
        /// <summary>
        /// Cached query shared by the Query property and GetDynamicQuery; QueryReset sets it to
        /// null so the next access builds and initializes a fresh one.
        /// </summary>
        private SysNameFormatDetailQuery query;

        /// <summary>
        ///  Gets the Tombstones Collection of SysNameFormatDetail.  
        /// </summary>
        /// <returns></returns>
        public SysNameFormatDetailTombstonesCollection GetTombstonesCollection()
        {
            if (tombstonesCollection == null)
            {
                tombstonesCollection = new SysNameFormatDetailTombstonesCollection();
                // The connection is copied only when the tombstone collection is created, so a
                // later change to this collection's connection does not reach it.
                tombstonesCollection.es.Connection = this.es.Connection;
            }

            return tombstonesCollection;
        }
        /// <summary>
        /// When true, Save leaves ModifiedOn and CreatedOn untouched; Sync sets it around its own
        /// saves.
        /// </summary>
        public bool IsSyncSave
        {
        get 
	        { 
		        return isSyncSave; 
	        }
	        set
	        {
		        isSyncSave = value;
	        }
        }
        private bool isSyncSave = false;
        /// <summary>
        /// Compares this collection with IncomingCollection and returns counts of what it found. A
        /// tombstone on either side deletes the row on both sides, and a row edited after the
        /// tombstone's DeletedDate is also recorded as a conflict. Import changes only this
        /// collection, Export changes only IncomingCollection, and Bidirectional changes both.
        /// </summary>
        public SyncStats Sync(SysNameFormatDetailCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective
            conflictDirective, SysNameFormatDetailCollection conflictHereCollection, 
            SysNameFormatDetailCollection conflictThereCollection)
        {
            Stopwatch elapsedTime = new Stopwatch();
            elapsedTime.Start();

            SyncStats ss = new SyncStats();
            ss.CollectionName = this.es.Destination;

            if (IncomingCollection == null)
                throw new NullReferenceException("IncomingCollection cannot be null");

            // An import with an empty incoming collection returns the blank stats, with only
            // CollectionName set.
            if (syncDirection == SyncDirection.Import)
                if (IncomingCollection.LoadAll() == false) return ss;

            // With CopyToCoflictdb both conflict collections are required; if either is null, the
            // stats come back with only CollectionName set and no row is changed.
            if (conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
                return ss;

            if (conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
                return ss;

            if (SyncProgress != null)
                SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Sync Scan"));

            // Work lists filled by the scan: This refers to this collection and That to
            // IncomingCollection.
            List<SysNameFormatDetail> ThisDeleteList = new List<SysNameFormatDetail>();
            List<SysNameFormatDetail> ThatDeleteList = new List<SysNameFormatDetail>();
            List<SysNameFormatDetail> AddToThisList = new List<SysNameFormatDetail>();
            List<SysNameFormatDetail> AddToThatList = new List<SysNameFormatDetail>();
            List<SysNameFormatDetail> ReplaceInThisList = new List<SysNameFormatDetail>();
            List<SysNameFormatDetail> ReplaceInThatList = new List<SysNameFormatDetail>();
            List<SysNameFormatDetail> ConflictsThisList = new List<SysNameFormatDetail>();
            List<SysNameFormatDetail> ConflictsThatList = new List<SysNameFormatDetail>();

            // GetDictionary calls LoadAll on each collection before keying it by SysFmtDetGUID,
            // which also rejects pending tombstone changes; a repeated or null key throws here.
            Dictionary<Guid, SysNameFormatDetail> ThisDictionary = this.GetDictionary();
            Dictionary<Guid, SysNameFormatDetail> ThatDictionary = IncomingCollection.GetDictionary();

            SysNameFormatDetailTombstonesCollection ThisTombstones = this.GetTombstonesCollection();
            SysNameFormatDetailTombstonesCollection ThatTombstones = IncomingCollection.GetTombstonesCollection();

            // Dropping any cached tombstone query lets the LoadAll calls below start from a fresh
            // query rather than one left from earlier use.
            ThisTombstones.QueryReset();
            ThatTombstones.QueryReset();

            ThisTombstones.LoadAll();
            ThatTombstones.LoadAll();

            // Now scan for differences (update/delete/conflict)
            foreach (SysNameFormatDetailTombstones tombStone in ThisTombstones)
            {
                SysNameFormatDetailTombstones tomb = tombStone as SysNameFormatDetailTombstones;

                // A tombstone without a DeletedPK names no row and is skipped.
                if (!tomb.DeletedPK.HasValue) continue;

                // A row still present here despite a tombstone is queued for deletion. It is also
                // a conflict when its ModifiedOn is later than DeletedDate, for example a row
                // edited at 10:05 after a 10:00 delete. Removing it from the dictionary keeps it
                // out of the add and replace passes and stops a second tombstone for the same key
                // from queuing it twice.
                if (ThisDictionary.ContainsKey(tomb.DeletedPK.Value))
                {
                    if (ThisDictionary[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate)
                    {
                        ConflictsThisList.Add(ThisDictionary[tomb.DeletedPK.Value]);
                    }

                    ThisDeleteList.Add(ThisDictionary[tomb.DeletedPK.Value]);
                    ThisDictionary.Remove(tomb.DeletedPK.Value);
                }

                // The same tombstone is also checked against the incoming side, so a deletion
                // recorded here removes the row from IncomingCollection as well.
                if (ThatDictionary.ContainsKey(tomb.DeletedPK.Value))
                {
                    if (ThatDictionary[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate)
                    {
                        ConflictsThatList.Add(ThatDictionary[tomb.DeletedPK.Value]);
                    }

                    ThatDeleteList.Add(ThatDictionary[tomb.DeletedPK.Value]);
                    ThatDictionary.Remove(tomb.DeletedPK.Value);
                }
            }

            // Incoming tombstones are applied to both sides in the same way, so a deletion made on
            // either side spreads to both.
            foreach (SysNameFormatDetailTombstones tombStone in ThatTombstones)
            {
                SysNameFormatDetailTombstones tomb = tombStone as SysNameFormatDetailTombstones;

                if (!tomb.DeletedPK.HasValue) continue;

                if (ThisDictionary.ContainsKey(tomb.DeletedPK.Value))
                {
                    if (ThisDictionary[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate)
                    {
                        ConflictsThisList.Add(ThisDictionary[tomb.DeletedPK.Value]);
                    }

                    ThisDeleteList.Add(ThisDictionary[tomb.DeletedPK.Value]);
                    ThisDictionary.Remove(tomb.DeletedPK.Value);
                }

                if (ThatDictionary.ContainsKey(tomb.DeletedPK.Value))
                {
                    if (ThatDictionary[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate)
                    {
                        ConflictsThatList.Add(ThatDictionary[tomb.DeletedPK.Value]);
                    }

                    ThatDeleteList.Add(ThatDictionary[tomb.DeletedPK.Value]);
                    ThatDictionary.Remove(tomb.DeletedPK.Value);
                }
            }

            // Only rows not removed by a tombstone reach this pass. A key missing on the other
            // side is queued to be added there, and a key present on both sides is queued for
            // replacement when this copy is more than one second newer.
            foreach (KeyValuePair<Guid, SysNameFormatDetail> kvp in ThisDictionary)
            {
                if (!ThatDictionary.ContainsKey(kvp.Key))
                {
                    AddToThatList.Add(kvp.Value);
                }

                if (ThatDictionary.ContainsKey(kvp.Key))
                {
                    // Example: ModifiedOn of 10:00:02 here and 10:00:00 there gives 2 seconds and
                    // a replace. 10:00:01 against 10:00:00 gives exactly 1 second, which is not
                    // more than 1, so nothing is queued. The > test passes only when both values
                    // are set, so the cast never meets a null difference.
                    if (kvp.Value.ModifiedOn > ThatDictionary[kvp.Key].ModifiedOn)
                    {
                        TimeSpan ts = (TimeSpan)(kvp.Value.ModifiedOn - ThatDictionary[kvp.Key].ModifiedOn);
                        if (ts.TotalSeconds > 1)
                            ReplaceInThatList.Add(ThisDictionary[kvp.Key]);
                    }
                }
            }

            // Mirror of the previous pass, for rows of IncomingCollection against this collection.
            foreach (KeyValuePair<Guid, SysNameFormatDetail> kvp in ThatDictionary)
            {
                if (!ThisDictionary.ContainsKey(kvp.Key))
                {
                    AddToThisList.Add(kvp.Value);
                }

                if (ThisDictionary.ContainsKey(kvp.Key))
                {
                    if (kvp.Value.ModifiedOn > ThisDictionary[kvp.Key].ModifiedOn)
                    {
                        TimeSpan ts = (TimeSpan)(kvp.Value.ModifiedOn - ThisDictionary[kvp.Key].ModifiedOn);
                        if (ts.TotalSeconds > 1)
                            ReplaceInThisList.Add(ThatDictionary[kvp.Key]);
                    }
                }
            }

            // The counts come from every list found, before syncDirection decides which lists are
            // applied, so a one-way sync still reports the other side's numbers.
            ss.CollectionName = this.es.Destination;
            ss.RecordsAddedHere = AddToThisList.Count;
            ss.RecordsAddedThere = AddToThatList.Count;
            ss.RecordsConflictingHere = ConflictsThisList.Count;
            ss.RecordsConflictingThere = ConflictsThatList.Count;
            ss.RecordsDeletedHere = ThisDeleteList.Count;
            ss.RecordsDeletedThere = ThatDeleteList.Count;
            ss.RecordsUpdatedHere = ReplaceInThisList.Count;
            ss.RecordsUpdatedThere = ReplaceInThatList.Count;
            ss.SyncDirection = syncDirection;

            Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count);
            Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);
            Console.WriteLine("AddToThisList = " + AddToThisList.Count);
            Console.WriteLine("AddToThatList = " + AddToThatList.Count);
            Console.WriteLine("ReplaceinThisList = " + ReplaceInThisList.Count);
            Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);
            Console.WriteLine("ConflictsThis = " + ConflictsThisList.Count);
            Console.WriteLine("ConflictsThat = " + ConflictsThatList.Count);

            Console.WriteLine("Elapsed Time to scan for changes = " + elapsedTime.Elapsed.ToString());

            int counter = 0;


            // Deletions only mark rows here; they reach storage through the Save calls near the
            // end.
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                foreach (SysNameFormatDetail incomingEntity in ThisDeleteList)
                {
                    SysNameFormatDetail deletedEntity = incomingEntity as SysNameFormatDetail;
                    deletedEntity.MarkAsDeleted();
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                foreach (SysNameFormatDetail incomingEntity in ThatDeleteList)
                {
                    SysNameFormatDetail deletedEntity = incomingEntity as SysNameFormatDetail;
                    deletedEntity.MarkAsDeleted();
                }
            }

            counter = 0;
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                foreach (SysNameFormatDetail incomingEntity in AddToThisList)
                {
                    SysNameFormatDetail newEntity = incomingEntity as SysNameFormatDetail;

                    if (SyncProgress != null)
                        SyncProgress(this, new DALProgressEventArgs(AddToThisList.Count, counter++, "Adding Items in This"));

                    // The new row receives every column in the metadata, primary key included, so
                    // it keeps its source's SysFmtDetGUID and matches that row on later syncs.
                    SysNameFormatDetail addNew = this.AddNew();
                    addNew.FKSysNameFormatDetail = newEntity.FKSysNameFormatDetail;
                    foreach (esColumnMetadata col in newEntity.es.Meta.Columns)
                    {
                        addNew.SetColumn(col.PropertyName, newEntity.GetColumn(col.PropertyName));
                    }
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                counter = 0;
                foreach (SysNameFormatDetail incomingEntity in AddToThatList)
                {
                    SysNameFormatDetail newEntity = incomingEntity as SysNameFormatDetail;

                    if (SyncProgress != null)
                        SyncProgress(this, new DALProgressEventArgs(AddToThatList.Count, counter++, "Adding Items in That"));

                    // Same column-by-column copy as above, but added to IncomingCollection.
                    SysNameFormatDetail addNew = IncomingCollection.AddNew();
                    addNew.FKSysNameFormatDetail = newEntity.FKSysNameFormatDetail;
                    foreach (esColumnMetadata col in newEntity.es.Meta.Columns)
                    {
                        addNew.SetColumn(col.PropertyName, newEntity.GetColumn(col.PropertyName));
                    }
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                counter = 0;
                foreach (SysNameFormatDetail incomingEntity in ReplaceInThisList)
                {
                    SysNameFormatDetail newEntity = incomingEntity as SysNameFormatDetail;

                    if (SyncProgress != null)
                        SyncProgress(this, new DALProgressEventArgs(ReplaceInThisList.Count, counter++, "Replacing Items in This"));

                    // The key was in both dictionaries, so the row loaded by GetDictionary is
                    // found here. Primary key columns are skipped so the row keeps its identity
                    // while taking the newer values.
                    SysNameFormatDetail updateEntity = this.FindByPrimaryKey(newEntity.SysFmtDetGUID.Value);

                    foreach (esColumnMetadata col in newEntity.es.Meta.Columns)
                    {
                        if (!col.IsInPrimaryKey)
                            updateEntity.SetColumn(col.PropertyName, newEntity.GetColumn(col.PropertyName));
                    }
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                counter = 0;
                foreach (SysNameFormatDetail incomingEntity in ReplaceInThatList)
                {
                    SysNameFormatDetail newEntity = incomingEntity as SysNameFormatDetail;

                    if (SyncProgress != null)
                        SyncProgress(this, new DALProgressEventArgs(ReplaceInThatList.Count, counter++, "Replacing Items in That"));

                    SysNameFormatDetail updateEntity = IncomingCollection.FindByPrimaryKey(newEntity.SysFmtDetGUID.Value);

                    foreach (esColumnMetadata col in newEntity.es.Meta.Columns)
                    {
                        if (!col.IsInPrimaryKey)
                            updateEntity.SetColumn(col.PropertyName, newEntity.GetColumn(col.PropertyName));
                    }
                }
            }

            counter = 0;
            // Conflict rows are copied whenever a conflict collection is supplied, whatever
            // conflictDirective is. A row already marked deleted above is read through its
            // original column values, so the copy holds what the row had before the delete.
            if (conflictHereCollection != null)
            {
                foreach (SysNameFormatDetail incomingEntity in ConflictsThisList)
                {
                    SysNameFormatDetail newEntity = incomingEntity as SysNameFormatDetail;

                    if (SyncProgress != null)
                        SyncProgress(this, new DALProgressEventArgs(ConflictsThisList.Count, counter++, "Updating Conflicts Tables"));
                    SysNameFormatDetail updateEntity = conflictHereCollection.AddNew();

                    foreach (esColumnMetadata col in newEntity.es.Meta.Columns)
                    {
                        updateEntity.SetColumn(col.PropertyName, newEntity.es.IsDeleted ? newEntity.GetOriginalColumnValue(col.PropertyName) : newEntity.GetColumn(col.PropertyName));
                    }
                }
                // Saved even when ConflictsThisList is empty.
                conflictHereCollection.Save();
            }

            counter = 0;
            if (conflictThereCollection != null)
            {
                foreach (SysNameFormatDetail incomingEntity in ConflictsThatList)
                {
                    SysNameFormatDetail newEntity = incomingEntity as SysNameFormatDetail;

                    if (SyncProgress != null)
                        SyncProgress(this, new DALProgressEventArgs(ConflictsThatList.Count, counter++, "Updating Conflicts Tables"));
                    SysNameFormatDetail updateEntity = conflictThereCollection.AddNew();

                    foreach (esColumnMetadata col in newEntity.es.Meta.Columns)
                    {
                        updateEntity.SetColumn(col.PropertyName, newEntity.es.IsDeleted ? newEntity.GetOriginalColumnValue(col.PropertyName) : newEntity.GetColumn(col.PropertyName));
                    }
                }

                conflictThereCollection.Save();
            }



            // isSyncSave is set on both sides so Save does not restamp ModifiedOn and CreatedOn;
            // copied and replaced rows keep their source timestamps, so the next sync does not see
            // them as newly changed. The field is private to this class, so the incoming
            // instance's field can be set directly.
            isSyncSave = true;
            IncomingCollection.isSyncSave = true;

            // Each Save writes that side's tombstones before its rows.
            if (this.IsDirty)
                this.Save();

            if (IncomingCollection.IsDirty)
                IncomingCollection.Save();

            isSyncSave = false;
            IncomingCollection.isSyncSave = false;

            // Fin;
            elapsedTime.Stop();
            Console.WriteLine("Elapsed Time = " + elapsedTime.Elapsed.ToString());

            if (SyncProgress != null)
                SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));

            // Clears both cached queries so later loads start from a fresh query.
            this.QueryReset();
            IncomingCollection.QueryReset();

            // Falls back to the incoming count when this collection is empty; for example, 0 rows
            // here and 12 there reports 12.
            ss.FinalRecordCount = this.Count != 0 ? this.Count : IncomingCollection.Count;
            ss.ElapsedTime = elapsedTime.Elapsed;
            return ss;
        }

        #region Save Override to Support Timestamps & SIP
        /// <summary>
        ///  Saves the collection to the database and marks the operation in the Tombstone
        ///  table also.
        /// </summary>
        public override void Save()
        {
            // Tombstones are saved first, and any error from that save is passed on, so the main
            // save does not run.
            try
            {
                // Save the tombstones.
                SysNameFormatDetailTombstonesCollection tombStones = this.GetTombstonesCollection();
                tombStones.Save();
            }
            catch (Exception) { throw; }

            // During a sync save timestamps stay as copied. Otherwise rows that are modified or
            // dirty get ModifiedOn set to local DateTime.Now, and added rows also get CreatedOn.
            if (!isSyncSave)
            {
                foreach (SysNameFormatDetail e in this)
                {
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
        #endregion

        #region Load Overrides to reset the Tombstone Collection
        /// <summary>
        ///  Calling Load All on a parent store also cleans out the corresponding Tombstones collection
        ///  also.
        /// </summary>
        /// <returns></returns>
        public override bool LoadAll()
        {
            // Reject all Tombstone changes.
            this.GetTombstonesCollection().RejectChanges();
            // Tombstone rows added but not yet saved are dropped before the rows are reloaded.
            return base.LoadAll();
        }
        #endregion

        #region Reject Changes Override
        /// <summary>
        ///  Resets all changes to the collection since last load.
        /// </summary>
        public override void RejectChanges()
        {
            // Reject all Tombstone changes.
            this.GetTombstonesCollection().RejectChanges();
            // Reject parent.
            base.RejectChanges();
        }
        #endregion

        #region Get Dictionary

        /// <summary>
        ///  Gets a Dictionary Version of the Collection
        /// </summary>
        /// <returns>Dictionary(Guid, SysNameFormatDetail)</returns>
        public Dictionary<Guid, SysNameFormatDetail> GetDictionary()
        {
            // The collection is reloaded before it is keyed, which also rejects pending tombstone
            // changes through the LoadAll override.
            this.LoadAll();

            Dictionary<Guid, SysNameFormatDetail> dic = new Dictionary<Guid, SysNameFormatDetail>();
            foreach (SysNameFormatDetail entity in this)
            {
                // Dictionary.Add throws on a repeated SysFmtDetGUID, and the cast throws if the
                // key is null.
                dic.Add((Guid)entity.SysFmtDetGUID, entity);
            }

            return dic;
        }
        #endregion

        /// <summary>
        /// Copies the entity references into a new list, so adding to or removing from that list
        /// does not change this collection's membership.
        /// </summary>
        public static implicit operator List<SysNameFormatDetail>(SysNameFormatDetailCollection coll)
        {
            List<SysNameFormatDetail> list = new List<SysNameFormatDetail>();

            foreach (SysNameFormatDetail emp in coll)
            {
                list.Add(emp);
            }

            return list;
        }

        override protected IMetadata Meta { get { return SysNameFormatDetailMetadata.Meta(); } }
        /// <summary>
        /// Builds the query on first use and wires it through InitQuery; it shares the same cached
        /// instance as the Query property.
        /// </summary>
        override protected esDynamicQuery GetDynamicQuery() 
		{ 
			if (this.query == null)
			{
				this.query = new SysNameFormatDetailQuery();
				this.InitQuery(query);
			}
			return this.query; 
		}
		override protected esEntity CreateEntityForCollection(DataRow row) { return new SysNameFormatDetail(row); }
		override protected esEntity CreateEntity() { return new SysNameFormatDetail(); }
		
		
		#region Query Logic
		[BrowsableAttribute(false)]
		public SysNameFormatDetailQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new SysNameFormatDetailQuery();
					InitQuery(this.query);
				}
				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		
		/// <summary>
		/// The given query replaces the cached one and is initialized so its results populate this
		/// collection; Query then returns that same instance to run Load.
		/// </summary>
		public bool Load(SysNameFormatDetailQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion
		
		public SysNameFormatDetail AddNew()
		{
            // The as cast yields null if the base call returns an entity of another type.
            SysNameFormatDetail entity = base.AddNewEntity() as SysNameFormatDetail;
            return entity;
		}
		
		public SysNameFormatDetail FindByPrimaryKey(Guid sysFmtDetGUID)
		{
			return base.FindByPrimaryKey(sysFmtDetGUID) as SysNameFormatDetail;
		}
		
		#region IEnumerable<SysNameFormatDetail> Members

		/// <summary>
		/// Walks the non-generic enumerator and casts each item with as, so an item of another type
		/// is yielded as null instead of throwing.
		/// </summary>
		IEnumerator<SysNameFormatDetail> IEnumerable<SysNameFormatDetail>.GetEnumerator()
		{
			foreach (object item in (System.Collections.IEnumerable)this)
				yield return item as SysNameFormatDetail;
		}

		#endregion
	}
	#endregion
}
