/*
 * Keeps a collection of ProjectSignalTypes entities in step with a second collection of the same
 * type. Tombstone rows act as deletion records, and ModifiedOn times decide which copy is newer.
 * Sync loads both sides and their tombstones, sorts each record by GUID into delete, add, replace
 * and conflict lists, applies the lists the sync direction allows, copies conflicts into optional
 * conflict collections, and saves both sides. Save, LoadAll and RejectChanges are overridden so
 * the tombstone collection is saved or discarded along with the records. Save also stamps
 * ModifiedOn and CreatedOn unless a sync save is running.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;


using EntitySpaces.Core;
using EntitySpaces.Interfaces;

using System.Diagnostics;
using System.Data.SqlClient;
using System.Xml.Serialization;


namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// EntitySpaces collection of ProjectSignalTypes rows, keyed by the Guid SignalTypeGUID, with
	/// tombstone-based synchronisation against another instance of the same class.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("ProjectSignalTypesCollection")]
	public class ProjectSignalTypesCollection : esProjectSignalTypesCollection, IEnumerable<ProjectSignalTypes>
	{
        #region Event Handling
        /// <summary>
        /// Raised by Sync with a total, a running index and a phase text. The add, replace and
        /// conflict phases raise it once per item; delete marking raises no events.
        /// </summary>
        public event DALSyncProgressHandler SyncProgress;
        #endregion

        #region Private Members
        /// <summary>
        /// Created on first use by GetTombstonesCollection and then reused, so Sync, Save, LoadAll
        /// and RejectChanges all work on the same tombstone instance.
        /// </summary>
        ProjectSignalTypesTombstonesCollection tombstonesCollection;
        private ProjectSignalTypesQuery query;
        #endregion

        #region Tombstones
        /// <summary>
        /// The tombstone collection takes this collection's connection only when it is first
        /// created; a connection assigned to this collection later is not copied to it.
        /// </summary>
        public ProjectSignalTypesTombstonesCollection GetTombstonesCollection()
        {
            if (tombstonesCollection == null)
            {
                tombstonesCollection = new ProjectSignalTypesTombstonesCollection();
                tombstonesCollection.es.Connection = this.es.Connection;
            }

            return tombstonesCollection;
        }
        #endregion 

        #region ISyncable

        /// <summary>
        /// While true, Save skips the ModifiedOn and CreatedOn stamping. This lets Sync store
        /// copied rows with the timestamps they had on the other side.
        /// </summary>
        private bool isSyncSave;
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

        /// <summary>
        /// Compares this collection with IncomingCollection and applies the differences. Records
        /// named by a tombstone on either side are deleted. Records present on only one side are
        /// added to the other. Records present on both sides are overwritten where one copy is more
        /// than one second newer. Returns counts from the scan, not counts of the changes actually
        /// applied.
        /// </summary>
        public SyncStats Sync(ProjectSignalTypesCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective, ProjectSignalTypesCollection conflictHereCollection, ProjectSignalTypesCollection conflictThereCollection)
        {
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            SyncStats returnValue = new SyncStats();
            // CollectionName is set before the parameter checks, so an early return still yields
            // stats naming the collection, with all counts left at their defaults.
            returnValue.CollectionName = es.Destination;

            #region Parameter Checking

            // A missing incoming side is reported as a NullReferenceException carrying a message,
            // not as an ArgumentNullException.
            if (IncomingCollection == null)
                throw new System.NullReferenceException("IncomingCollection cannot be null");

            // On Import the incoming side must load; if LoadAll returns false, the sync stops with
            // empty stats.
            if (syncDirection == SyncDirection.Import && IncomingCollection.LoadAll() != true)
                return returnValue;

            // The CopyToCoflictdb directive needs both conflict collections; if either is null,
            // nothing is scanned or changed. Under other directives, any non-null conflict
            // collection is still filled later.
            if (conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
                return returnValue;

            if (conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
                return returnValue;

            #endregion

            // Initial Progress
            if (SyncProgress != null)
                SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Sync Scan"));

            #region Init Lists

            List<ProjectSignalTypes> ThisDeleteList = new List<ProjectSignalTypes>();
            List<ProjectSignalTypes> ThatDeleteList = new List<ProjectSignalTypes>();
            List<ProjectSignalTypes> AddToThisList = new List<ProjectSignalTypes>();
            List<ProjectSignalTypes> AddToThatList = new List<ProjectSignalTypes>();
            List<ProjectSignalTypes> ReplaceAsMoreCurrentInThisList = new List<ProjectSignalTypes>();
            List<ProjectSignalTypes> ReplaceAsMoreCurrentInThatList = new List<ProjectSignalTypes>();
            List<ProjectSignalTypes> ConflictsThis = new List<ProjectSignalTypes>();
            List<ProjectSignalTypes> ConflictsThat = new List<ProjectSignalTypes>();

            // Create Dictionaries
            Dictionary<Guid, ProjectSignalTypes> thisDictionary = this.GetDictionary();
            // GetDictionary reloads each side and fails on a duplicate or null SignalTypeGUID, so
            // both sides must hold unique, non-null keys before a sync can run.
            Dictionary<Guid, ProjectSignalTypes> thatDictionary = IncomingCollection.GetDictionary();
            
            // Get Tombstones
            ProjectSignalTypesTombstonesCollection thisTombstones = this.GetTombstonesCollection();
            ProjectSignalTypesTombstonesCollection thatTombstones = IncomingCollection.GetTombstonesCollection();

            // Rehydrate
            thisTombstones.QueryReset();
            // Clearing the cached queries before LoadAll makes the tombstones load through a fresh
            // default query, not through any filtered query left from earlier use.
            thatTombstones.QueryReset();
            thisTombstones.LoadAll();
            thatTombstones.LoadAll();

            #endregion

            #region Scan Logic

            // Parse This Tombstones
            foreach (ProjectSignalTypesTombstones tombstone in thisTombstones)
            {
                // Tombstones without a deleted key cannot match any record and are ignored.
                if (tombstone.DeletedPK == null)
                    continue;

                if (thisDictionary.ContainsKey(tombstone.DeletedPK.Value))
                {
                    // A record changed after its tombstone's deletion date is reported as a
                    // conflict but is still put on the delete list. The conflict copy is what
                    // preserves the later edit.
                    if (thisDictionary[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
                    {
                        ConflictsThis.Add(thisDictionary[tombstone.DeletedPK.Value]);
                    }

                    ThisDeleteList.Add(thisDictionary[tombstone.DeletedPK.Value]);
                    // Removing the record from the dictionary keeps the later add and replace
                    // scans from copying a deleted record back to the other side.
                    thisDictionary.Remove(tombstone.DeletedPK.Value);
                }

                if (thatDictionary.ContainsKey(tombstone.DeletedPK.Value))
                {
                    if (thatDictionary[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
                    {
                        ConflictsThat.Add(thatDictionary[tombstone.DeletedPK.Value]);
                    }

                    ThatDeleteList.Add(thatDictionary[tombstone.DeletedPK.Value]);
                    thatDictionary.Remove(tombstone.DeletedPK.Value);
                }
            }

            // Parse That Tombstones
            foreach (ProjectSignalTypesTombstones tombstone in thatTombstones)
            {
                // The incoming side's tombstones are applied to both dictionaries in the same way.
                // A GUID tombstoned on both sides is handled once, because the first pass has
                // already removed the record.
                if (tombstone.DeletedPK == null)
                    continue;

                if (thisDictionary.ContainsKey(tombstone.DeletedPK.Value))
                {
                    if (thisDictionary[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
                    {
                        ConflictsThis.Add(thisDictionary[tombstone.DeletedPK.Value]);
                    }

                    ThisDeleteList.Add(thisDictionary[tombstone.DeletedPK.Value]);
                    thisDictionary.Remove(tombstone.DeletedPK.Value);
                }

                if (thatDictionary.ContainsKey(tombstone.DeletedPK.Value))
                {
                    if (thatDictionary[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
                    {
                        ConflictsThat.Add(thatDictionary[tombstone.DeletedPK.Value]);
                    }

                    ThatDeleteList.Add(thatDictionary[tombstone.DeletedPK.Value]);
                    thatDictionary.Remove(tombstone.DeletedPK.Value);
                }
            }

            // Parse This
            foreach (KeyValuePair<Guid, ProjectSignalTypes> keyValuePair in thisDictionary)
            {
                // A key missing from the incoming side means the record is new here, so it is
                // queued to be added there.
                if (!thatDictionary.ContainsKey(keyValuePair.Key))
                {
                    AddToThatList.Add(keyValuePair.Value);
                }

                if (thatDictionary.ContainsKey(keyValuePair.Key))
                {
                    if (keyValuePair.Value.ModifiedOn > thatDictionary[keyValuePair.Key].ModifiedOn)
                    {
                        // Only the strictly newer copy reaches this point, so the difference is
                        // positive. Example: here 10:00:03.0 and there 10:00:00.5 gives 2.5 s,
                        // which queues a replace there. A difference of 0.8 s is treated as the
                        // same version and ignored.
                        TimeSpan t = (TimeSpan)(keyValuePair.Value.ModifiedOn - thatDictionary[keyValuePair.Key].ModifiedOn);

                        if (t.TotalSeconds > 1)
                            ReplaceAsMoreCurrentInThatList.Add(thisDictionary[keyValuePair.Key]);
                    }
                }
            }

            // Parse That
            foreach (KeyValuePair<Guid, ProjectSignalTypes> keyValuePair in thatDictionary)
            {
                // Mirror of the scan above: keys only on the incoming side are queued to be added
                // here, and incoming copies more than one second newer replace the local ones.
                if (!thisDictionary.ContainsKey(keyValuePair.Key))
                {
                    AddToThisList.Add(keyValuePair.Value);
                }

                if (thisDictionary.ContainsKey(keyValuePair.Key))
                {
                    if (keyValuePair.Value.ModifiedOn > thisDictionary[keyValuePair.Key].ModifiedOn)
                    {
                        TimeSpan t = (TimeSpan)(keyValuePair.Value.ModifiedOn - thisDictionary[keyValuePair.Key].ModifiedOn);

                        if (t.TotalSeconds > 1)
                            ReplaceAsMoreCurrentInThisList.Add(thatDictionary[keyValuePair.Key]);
                    }
                }
            }

            returnValue.CollectionName = es.Destination;
            // These counts describe what the scan found, whatever the direction. On Export, for
            // example, RecordsAddedHere is still filled although nothing is added here.
            returnValue.RecordsAddedHere = AddToThisList.Count;
            returnValue.RecordsAddedThere = AddToThatList.Count;
            returnValue.RecordsConflictingHere = ConflictsThis.Count;
            returnValue.RecordsConflictingThere = ConflictsThat.Count;
            returnValue.RecordsDeletedHere = ThisDeleteList.Count;
            returnValue.RecordsDeletedThere = ThatDeleteList.Count;
            returnValue.RecordsUpdatedHere = ReplaceAsMoreCurrentInThisList.Count;
            returnValue.RecordsUpdatedThere = ReplaceAsMoreCurrentInThatList.Count;
            returnValue.SyncDirection = syncDirection;

            Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count.ToString());
            Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count.ToString());
            Console.WriteLine("AddToThisList = " + AddToThisList.Count.ToString());
            Console.WriteLine("AddToThatList = " + AddToThatList.Count.ToString());
            Console.WriteLine("ReplaceinThisList = " + ReplaceAsMoreCurrentInThisList.Count.ToString());
            Console.WriteLine("ReplaceInThatList = " + ReplaceAsMoreCurrentInThatList.Count.ToString());
            Console.WriteLine("ConflictsThis = " + ConflictsThis.Count.ToString());
            Console.WriteLine("ConflictsThat = " + ConflictsThat.Count.ToString());

            Console.WriteLine("Elapsed Time to scan for changes = " + stopwatch.Elapsed.ToString());

            #endregion

            #region Process Deletes

            int progress = 0;
            // Deletes here run on Bidirectional and Import; deletes there run on Bidirectional and
            // Export. Rows are only marked, and are removed when the final Save runs.
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                foreach (ProjectSignalTypes deleteObj in ThisDeleteList)
                {
                    deleteObj.MarkAsDeleted();
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                foreach (ProjectSignalTypes deleteObj in ThatDeleteList)
                {
                    deleteObj.MarkAsDeleted();
                }
            }

            #endregion

            #region Process Adds

            progress = 0;
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                foreach (ProjectSignalTypes addObj in AddToThisList)
                {
                    if (SyncProgress != null)
                        SyncProgress(this, new DALProgressEventArgs(AddToThisList.Count, progress++, "Adding Items in This"));

                    ProjectSignalTypes newObj = this.AddNew();

                    // Every column is copied, including the primary key, so an added record keeps
                    // the same GUID and timestamps on both sides and matches on the next sync.
                    foreach (esColumnMetadata col in addObj.es.Meta.Columns)
                    {
                        newObj.SetColumn(col.PropertyName, addObj.GetColumn(col.PropertyName));
                    }
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                progress = 0;
                foreach (ProjectSignalTypes addObj in AddToThatList)
                {
                    if (SyncProgress != null)
                        SyncProgress(this, new DALProgressEventArgs(AddToThatList.Count, progress++, "Adding Items in That"));

                    ProjectSignalTypes newObj = IncomingCollection.AddNew();

                    foreach (esColumnMetadata col in addObj.es.Meta.Columns)
                    {
                        newObj.SetColumn(col.PropertyName, addObj.GetColumn(col.PropertyName));
                    }
                }
            }

            #endregion

            #region Process Replaces

            progress = 0;
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                foreach (ProjectSignalTypes replaceObj in ReplaceAsMoreCurrentInThisList)
                {
                    if (SyncProgress != null)
                        SyncProgress(this, new DALProgressEventArgs(ReplaceAsMoreCurrentInThisList.Count, progress++, "Replacing Items in This"));

                    // The target row is looked up by GUID in the collection being updated.
                    // Primary-key columns are skipped below so only data columns are overwritten.
                    ProjectSignalTypes primaryObj = this.FindByPrimaryKey(replaceObj.SignalTypeGUID.Value);

                    foreach (esColumnMetadata col in replaceObj.es.Meta.Columns)
                    {
                        if (!col.IsInPrimaryKey)
                            primaryObj.SetColumn(col.PropertyName, replaceObj.GetColumn(col.PropertyName));
                    }
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                progress = 0;
                foreach (ProjectSignalTypes replaceObj in ReplaceAsMoreCurrentInThatList)
                {
                    if (SyncProgress != null)
                        SyncProgress(this, new DALProgressEventArgs(ReplaceAsMoreCurrentInThatList.Count, progress++, "Replacing Items in That"));

                    ProjectSignalTypes primatyObj = IncomingCollection.FindByPrimaryKey(replaceObj.SignalTypeGUID.Value);

                    foreach (esColumnMetadata col in replaceObj.es.Meta.Columns)
                    {
                        if (!col.IsInPrimaryKey)
                            primatyObj.SetColumn(col.PropertyName, replaceObj.GetColumn(col.PropertyName));
                    }
                }
            }

            #endregion

            #region Process Conflicts

            progress = 0;
            // Conflict rows are written whenever a conflict collection is given, even if the
            // direction stopped the matching delete from being applied. Each conflict collection
            // is saved here, on its own, before the main saves.
            if (conflictHereCollection != null)
            {
                foreach (ProjectSignalTypes conflictObj in ConflictsThis)
                {
                    if (SyncProgress != null)
                        SyncProgress(this, new DALProgressEventArgs(ConflictsThis.Count, progress++, "Updating Conflicts Tables"));

                    ProjectSignalTypes newObj = conflictHereCollection.AddNew();

                    foreach (esColumnMetadata col in conflictObj.es.Meta.Columns)
                    {
                        // Once a row is marked deleted, its values are read through
                        // GetOriginalColumnValue; rows not marked deleted are copied from their
                        // current values.
                        newObj.SetColumn(col.PropertyName, conflictObj.es.IsDeleted ? conflictObj.GetOriginalColumnValue(col.PropertyName) : conflictObj.GetColumn(col.PropertyName));
                    }
                }
                conflictHereCollection.Save();
            }

            progress = 0;
            if (conflictThereCollection != null)
            {
                foreach (ProjectSignalTypes conflictObj in ConflictsThat)
                {
                    if (SyncProgress != null)
                        SyncProgress(this, new DALProgressEventArgs(ConflictsThat.Count, progress++, "Updating Conflicts Tables"));

                    ProjectSignalTypes newObj = conflictThereCollection.AddNew();

                    foreach (esColumnMetadata col in conflictObj.es.Meta.Columns)
                    {
                        newObj.SetColumn(col.PropertyName, conflictObj.es.IsDeleted ? conflictObj.GetOriginalColumnValue(col.PropertyName) : conflictObj.GetColumn(col.PropertyName));
                    }
                }
                conflictThereCollection.Save();
            }

            #endregion

            isSyncSave = true;
            // Setting isSyncSave on both sides makes Save keep the copied ModifiedOn and CreatedOn
            // values. Without it, both sides would get new local times, and the next sync would
            // see differences that are not real.
            IncomingCollection.isSyncSave = true;
            if (IsDirty)
                this.Save();			// Save Changes in this
            if (IncomingCollection.IsDirty)
                IncomingCollection.Save();  //	save Changes in incoming

            isSyncSave = false;
            IncomingCollection.isSyncSave = false;

            stopwatch.Stop();
            Console.WriteLine("Elapsed Time = " + stopwatch.Elapsed.ToString());

            if (SyncProgress != null)
                SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));
            // Clearing the cached queries lets later loads on either collection start from a fresh
            // default query.
            QueryReset();
            IncomingCollection.QueryReset();
            // Reports this side's count unless it is zero, in which case the incoming side's count
            // is reported.
            returnValue.FinalRecordCount = (this.Count != 0) ? this.Count : IncomingCollection.Count;
            returnValue.ElapsedTime = stopwatch.Elapsed;
            return returnValue;
        }

        #region Transaction Save Overrides

        /// <summary>
        /// Pending tombstones are saved before the records; any failure in that save is passed on,
        /// so the record save does not go ahead.
        /// </summary>
        public override void Save()
        {
            try
            {
                // Tombstones are written before the record changes; see the summary above for how
                // a failure is handled.
                GetTombstonesCollection().Save();
            }
            catch (Exception)
            {
                throw;
            }
            // Outside a sync save, each dirty or modified row gets ModifiedOn set to the local
            // time, and each newly added row also gets CreatedOn. These are the values Sync later
            // compares.
            if (!isSyncSave)
            {
                foreach (ProjectSignalTypes item in this)
                {
                    if (item.es.IsModified)
                        item.ModifiedOn = System.DateTime.Now;

                    if (item.es.IsDirty)
                        item.ModifiedOn = System.DateTime.Now;

                    if (item.es.IsAdded)
                    {
                        item.CreatedOn = System.DateTime.Now;
                    }
                }
            }
            base.Save();

        }

        public override bool LoadAll()
        {
            // Unsaved tombstone changes are discarded before the rows reload, so a later Save does
            // not write tombstones queued against the old contents.
            GetTombstonesCollection().RejectChanges();
            return base.LoadAll();
        }

        public override void RejectChanges()
        {
            // Tombstone changes are rolled back together with the record changes, so the two
            // collections stay consistent.
            GetTombstonesCollection().RejectChanges();
            base.RejectChanges();
        }

        #endregion 

        #region Dictionary

        /// <summary>
        /// Reloads the collection first, then indexes every row by SignalTypeGUID. A null GUID
        /// throws InvalidOperationException through Value, and a duplicate GUID throws
        /// ArgumentException from Dictionary.Add.
        /// </summary>
        public Dictionary<Guid, ProjectSignalTypes> GetDictionary()
        {
            this.LoadAll();
            Dictionary<Guid, ProjectSignalTypes> d = new Dictionary<Guid, ProjectSignalTypes>();
            foreach (ProjectSignalTypes e in this)
            {
                d.Add(e.SignalTypeGUID.Value, e);
            }
            return d;
        }

        #endregion ISyncable
		
		#endregion


		#region Convert to List<>
		
		public ProjectSignalTypesCollection()
		{
		}
		
		/// <summary>
		/// Copies the entity references into a new List; changing the list later does not add or
		/// remove rows in the collection.
		/// </summary>
		public static implicit operator List<ProjectSignalTypes>(ProjectSignalTypesCollection coll)
		{
			List<ProjectSignalTypes> list = new List<ProjectSignalTypes>();
			
			foreach (ProjectSignalTypes emp in coll)
			{
				list.Add(emp);
			}
			
			return list;
		}
		#endregion


		#region ICollectionable

		protected override IMetadata Meta
		{
			get
			{
			    return ProjectSignalTypesMetadata.Meta();
			}
		}

        /// <summary>
        /// Builds and initialises the query once and caches it in the same field the Query property
        /// uses, so both always return the same instance until QueryReset.
        /// </summary>
        protected override esDynamicQuery GetDynamicQuery()
		{
            if (this.query == null) 
            {
                this.query = new ProjectSignalTypesQuery();
                this.InitQuery(query);
            }
            return query;
		}

		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new ProjectSignalTypes(row);
		}
		
		protected override esEntity CreateEntity()
		{
			return new ProjectSignalTypes();
		}
		
		#endregion
		

		#region Query Logic
		[BrowsableAttribute( false )]
		public ProjectSignalTypesQuery Query
		{
			get
			{
                if (this.query == null)
                {
                    this.query = new ProjectSignalTypesQuery();
                    this.InitQuery(query);
                }
				return query;
			}
		}

		/// <summary>
		/// Drops the cached query; the next Query or GetDynamicQuery call builds a fresh
		/// initialised one.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}

		/// <summary>
		/// The caller's query replaces the cached one and is initialised for this collection. The
		/// Query property then returns that same instance to run the load.
		/// </summary>
		public bool Load(ProjectSignalTypesQuery query)
		{
            this.query = query;
			this.InitQuery(this.query);			
			return this.Query.Load();
		}
		#endregion
		
        #region MyRegion

        public ProjectSignalTypes AddNew()
        {
            // Typed wrapper over AddNewEntity; the new row belongs to this collection and is
            // written on the next Save.
            ProjectSignalTypes entity = base.AddNewEntity() as ProjectSignalTypes;
            return entity;
        }

        public ProjectSignalTypes FindByPrimaryKey(System.Guid signalTypeGUID)
        {
            // Typed wrapper over the base primary-key lookup; the `as` cast gives null for any
            // result that is not a ProjectSignalTypes.
            return base.FindByPrimaryKey(signalTypeGUID) as ProjectSignalTypes;
        }

        #endregion
		
        #region IEnumerable<ProjectSignalTypes> Members

        /// <summary>
        /// Wraps the non-generic enumerator. Any element that is not a ProjectSignalTypes is
        /// yielded as null because of the `as` cast.
        /// </summary>
        IEnumerator<ProjectSignalTypes> IEnumerable<ProjectSignalTypes>.GetEnumerator()
        {
            foreach (object entity in (System.Collections.IEnumerable)this)
                yield return entity as ProjectSignalTypes;
        }

        #endregion
	}
}
