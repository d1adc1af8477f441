/*
 * Keeps a set of drawing rows and reconciles it with a second set, using tombstone rows to carry
 * deletions from one side to the other. Sync loads both sides through GetDictionary and sorts
 * every key into delete, add, replace and conflict lists. It applies those lists to this
 * collection, to the incoming one or to both, depending on the direction, and then saves. Save
 * stores pending tombstones before the drawing rows, and it stamps ModifiedOn and CreatedOn unless
 * the isSyncSave flag is set; Sync raises that flag around its own saves so that copied timestamps
 * survive. The query field is shared by Query, GetDynamicQuery, Load and QueryReset, and
 * GetFromFilePath resets it before adding its filter.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;


namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("DrawingsCollection")]
	[DebuggerDisplay("Count = {Count}")]	
	public class DrawingsCollection : esDrawingsCollection, IEnumerable<Drawings>
	{
	    /// <summary>
	    /// This is the one query object behind Query, GetDynamicQuery and Load. When it is null,
	    /// the next access builds and wires a new one, which drops any earlier Where clauses.
	    /// </summary>
	    private DrawingsQuery query;  
	    /// <summary>
	    /// Built on the first call to GetTombstonesCollection and then reused by Save, LoadAll,
	    /// RejectChanges and Sync.
	    /// </summary>
	    private DrawingsTombstonesCollection tombstonesCollection;
        /// <summary>
        /// Backing delegate for the SyncProgress event; Sync checks it for null before each raise.
        /// </summary>
        private DALSyncProgressHandler SyncProgressEvent;
        /// <summary>
        /// When true, Save leaves ModifiedOn and CreatedOn as they are; Sync sets it only around
        /// its own two saves.
        /// </summary>
        private bool isSyncSave;
        
		public DrawingsCollection()
		{
		}
		
		/// <summary>
		/// Copies the entity references into a new list in enumeration order. A null collection
		/// makes the foreach throw NullReferenceException.
		/// </summary>
		public static implicit operator List<Drawings>(DrawingsCollection coll)
		{
			List<Drawings> list = new List<Drawings>();
			
            foreach (Drawings entity in coll)
				list.Add(entity);
				    
			return list;
		}

        #region ( QueryReset And Load Overloads )
        protected override IMetadata Meta
        {
            get
            {
                return DrawingsMetadata.Meta();
            }
        }

        /// <summary>
        /// Lazily builds the same shared query as the Query property, so the base class and callers
        /// act on one object.
        /// </summary>
        protected override esDynamicQuery GetDynamicQuery()
        {
            if (null == this.query)
            {
                this.query = new DrawingsQuery();
                this.InitQuery(this.query);
            }

            return this.query;
        }

        protected override esEntity CreateEntityForCollection(DataRow row)
        {
            return new Drawings(row);
        }

        protected override esEntity CreateEntity()
        {
            return new Drawings();
        }
        #endregion
        
    
        #region Properties 
    
	    [Browsable(false)]
        public DrawingsQuery Query
        {
			get
			{
				if (this.query == null)
				{
					this.query = new DrawingsQuery();
					this.InitQuery(this.query);
				}
				
				return this.query;
			}
        }
	    
				    
		/// <summary>
		/// Dropping the query makes the next use of Query start with no filter; GetFromFilePath and
		/// the end of Sync rely on this.
		/// </summary>
		public void QueryReset()
        {
			this.query = null;
        }        
		    
		/// <summary>
		/// The supplied query replaces the shared one and is wired to this collection before
		/// loading, so its results land here. The method returns whatever the query's Load reports.
		/// </summary>
		public bool Load(DrawingsQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion

		#region IEnumerable<Drawings>Members
        /// <summary>
        /// Walks the non-generic enumeration and casts each item with as, so an item that is not a
        /// Drawings comes out as null.
        /// </summary>
        IEnumerator<Drawings> IEnumerable<Drawings>.GetEnumerator()
        {
            foreach (Object item in (IEnumerable)this)
                yield return item as Drawings;
        }
		#endregion        
        
		#region AddNew Methods       
		/// <summary>
		/// Returns null if the base creates something other than a Drawings, because the cast uses
		/// as.
		/// </summary>
		public Drawings AddNew()
		{
			Drawings entity = base.AddNewEntity() as Drawings;
			
			return entity;
		}

		#endregion

		#region FindByPrimaryKey Methods
		
		/// <summary>
		/// The as cast yields null when the base returns nothing or returns an entity that is not a
		/// Drawings.
		/// </summary>
		public Drawings FindByPrimaryKey(System.Guid drawingGUID)
		{
			return base.FindByPrimaryKey(drawingGUID) as Drawings;
		}

		#endregion	
        
		#region Static Query Functions 
        /// <summary>
        /// Resets the query first so that earlier filters don't narrow the search, then matches
        /// DrawingPath exactly. When several rows match, only element 0 is returned; when Load
        /// finds nothing, the result is null.
        /// </summary>
        public Drawings GetFromFilePath(string pathAndName)
        {
            this.QueryReset();
            
			Query.Where(this.Query.DrawingPath == pathAndName);
            
            if (this.Query.Load())
                return this[0];
            else
                return null;            
        }
		#endregion 
        
        #region SyncProgress 
        /// <summary>
        /// Both accessors are synchronized on the instance, so concurrent subscribe and unsubscribe
        /// calls don't lose handlers.
        /// </summary>
        public event DALSyncProgressHandler SyncProgress
        {
            [MethodImpl(MethodImplOptions.Synchronized)]            
            add
            {
                this.SyncProgressEvent += value;
            }
        
            [MethodImpl(MethodImplOptions.Synchronized)]        
            remove
            {
                this.SyncProgressEvent -= value;
            }
        }
        #endregion


        #region GetTombstonesCollection

        /// <summary>
        /// The tombstone collection takes this collection's connection only when it is first built;
        /// a connection changed later is not passed on.
        /// </summary>
        public DrawingsTombstonesCollection GetTombstonesCollection()
        {
            if (tombstonesCollection == null)
            {
                tombstonesCollection = new DrawingsTombstonesCollection();
                tombstonesCollection.es.Connection = this.es.Connection;
            }
            return tombstonesCollection;
        }
        #endregion

        #region IsSyncSave

        public bool IsSyncSave
        {
            set { isSyncSave = value; }
            get { return isSyncSave; }
        }
        #endregion

        #region Sync

        /// <summary>
        /// Reconciles this collection ("here") with IncomingCollection ("there") and returns counts
        /// of what was found. Import applies changes here, Export applies them there, and
        /// Bidirectional does both. The scan and the stats cover both sides in every direction.
        /// Conflict rows are written to whichever conflict collections are non-null.
        /// </summary>
        public SyncStats Sync
        (
             DrawingsCollection IncomingCollection,
            SyncDirection syncDirection,
            ConflictDirective conflictDirective,
            DrawingsCollection conflictHereCollection,
            DrawingsCollection conflictThereCollection 
        )
        {
            Stopwatch stop = new Stopwatch();

            stop.Start();

            SyncStats stats = new SyncStats();
            stats.CollectionName = this.es.Destination;

           
            #region Sanity Check
            // A null incoming collection is refused up front, with NullReferenceException rather
            // than ArgumentNullException.
            if (IncomingCollection == null)
                throw new NullReferenceException("IncomingCollection cannot be null");


            // With Import and an empty incoming set there is nothing to record, so empty stats
            // come back.
            if (syncDirection == SyncDirection.Import &&
                IncomingCollection.LoadAll() == false
               )
            {
                // Only the Import case calls LoadAll at this point, because the && short-circuits
                // for the other directions. GetDictionary loads both sides later in any case.
                return stats;
            }
            // With CopyToCoflictdb, both conflict collections are required. If either one is null,
            // Sync returns the empty stats without scanning or saving anything.
            if (conflictHereCollection == null &&
                conflictDirective == ConflictDirective.CopyToCoflictdb
               )
            {
                return stats;
            }
            if (conflictThereCollection == null &&
                conflictDirective == ConflictDirective.CopyToCoflictdb
               )
            {
                return stats;
            }
            #endregion

            // Progress reports take a total and a position; this first report uses the current
            // Count and position 0.
            if (SyncProgressEvent != null)
                SyncProgressEvent(this, new DALProgressEventArgs(this.Count, 0, "Beginning Sync Scan"));


            // Lists named This are applied to this collection and lists named That to
            // IncomingCollection. Each list holds entities from the side they are taken from; for
            // example, AddToThisList holds incoming rows that will be copied here.
            List<Drawings> ThisDeleteList = new List<Drawings>();
            List<Drawings> ThatDeleteList = new List<Drawings>();
            List<Drawings> AddToThisList = new List<Drawings>();
            List<Drawings> AddToThatList = new List<Drawings>();
            List<Drawings> ReplaceinThisList = new List<Drawings>();
            List<Drawings> ReplaceInThatList = new List<Drawings>();
            List<Drawings> ConflictsThis = new List<Drawings>();
            List<Drawings> ConflictsThat = new List<Drawings>();

            
            // GetDictionary reloads each side with LoadAll before keying its rows by DrawingGUID.
            Dictionary<Guid, Drawings> ThisDictionary = this.GetDictionary();
            Dictionary<Guid, Drawings> ThatDictionary = IncomingCollection.GetDictionary();


            DrawingsTombstonesCollection ThisTombstonesCollection = this.GetTombstonesCollection();
            DrawingsTombstonesCollection ThatTombstonesCollection = IncomingCollection.GetTombstonesCollection();
            
        
            ThisTombstonesCollection.QueryReset();
            ThatTombstonesCollection.QueryReset();

            ThisTombstonesCollection.LoadAll();
            ThatTombstonesCollection.LoadAll();

            // A tombstone from either side deletes the row on both sides, and tombstones without a
            // DeletedPK are skipped. Once a row is queued, its key is removed from the dictionary.
            // As a result, a key tombstoned on both sides is queued only once, and the later add
            // and replace scans never see deleted keys.
            foreach (DrawingsTombstones tombstone in ThisTombstonesCollection)
            {
                DrawingsTombstones ts = tombstone;
  
                if (ts.DeletedPK.HasValue == false)
                    continue;
                
               
                // ModifiedOn > DeletedDate is false when either value is null, so only a row
                // edited after its deletion is flagged as a conflict, and that row is still
                // deleted. Example: a row deleted at 100 s and modified at 105 s is a conflict.
                if (ThisDictionary.ContainsKey(ts.DeletedPK.Value))
                {
                    // This would be a conflict if it was updated after it was deleted
    	                if (ThisDictionary[ts.DeletedPK.Value].ModifiedOn > ts.DeletedDate)
    	                    ConflictsThis.Add(ThisDictionary[ts.DeletedPK.Value]);													   
                    
                    
                    ThisDeleteList.Add(ThisDictionary[ts.DeletedPK.Value]);
                    ThisDictionary.Remove(ts.DeletedPK.Value);
                }
                if (ThatDictionary.ContainsKey(ts.DeletedPK.Value))
                {                       
                    // This would be a conflict if it was updated after it was deleted
    	                if (ThatDictionary[ts.DeletedPK.Value].ModifiedOn > ts.DeletedDate)
    	                    ConflictsThat.Add(ThatDictionary[ts.DeletedPK.Value]);													   
                    
                    ThatDeleteList.Add(ThatDictionary[ts.DeletedPK.Value]);
                    ThatDictionary.Remove(ts.DeletedPK.Value);
                }
                
            }
            // Same handling for the incoming side's tombstones. Keys already removed by the first
            // loop are skipped here.
            foreach (DrawingsTombstones tombstone in ThatTombstonesCollection)
            {
                DrawingsTombstones ts = tombstone;

                  
                if (ts.DeletedPK.HasValue == false)
                    continue;
                
                
                if (ThisDictionary.ContainsKey(ts.DeletedPK.Value))
                {
                    // This would be a conflict if it was updated after it was deleted
    	                if (ThisDictionary[ts.DeletedPK.Value].ModifiedOn > ts.DeletedDate)
    	                    ConflictsThis.Add(ThisDictionary[ts.DeletedPK.Value]);													   
                    
                    
                    ThisDeleteList.Add(ThisDictionary[ts.DeletedPK.Value]);
                    ThisDictionary.Remove(ts.DeletedPK.Value);
                }
                if (ThatDictionary.ContainsKey(ts.DeletedPK.Value))
                {
                    // This would be a conflict if it was updated after it was deleted
    	                if (ThatDictionary[ts.DeletedPK.Value].ModifiedOn > ts.DeletedDate)
    	                    ConflictsThat.Add(ThatDictionary[ts.DeletedPK.Value]);													   

                    ThatDeleteList.Add(ThatDictionary[ts.DeletedPK.Value]);
                    ThatDictionary.Remove(ts.DeletedPK.Value);
                }
                
            }
            // Keys found only here are copied there. Keys on both sides are replaced there when
            // this copy is newer by more than one second. Example: here 12.5 s against there 11.0
            // s is a 1.5 s gap and gives a replace, while 11.8 s against 11.0 s is 0.8 s and gives
            // nothing. A null ModifiedOn on either side makes the comparison false, so the .Value
            // reads below only run on non-null values.
            foreach (KeyValuePair<Guid, Drawings> pair in ThisDictionary)
            {
                KeyValuePair<Guid, Drawings> kvp = pair;
                
                 if (ThatDictionary.ContainsKey(kvp.Key) == false)
                {
                    AddToThatList.Add(kvp.Value);
                }
                 if (ThatDictionary.ContainsKey(kvp.Key) == true)
                {
	            	if (kvp.Value.ModifiedOn > ThatDictionary[kvp.Key].ModifiedOn)
	            	{					
	                        if ((kvp.Value.ModifiedOn.Value - ThatDictionary[kvp.Key].ModifiedOn.Value).TotalSeconds > 1)	                         
			                    ReplaceInThatList.Add(ThisDictionary[kvp.Key]);	                   
				       }
                }
            }
            // Mirror of the previous loop: keys found only there are copied here, and newer
            // incoming rows replace rows here under the same one-second margin.
            foreach (KeyValuePair<Guid, Drawings> pair in ThatDictionary)
            {
                KeyValuePair<Guid, Drawings> kvp = pair;
                
                 if (ThisDictionary.ContainsKey(kvp.Key) == false)
                {
                    AddToThisList.Add(kvp.Value);
                }
                if (ThisDictionary.ContainsKey(kvp.Key) == true)
                {
		            if (kvp.Value.ModifiedOn > ThisDictionary[kvp.Key].ModifiedOn)
	            	{	   				
		                 if ((kvp.Value.ModifiedOn.Value - ThisDictionary[kvp.Key].ModifiedOn.Value).TotalSeconds > 1)
			                ReplaceinThisList.Add(ThatDictionary[kvp.Key]);	                   				
				    }
                }
            }
            
            // The counts reflect the scan of both sides even when the direction applies only one
            // of them.
            stats.CollectionName = this.es.Destination;
            stats.RecordsAddedHere = AddToThisList.Count;
            stats.RecordsAddedThere = AddToThatList.Count;
            stats.RecordsConflictingHere = ConflictsThis.Count;
            stats.RecordsConflictingThere = ConflictsThat.Count;
            stats.RecordsDeletedHere = ThisDeleteList.Count;
            stats.RecordsDeletedThere = ThatDeleteList.Count;
            stats.RecordsUpdatedHere = ReplaceinThisList.Count;
            stats.RecordsUpdatedThere = ReplaceInThatList.Count;
            stats.SyncDirection = syncDirection;

            System.Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count);
            System.Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);
            System.Console.WriteLine("AddToThisList = " + AddToThisList.Count);
            System.Console.WriteLine("AddToThatList = " + AddToThatList.Count);
            System.Console.WriteLine("ReplaceinThisList = " + ReplaceinThisList.Count);
            System.Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);
            System.Console.WriteLine("ConflictsThis = " + ConflictsThis.Count);
            System.Console.WriteLine("ConflictsThat = " + ConflictsThat.Count);
            
            System.Console.WriteLine("Elapsed Time to scan for changes = " + stop.Elapsed.ToString());
            
            #region Deletes
            // Each phase resets this progress counter, and the post-increment makes the first
            // report of a phase show position 0.
            int count = 0;
            
            if (syncDirection == SyncDirection.Bidirectional ||
                syncDirection == SyncDirection.Import
               )
            {
                // This only marks the rows; the deletes reach the store at the Save calls near the
                // end.
                foreach (Drawings source in ThisDeleteList)
                {
                    Drawings target = source;
                    target.MarkAsDeleted();                    
                }            
            }
            if (syncDirection == SyncDirection.Bidirectional ||
                syncDirection == SyncDirection.Export
               )
            {
                foreach (Drawings source in ThatDeleteList)
                {
                    Drawings target = source;
                    target.MarkAsDeleted();                    
                }
            }
            #endregion
            
            #region Inserts
            count = 0;


            if (syncDirection == SyncDirection.Bidirectional ||
                syncDirection == SyncDirection.Import
               )
            {
                // New rows copy every column, primary key included, so each copy keeps the
                // source's DrawingGUID and ModifiedOn.
                foreach (Drawings source in AddToThisList)
                {
                    if (SyncProgressEvent != null)
                        SyncProgressEvent(this, new DALProgressEventArgs(AddToThisList.Count, count++, "Adding Items in This"));
                
                    
                    Drawings newSource = this.AddNew();
                
                    foreach (esColumnMetadata col in source.es.Meta.Columns)
                        newSource.SetColumn(col.PropertyName, source.GetColumn(col.PropertyName));
                }            
            }
            
            if (syncDirection == SyncDirection.Bidirectional ||
                syncDirection == SyncDirection.Export
               )
            {
                count = 0;
                foreach (Drawings source in AddToThatList)
                {
                    if (SyncProgressEvent != null)
                        SyncProgressEvent(this, new DALProgressEventArgs(AddToThatList.Count, count++, "Adding Items in That"));
                
                    
                    // Export inserts go into IncomingCollection rather than this collection.
                    Drawings newSource = IncomingCollection.AddNew();
                
                    foreach (esColumnMetadata col in source.es.Meta.Columns)
                        newSource.SetColumn(col.PropertyName, source.GetColumn(col.PropertyName));
                }
            }

            #endregion 

            #region Replaces
            count = 0;

            if (syncDirection == SyncDirection.Bidirectional ||
                syncDirection == SyncDirection.Import
               )
            {
                foreach (Drawings source in ReplaceinThisList)
                {
                    if (SyncProgressEvent != null)
                        SyncProgressEvent(this, new DALProgressEventArgs(ReplaceinThisList.Count, count++, "Replacing Items in This"));
                
                    
                    // The key came from ThisDictionary, so the lookup finds the row. Key columns
                    // are not rewritten.
                    Drawings newSource = this.FindByPrimaryKey(source.DrawingGUID.Value);
                
                    foreach (esColumnMetadata col in source.es.Meta.Columns)
                        if (col.IsInPrimaryKey == false)
                            newSource.SetColumn(col.PropertyName, source.GetColumn(col.PropertyName));
                }            
            }
                        
            if (syncDirection == SyncDirection.Bidirectional ||
                syncDirection == SyncDirection.Export
               )
            {
                count = 0;
                    
                foreach (Drawings source in ReplaceInThatList)
                {
                    if (SyncProgressEvent != null)
                        SyncProgressEvent(this, new DALProgressEventArgs(ReplaceInThatList.Count, count++, "Replacing Items in That"));
                
                    
                    Drawings newSource = IncomingCollection.FindByPrimaryKey(source.DrawingGUID.Value);
                
                    foreach (esColumnMetadata col in source.es.Meta.Columns)
                        if (col.IsInPrimaryKey == false)
                            newSource.SetColumn(col.PropertyName, source.GetColumn(col.PropertyName));
                }            
            }
            #endregion 

            #region Conflicts
            count = 0;

            // Conflict rows are written whenever a conflict collection is passed, whatever the
            // directive, and they are saved at once rather than with the main saves.
            if (conflictHereCollection != null)
            {
                foreach (Drawings source in ConflictsThis)
                {
                    if (SyncProgressEvent != null)
                        SyncProgressEvent(this, new DALProgressEventArgs(ConflictsThis.Count, count++, "Updating Conflicts Tables"));
                
                    
                    Drawings newSource = conflictHereCollection.AddNew();
                
                    // The delete phase has already marked a conflict row as deleted when the
                    // direction covers its side, so for such rows the original column values are
                    // copied instead of the current ones.
                    foreach (esColumnMetadata col in source.es.Meta.Columns)
                        newSource.SetColumn(col.PropertyName, source.es.IsDeleted ? source.GetOriginalColumnValue(col.PropertyName) : source.GetColumn(col.PropertyName));
                }
                
                conflictHereCollection.Save();
            }

            count = 0;

            if (conflictThereCollection != null)
            {
                foreach (Drawings source in ConflictsThat)
                {
                    if (SyncProgressEvent != null)
                        SyncProgressEvent(this, new DALProgressEventArgs(ConflictsThat.Count, count++, "Updating Conflicts Tables"));
                
                    
                    Drawings newSource = conflictThereCollection.AddNew();
                
                    foreach (esColumnMetadata col in source.es.Meta.Columns)
                        newSource.SetColumn(col.PropertyName, source.es.IsDeleted ? source.GetOriginalColumnValue(col.PropertyName) : source.GetColumn(col.PropertyName));
                }
                
                conflictThereCollection.Save();
            }
            #endregion

            // With the flag set, Save keeps the copied ModifiedOn values instead of stamping the
            // current time. Without it, every synced row would look newer on the next run and be
            // copied back.
            isSyncSave = true;
            IncomingCollection.isSyncSave = true;
            // Save writes the tombstones first and then the drawing rows.
            if (this.IsDirty)
                this.Save();
                
            if (IncomingCollection.IsDirty)
                IncomingCollection.Save();
                
            isSyncSave = false;
            IncomingCollection.isSyncSave = false; 
            
            stop.Stop();
                    
            System.Console.WriteLine("Elapsed Time = " + stop.Elapsed.ToString());
            
            if (SyncProgressEvent != null)
                SyncProgressEvent(this, new DALProgressEventArgs(10, 0, "Done"));
            
            // Both queries are reset so that later Query use starts unfiltered.
            this.QueryReset();
            IncomingCollection.QueryReset();
            
            // Reports this side's count, or the incoming count when this side is empty; for
            // example, 0 here and 40 there reports 40.
            stats.FinalRecordCount = this.Count > 0 ? this.Count : IncomingCollection.Count;
            stats.ElapsedTime = stop.Elapsed;
            return stats;
        }
        #endregion

        #region Save

        /// <summary>
        /// Tombstones are saved first, and any failure there is passed on, so the drawing rows do
        /// not save without them.
        /// </summary>
        public override void Save()
        {
            try { this.GetTombstonesCollection().Save(); }
            catch (Exception) { throw; }
            
            // Outside Sync, every modified or dirty row gets ModifiedOn set to now and every added
            // row gets CreatedOn set to now. These stamps are what the next Sync compares.
            if (isSyncSave == false)
            {
             foreach (Drawings ss in this)
             { 
          	if (ss.es.IsModified)
    	            ss.ModifiedOn = DateTime.Now;	               
  

                 if (ss.es.IsDirty)
    	              ss.ModifiedOn = DateTime.Now;	                   
   
                 if (ss.es.IsAdded)
    	             ss.CreatedOn = DateTime.Now;   
   
                 }
            }

            base.Save();
        }
        #endregion 

        #region LoadAll

        /// <summary>
        /// Unsaved tombstone changes are discarded along with the reload.
        /// </summary>
        public override bool LoadAll()
        {
            this.GetTombstonesCollection().RejectChanges();
            return base.LoadAll();
        }
        #endregion 

        #region RejectChanges

        /// <summary>
        /// Tombstone changes are rejected together with the row changes.
        /// </summary>
        public override void RejectChanges()
        {
            this.GetTombstonesCollection().RejectChanges();
            base.RejectChanges();
        }
        #endregion 
        
        #region GetDictionary

        /// <summary>
        /// Reloads the collection, then keys each row by DrawingGUID. Dictionary.Add throws
        /// ArgumentException on a duplicate key, and a null DrawingGUID throws
        /// InvalidOperationException, so every row needs a unique non-null key.
        /// </summary>
        public Dictionary<Guid, Drawings> GetDictionary()
        {
            LoadAll();
            Dictionary<Guid, Drawings> ThisDictionary = new Dictionary<Guid, Drawings>();
            foreach (Drawings ss in this)
            {
            ThisDictionary.Add(ss.DrawingGUID.Value, ss);
            }
            
            return ThisDictionary;
        }
		#endregion
	}
}
