/*
 * Keeps a collection of cable rows in step with a second cable collection, and runs fixed SQL
 * checks for duplicate or incomplete cable ports. Sync reloads both sides into dictionaries keyed
 * by CableGUID and applies every tombstone first, so deleted rows drop out of the comparison. It
 * sorts the remaining rows into add, replace, delete and conflict lists, applies those lists
 * according to the direction, and saves both sides with the sync flag set so Save does not restamp
 * them. Save, LoadAll and RejectChanges also act on a tombstone collection that is created lazily.
 * The Find methods reset and reuse one cached query, so each call replaces the previous filter.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;
using System.Diagnostics;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("CablesCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class CablesCollection : esCablesCollection, IEnumerable<Cables>
	{

        /// <summary>
        /// Created on first use by GetTombstonesCollection. Holds the deleted-row records that Sync
        /// reads and Save writes.
        /// </summary>
        CablesTombstonesCollection tombstonesCollection;
        /// <summary>
        /// Raised during Sync with a stage total, a position and a stage message. Every raise
        /// checks for null, so no handler needs to be attached.
        /// </summary>
        public event DALSyncProgressHandler SyncProgress;
        /// <summary>
        /// The connection is copied only when the tombstone collection is created, so a connection
        /// set on this collection afterwards is not passed on to it.
        /// </summary>
        public CablesTombstonesCollection GetTombstonesCollection()
        {
            if (tombstonesCollection == null)
            {
                tombstonesCollection = new CablesTombstonesCollection();
                tombstonesCollection.es.Connection = this.es.Connection;
            }
            return tombstonesCollection;

        }

        /// <summary>
        /// True only while Sync saves both sides. It stops Save from overwriting ModifiedOn,
        /// CreatedOn and CreatedBy with local values, which would make a synced copy look newer
        /// than its source on the next comparison.
        /// </summary>
        bool isSyncSave;

        /// <summary>
        /// The single cached query shared by Query, GetDynamicQuery and Load. QueryReset clears it.
        /// </summary>
        private CablesQuery query;

        public bool IsSyncSave
        {
            get { return isSyncSave; }
            set { isSyncSave = value; }
        }
        /// <summary>
        /// Rows are matched by CableGUID. "This" is this collection and "That" is
        /// IncomingCollection. The returned stats hold the size of each work list, the direction,
        /// the final count and the elapsed time.
        /// </summary>
        public SyncStats Sync(CablesCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective, CablesCollection conflictHereCollection, CablesCollection conflictThereCollection)
        {

            System.Diagnostics.Stopwatch watch = new System.Diagnostics.Stopwatch();
            watch.Start();

            SyncStats stats = new SyncStats();


            // Set before the early returns, so even empty stats name the collection.
            stats.CollectionName = this.es.Destination;

            if (IncomingCollection == null)
                throw new System.NullReferenceException("IncomingCollection cannot be null");

            // An import with nothing on the incoming side returns empty stats and changes nothing.
            if (syncDirection == SyncDirection.Import && !IncomingCollection.LoadAll())
                return stats;

            // When copying to a conflict store is requested, both conflict collections must exist;
            // otherwise nothing is compared or changed.
            if (conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
                return stats;

            if (conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
                return stats;

            if (this.SyncProgress != null)
                this.SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Sync Scan"));

            // The scans only fill these lists. Neither side changes until every comparison is
            // done.
            List<Cables> ThisDeleteList = new List<Cables>();
            List<Cables> ThatDeleteList = new List<Cables>();
            List<Cables> AddToThisList = new List<Cables>();
            List<Cables> AddToThatList = new List<Cables>();
            List<Cables> ReplaceinThisList = new List<Cables>();
            List<Cables> ReplaceInThatList = new List<Cables>();
            List<Cables> ConflictsThis = new List<Cables>();
            List<Cables> ConflictsThat = new List<Cables>();


            // GetDictionary calls LoadAll on each side, so both are reloaded and their unsaved
            // tombstone changes are rejected before the rows are keyed.
            Dictionary<System.Guid, Cables> ThisList = this.GetDictionary();
            Dictionary<System.Guid, Cables> ThatList = IncomingCollection.GetDictionary();

            CablesTombstonesCollection tombThis = this.GetTombstonesCollection();
            CablesTombstonesCollection tombThat = IncomingCollection.GetTombstonesCollection();
            tombThis.QueryReset();
            tombThat.QueryReset();

            tombThis.LoadAll();
            tombThat.LoadAll();

            // A tombstone from either side removes the row from both dictionaries, so a deleted
            // row is never also counted as added or replaced. A row edited after its deletion date
            // is still deleted, but it is also listed as a conflict. Example: deleted at 10:00 and
            // modified at 10:05, the row goes into both ConflictsThis and ThisDeleteList.
            foreach (CablesTombstones item in tombThis)
            {
                // A tombstone without a deleted key cannot be matched to a row.
                if (item.DeletedPK.HasValue == false)
                    continue;
                  if (ThisList.ContainsKey(item.DeletedPK.Value))
                  {
                      if (ThisList[item.DeletedPK.Value].ModifiedOn > item.DeletedDate)
                          ConflictsThis.Add(ThisList[item.DeletedPK.Value]);
                      ThisDeleteList.Add(ThisList[item.DeletedPK.Value]);
                      ThisList.Remove(item.DeletedPK.Value);
                  }
                  if (ThatList.ContainsKey(item.DeletedPK.Value))
                  {
                      if (ThatList[item.DeletedPK.Value].ModifiedOn > item.DeletedDate)
                          ConflictsThat.Add(ThatList[item.DeletedPK.Value]);
                      ThatDeleteList.Add(ThatList[item.DeletedPK.Value]);
                      ThatList.Remove(item.DeletedPK.Value);
                  }
                  
            }

            // Applies the same rule to the incoming side's tombstones. A key already removed by
            // the first loop is no longer found, so it is not listed twice.
            foreach (CablesTombstones item in tombThat)
            {
                if (item.DeletedPK.HasValue == false)
                    continue;

                if (ThisList.ContainsKey(item.DeletedPK.Value))
                {
                    if (ThisList[item.DeletedPK.Value].ModifiedOn > item.DeletedDate)
                        ConflictsThis.Add(ThisList[item.DeletedPK.Value]);
                    ThisDeleteList.Add(ThisList[item.DeletedPK.Value]);
                    ThisList.Remove(item.DeletedPK.Value);
                }
                if (ThatList.ContainsKey(item.DeletedPK.Value))
                {
                    if (ThatList[item.DeletedPK.Value].ModifiedOn > item.DeletedDate)
                        ConflictsThat.Add(ThatList[item.DeletedPK.Value]);
                    ThatDeleteList.Add(ThatList[item.DeletedPK.Value]);
                    ThatList.Remove(item.DeletedPK.Value);
                }

            }


            // Rows found only here are added to the other side. A row on both sides is replaced
            // there only when this copy is newer by more than one second. Example: 10:00:02 here
            // against 10:00:00 there is 2 s, so it is replaced; 10:00:00.8 against 10:00:00 is 0.8
            // s, so it is left alone.
            foreach (var item in ThisList)
            {
                if (ThatList.ContainsKey(item.Key) == false)
                {
                    AddToThatList.Add(item.Value);
                }


                if (ThatList.ContainsKey(item.Key))
                {
                    if ((item.Value.ModifiedOn > ThatList[item.Key].ModifiedOn))
                    {
                        // Both ModifiedOn values are known here, because the lifted > comparison
                        // above is false when either of them is null.
                        TimeSpan test1 = item.Value.ModifiedOn.Value - ThatList[item.Key].ModifiedOn.Value;
                        if (test1.TotalSeconds > 1)
                            ReplaceInThatList.Add(ThisList[item.Key]);
                    }
                }
            }
            // The mirror of the loop above: incoming rows are added here, or replace an older copy
            // here.
            foreach (var item in ThatList)
            {
                if (ThisList.ContainsKey(item.Key) == false)
                {
                    AddToThisList.Add(item.Value);
                }
                
                if (ThisList.ContainsKey(item.Key))
                {
                    if ((item.Value.ModifiedOn > ThisList[item.Key].ModifiedOn))
                    {

                        TimeSpan test1 = item.Value.ModifiedOn.Value - ThisList[item.Key].ModifiedOn.Value; 
                        if (test1.TotalSeconds > 1)
                        ReplaceinThisList.Add(ThatList[item.Key]);
                    }
                }


            }

            // These counts are taken before the direction is applied. An Import therefore still
            // reports RecordsAddedThere and RecordsUpdatedThere, although nothing changes on the
            // incoming side.
            stats.CollectionName = this.es.Destination;
            stats.RecordsAddedHere = (AddToThisList.Count);
            stats.RecordsAddedThere = (AddToThatList.Count);
            stats.RecordsConflictingHere = (ConflictsThis.Count);
            stats.RecordsConflictingThere = (ConflictsThat.Count);
            stats.RecordsDeletedHere = (ThisDeleteList.Count);
            stats.RecordsDeletedThere = (ThatDeleteList.Count);
            stats.RecordsUpdatedHere = (ReplaceinThisList.Count);
            stats.RecordsUpdatedThere = (ReplaceInThatList.Count);
            stats.SyncDirection = syncDirection;

            System.Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count);
            System.Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);
            System.Console.WriteLine("AddToThisList = " + AddToThisList.Count);
            System.Console.WriteLine("AddToThatList = " + AddToThatList.Count);
            System.Console.WriteLine("ReplaceinThisList = " + ReplaceinThisList.Count);
            System.Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);
            System.Console.WriteLine("ConflictsThis = " + ConflictsThis.Count);
            System.Console.WriteLine("ConflictsThat = " + ConflictsThat.Count);

            System.Console.WriteLine("Elapsed Time to scan for changes = " + watch.Elapsed.ToString());



            int pos = 0;
            // Import changes only this side, Export changes only the incoming side, and
            // Bidirectional changes both.
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                foreach (Cables item in ThisDeleteList)
                {

                    // This only marks the row; it is removed from the store when Save runs below.
                    // Marked rows stay in the collection while the conflicts are copied.
                    item.MarkAsDeleted();
                }

            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                foreach (Cables item in ThatDeleteList)
                {

                    item.MarkAsDeleted();
                }
            }


            pos = 0;
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                foreach (Cables item in AddToThisList)
                {
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(AddToThisList.Count, pos++, "Adding Items in This"));

                    
                    // Every column is copied, the key included, so the new row keeps the same
                    // CableGUID and the two sides match on the next sync.
                    Cables entity = this.AddNew();

                    foreach (esColumnMetadata col in item.es.Meta.Columns)
                    {
                        entity.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
                    }

                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                pos = 0;
                foreach (Cables item in AddToThatList)
                {
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(AddToThatList.Count, pos++, "Adding Items in That"));

                    // Rows are added to IncomingCollection, so they are saved into the incoming
                    // store by its own Save below.
                    Cables entity = IncomingCollection.AddNew();

                    foreach (esColumnMetadata col in item.es.Meta.Columns)
                    {
                        entity.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
                    }
                }
            }


            pos = 0;
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                foreach (Cables item in ReplaceinThisList)
                {
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(ReplaceinThisList.Count, pos++, "Replacing Items in This"));

                    // The key came from this collection's own dictionary, so the row is already
                    // loaded here.
                    Cables entity = this.FindByPrimaryKey(item.CableGUID.Value);
                        

                    foreach (esColumnMetadata col in item.es.Meta.Columns)
                    {
                        // Key columns are skipped, because changing them would break the match
                        // between the two sides.
                        if (col.IsInPrimaryKey == false)
                            entity.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
                    }
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                pos = 0;
                foreach (Cables item in ReplaceInThatList)
                {
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(ReplaceInThatList.Count, pos++, "Replacing Items in That"));

                        Cables entity = IncomingCollection.FindByPrimaryKey(item.CableGUID.Value);

                        foreach (esColumnMetadata col in item.es.Meta.Columns)
                        {
                            if (col.IsInPrimaryKey == false)
                                entity.SetColumn(col.PropertyName, item.GetColumn(col.PropertyName));
                        }
                }
            }


            pos = 0;

            // Conflicts are copied whenever a conflict collection is given, whatever the direction
            // or directive.
            if (conflictHereCollection != null)
            {

                foreach (Cables item in ConflictsThis)
                {
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(ConflictsThis.Count, pos++, "Updating Conflicts Tables"));

                    Cables entity = conflictHereCollection.AddNew();

                    foreach (esColumnMetadata col in item.es.Meta.Columns)
                    {
                        // Every conflict row is also in a delete list. When that side's deletes
                        // were applied, the row is marked deleted and is copied from its original
                        // column values.
                        entity.SetColumn(col.PropertyName, item.es.IsDeleted ? item.GetOriginalColumnValue(col.PropertyName) : item.GetColumn(col.PropertyName));
                    }
                }
                conflictHereCollection.Save();
            }
            pos = 0;

            if (conflictThereCollection != null)
            {

                foreach (Cables item in ConflictsThat)
                {
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(ConflictsThat.Count, pos++, "Updating Conflicts Tables"));

                    Cables entity = conflictThereCollection.AddNew();

                    foreach (esColumnMetadata col in item.es.Meta.Columns)
                    {
                        entity.SetColumn(col.PropertyName, item.es.IsDeleted ? item.GetOriginalColumnValue(col.PropertyName) : item.GetColumn(col.PropertyName));
                    }
                }
                conflictThereCollection.Save();
            }



            // The flag is set on both sides so neither Save restamps the synced timestamps. It is
            // cleared again once both saves return.
            this.isSyncSave = true;
            IncomingCollection.isSyncSave = true;
            // Each side is saved only when it has pending adds, edits or deletes.
            if (this.IsDirty)
                this.Save();
            if (IncomingCollection.IsDirty)
                IncomingCollection.Save();


            isSyncSave = false;
            IncomingCollection.isSyncSave = false;
            watch.Stop();

            System.Console.WriteLine("Elapsed Time = " + watch.Elapsed.ToString());
            if (this.SyncProgress != null)
                 this.SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));

            // Drops the cached queries so a later Find builds a fresh filter.
            this.QueryReset();
            IncomingCollection.QueryReset();

            // Reports this side's count, or the incoming side's count when this side is empty.
            // Example: 0 rows here and 40 there gives 40.
            stats.FinalRecordCount = (this.Count != 0 ? this.Count : IncomingCollection.Count);
            stats.ElapsedTime = watch.Elapsed;
            return stats;

        }

        /// <summary>
        /// Pending tombstones are saved first, and a failure there stops the cable save.
        /// Outside a sync, edited rows are stamped with the current local time, and new rows also
        /// get the creator's name.
        /// </summary>
        public override void Save()
        {
            try
            {
                GetTombstonesCollection().Save();
            }

            catch (Exception ex) { throw; }


            // Outside a sync, the stamps below are applied before the rows are written.
            if (!isSyncSave)
            {
                foreach (Cables item in this)
                {
                    if (item.es.IsModified)
                        item.ModifiedOn = System.DateTime.Now;


                    if (item.es.IsDirty)
                        item.ModifiedOn = System.DateTime.Now;

                    if (item.es.IsAdded)
                    {
                        item.CreatedOn = System.DateTime.Now;
                        // This is the operating-system login name of the user running the process.
                        item.CreatedBy = System.Environment.UserName;
                    }
                }
            }


            // Runs after the stamping, so the stamped values are the ones written.
            base.Save();

                


        }

        public override bool LoadAll()
        {
            // Pending tombstone changes are dropped, so they cannot be saved against the freshly
            // loaded rows.
            GetTombstonesCollection().RejectChanges();

            return base.LoadAll();

        }
        /// <summary>
        /// Rejects the tombstone changes together with the cable changes, so the two stay
        /// consistent.
        /// </summary>
        public override void RejectChanges()
        {
            GetTombstonesCollection().RejectChanges();

            base.RejectChanges();
        }

        public Dictionary<System.Guid, Cables> GetDictionary()
        {
            // Every row is reloaded first. The cast throws on a null CableGUID and Add throws on a
            // repeated one, so every row needs a distinct key.
            LoadAll();
            Dictionary<System.Guid, Cables> ret = new Dictionary<System.Guid, Cables>();

            foreach (Cables item in this)
            {
                ret.Add((System.Guid)item.CableGUID, item);
            }

            return ret;
        }



        /// <summary>
        /// Returns this same collection filled with the rows whose value matches exactly, or null
        /// when none match. The filter replaces any earlier one.
        /// </summary>
        public CablesCollection FindBySourceSystem(string Srcsys)
        {
            QueryReset();
            Query.Where(
                Query.SRCSys == Srcsys);


            if (Query.Load())
                return this;
            return null;
        }

        /// <summary>
        /// Works like FindBySourceSystem, but filters on the destination system.
        /// </summary>
        public CablesCollection FindByDestSystem(string Destsys)
        {
            QueryReset();
            Query.Where(
                Query.DestSys == Destsys);


            if (Query.Load())
                return this;
            return null;
        }

        /// <summary>
        /// Works like FindBySourceSystem, but filters on the cable number.
        /// </summary>
        public CablesCollection FindByCableNumber(string CableNo)
        {
            QueryReset();
            Query.Where(
                Query.CableNo == CableNo);


            if (Query.Load())
                return this;
            return null;
        }


        /// <summary>
        /// Groups on all six columns. Each row returned is one combination that occurs more than
        /// once, so only those columns and the count are filled.
        /// </summary>
        public bool LoadDuplicateCableNos()
        {
            return this.Load(esQueryType.ByDynamicQuery, "select CableNo, SrcSys , SrcPin ,SignalType , DestSys, DestPin, count(CableNo)  from Cables group by CableNo, SrcSys , SrcPin ,SignalType , DestSys, DestPin having count(CableNo) > 1");
        }

        /// <summary>
        /// Each count counts the cables on the same system and pin, so this lists every cable
        /// whose port is used by more than one cable.
        /// </summary>
        public bool LoadDuplicateSrcPorts()
        {
            // Each row's subqueries count the cables that share its source system and pin.
            return this.Load(esQueryType.ByDynamicQuery, "select c.SignalType, c.CableNo, c.SrcSys, c.SrcPin, c.DestSys, c.DestPin, (select count(d.SrcSys) from Cables d where d.SrcSys = c.SrcSys and d.SrcPin = c.SrcPin), (select count(d.SrcPin) from Cables d where d.SrcSys = c.SrcSys and d.SrcPin = c.SrcPin) from Cables c where (select count(d.SrcPin) from Cables d where d.SrcSys = c.SrcSys and d.SrcPin = c.SrcPin) > 1");
        }

        public bool LoadDuplicateDestPorts()
        {
            // The same check as LoadDuplicateSrcPorts, applied to the destination system and pin.
            return this.Load(esQueryType.ByDynamicQuery, "select c.SignalType, c.CableNo, c.SrcSys, c.SrcPin, c.DestSys, c.DestPin, (select count(d.DestSys) from Cables d where d.DestSys = c.DestSys and d.DestPin = c.DestPin), (select count(d.DestPin) from Cables d where d.DestSys = c.DestSys and d.DestPin = c.DestPin) from Cables c where (select count(d.DestPin) from Cables d where d.DestSys = c.DestSys and d.DestPin = c.DestPin) > 1");
        }

        /// <summary>
        /// Cables with a missing system or pin at either end.
        /// </summary>
        public bool LoadInvalidCablePorts()
        {
            return this.Load(esQueryType.ByDynamicQuery, "select * from Cables where SrcSys is null or SrcSys = '' or SrcPin is null or SrcPin = '' or DestSys is null or DestSys = '' or DestPin is null or DestPin = ''");
        }


        /// <summary>
        /// The new list holds the same entity objects. Adding to or removing from the list leaves
        /// the collection unchanged, but edits to an entity show in both.
        /// </summary>
        public static implicit operator List<Cables>(CablesCollection coll)
        {
            List<Cables> list = new List<Cables>();

            foreach (Cables emp in coll)
            {
                list.Add(emp);
            }
            return list;
        }



		override protected IMetadata Meta
		{
			get
			{
				return CablesMetadata.Meta();
			}
		}		
		
		/// <summary>
		/// Creates the same lazily built query as the Query property, so the framework and callers
		/// share one filter.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new CablesQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		override protected esEntity CreateEntityForCollection(DataRow row)
		{
			return new Cables(row);
		}
		
		override protected esEntity CreateEntity()
		{
			return new Cables();
		}


		#region ArrayList'ish functionality

		[BrowsableAttribute(false)]
		public CablesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new CablesQuery();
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
		/// Replaces the cached query with the caller's and hooks it to this collection, so the
		/// loaded rows fill this collection.
		/// </summary>
		public bool Load(CablesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}		

        public Cables AddNew()
        {
            Cables entity = base.AddNewEntity() as Cables;

            return entity;
        }

		
		/// <summary>
		/// Looks only among the rows already loaded in this collection.
		/// </summary>
		public Cables FindByPrimaryKey(System.Guid cableGUID)
		{
            return base.FindByPrimaryKey(cableGUID) as Cables;
		}


		#endregion

        /// <summary>
        /// Typed enumeration walks the base enumerator and casts each item with as.
        /// </summary>
        IEnumerator<Cables> IEnumerable<Cables>.GetEnumerator()
        {
            foreach (object item in (System.Collections.IEnumerable)this)
                yield return item as Cables;
        }

	}
}
