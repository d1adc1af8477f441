/*
 * Keeps a loaded set of CableNoFormatDetail rows keyed by FormatDetailGUID and merges it with a
 * second collection of the same type. Sync builds GUID dictionaries of both sides through
 * GetDictionary, which reloads each collection, and loads each side's tombstone collection. It
 * then sorts rows into delete, add, replace and conflict lists and applies them according to the
 * sync direction. The lazily created tombstone collection shares this collection's connection and
 * is saved ahead of the rows in Save, while LoadAll and RejectChanges discard its pending changes.
 * The isSyncSave flag, raised by Sync around its own saves, stops Save from stamping CreatedOn and
 * ModifiedOn, so copied timestamps survive.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Runtime;
using System.Runtime.CompilerServices;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// 	Encapsulates a collection of <see cref="CableNoFormatDetail"/> objects.
	/// </summary>
	[Serializable]
	[XmlType("CableNoFormatDetailCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class CableNoFormatDetailCollection : esCableNoFormatDetailCollection, IEnumerable<CableNoFormatDetail>
	{
		/// <summary>
		/// Cached query. Query or GetDynamicQuery creates it on first use, Load replaces it, and
		/// QueryReset clears it so the next access builds a fresh one.
		/// </summary>
		private CableNoFormatDetailQuery query;

		/// <summary>
		/// Casts a CableNoFormatDetailCollection to a List&lt;CableNoFormatDetail&gt;,
		/// great for using LINQ with the collections.
		/// </summary>
		/// <returns>List of CableNoFormatDetail</returns>
		public static implicit operator List<CableNoFormatDetail>(CableNoFormatDetailCollection coll)
		{
			// Copies the element references into a new list, so adding or removing rows afterwards
			// does not affect the list. A null collection fails in the foreach.
			List<CableNoFormatDetail> list = new List<CableNoFormatDetail>();
			
			foreach (CableNoFormatDetail emp in coll)
				list.Add(emp);
				
			return list;
		}
		
		#region IEnumerable<CableNoFormatDetail> Members

		/// <summary>
		/// Walks the non-generic enumerator and casts with as, so an element that is not a
		/// CableNoFormatDetail comes out as null rather than throwing.
		/// </summary>
		IEnumerator<CableNoFormatDetail> IEnumerable<CableNoFormatDetail>.GetEnumerator()
		{
			foreach (object obj in (IEnumerable)this)
				yield return obj as CableNoFormatDetail;
		}

		#endregion
		
		/// <summary>
		/// Gets the associated MetadataMap for this Collection
		/// </summary>
		override protected IMetadata Meta
		{
			get { return CableNoFormatDetailMetadata.Meta(); }
		}
		
		/// <summary>
		/// Creates the DynamicQuery instance
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
    		// Uses the same cached field as the Query property, so both return one instance until
    		// QueryReset or Load replaces it.
    		if (this.query == null)
			{
				this.query = new CableNoFormatDetailQuery();
				this.InitQuery(query);
			}
			return this.query;
		}

	
		/// <summary>
		/// 	Creates a "hard type" entity for the collection 
		/// </summary>
		override protected esEntity CreateEntityForCollection(DataRow row)
		{
    		// Wraps a loaded DataRow in the typed entity, which is what lets the as casts
    		// elsewhere in this class succeed.
    		return new CableNoFormatDetail(row);
		}

		/// <summary>
		/// 	Creates a "hard type" entity for the collection 
		/// </summary>
		/// <returns>A new, blank CableNoFormatDetail</returns>
		override protected esEntity CreateEntity()
		{
    		return new CableNoFormatDetail();
		}

		#region Query Logic

		/// <summary>
		/// Gets an instance of the CableNoFormatDetailQuery
		/// </summary>
		[Browsable(false)]
		public CableNoFormatDetailQuery Query
		{
			get
			{
    			if (this.query == null)
				{
					this.query = new CableNoFormatDetailQuery();
					base.InitQuery(this.query);
				}
				
				return this.query;
			}
		}
		
		/// <summary>
		/// 	Resets the internal CableNoFormatDetailQuery instance
		/// </summary>		
		public void QueryReset()
		{
		    // Dropping the cached query makes the next Query or GetDynamicQuery call build and
		    // initialise a new one. Sync calls this on both collections when it finishes.
		    this.query = null;
		}
		
		/// <summary>
		/// 	Loads the collection using the passed in CableNoFormatDetailQuery instance
		/// </summary>		
		/// <param name="query">Can be null. Perform any functions like Sorting, Filtering, or Paging before calling Load</param>
		public bool Load(CableNoFormatDetailQuery query)
		{
			// The passed query replaces the cached one and is initialised before loading, so the
			// Query getter returns it. If null was passed, the field stays null and the getter
			// creates and initialises a fresh query instead.
			this.query = query;
			base.InitQuery(this.query);
			
			return this.Query.Load();
		}
			
		#endregion
		
		#region AddNew
		
		/// <summary>
		/// 	New's an instance of the CableNoFormatDetail object, then adds it to the CableNoFormatDetailCollection.
		/// 	After this call you can access the CableNoFormatDetail information by casting the 
		/// 	<see cref="esCollection.CreateInstanceOfAddNew">CreateInstanceOfAddNew</see>
		/// 	as a <see cref="esDataRecord">esDataRecord</see> or a <see cref="CableNoFormatDetail"/>.
		/// </summary>
		/// <returns>An instance of CableNoFormatDetail</returns>
		public CableNoFormatDetail AddNew()
		{
			// The as cast yields null if the base returns another entity type. Sync uses this
			// method to create every row it copies into either collection.
			CableNoFormatDetail entity = base.AddNewEntity() as CableNoFormatDetail;
			
			return entity;
		}
		
		#endregion AddNew
		
		#region Find/FindAll/Load by PrimaryKey
		
		/// <summary>
		/// 	Finds and loads a single <see cref="CableNoFormatDetail"/> object in 
		/// 	the <see cref="CableNoFormatDetailCollection"/> if it is already loaded, 
		/// 	otherwise a query to the database is made. If the object is not found, null
		/// 	is returned.
		/// </summary>
		/// <returns>
		///		An instance of type CableNoFormatDetail if found, otherwise null
		/// </returns>
		public CableNoFormatDetail FindByPrimaryKey(System.Guid formatDetailGUID)
		{
			// Delegates to the base lookup and casts the result, so a miss, or a row of another
			// type, gives null. Sync calls it only for keys it has already seen in its
			// dictionaries.
			return base.FindByPrimaryKey(formatDetailGUID) as CableNoFormatDetail;
		}
		

		#endregion


        #region SyncProgress
        
        /// <summary>
        /// Raised with a total, a running index and a stage message, and every raise checks for
        /// subscribers first.
        /// </summary>
        public event DALSyncProgressHandler SyncProgress;
        /// <summary>
        /// Created lazily by GetTombstonesCollection and reused afterwards, including by Save,
        /// LoadAll and RejectChanges.
        /// </summary>
        private CableNoFormatDetailTombstonesCollection tombstonesCollection;
        
        /// <summary>
        /// 	Returns a CableNoFormatDetailTombstonesCollection instance
        /// </summary>
        /// <returns></returns>
        public CableNoFormatDetailTombstonesCollection GetTombstonesCollection()
        {
            // The connection is copied only when the tombstone collection is first built, so later
            // connection changes on this collection do not reach it.
            if (tombstonesCollection == null)
            {
                tombstonesCollection = new CableNoFormatDetailTombstonesCollection();
                tombstonesCollection.es.Connection = base.es.Connection;
            }

            return tombstonesCollection;
        }
        
        /// <summary>
        /// Set by Sync around its two saves, and also settable through IsSyncSave. While it is
        /// true, Save leaves CreatedOn and ModifiedOn untouched.
        /// </summary>
        private bool isSyncSave;

        /// <summary>
        /// A collections, if IsSyncSave = true, the save method will not update
        /// the created/modified fields automatically
        /// </summary>
        public bool IsSyncSave
        {
            get { return isSyncSave; }
            set { isSyncSave = value; }
        }
        
        /// <summary>
        /// 	Used for bi-directional syncing of data, returns an enumerator for the adds, updates, and deletes for
        /// 	each collection
        /// </summary>
        public SyncStats Sync
        (
            CableNoFormatDetailCollection IncomingCollection, 
            SyncDirection syncDirection,
            ConflictDirective conflictDirective,
            CableNoFormatDetailCollection conflictHereCollection, 
            CableNoFormatDetailCollection conflictThereCollection
        )
        {
            
            // Started before any checks, so the elapsed time in the stats and console output
            // covers the scan, the writes and both saves.
            System.Diagnostics.Stopwatch syncStopWatch = new Stopwatch();
            syncStopWatch.Start();
            
            SyncStats stats = new SyncStats();
            // Each early return below hands back these stats with only the collection name set and
            // all counts at their defaults.
            stats.CollectionName = this.es.Destination;
            
            // A null incoming collection ends the call with an exception before anything is read.
            if (IncomingCollection == null)
                throw new NullReferenceException("IncomingCollection cannot be null");
                
            // For Import, the incoming side must load; if its LoadAll returns false, nothing is
            // synced. Other directions skip this load here, but GetDictionary loads both sides
            // later anyway.
            if (syncDirection == SyncDirection.Import && !IncomingCollection.LoadAll())
                return stats;
                
            // With CopyToCoflictdb both conflict targets are required. Under any other directive,
            // a null target only means those conflicts are counted but not copied.
            if (conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
                return stats;
                
            if (conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
                return stats;
                
            if(SyncProgress != null)
                SyncProgress(this, new DALProgressEventArgs(base.Count, 0, "Beginning Sync Scan"));
                
            // Each list gathers rows for one action: the This lists act on this collection and the
            // That lists on IncomingCollection. They hold references to the loaded entities, so
            // later writes change those entities directly.
            List<CableNoFormatDetail> ThisDeleteList = new List<CableNoFormatDetail>();
            List<CableNoFormatDetail> ThatDeleteList = new List<CableNoFormatDetail>();
            List<CableNoFormatDetail> AddToThisList  = new List<CableNoFormatDetail>();
            List<CableNoFormatDetail> AddToThatList  = new List<CableNoFormatDetail>();
            List<CableNoFormatDetail> ReplaceinThisList = new List<CableNoFormatDetail>();
            List<CableNoFormatDetail> ReplaceInThatList = new List<CableNoFormatDetail>();
            List<CableNoFormatDetail> ConflictsThis = new List<CableNoFormatDetail>();
            List<CableNoFormatDetail> ConflictsThat  = new List<CableNoFormatDetail>();
            
            //-----------------------------------------------------------------------
            // Need these to do comparisons
            //-----------------------------------------------------------------------
            
            Dictionary<Guid, CableNoFormatDetail> thisDictionary = GetDictionary();
            // Both calls reload their collection. They throw if any row has a null
            // FormatDetailGUID or two rows share one.
            Dictionary<Guid, CableNoFormatDetail> thatDictionary = IncomingCollection.GetDictionary();

            CableNoFormatDetailTombstonesCollection thisTombstones = GetTombstonesCollection();
            CableNoFormatDetailTombstonesCollection thatTombstones = IncomingCollection.GetTombstonesCollection();
            
            // Resetting before LoadAll makes each tombstone load use a newly built query rather
            // than one cached by an earlier call.
            thisTombstones.QueryReset();
            thatTombstones.QueryReset();
            
            thisTombstones.LoadAll();
            thatTombstones.LoadAll();
            
            //-----------------------------------------------------------------------
            // Check for deleted records
            //-----------------------------------------------------------------------
            
            foreach (CableNoFormatDetailTombstones deadmeat in thisTombstones)
            {
                CableNoFormatDetailTombstones o = deadmeat;
                
                // Tombstones without a key are skipped. A tombstone from this side removes the
                // matching row from both sides.
                if(!o.DeletedPK.HasValue)
                    continue;
                
                // A row whose ModifiedOn is later than the deletion date is recorded as a conflict
                // but is still scheduled for deletion. For example, a row edited at 10:05 and
                // deleted at 10:00 gives both a conflict and a delete. If either date is null, the
                // lifted comparison is false and no conflict is recorded.
                if(thisDictionary.ContainsKey(o.DeletedPK.Value))
                {
                    if(thisDictionary[o.DeletedPK.Value].ModifiedOn > o.DeletedDate)
                    {
                        ConflictsThis.Add(thisDictionary[o.DeletedPK.Value]);
                    }
                    
                    ThisDeleteList.Add(thisDictionary[o.DeletedPK.Value]);
                    
                    // Removing the key keeps the deleted row out of the add and replace passes
                    // below. It also stops a second tombstone for the same key from listing the
                    // row twice.
                    thisDictionary.Remove(o.DeletedPK.Value);
                }
                
                if(thatDictionary.ContainsKey(o.DeletedPK.Value))
                {
                    if (thatDictionary[o.DeletedPK.Value].ModifiedOn > o.DeletedDate)
                    {
                        ConflictsThat.Add(thatDictionary[o.DeletedPK.Value]);
                    }
                    
                    ThatDeleteList.Add(thatDictionary[o.DeletedPK.Value]);
                    
                    thatDictionary.Remove(o.DeletedPK.Value);
                }
            }
            
            // The incoming side's tombstones are applied the same way to both dictionaries, so a
            // deletion made on either side removes the row wherever it still exists.
            foreach (CableNoFormatDetailTombstones deadmeat in thatTombstones)
            {
                CableNoFormatDetailTombstones o = deadmeat;
                
                if(!o.DeletedPK.HasValue)
                    continue;
                
                if(thisDictionary.ContainsKey(o.DeletedPK.Value))
                {
                    if(thisDictionary[o.DeletedPK.Value].ModifiedOn > o.DeletedDate)
                    {
                        ConflictsThis.Add(thisDictionary[o.DeletedPK.Value]);
                    }
                    
                    ThisDeleteList.Add(thisDictionary[o.DeletedPK.Value]);
                    
                    thisDictionary.Remove(o.DeletedPK.Value);
                }
                
                if(thatDictionary.ContainsKey(o.DeletedPK.Value))
                {
                    if (thatDictionary[o.DeletedPK.Value].ModifiedOn > o.DeletedDate)
                    {
                        ConflictsThat.Add(thatDictionary[o.DeletedPK.Value]);
                    }
                    
                    ThatDeleteList.Add(thatDictionary[o.DeletedPK.Value]);
                    
                    thatDictionary.Remove(o.DeletedPK.Value);
                }
            }
            
            //-----------------------------------------------------------------------
            // Save changes 
            //-----------------------------------------------------------------------
            
            
            foreach (KeyValuePair<Guid, CableNoFormatDetail> item in thisDictionary)
            {
                KeyValuePair<Guid, CableNoFormatDetail> pair = item;
                
                // Keys present only here are added to the other side. Because deleted keys were
                // removed above, a row deleted there is not re-added.
                if(!thatDictionary.ContainsKey(pair.Key))
                {
                    AddToThatList.Add(pair.Value);
                }
                
                if(thatDictionary.ContainsKey(pair.Key))
                {
                    // The newer copy wins only when it is newer by more than one second. Here
                    // 10:00:05 against there 10:00:03 gives 2 seconds and a replace there, while
                    // 10:00:04 gives exactly 1.0 and is ignored. A null ModifiedOn on either side
                    // makes the comparison false.
                    if(pair.Value.ModifiedOn > thatDictionary[pair.Key].ModifiedOn)
                    {
                        TimeSpan span = pair.Value.ModifiedOn.Value - thatDictionary[pair.Key].ModifiedOn.Value;
                        
                        // Ignore changes within the same second or less
                        if (span.TotalSeconds > 1.0)
                                ReplaceInThatList.Add(thisDictionary[pair.Key]);
                    }
                }
            }

            // Mirrors the pass above for rows that exist only on the incoming side, or are newer
            // there.
            foreach (KeyValuePair<Guid, CableNoFormatDetail> item in thatDictionary)
            {
                KeyValuePair<Guid, CableNoFormatDetail> pair = item;
                
                if(!thisDictionary.ContainsKey(pair.Key))
                {
                    AddToThisList.Add(pair.Value);
                }
                
                if(thisDictionary.ContainsKey(pair.Key))
                {
                    if(pair.Value.ModifiedOn > thisDictionary[pair.Key].ModifiedOn)
                    {
                        TimeSpan span = pair.Value.ModifiedOn.Value - thisDictionary[pair.Key].ModifiedOn.Value;
                        
                        // Ignore changes within the same second or less
                        if (span.TotalSeconds > 1.0)
                            ReplaceinThisList.Add(thatDictionary[pair.Key]);
                    }
                }
            }
            
            //-----------------------------------------------------------------------
            // Start furious syncing!  
            //-----------------------------------------------------------------------
            
            stats.CollectionName = this.es.Destination;
            // Counts are taken before the direction is applied. An Import therefore still reports
            // rows that would be added or updated there, even though they are not written.
            stats.RecordsAddedHere = AddToThisList.Count;
            stats.RecordsAddedThere = AddToThatList.Count;
            stats.RecordsConflictingHere = ConflictsThis.Count;
            stats.RecordsConflictingThere = ConflictsThat.Count;
            stats.RecordsDeletedHere = ThisDeleteList.Count;
            stats.RecordsDeletedThere = ThatDeleteList.Count;
            stats.RecordsUpdatedHere = ReplaceinThisList.Count;
            stats.RecordsUpdatedThere = ReplaceInThatList.Count;
            stats.SyncDirection = syncDirection;
                
            // Diagnostic output of the list sizes and scan time to the console.
            Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count);
            Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);
            Console.WriteLine("AddToThisList = " + AddToThisList.Count);
            Console.WriteLine("AddToThatList = " + AddToThatList.Count);
            Console.WriteLine("ReplaceinThisList = " + ReplaceinThisList.Count);
            Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);
            Console.WriteLine("ConflictsThis = " + ConflictsThis.Count);
            Console.WriteLine("ConflictsThat = " + ConflictsThat.Count);
            Console.WriteLine("Elapsed Time to scan for changes = " + syncStopWatch.Elapsed.ToString());
            
            int i = 0;
            
            //-----------------------------------------------------------------------
            // Mark Rows as deleted
            //-----------------------------------------------------------------------
            	
            if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                // Import and Bidirectional apply the deletions for this side. Marking only flags
                // the rows; they are removed when Save runs below.
                foreach (CableNoFormatDetail sourceRow in ThisDeleteList)
                {
                    sourceRow.MarkAsDeleted();
                }
            }
            
            // Export and Bidirectional apply the deletions listed for the incoming side.
            if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                foreach (CableNoFormatDetail sourceRow in ThatDeleteList)
                {
                    sourceRow.MarkAsDeleted();
                }
            }
            
            //-----------------------------------------------------------------------
            // Add new rows
            //-----------------------------------------------------------------------
            
            i = 0;
            
            if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                foreach (CableNoFormatDetail sourceRow in AddToThisList)
                {
                    if(SyncProgress != null)
                        SyncProgress(this, new DALProgressEventArgs(AddToThisList.Count, i++, "Adding Items in This"));
                    
                    // The new row receives every column from the source, including
                    // FormatDetailGUID, so both sides end up with the same key.
                    // FKCableFormatMaster is also set ahead of the loop.
                    CableNoFormatDetail newRow = AddNew();

                    newRow.FKCableFormatMaster = sourceRow.FKCableFormatMaster;
                    foreach(esColumnMetadata col in sourceRow.es.Meta.Columns)
                        newRow.SetColumn(col.PropertyName, sourceRow.GetColumn(col.PropertyName));
                }
            }

            if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                i = 0;
                foreach (CableNoFormatDetail sourceRow in AddToThatList)
                {
                    if(SyncProgress != null)
                        SyncProgress(this, new DALProgressEventArgs(AddToThatList.Count, i++, "Adding Items in That"));
                
                    // Rows created here go into IncomingCollection and are written by its own Save
                    // at the end.
                    CableNoFormatDetail newRow = IncomingCollection.AddNew();
                    
                    newRow.FKCableFormatMaster = sourceRow.FKCableFormatMaster;
                    foreach(esColumnMetadata col in sourceRow.es.Meta.Columns)
                        newRow.SetColumn(col.PropertyName, sourceRow.GetColumn(col.PropertyName));
                }
            }
                
            //-----------------------------------------------------------------------
            // Replace Rows
            //-----------------------------------------------------------------------
            
            
            if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                i = 0;
                foreach (CableNoFormatDetail sourceRow in ReplaceinThisList)
                {
                    if(SyncProgress != null)
                        SyncProgress(this, new DALProgressEventArgs(ReplaceinThisList.Count, i++,  "Replacing Items in This"));
                
                    // The key came from this collection's dictionary, so the row is expected to be
                    // loaded. Only non-key columns are overwritten, so the key stays as it is.
                    CableNoFormatDetail newRow = this.FindByPrimaryKey(sourceRow.FormatDetailGUID.Value);
                    
                    foreach(esColumnMetadata col in sourceRow.es.Meta.Columns)
                        if (!col.IsInPrimaryKey)
                            newRow.SetColumn(col.PropertyName, sourceRow.GetColumn(col.PropertyName));
                }
            }
                
            if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                i = 0;
                foreach (CableNoFormatDetail sourceRow in ReplaceInThatList)
                {
                    if(SyncProgress != null)
                        SyncProgress(this, new DALProgressEventArgs(ReplaceInThatList.Count, i++, "Replacing Items in That"));
                
                    // The same replace, applied to IncomingCollection for rows that are newer
                    // here.
                    CableNoFormatDetail newRow = IncomingCollection.FindByPrimaryKey(sourceRow.FormatDetailGUID.Value);
                    
                    foreach(esColumnMetadata col in sourceRow.es.Meta.Columns)
                        if (!col.IsInPrimaryKey)
                            newRow.SetColumn(col.PropertyName, sourceRow.GetColumn(col.PropertyName));
                }
            }
            
            //-----------------------------------------------------------------------
            // Place copies of conflicting records into other collection
            //-----------------------------------------------------------------------
            
            i = 0;
            
            // Conflict rows are copied whenever a target was given, whatever the directive. Rows
            // already marked deleted above are copied from their original values instead of their
            // current ones.
            if(conflictHereCollection != null)
            foreach (CableNoFormatDetail sourceRow in ConflictsThis)
            {
                if(SyncProgress != null)
                    SyncProgress(this, new DALProgressEventArgs(ConflictsThis.Count, i++, "Updating Conflicts Tables"));
            
                CableNoFormatDetail newRow = conflictHereCollection.AddNew();
            
                foreach(esColumnMetadata col in sourceRow.es.Meta.Columns)
                    newRow.SetColumn(col.PropertyName, sourceRow.es.IsDeleted ? sourceRow.GetOriginalColumnValue(col.PropertyName) : sourceRow.GetColumn(col.PropertyName));
            }
            
            // Each conflict collection is saved before the main collections, so the conflict
            // copies are written even if a later save fails.
            if(conflictHereCollection != null)
                conflictHereCollection.Save();
            
            i = 0;
            
            if(conflictThereCollection != null)
            foreach (CableNoFormatDetail sourceRow in ConflictsThat)
            {
                if(SyncProgress != null)
                    SyncProgress(this, new DALProgressEventArgs(ConflictsThat.Count, i++, "Updating Conflicts Tables"));

                CableNoFormatDetail newRow = conflictThereCollection.AddNew();
                
                foreach(esColumnMetadata col in sourceRow.es.Meta.Columns)
                    newRow.SetColumn(col.PropertyName, sourceRow.es.IsDeleted ? sourceRow.GetOriginalColumnValue(col.PropertyName) : sourceRow.GetColumn(col.PropertyName));
            }
            
            if(conflictThereCollection != null)
                conflictThereCollection.Save();
            
            // The flags stop Save from stamping CreatedOn and ModifiedOn, so the times copied from
            // the other side are kept. Otherwise every row just written would carry the current
            // time and look newer at the next sync.
            isSyncSave = true;
            IncomingCollection.isSyncSave = true;
            
            //-----------------------------------------------------------------------
            // Save
            //-----------------------------------------------------------------------
            
            if(this.IsDirty)
                this.Save();
            
            if(IncomingCollection.IsDirty)
                IncomingCollection.Save();
                
            // Cleared once both saves return.
            isSyncSave = false;
            IncomingCollection.isSyncSave = false;
            
            syncStopWatch.Stop();
            
            Console.WriteLine("Elapsed Time = " + syncStopWatch.Elapsed.ToString());
            if(SyncProgress != null)
                SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));
            
            // Clearing both cached queries leaves the next load to build fresh ones.
            this.QueryReset();
            IncomingCollection.QueryReset();
            
            // Reports this side's count unless it is zero, in which case the incoming count is
            // used.
            stats.FinalRecordCount = (base.Count != 0) ? base.Count : IncomingCollection.Count;
            stats.ElapsedTime = syncStopWatch.Elapsed;

            return stats;
        }

        #endregion
        
        
        #region Overrides

        /// <summary>
        /// Tombstones are saved before the records. Any exception from that save is passed on, so
        /// the records are not saved without them.
        /// </summary>
        public override void Save()
        {
            try
            {
                GetTombstonesCollection().Save();
            }
            catch(Exception)
            {
                throw;
            }
            
            // If this is a Sync Save, DO NOT modify the created/modified times
            if(!isSyncSave)
                foreach (CableNoFormatDetail obj in this)
                {
                    // Outside a sync save, modified or dirty rows get ModifiedOn set to local
                    // time, and added rows also get CreatedOn.
                    if (obj.es.IsModified)
                        obj.ModifiedOn = DateTime.Now;

                    // Dirty is covered by Modified
                    if (obj.es.IsDirty)
                        obj.ModifiedOn = DateTime.Now;

                    if (obj.es.IsAdded)
                    {
                        obj.CreatedOn = DateTime.Now;
                    }
                }
                
                // Runs whether or not isSyncSave is set.
                base.Save();
        }
        
        public override bool LoadAll()
        {
            // Pending tombstone changes are discarded before reloading, so a reload leaves no
            // unsaved deletion records. GetDictionary reaches this path too.
            GetTombstonesCollection().RejectChanges();
            return base.LoadAll();
        }
        
        public override void RejectChanges()
        {
            // Tombstone changes are rejected together with the row changes, so the two stay
            // consistent.
            GetTombstonesCollection().RejectChanges();
            base.RejectChanges();
        }
        
        #endregion 
        
        /// <summary>
        /// 	Returns a Dictionary of all objects in the collection as 
        /// 	KeyValuePair&lt;FormatDetailGUID, CableNoFormatDetail&gt;
        /// </summary>
        public Dictionary<Guid, CableNoFormatDetail> GetDictionary()
        {
            // Goes through the LoadAll override, so pending tombstone changes are dropped too. The
            // dictionary holds the same entity objects as the collection, so Sync's edits through
            // it change this collection.
            this.LoadAll();
            
            Dictionary<Guid, CableNoFormatDetail> dict = new Dictionary<Guid, CableNoFormatDetail>();
            
            foreach(CableNoFormatDetail obj in this)
            {
                // Dictionary.Add throws on a repeated key, and Value throws when FormatDetailGUID
                // is null.
                dict.Add( obj.FormatDetailGUID.Value, obj);
            }
            
            return dict;
        }
        
	}
}
