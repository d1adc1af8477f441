/*
 * Synchronises the Connectors table between two stores, this collection and an incoming one, using
 * tombstone tables of deleted primary keys. Sync loads both sides into GUID-keyed dictionaries and
 * applies both sets of tombstones first. It then compares the remaining records by ModifiedOn and
 * sorts them into add, replace, delete and conflict lists, and applies only the lists allowed by
 * the SyncDirection. Conflicts are copied into the caller's conflict collections before both sides
 * are saved. The isSyncSave flag is set around that final save so the Save override keeps the
 * copied timestamps instead of restamping them. The tombstone collection is created lazily, shares
 * the first connection it sees, and is always saved ahead of the connectors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Collections;
using System.Data;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("ConnectorsCollection")]
	public class ConnectorsCollection : esConnectorsCollection, IEnumerable<Connectors>
	{
		/// <summary>
		/// Created on first call to GetTombstonesCollection and then reused, so both Sync and Save
		/// work on the same tombstone instance.
		/// </summary>
		private ConnectorsTombstonesCollection tombstonesCollection = null;
		/// <summary>
		/// Backing delegate for SyncProgress; Sync invokes it directly after a null check, so
		/// progress is reported only when at least one handler is attached.
		/// </summary>
		private DALSyncProgressHandler syncProgressHandler;

		public event DALSyncProgressHandler SyncProgress
		{
		    // Synchronized add and remove lock on the instance, so subscribing from several
		    // threads does not lose handlers during the delegate combine.
		    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		    add 
			{
				this.syncProgressHandler += value; 
			}
		    
		    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		    remove 
			{ 
				this.syncProgressHandler -= value;
			}
		}

        public ConnectorsTombstonesCollection GetTombstonesCollection()
		{
		    // The connection is copied only when the tombstone collection is first built, so a
		    // connection assigned to this collection later is not passed on.
		    if (this.tombstonesCollection == null)
		    {
		        this.tombstonesCollection = new ConnectorsTombstonesCollection();
		        this.tombstonesCollection.es.Connection = this.es.Connection;
		    }

		    return this.tombstonesCollection;
		}

		/// <summary>
		/// While true, Save skips stamping ModifiedOn and CreatedOn, so records copied during Sync
		/// keep the source side's timestamps. Otherwise every synced row would look freshly
		/// modified and be pushed back on the next run.
		/// </summary>
		private bool isSyncSave = false;

		public bool IsSyncSave
		{
		    get { return this.isSyncSave; }
		    set { this.isSyncSave = value; }
		}

		public SyncStats Sync(ConnectorsCollection IncomingCollection, 
								SyncDirection syncDirection, 
								ConflictDirective conflictDirective, 
								ConnectorsCollection conflictHereCollection, 
								ConnectorsCollection conflictThereCollection)
		{
            // The stopwatch covers the whole sync; its elapsed time is printed after the scan and
            // again at the end, and it is stored in stats.
            System.Diagnostics.Stopwatch watch = new System.Diagnostics.Stopwatch();
            watch.Start();
            SyncStats stats = new SyncStats();
            stats.CollectionName = this.es.Destination;

            if (IncomingCollection == null)
            {
                // The incoming collection is checked before anything is loaded or compared,
                // because every later step reads from both sides.
                throw new NullReferenceException("IncomingCollection cannot be null");
            }

            // ... nothing there to compare
            if (syncDirection == SyncDirection.Import
                && !IncomingCollection.LoadAll()
                && !IncomingCollection.GetTombstonesCollection().LoadAll())
            {
                // The loads run only for Import because of short-circuiting. If the incoming side
                // has neither records nor tombstones, the stats are returned with only
                // CollectionName filled.
                return stats;
            }

            // if its designed to have a 0 / empty list of conflicts           
            if (conflictHereCollection == null
                && conflictDirective == ConflictDirective.CopyToCoflictdb)
            {
                // With CopyToCoflictdb a null conflict collection means conflicts cannot
                // be logged, so nothing is synced and empty stats are returned.
                return stats;
            }
            if (conflictThereCollection == null
                && conflictDirective == ConflictDirective.CopyToCoflictdb)
            {
                // Same rule as for the local conflict collection: CopyToCoflictdb with a null
                // remote conflict collection returns before anything is scanned.
                return stats;
            }

            if (this.syncProgressHandler != null)
            {
                // The first progress event passes the local row count as the total and zero as the
                // count processed.
                syncProgressHandler(this, new DALProgressEventArgs(this.Count, 0, "Beginning Sync Scan"));
            }

            List<Connectors> removeListThis = new List<Connectors>();
            List<Connectors> removeListThat = new List<Connectors>();

            List<Connectors> addToThisList = new List<Connectors>();
            List<Connectors> addToThatList = new List<Connectors>();

            List<Connectors> replaceInThisList = new List<Connectors>();
            List<Connectors> replaceInThatList = new List<Connectors>();

            List<Connectors> conflictsThis = new List<Connectors>();
            List<Connectors> conflictsThat = new List<Connectors>();

            // GetDictionary reloads each collection with LoadAll before keying it by
            // ConnectorGUID. The entities in these dictionaries are therefore the live rows that
            // are later marked deleted, copied or saved.
            Dictionary<Guid, Connectors> thisDictionary = this.GetDictionary();
            Dictionary<Guid, Connectors> thatDictionary = IncomingCollection.GetDictionary();

            ConnectorsTombstonesCollection thisTombstoneCollection = this.GetTombstonesCollection();
            ConnectorsTombstonesCollection thatTombstoneCollection = IncomingCollection.GetTombstonesCollection();

            // The cached queries are cleared on both tombstone collections so that the LoadAll
            // calls below start from a freshly built query.
            thisTombstoneCollection.QueryReset();
            thatTombstoneCollection.QueryReset();

            thisTombstoneCollection.LoadAll();
            thatTombstoneCollection.LoadAll();

            // go through this collection's tombstone first as it will usually contain
            // less records
            foreach (ConnectorsTombstones thisTombstone in thisTombstoneCollection)
            {
                // Tombstones without a DeletedPK are skipped. For the rest, a matching record on
                // either side is queued for deletion and taken out of its dictionary, so the add
                // and replace passes below never see it.
                if (thisTombstone.DeletedPK != null)
                {
                    // if the deleted item exists in both collections
                    // mark as deleted depending on the deleted time
                    if (thisDictionary.ContainsKey(thisTombstone.DeletedPK.Value))
                    {
                        // check for conflicts
                        if (thisDictionary[thisTombstone.DeletedPK.Value].ModifiedOn
                                > thisTombstone.DeletedDate)
                        {
                            conflictsThis.Add(thisDictionary[(Guid)thisTombstone.DeletedPK]);
                        }
                        removeListThis.Add(thisDictionary[thisTombstone.DeletedPK.Value]);
                        thisDictionary.Remove(thisTombstone.DeletedPK.Value);
                    }

                    if (thatDictionary.ContainsKey(thisTombstone.DeletedPK.Value))
                    {
                        if (thatDictionary[thisTombstone.DeletedPK.Value].ModifiedOn
                                > thisTombstone.DeletedDate)
                        {
                            conflictsThat.Add(thatDictionary[(Guid)thisTombstone.DeletedPK]);
                        }
                        removeListThat.Add(thatDictionary[thisTombstone.DeletedPK.Value]);
                        thatDictionary.Remove(thisTombstone.DeletedPK.Value);
                    }
                }
            }

            // The second pass applies the remote tombstones to both sides. A key already removed
            // by the first pass is no longer in the dictionaries, so a record deleted on both
            // sides is queued only once per side.
            foreach (ConnectorsTombstones thatTombstone in thatTombstoneCollection)
            {
                if (thatTombstone.DeletedPK != null)
                {
                    // if the deleted item exists in both collections
                    // mark as deleted depending on the deleted time
                    if (thisDictionary.ContainsKey(thatTombstone.DeletedPK.Value))
                    {
                        // check for conflicts
                        if(thisDictionary[thatTombstone.DeletedPK.Value].ModifiedOn
                                > thatTombstone.DeletedDate)
                        {
                            conflictsThis.Add(thisDictionary[(Guid)thatTombstone.DeletedPK]);
                        }

                        removeListThis.Add(thisDictionary[thatTombstone.DeletedPK.Value]);
                        thisDictionary.Remove(thatTombstone.DeletedPK.Value);
                    }

                    if (thatDictionary.ContainsKey(thatTombstone.DeletedPK.Value))
                    {
                        if (thatDictionary[thatTombstone.DeletedPK.Value].ModifiedOn
                                > thatTombstone.DeletedDate)
                        {
                            conflictsThat.Add(thatDictionary[(Guid)thatTombstone.DeletedPK]);
                        }
                        removeListThat.Add(thatDictionary[thatTombstone.DeletedPK.Value]);
                        thatDictionary.Remove(thatTombstone.DeletedPK.Value);
                    }
                }
            }

            // sync the rest of the dictionaries
            foreach (KeyValuePair<Guid,Connectors> kvp in thisDictionary)
            {
                // add to other if not existing
                if (!thatDictionary.ContainsKey(kvp.Key))
                {
                    addToThatList.Add(kvp.Value);
                }

                // replace in other if newer
                if (thatDictionary.ContainsKey(kvp.Key))
                {
                    if (kvp.Value.ModifiedOn
                                > thatDictionary[kvp.Key].ModifiedOn)
                    {
                        // there is a subtle bug where an item is created, then
                        // the identicol item is added on the remote side.
                        // it never syncs because the time stamps are the same
                        // but they arent
                        // changed it to check that its a big difference
                        TimeSpan elapsedTS = (TimeSpan)(kvp.Value.ModifiedOn - thatDictionary[kvp.Key].ModifiedOn);
                        // The newer side wins only by more than one second. For example, 10:00:02
                        // against 10:00:00 gives 2 seconds and is replaced, while 10:00:00.5
                        // against 10:00:00 is left as is. Null ModifiedOn values never reach the
                        // cast because the comparison above is false.
                        if (elapsedTS.TotalSeconds > 1)
                        {
                            replaceInThatList.Add(thisDictionary[kvp.Key]);
                        }
                    }
                }
            }

            // This is the mirror of the pass above, from the incoming side's view: remote-only
            // keys are added here, and remote records newer by more than a second replace the
            // local ones.
            foreach (KeyValuePair<Guid, Connectors> kvp in thatDictionary)
            {
                if (!thisDictionary.ContainsKey(kvp.Key))
                {
                    addToThisList.Add(kvp.Value);
                }

                if (thisDictionary.ContainsKey(kvp.Key))
                {
                    if (kvp.Value.ModifiedOn
                            > thisDictionary[kvp.Key].ModifiedOn)
                    {
                        // there is a subtle bug where an item is created, then
                        // the identicol item is added on the remote side.
                        // it never syncs because the time stamps are the same
                        // but they arent
                        // changed it to check that its a big difference

                        TimeSpan elapsedTS = (TimeSpan)(kvp.Value.ModifiedOn - thisDictionary[kvp.Key].ModifiedOn);
                        if (elapsedTS.TotalSeconds > 1)
                        {
                            replaceInThisList.Add(thatDictionary[kvp.Key]);
                        }
                    }
                }
            }

            // The counts come from the full scan, before the direction filters below. For an
            // Import or Export run, the stats therefore also report changes for the side that is
            // not written.
            stats.CollectionName = this.es.Destination;
            stats.RecordsAddedHere = addToThisList.Count;
            stats.RecordsAddedThere = addToThatList.Count;
            stats.RecordsConflictingHere = conflictsThis.Count;
            stats.RecordsConflictingThere = conflictsThat.Count;
            stats.RecordsDeletedHere = removeListThis.Count;
            stats.RecordsDeletedThere = removeListThat.Count;
            stats.RecordsUpdatedHere = replaceInThisList.Count;
            stats.RecordsUpdatedThere = replaceInThatList.Count;
            stats.SyncDirection = syncDirection;

            Console.WriteLine("ThisDeleteList = " + removeListThis.Count);
            Console.WriteLine("ThatDeleteList = " + removeListThat.Count);

            Console.WriteLine("AddToThisList = " + addToThisList.Count);
            Console.WriteLine("AddToThatList = " + addToThatList.Count);

            Console.WriteLine("ReplaceinThisList = " + replaceInThisList.Count);
            Console.WriteLine("ReplaceInThatList = " + replaceInThatList.Count);

            Console.WriteLine("ConflictsThis = " + conflictsThis.Count);
            Console.WriteLine("ConflictsThat = " + conflictsThat.Count);

            Console.WriteLine("Elapsed Time to scan for changes = " + watch.Elapsed.ToString());

            // perform the actual delete
            int recordsProcessed = 0;
            // MarkAsDeleted only flags the entities; the rows are removed when the collections are
            // saved at the end. Local deletions are applied for Import and Bidirectional runs.
            if(syncDirection == SyncDirection.Bidirectional
                || syncDirection == SyncDirection.Import)
            {
                foreach (Connectors connectors in removeListThis)
                {
                    connectors.MarkAsDeleted();
                }
            }

            // Remote deletions are applied only for Export and Bidirectional runs.
            if (syncDirection == SyncDirection.Bidirectional
                || syncDirection == SyncDirection.Export)
            {
                foreach (Connectors connectors in removeListThat)
                {
                    connectors.MarkAsDeleted();
                }
            }

            // let the sync direction dictate what happens
            // save it to this
            recordsProcessed = 0;
            if (syncDirection == SyncDirection.Bidirectional
                || syncDirection == SyncDirection.Import)
            {
                foreach (Connectors connectors in addToThisList)
                {
                    if (this.syncProgressHandler != null)
                    {
                        syncProgressHandler(this, new DALProgressEventArgs(addToThisList.Count, recordsProcessed++, "Adding Items in This"));
                    }
                    // Every column, including the primary key, is copied by property name, so the
                    // added record keeps the same ConnectorGUID on both stores.
                    Connectors connectorsToAdd = this.AddNew();
                    foreach (esColumnMetadata column in connectors.es.Meta.Columns)
                    {
                        connectorsToAdd.SetColumn(column.PropertyName, connectors.GetColumn(column.PropertyName));
                    }
                }
            }

            // save it to that
            if (syncDirection == SyncDirection.Bidirectional
                || syncDirection == SyncDirection.Export)
            {
                recordsProcessed = 0;
                foreach (Connectors connectors in addToThatList)
                {
                    if (this.syncProgressHandler != null)
                    {
                        syncProgressHandler(this, new DALProgressEventArgs(addToThatList.Count, recordsProcessed++, "Adding Items in That"));
                    }
                    // The same full copy is made into the incoming collection, for Export and
                    // Bidirectional runs.
                    Connectors connectorsToAdd = IncomingCollection.AddNew();
                    foreach (esColumnMetadata column in connectors.es.Meta.Columns)
                    {
                        connectorsToAdd.SetColumn(column.PropertyName, connectors.GetColumn(column.PropertyName));
                    }
                }
            }

            // replace in this
            if (syncDirection == SyncDirection.Bidirectional
                || syncDirection == SyncDirection.Import)
            {
                recordsProcessed = 0;
                foreach (Connectors connectors in replaceInThisList)
                {
                    if (this.syncProgressHandler != null)
                    {
                        syncProgressHandler(this, new DALProgressEventArgs(replaceInThisList.Count, recordsProcessed++, "Replacing Items in This"));
                    }
                    // The local row is found by the incoming record's GUID. Primary-key columns
                    // are skipped so that only the data fields are overwritten.
                    Connectors connectorsToAdd = this.FindByPrimaryKey((Guid)connectors.ConnectorGUID);
                    foreach (esColumnMetadata column in connectors.es.Meta.Columns)
                    {
                        if (column.IsInPrimaryKey == false)
                        {
                            connectorsToAdd.SetColumn(column.PropertyName, connectors.GetColumn(column.PropertyName));
                        }
                    }
                }
            }

            // replace in that
            if (syncDirection == SyncDirection.Bidirectional
                || syncDirection == SyncDirection.Export)
            {
                recordsProcessed = 0;
                foreach (Connectors connectors in replaceInThatList)
                {
                    if (this.syncProgressHandler != null)
                    {
                        syncProgressHandler(this, new DALProgressEventArgs(replaceInThatList.Count, recordsProcessed++, "Replacing Items in That"));
                    }
                    // This is the mirror of the local replace: the incoming row is found by GUID
                    // and its non-key columns are overwritten with the local values.
                    Connectors connectorsToAdd = IncomingCollection.FindByPrimaryKey((Guid)connectors.ConnectorGUID);
                    foreach (esColumnMetadata column in connectors.es.Meta.Columns)
                    {
                        if (column.IsInPrimaryKey == false)
                        {
                            connectorsToAdd.SetColumn(column.PropertyName, connectors.GetColumn(column.PropertyName));
                        }
                    }
                }
            }

            // lets handle conflict resolution
            recordsProcessed = 0;
            // Conflicts are logged whenever a conflict collection is supplied, whatever the sync
            // direction, and that collection is saved right away, before either main collection.
            if (conflictHereCollection != null)
            {
                foreach (Connectors connectors in conflictsThis)
                {
                    if (this.syncProgressHandler != null)
                    {
                        syncProgressHandler(this, new DALProgressEventArgs(conflictsThis.Count, recordsProcessed++, "Updating Conflicts Tables"));
                    }
                    Connectors connectorsToAdd = conflictHereCollection.AddNew();
                    foreach (esColumnMetadata column in connectors.es.Meta.Columns)
                    {
                        // A conflicting record that was marked deleted above is copied from its
                        // original column values. Records whose side was not deleted in this
                        // direction are copied from their current values.
                        connectorsToAdd.SetColumn(column.PropertyName, connectors.es.IsDeleted ? connectors.GetOriginalColumnValue(column.PropertyName) : connectors.GetColumn(column.PropertyName));
                    }
                }
                conflictHereCollection.Save();
            }

            recordsProcessed = 0;
            if (conflictThereCollection != null)
            {
                foreach (Connectors connectors in conflictsThat)
                {
                    if (this.syncProgressHandler != null)
                    {
                        syncProgressHandler(this, new DALProgressEventArgs(conflictsThat.Count, recordsProcessed++, "Updating Conflicts Tables"));
                    }
                    Connectors connectorsToAdd = conflictThereCollection.AddNew();
                    foreach (esColumnMetadata column in connectors.es.Meta.Columns)
                    {
                        // The remote conflicts are copied with the same rule for deleted and
                        // current values.
                        connectorsToAdd.SetColumn(column.PropertyName, connectors.es.IsDeleted ? connectors.GetOriginalColumnValue(column.PropertyName) : connectors.GetColumn(column.PropertyName));
                    }
                }
                conflictThereCollection.Save();
            }

            // finally commit the changes
            isSyncSave = true;
            // The flag is set on both collections so that neither Save override restamps
            // ModifiedOn or CreatedOn. It is cleared again once both saves return.
            IncomingCollection.isSyncSave = true;
            // Each Save goes through the override, so each side's tombstone collection is saved
            // before its connector rows.
            if (this.IsDirty) this.Save();
            if (IncomingCollection.IsDirty) IncomingCollection.Save();
            isSyncSave = false;
            IncomingCollection.isSyncSave = false;

            watch.Stop();
            Console.WriteLine("Elapsed Time = " + watch.Elapsed.ToString());
            if (syncProgressHandler != null)
            {
                syncProgressHandler(this, new DALProgressEventArgs(10, 0, "Done"));
            }

            // The cached queries are dropped so that later loads on either collection build a
            // fresh query.
            this.QueryReset();
            IncomingCollection.QueryReset();

            // The local count is reported unless it is zero, in which case the incoming
            // collection's count is used.
            stats.FinalRecordCount = this.Count != 0 ? this.Count : IncomingCollection.Count;
            stats.ElapsedTime = watch.Elapsed;



            return stats;
		}

/// <summary>
/// The tombstone collection is saved first and any error from it is rethrown, so connectors are
/// never saved without their deletion markers.
/// </summary>
public override void Save()
{
    // The rethrow keeps the original exception, and because it leaves Save, base.Save is not
    // reached when the tombstones fail.
    try
    {
        this.GetTombstonesCollection().Save();
    }
    catch (Exception) { throw; }


    // ModifiedOn is stamped for modified or dirty entities, and CreatedOn for added ones. An added
    // entity that also reports dirty gets both stamps from separate DateTime.Now calls.
    if (!isSyncSave)
    {
        foreach (Connectors connectors in this)
        {
            if (connectors.es.IsModified)
            {
                connectors.ModifiedOn = DateTime.Now;
            }

            if (connectors.es.IsDirty)
            {
                connectors.ModifiedOn = DateTime.Now;
            }

            if (connectors.es.IsAdded)
            {
                connectors.CreatedOn = DateTime.Now;
            }
        }
    }
    base.Save();
}

/// <summary>
/// Pending tombstone changes are discarded before reloading, so unsaved deletion markers do not
/// survive a LoadAll. GetDictionary and Sync rely on this through their reloads.
/// </summary>
public override bool LoadAll()
{
    this.GetTombstonesCollection().RejectChanges();
    return base.LoadAll();
}

public override void RejectChanges()
{
    // The tombstones are rolled back together with the connectors, so the two collections stay in
    // step.
    this.GetTombstonesCollection().RejectChanges();
    base.RejectChanges();
}
        
		/// <summary>
		/// Because LoadAll runs first, the map always reflects the store rather than any in-memory
		/// edits. A duplicate ConnectorGUID makes Dictionary.Add throw, and a null one fails the
		/// Guid cast.
		/// </summary>
		public Dictionary<Guid, Connectors> GetDictionary()
		{
            this.LoadAll();
            Dictionary<Guid, Connectors> dictionary = new Dictionary<Guid, Connectors>();

		    foreach (Connectors connectors in this)
		    {
		        dictionary.Add((Guid)connectors.ConnectorGUID, connectors);
		    }

		    return dictionary;
		}

		public ConnectorsCollection () : base()
		{

		}
		/// <summary>
		/// The conversion builds a new list of the same entity references, so adding to or removing
		/// from the list does not change the collection.
		/// </summary>
		public static implicit operator List<Connectors>(ConnectorsCollection coll)
		{
			List<Connectors> list = new List<Connectors>();
			foreach (Connectors emp in coll) 
				list.Add(emp); 
			return list;
		}

		#region IEnumerable<Connectors> Members

		IEnumerator<Connectors> IEnumerable<Connectors>.GetEnumerator()
		{
			// The cast to the non-generic IEnumerable routes to the base enumerator, which each
			// entity is then read from.
			foreach (Connectors emp in (System.Collections.IEnumerable)this)
				yield return emp;
		}

		#endregion

		protected override IMetadata Meta
		{
			get { return ConnectorsMetadata.Meta(); }
		}

	    private ConnectorsQuery query;
		/// <summary>
		/// This shares the cached query field with the Query property, so both hand out the same
		/// instance until QueryReset or Load replaces it.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new ConnectorsQuery();
				InitQuery(this.query);
			}
			return this.query;
		}

		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new Connectors(row);
		}

		protected override esEntity CreateEntity()
		{
			return new Connectors();
		}



		#region Query Logic

		[BrowsableAttribute( false )]
		public ConnectorsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ConnectorsQuery();
					InitQuery(this.query);
				}
				return this.query;
			}
		}

        /// <summary>
        /// The next use of Query or GetDynamicQuery then builds and initialises a new query.
        /// </summary>
        public void QueryReset()
        {
            this.query = null;
        }

		/// <summary>
		/// The caller's query replaces the cached one and is wired to this collection's connection
		/// and load callback before it runs.
		/// </summary>
		public bool Load(ConnectorsQuery query)
		{
		    this.query = query;
            InitQuery(this.query);
			return this.Query.Load();
		}

		#endregion

		
		public Connectors AddNew()
		{
			Connectors entity = base.AddNewEntity() as Connectors;
			return entity;
		}

		public Connectors FindByPrimaryKey(System.Guid connectorGUID)
		{
			// The result is cast with as, so the caller receives null whenever the base lookup
			// does not return a Connectors entity.
			return base.FindByPrimaryKey((System.Guid)connectorGUID) as Connectors;
		}
	}
}
