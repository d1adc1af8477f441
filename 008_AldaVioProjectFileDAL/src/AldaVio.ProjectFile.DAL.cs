/*
 * Wraps the BOMDetail table for EntitySpaces. A collection class loads, queries and saves
 * BOMDetail rows, a query class carries a join alias, and two proxy stub classes wrap single
 * entities and whole collections for serialization. The collection can also reconcile itself with
 * a second BOMDetail collection through Sync. Sync keys rows by BomDetailGUID, applies tombstones
 * from both sides as deletes, copies rows that one side lacks, and overwrites rows more than one
 * second older than their counterpart. Save, LoadAll and RejectChanges each act on a lazily built
 * tombstones collection before the base behavior. Save stamps CreatedOn and ModifiedOn unless
 * IsSyncSave is set, and Sync sets that flag around its own saves.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;


namespace AldaVio.ProjectFile.DAL
{	
	/// <summary>
	/// Encapsulates the 'BOMDetail' table
	/// </summary>


    [Serializable]
    [DebuggerDisplay("Count = {Count}")]
    [XmlType(TypeName = "BOMDetailCollection")]
	public class BOMDetailCollection : esBOMDetailCollection, IEnumerable<BOMDetail>
	{
		public BOMDetailCollection()
		{

		}
	
		/// <summary>
		/// Copies the collection's entity references into a new list in enumeration order; the
		/// entities themselves are shared with the collection, not cloned.
		/// </summary>
		public static implicit operator List<BOMDetail>(BOMDetailCollection coll)
		{
			List<BOMDetail> list = new List<BOMDetail>();
			
			foreach (BOMDetail emp in coll)
				list.Add(emp);
				
			return list;
		}		

		#region IEnumerable<BOMDetail>	Members
		
		/// <summary>
		/// Casting to the non-generic IEnumerable makes the loop use the base enumerator, so this
		/// explicit implementation does not call itself.
		/// </summary>
		IEnumerator<BOMDetail> IEnumerable<BOMDetail>.GetEnumerator()
		{
			foreach (BOMDetail obj in (System.Collections.IEnumerable)this)
				yield return obj;
		}
		
		#endregion
		
		
		override protected IMetadata Meta
		{
			get { return BOMDetailMetadata.Meta(); }
		}


		/// <summary>
		/// Shares the one lazily created query with the Query property, so filters set through
		/// Query are the ones the base class runs.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new BOMDetailQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		
		/// <summary>
		/// Wraps a loaded data row in a BOMDetail; CreateEntity below makes an empty one for the
		/// base class's add path.
		/// </summary>
		override protected esEntity CreateEntityForCollection(DataRow row)
		{ 
			return new BOMDetail(row); 
		}
		

		override protected esEntity CreateEntity() 
		{
		    return new BOMDetail();
		}


		#region Query Logic
		/// <summary>
		/// Cached query shared by Query and GetDynamicQuery; null means the next access builds and
		/// initializes a fresh one, which is how QueryReset discards earlier filters.
		/// </summary>
		private BOMDetailQuery query;

		[BrowsableAttribute( false )]
		public BOMDetailQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new BOMDetailQuery();
					InitQuery(query);
				}
			
				return this.query;
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}
		

		/// <summary>
		/// Adopts the caller's query in place of any cached one and initializes it against this
		/// collection, then runs it through the Query property, which now returns that same object.
		/// </summary>
		public bool Load(BOMDetailQuery query)
		{
			this.query = query;
			InitQuery(this.query);
			return Query.Load();
		}

		#endregion
			

		
		public BOMDetail AddNew()
		{
			BOMDetail entity = base.AddNewEntity() as BOMDetail;
			
			return entity;
		}
		
		/// <summary>
		/// The as cast passes on a null result and turns any result that is not a BOMDetail into
		/// null.
		/// </summary>
		public BOMDetail FindByPrimaryKey(System.Guid bomDetailGUID)
		{
			return base.FindByPrimaryKey(bomDetailGUID) as BOMDetail;
		}

        #region Sync Stuff


        /// <summary>
        /// Raised with a total, a running index and a message: once at the start of Sync, once per
        /// added, replaced or conflicting row, and once when Sync is done.
        /// </summary>
        public event DALSyncProgressHandler SyncProgress;

        /// <summary>
        /// Built once on first request and reused; it copies this collection's connection at that
        /// moment, so a connection set later is not passed on to it.
        /// </summary>
        BOMDetailTombstonesCollection tombstonesCollection;
        public BOMDetailTombstonesCollection GetTombstonesCollection()
        {

            if (tombstonesCollection == null)
            {
                tombstonesCollection = new BOMDetailTombstonesCollection();
                tombstonesCollection.es.Connection = this.es.Connection;
            }

            return tombstonesCollection;
        }

        /// <summary>
        /// When true, Save skips stamping CreatedOn and ModifiedOn; Sync sets it on both
        /// collections for its final saves and clears it afterwards, so copied timestamps stay as
        /// they came from the other side.
        /// </summary>
        bool isSyncSave = false;
         public  bool IsSyncSave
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
        /// Reconciles this collection with IncomingCollection and returns counts of the changes
        /// found. Deletes and copies into this collection run only for Import or Bidirectional, and
        /// into IncomingCollection only for Export or Bidirectional. The stats count every planned
        /// change whatever the direction. Conflict rows are written whenever a conflict collection
        /// is given.
        /// </summary>
        public SyncStats Sync(BOMDetailCollection IncomingCollection, SyncDirection syncDirection,
                              ConflictDirective conflictDirective, BOMDetailCollection conflictHereCollection, BOMDetailCollection conflictThereCollection)
        {
            // Times the whole call; the scan time is written to the console midway, and the total
            // goes to the console and into the stats.
            Stopwatch s = new Stopwatch();
            s.Start();


            SyncStats syncStats = new SyncStats();
            syncStats.CollectionName = this.es.Destination;

            if (IncomingCollection == null)
                throw new NullReferenceException("IncomingCollection cannot be null");

            // An Import with nothing loaded on the incoming side ends here, with stats that hold
            // only the collection name.
            if (syncDirection == SyncDirection.Import && !IncomingCollection.LoadAll())
                return syncStats;

            // CopyToCoflictdb needs both conflict targets; if either is missing, the method
            // returns empty stats before any scanning.
            if (conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
                return syncStats;

            if (conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
                return syncStats;

            if (SyncProgress != null) // Progress Report
                SyncProgress(this, new DALProgressEventArgs(this.Count, 0,
                "Beginning Sync Scan"));

            // Working Lists
            List<BOMDetail> ThisDeleteList = new List<BOMDetail>();
            List<BOMDetail> ThatDeleteList = new List<BOMDetail>();
            List<BOMDetail> AddToThisList = new List<BOMDetail>();
            List<BOMDetail> AddToThatList = new List<BOMDetail>();
            List<BOMDetail> ReplaceinThisList = new List<BOMDetail>();
            List<BOMDetail> ReplaceInThatList = new List<BOMDetail>();
            List<BOMDetail> ConflictThisList = new List<BOMDetail>();
            List<BOMDetail> ConflictThatList = new List<BOMDetail>();


            // Both calls reload their collections through LoadAll and key every row by
            // BomDetailGUID. A duplicate or null key on either side throws here, before anything
            // is changed.
            Dictionary<Guid, BOMDetail> dictThis = this.GetDictionary();
            Dictionary<Guid, BOMDetail> dictThat = IncomingCollection.GetDictionary();


            // Deal with Tombstones with in each other
            BOMDetailTombstonesCollection thisTombstones = this.GetTombstonesCollection();
            BOMDetailTombstonesCollection thatTombstones = IncomingCollection.GetTombstonesCollection();
            thisTombstones.QueryReset();
            thatTombstones.QueryReset();
            thisTombstones.LoadAll();
            thatTombstones.LoadAll();

            // A tombstone removes the matching row from both dictionaries and queues it for
            // deletion on its own side, so tombstoned keys never reach the add or replace scans.
            // If the row's ModifiedOn is later than the tombstone's DeletedDate, the row is also
            // queued as a conflict, but the delete still goes ahead. Example: a row modified five
            // minutes after the deletion gives a conflict and a delete; one modified before it
            // gives only the delete.
            foreach (BOMDetailTombstones tomb in thisTombstones)
            {
                // A tombstone without a deleted key matches nothing and is skipped.
                if (tomb.DeletedPK == null)
                    continue;

                if (dictThis.ContainsKey(tomb.DeletedPK.Value))
                {
                    if (dictThis[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate)
                    {
                        ConflictThisList.Add(dictThis[tomb.DeletedPK.Value]);
                    }
                    ThisDeleteList.Add(dictThis[tomb.DeletedPK.Value]);
                    dictThis.Remove(tomb.DeletedPK.Value);
                }

                if (dictThat.ContainsKey(tomb.DeletedPK.Value))
                {
                    if (dictThat[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate)
                    {
                        ConflictThatList.Add(dictThat[tomb.DeletedPK.Value]);
                    }

                    ThatDeleteList.Add(dictThat[tomb.DeletedPK.Value]);
                    dictThat.Remove(tomb.DeletedPK.Value);
                }
            }

            // Same handling for the incoming side's tombstones. A key already removed by the first
            // loop is not found again, so each row is queued at most once per side.
            foreach (BOMDetailTombstones tomb in thatTombstones)
            {
                if (tomb.DeletedPK == null)
                    continue;

                if (dictThis.ContainsKey(tomb.DeletedPK.Value))
                {
                    if (dictThis[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate)
                    {
                        ConflictThisList.Add(dictThis[tomb.DeletedPK.Value]);
                    }
                    ThisDeleteList.Add(dictThis[tomb.DeletedPK.Value]);
                    dictThis.Remove(tomb.DeletedPK.Value);
                }

                if (dictThat.ContainsKey(tomb.DeletedPK.Value))
                {
                    if (dictThat[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate)
                    {
                        ConflictThatList.Add(dictThat[tomb.DeletedPK.Value]);
                    }

                    ThatDeleteList.Add(dictThat[tomb.DeletedPK.Value]);
                    dictThat.Remove(tomb.DeletedPK.Value);
                }
            }


            // By now we should have tombstones removed
            // and everything in conflicts and deletes lists

            // Look for things to be added and Replaced in This Collection
            foreach (KeyValuePair<Guid, BOMDetail> pair in dictThis)
            {
                // Keys found only here are queued for copying to the incoming side. For a shared
                // key, this side wins only when its ModifiedOn is more than one second later: 10.5
                // s later queues a replace there, while 0.8 s later queues nothing. A null
                // ModifiedOn on either side makes the comparison false, so the casts only ever see
                // real values.
                if (!dictThat.ContainsKey(pair.Key))
                {
                    AddToThatList.Add(pair.Value);
                }

                if (dictThat.ContainsKey(pair.Key))
                {
                    if (pair.Value.ModifiedOn > dictThat[pair.Key].ModifiedOn)
                    {
                        TimeSpan ts = (DateTime)pair.Value.ModifiedOn - (DateTime)dictThat[pair.Key].ModifiedOn;

                        if (ts.TotalSeconds > 1)
                            ReplaceInThatList.Add(dictThis[pair.Key]);
                    }
                }
            }

            // Look for thing to be added or replaced in That collection
            foreach (KeyValuePair<Guid, BOMDetail> pair in dictThat)
            {
                // Mirror of the scan above. A shared key whose timestamps are equal or differ by
                // one second or less is left unchanged on both sides.
                if (!dictThis.ContainsKey(pair.Key))
                {
                    AddToThisList.Add(pair.Value);
                }

                if (dictThis.ContainsKey(pair.Key))
                {
                    if (pair.Value.ModifiedOn > dictThis[pair.Key].ModifiedOn)
                    {
                        TimeSpan ts = (DateTime)pair.Value.ModifiedOn - (DateTime)dictThis[pair.Key].ModifiedOn;

                        if (ts.TotalSeconds > 1)
                            ReplaceinThisList.Add(dictThat[pair.Key]);
                    }
                }
            }

            // Counts come from the planned lists regardless of syncDirection, so an Export still
            // reports rows that would be added or deleted here.
            syncStats.CollectionName = this.es.Destination;
            syncStats.RecordsAddedHere = AddToThisList.Count;
            syncStats.RecordsAddedThere = AddToThatList.Count;
            syncStats.RecordsConflictingHere = ConflictThisList.Count;
            syncStats.RecordsConflictingThere = ConflictThatList.Count;
            syncStats.RecordsDeletedHere = ThisDeleteList.Count;
            syncStats.RecordsDeletedThere = ThatDeleteList.Count;
            syncStats.RecordsUpdatedHere = ReplaceinThisList.Count;
            syncStats.RecordsUpdatedThere = ReplaceInThatList.Count;
            syncStats.SyncDirection = syncDirection;

            Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count);
            Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);
            Console.WriteLine("AddToThisList = " + AddToThisList.Count);
            Console.WriteLine("AddToThatList = " + AddToThatList.Count);
            Console.WriteLine("ReplaceinThisList = " + ReplaceinThisList.Count);
            Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);
            Console.WriteLine("ConflictsThis = " + ConflictThisList.Count);
            Console.WriteLine("ConflictsThat = " + ConflictThatList.Count);

            Console.WriteLine("Elapsed Time to scan for changes = " + s.Elapsed.ToString());

            int i = 0;

            #region Apply Deletes
            // First Do Deletes
            if (syncDirection == SyncDirection.Bidirectional ||
                    syncDirection == SyncDirection.Import)
            {
                // Do This Deletes
                foreach (BOMDetail imp_item in ThisDeleteList)
                {
                    BOMDetail entity = imp_item;
                    // Marking only flags the row; the database delete happens when Save runs at
                    // the end of Sync.
                    entity.MarkAsDeleted();
                }
            }

            if (syncDirection == SyncDirection.Bidirectional ||
                    syncDirection == SyncDirection.Export)
            {
                // Do That Deletes
                foreach (BOMDetail exp_item in ThatDeleteList)
                {
                    BOMDetail entity = exp_item;
                    entity.MarkAsDeleted();
                }
            }
            #endregion

            #region Apply Insert

            i = 0;

            if (syncDirection == SyncDirection.Bidirectional ||
                    syncDirection == SyncDirection.Import)
            {
                foreach (BOMDetail exp_item in AddToThisList)
                {
                    BOMDetail entity = exp_item;

                    if (SyncProgress != null) // Progress Report
                        SyncProgress(this, new DALProgressEventArgs(AddToThisList.Count, i++,
                        "Adding Items in This"));

                    // The new row gets every column, the primary key included, so the copy keeps
                    // the source's BomDetailGUID and timestamps.
                    BOMDetail NewEntity = this.AddNew();

                    foreach (esColumnMetadata col in entity.es.Meta.Columns)
                    {
                        NewEntity.SetColumn(col.PropertyName, entity.GetColumn(col.PropertyName));

                    }
                }

            }

            if (syncDirection == SyncDirection.Bidirectional ||
                    syncDirection == SyncDirection.Export)
            {
                i = 0;

                foreach (BOMDetail exp_item in AddToThatList)
                {
                    BOMDetail entity = exp_item;

                    if (SyncProgress != null) // Progress Report
                        SyncProgress(this, new DALProgressEventArgs(AddToThatList.Count, i++,
                        "Adding Items in That"));


                    // Rows from this side are appended to IncomingCollection the same way, key
                    // included.
                    BOMDetail NewEntity = IncomingCollection.AddNew();

                    foreach (esColumnMetadata col in entity.es.Meta.Columns)
                    {
                        NewEntity.SetColumn(col.PropertyName, entity.GetColumn(col.PropertyName));
                    }
                }
            }

            #endregion

            #region Apply Updates
            if (syncDirection == SyncDirection.Bidirectional ||
                    syncDirection == SyncDirection.Import)
            {
                i = 0;
                // Import Updated Items
                foreach (BOMDetail entity in ReplaceinThisList)
                {
                    if (SyncProgress != null) // Progress Report
                        SyncProgress(this, new DALProgressEventArgs(ReplaceinThisList.Count, i++,
                        "Replacing Items in This"));

                    // The target is looked up by key in this collection, and only non-key columns
                    // are overwritten. The replace list holds only keys present in both
                    // dictionaries after tombstoned keys were removed.
                    BOMDetail thisEntity = this.FindByPrimaryKey((Guid)entity.BomDetailGUID);

                    foreach (esColumnMetadata col in entity.es.Meta.Columns)
                    {
                        if (!col.IsInPrimaryKey)
                            thisEntity.SetColumn(col.PropertyName, entity.GetColumn(col.PropertyName));
                    }
                }
            }


            if (syncDirection == SyncDirection.Bidirectional ||
                    syncDirection == SyncDirection.Export)
            {
                i = 0;
                // Export updated Items
                foreach (BOMDetail entity in ReplaceInThatList)
                {
                    if (SyncProgress != null) // Progress Report
                        SyncProgress(this, new DALProgressEventArgs(ReplaceInThatList.Count, i++,
                        "Replacing Items in That"));


                    // Same overwrite of non-key columns, applied to the matching row in
                    // IncomingCollection.
                    BOMDetail thisEntity = IncomingCollection.FindByPrimaryKey((Guid)entity.BomDetailGUID);

                    foreach (esColumnMetadata col in entity.es.Meta.Columns)
                    {
                        if (!col.IsInPrimaryKey)
                            thisEntity.SetColumn(col.PropertyName, entity.GetColumn(col.PropertyName));
                    }

                }
            }

            #endregion

            i = 0;
            #region Update Conflict DBs
            // Runs whenever a conflict collection is given, even when conflictDirective is
            // something else. Each conflicting row is appended as a full copy, and the conflict
            // collection is saved at once, before either main collection.
            if (conflictHereCollection != null)
            {
                foreach (BOMDetail entity in ConflictThisList)
                {
                    if (SyncProgress != null) // Progress Report
                        SyncProgress(this, new DALProgressEventArgs(ConflictThisList.Count, i++,
                        "Updating Conflicts Tables"));

                    BOMDetail thatEntity = conflictHereCollection.AddNew();

                    foreach (esColumnMetadata col in entity.es.Meta.Columns)
                    {
                        // A row already marked deleted above supplies its original column values,
                        // since a deleted row's current values can no longer be read.
                        thatEntity.SetColumn(col.PropertyName, entity.es.IsDeleted ? entity.GetOriginalColumnValue(col.PropertyName) : entity.GetColumn(col.PropertyName));
                    }
                }

                conflictHereCollection.Save();
            }
            i = 0;
            // Same copy and save for conflicts found on the incoming side.
            if (conflictThereCollection != null)
            {
                foreach (BOMDetail entity in ConflictThatList)
                {
                    if (SyncProgress != null) // Progress Report
                        SyncProgress(this, new DALProgressEventArgs(ConflictThatList.Count, i++,
                        "Updating Conflicts Tables"));


                    BOMDetail thatEntity = conflictThereCollection.AddNew();

                    foreach (esColumnMetadata col in entity.es.Meta.Columns)
                    {
                        thatEntity.SetColumn(col.PropertyName, entity.es.IsDeleted ? entity.GetOriginalColumnValue(col.PropertyName) : entity.GetColumn(col.PropertyName));
                    }

                }

                conflictThereCollection.Save();
            }
            #endregion

            // Save Here
            this.isSyncSave = true;
            // The flag stops Save from restamping timestamps, so copied ModifiedOn values stay
            // equal on both sides and the next Sync does not see them as newer.
            IncomingCollection.isSyncSave = true;
            
            // Each side saves only when it holds pending changes; Save also writes that side's
            // tombstones first.
            if (this.IsDirty)
                this.Save();

            if (IncomingCollection.IsDirty)
                IncomingCollection.Save();

            this.isSyncSave = false;
            IncomingCollection.isSyncSave = false;            

            s.Stop();

            Console.WriteLine("Elapsed Time = " + s.Elapsed.ToString());

            // The final report uses a fixed total of 10 and index 0 rather than a row count.
            if (SyncProgress != null) // Progress Report
                SyncProgress(this, new DALProgressEventArgs(10, 0,
                "Done"));

            // Cached queries are dropped on both collections, so the next Query access on either
            // builds a new one.
            QueryReset();
            IncomingCollection.QueryReset();
            // The final count is this side's row count, or the incoming side's when this side is
            // empty.
            syncStats.FinalRecordCount = this.Count != 0 ? this.Count : IncomingCollection.Count; ;
            syncStats.ElapsedTime = s.Elapsed;
            return syncStats;
        }

        /// <summary>
        /// The tombstone save is attempted first, and any exception from it is passed on, so row
        /// saves do not go ahead.
        /// </summary>
        public override void Save()
        {
            // Add Fast Tombstone Save
            try
            {
                // Uses the lazily created tombstone collection, creating an empty one first if
                // none exists yet.
                this.GetTombstonesCollection().Save();
            }
            catch (Exception)
            {
                throw;
            }


            // Outside Sync, each modified or dirty row gets ModifiedOn set to the local current
            // time, and added rows also get CreatedOn. Local edits therefore carry a later
            // timestamp than unchanged copies in the next Sync comparison.
            if (!isSyncSave)
            {

                foreach (BOMDetail entity in this)
                {
                    if (entity.es.IsModified)
                        entity.ModifiedOn = DateTime.Now;

                    if (entity.es.IsDirty)
                        entity.ModifiedOn = DateTime.Now;

                    if (entity.es.IsAdded)
                    {
                        entity.CreatedOn = DateTime.Now;
                    }
                }
            }
            base.Save();
        }

        /// <summary>
        /// Pending tombstone changes are discarded before the rows reload, so a later Save writes
        /// no tombstones that were queued before the load.
        /// </summary>
        public override bool LoadAll()
        {
            this.GetTombstonesCollection().RejectChanges();
            return base.LoadAll();
        }

        /// <summary>
        /// Rejects tombstone changes together with row changes, keeping the two in step.
        /// </summary>
        public override void RejectChanges()
        {
            this.GetTombstonesCollection().RejectChanges();
            base.RejectChanges();
        }

        /// <summary>
        /// Reloads the whole collection, then keys each row by BomDetailGUID. Dictionary.Add throws
        /// on a repeated key and the Guid cast throws on a null key; Sync relies on this for both
        /// sides.
        /// </summary>
        public Dictionary<Guid, BOMDetail> GetDictionary()
        {
            this.LoadAll();

            Dictionary<Guid, BOMDetail> dict = new Dictionary<Guid, BOMDetail>();

            foreach (BOMDetail dm in this)
            {
                dict.Add((Guid)dm.BomDetailGUID, dm);
            }


            return dict;
        }



        #endregion
    }
	
	
	
	
	
	
	
    /// <summary>
    /// Query type for BOMDetail; the joinAlias constructor sets the alias used when this query
    /// takes part in a join.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class BOMDetailQuery : esBOMDetailQuery
	{
		public BOMDetailQuery()
		{
		
		}
		
		public BOMDetailQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}




	
	/// <summary>
	/// Serializable wrapper around one BOMDetail. Each property reads and writes through Entity,
	/// and every getter except BomDetailGUID returns null for a column that IncludeColumn rejects.
	/// </summary>
	[Serializable]
    [XmlType(TypeName = "BOMDetailProxyStub")]
	public class BOMDetailProxyStub : esEntityProxyStub
	{
		public BOMDetailProxyStub() 
		{
			// theEntity and entity are set together in every constructor and in Entity, so the
			// base class and this class see the same object.
			theEntity = this.entity = new BOMDetail();
		}
	
		public BOMDetailProxyStub(BOMDetail obj) 
		{
			theEntity = this.entity = obj;
		}
	
		public BOMDetailProxyStub(BOMDetail obj, bool dirtyColumnsOnly) 
		{
			theEntity = this.entity = obj;
            this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		
		public override Type GetEntityType()
		{
		    return typeof(BOMDetail);
		}
		
		#region Object Properties

		public System.Guid? BomDetailGUID
		{
			get
			{
                // The key skips the IncludeColumn check, so it is present even when other columns
                // are filtered out. A deleted row gives its original value, because its current
                // value can no longer be read.
                if (this.Entity.es.IsDeleted)
				    return (System.Guid?)this.Entity.GetOriginalColumnValue("BomDetailGUID");
                else
				    return this.Entity.BomDetailGUID;
			}
			set { this.Entity.BomDetailGUID = value; }
		}
		public System.String FileName
		{
			get
			{
				if(this.IncludeColumn("FileName"))
				    return this.Entity.FileName;
				else
				    return null;
			}
			set { this.Entity.FileName = value; }
		}
		public System.String BOMClass
		{
			get
			{
				if(this.IncludeColumn("BOMClass"))
				    return this.Entity.BOMClass;
				else
				    return null;
			}
			set { this.Entity.BOMClass = value; }
		}
		public System.String Manufacturer
		{
			get
			{
				if(this.IncludeColumn("Manufacturer"))
				    return this.Entity.Manufacturer;
				else
				    return null;
			}
			set { this.Entity.Manufacturer = value; }
		}
		public System.String Item
		{
			get
			{
				if(this.IncludeColumn("Item"))
				    return this.Entity.Item;
				else
				    return null;
			}
			set { this.Entity.Item = value; }
		}
		public System.Int32? Qty
		{
			get
			{
				if(this.IncludeColumn("QTY"))
				    return this.Entity.Qty;
				else
				    return null;
			}
			set { this.Entity.Qty = value; }
		}
		public System.String Vendor1
		{
			get
			{
				if(this.IncludeColumn("Vendor1"))
				    return this.Entity.Vendor1;
				else
				    return null;
			}
			set { this.Entity.Vendor1 = value; }
		}
		public System.String Vendor2
		{
			get
			{
				if(this.IncludeColumn("Vendor2"))
				    return this.Entity.Vendor2;
				else
				    return null;
			}
			set { this.Entity.Vendor2 = value; }
		}
		public System.Single? Cost1
		{
			get
			{
				if(this.IncludeColumn("Cost1"))
				    return this.Entity.Cost1;
				else
				    return null;
			}
			set { this.Entity.Cost1 = value; }
		}
		public System.Single? Cost2
		{
			get
			{
				if(this.IncludeColumn("Cost2"))
				    return this.Entity.Cost2;
				else
				    return null;
			}
			set { this.Entity.Cost2 = value; }
		}
		public System.Single? Ext1
		{
			get
			{
				if(this.IncludeColumn("Ext1"))
				    return this.Entity.Ext1;
				else
				    return null;
			}
			set { this.Entity.Ext1 = value; }
		}
		public System.Single? Ext2
		{
			get
			{
				if(this.IncludeColumn("Ext2"))
				    return this.Entity.Ext2;
				else
				    return null;
			}
			set { this.Entity.Ext2 = value; }
		}
		public System.String Status
		{
			get
			{
				if(this.IncludeColumn("Status"))
				    return this.Entity.Status;
				else
				    return null;
			}
			set { this.Entity.Status = value; }
		}
		public System.String User1
		{
			get
			{
				if(this.IncludeColumn("User1"))
				    return this.Entity.User1;
				else
				    return null;
			}
			set { this.Entity.User1 = value; }
		}
		public System.String User2
		{
			get
			{
				if(this.IncludeColumn("User2"))
				    return this.Entity.User2;
				else
				    return null;
			}
			set { this.Entity.User2 = value; }
		}
		public System.String User3
		{
			get
			{
				if(this.IncludeColumn("User3"))
				    return this.Entity.User3;
				else
				    return null;
			}
			set { this.Entity.User3 = value; }
		}
		public System.String User4
		{
			get
			{
				if(this.IncludeColumn("User4"))
				    return this.Entity.User4;
				else
				    return null;
			}
			set { this.Entity.User4 = value; }
		}
		public System.DateTime? CreatedOn
		{
			get
			{
				if(this.IncludeColumn("CreatedOn"))
				    return this.Entity.CreatedOn;
				else
				    return null;
			}
			set { this.Entity.CreatedOn = value; }
		}
		public System.DateTime? ModifiedOn
		{
			get
			{
				if(this.IncludeColumn("ModifiedOn"))
				    return this.Entity.ModifiedOn;
				else
				    return null;
			}
			set { this.Entity.ModifiedOn = value; }
		}
		public System.Guid? RepGUID
		{
			get
			{
				if(this.IncludeColumn("RepGUID"))
				    return this.Entity.RepGUID;
				else
				    return null;
			}
			set { this.Entity.RepGUID = value; }
		}

		public System.String Description
		{
			get
			{
				if(this.IncludeColumn("Description"))
				    return this.Entity.Description;
				else
				    return null;
			}
			set { this.Entity.Description = value; }
		}
		public string esRowState
		{
		    get { return this.TheRowState; }
		    set { this.TheRowState = value; }
		}
		#endregion
		
		#region Private Utility Members
		
		/// <summary>
		/// Not serialized, so after deserialization it is null until Entity creates a new empty
		/// BOMDetail.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public BOMDetail entity;
		
        [XmlIgnore]
		public BOMDetail Entity
		{
			// Creates an empty entity when none is set, including after a null was assigned, so
			// property access never dereferences null.
			get 
			{ 
				if(this.entity == null)
				{
					theEntity = this.entity = new BOMDetail();
				}
				
				return this.entity; 
			}
			set
			{
				this.theEntity = this.entity = value;
			}
		}

		#endregion
	}

	/// <summary>
	/// Serializable wrapper for a whole collection. The constructor turns each visible entity into
	/// a BOMDetailProxyStub, and GetCollection rebuilds a BOMDetailCollection from those stubs.
	/// </summary>
	[Serializable]
    [XmlType(TypeName = "BOMDetailCollectionProxyStub")]
	public class BOMDetailCollectionProxyStub : esEntityCollectionProxyStub
	{
	    protected BOMDetailCollectionProxyStub()
	    {
	    }
	
		public BOMDetailCollectionProxyStub(esEntityCollection coll)
			: this(coll, false, false)
		{
		}
		
		public BOMDetailCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{
		}
	
		public override Type GetEntityType()
		{
		    return typeof(BOMDetail);
		}
	
		/// <summary>
		/// Temporarily adds Deleted to RowStateFilter so rows marked deleted are wrapped as well;
		/// with dirtyRowsOnly it also drops Unchanged rows. After the loop, the same flags are
		/// toggled back.
		/// </summary>
		public BOMDetailCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
		    // So deleted rows get saved
            coll.RowStateFilter |= System.Data.DataViewRowState.Deleted; 
		
		    // So entities on the server with no changes pending are not sent as well
		    if (dirtyRowsOnly)
		    {
		        coll.RowStateFilter ^= System.Data.DataViewRowState.Unchanged;
		    }
		
			foreach(BOMDetail entity in coll)
			{
				this.Collection.Add(new BOMDetailProxyStub (entity, dirtyColumnsOnly));
			}
			
			// restore state
			coll.RowStateFilter ^= System.Data.DataViewRowState.Deleted;
		    
		    if (dirtyRowsOnly)
		    {
		        coll.RowStateFilter |= System.Data.DataViewRowState.Unchanged;
		    }
		}
		
		[NonSerialized]
		private BOMDetailCollection _coll;
		
		/// <summary>
		/// Builds the collection once by attaching each stub's entity, then caches it in _coll.
		/// Because _coll is not serialized, a deserialized stub rebuilds it on its first call.
		/// </summary>
		public BOMDetailCollection GetCollection()
		{
			if (_coll == null)
			{
				_coll = new BOMDetailCollection();
				
				foreach(BOMDetailProxyStub proxyStub in this.Collection)
				{
					_coll.AttachEntity(proxyStub.Entity);
				}
			}
			
			return _coll;
		}
		
		/// <summary>
		/// Filled by the constructor or by deserialization; GetCollection reads it only on the call
		/// that builds the cached collection.
		/// </summary>
		public List<BOMDetailProxyStub>  Collection = new List<BOMDetailProxyStub>();
	}
}
