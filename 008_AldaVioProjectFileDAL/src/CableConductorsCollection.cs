/*
 * Holds the CableConductors rows of one connection and reconciles them with a second collection,
 * using tombstone rows that record deleted keys and their delete times. Sync reloads both sides
 * through GetDictionary and sorts keys into delete, add, replace and conflict lists. It then
 * applies those lists as the direction allows, copies conflicts out, and saves both sides with
 * IsSyncSave raised so Save keeps the copied timestamps. Save writes the tombstone collection
 * before the rows, and LoadAll and RejectChanges drop unsaved tombstone changes along with the row
 * work.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("CableConductorsCollection")]
	public class CableConductorsCollection : esCableConductorsCollection, IEnumerable<CableConductors>
    {
        /// <summary>
        /// Raised with a total, an index and a stage label while Sync scans and applies changes;
        /// each stage restarts its index at zero, and the last call reports total 10, index 0 with
        /// "Done".
        /// </summary>
        public event DALSyncProgressHandler SyncProgress;

        /// <summary>
        /// Created on first use by GetTombstonesCollection and kept afterwards, so Sync, Save,
        /// LoadAll and RejectChanges all work on the same instance.
        /// </summary>
        CableConductorsTombstonesCollection tombstonesCollection;
        /// <summary>
        /// The connection is assigned only when the tombstone collection is first created, so
        /// tombstones are read and written through the connection this collection had at that
        /// moment.
        /// </summary>
        public CableConductorsTombstonesCollection GetTombstonesCollection()
        {
            if (tombstonesCollection == null) {
                tombstonesCollection = new CableConductorsTombstonesCollection();
                tombstonesCollection.es.Connection = this.es.Connection;
            }
            return tombstonesCollection;
        }

        /// <summary>
        /// Sync raises this around its own final saves; while it is true Save leaves ModifiedOn and
        /// CreatedOn exactly as copied from the other side.
        /// </summary>
        bool isSyncSave;
        public bool IsSyncSave
        {
            get { return isSyncSave; }
            set { isSyncSave = value; }
        }

        /// <summary>
        /// Returns per-list counts; the early exits return stats with only CollectionName set.
        /// GetDictionary reloads both collections through LoadAll, which also rejects their unsaved
        /// tombstones, so deletes must be saved before Sync is called.
        /// </summary>
        public SyncStats Sync(CableConductorsCollection IncomingCollection, SyncDirection syncDirection, 
            ConflictDirective conflictDirective, CableConductorsCollection conflictHereCollection, 
            CableConductorsCollection conflictThereCollection)
        {

            System.Diagnostics.Stopwatch s = new Stopwatch();
            s.Start();
            SyncStats returnStats = new SyncStats();
            returnStats.CollectionName = this.es.Destination;

            if (IncomingCollection == null) throw new NullReferenceException("IncomingCollection cannot be null");
            // When syncDirection has the underlying value 0 and the incoming LoadAll returns
            // false, the sync ends with zero counts; other directions go on even with an empty
            // incoming side.
            if (syncDirection == 0 && !IncomingCollection.LoadAll()) return returnStats;
            // CopyToCoflictdb needs both conflict collections; if either is missing, nothing is
            // compared or written.
            if (conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb) return returnStats;
            if (conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb) return returnStats;

            if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Sync Scan"));

            // This names this collection and That the incoming one; delete and replace lists name
            // the side to change, while add lists name the side that receives a copy.
            List<CableConductors> ThisDeleteList = new List<CableConductors>();
            List<CableConductors> ThatDeleteList = new List<CableConductors>();
            List<CableConductors> AddToThisList = new List<CableConductors>();
            List<CableConductors> AddToThatList = new List<CableConductors>();
            List<CableConductors> ReplaceInThisList = new List<CableConductors>();
            List<CableConductors> ReplaceInThatList = new List<CableConductors>();
            List<CableConductors> ConflictsThis = new List<CableConductors>();
            List<CableConductors> ConflictsThat = new List<CableConductors>();

            // Both sides are keyed by PtoPID, the key that matches a row here with its counterpart
            // there.
            Dictionary<Guid, CableConductors> dictionary = this.GetDictionary();
            Dictionary<Guid, CableConductors> dictionaryWithIncoming = IncomingCollection.GetDictionary();            

            CableConductorsTombstonesCollection TombStonesColl = this.GetTombstonesCollection();
            CableConductorsTombstonesCollection TombStonesCollWithIncoming = IncomingCollection.GetTombstonesCollection();

            // Both sides' tombstones are reloaded in full before they are read.
            TombStonesColl.QueryReset();
            TombStonesCollWithIncoming.QueryReset();

            TombStonesColl.LoadAll();
            TombStonesCollWithIncoming.LoadAll();

            // A tombstone from either side deletes its key on both sides. A surviving row whose
            // ModifiedOn is later than the DeletedDate was edited after the delete; it is recorded
            // as a conflict but still queued for deletion. Removing the key keeps the add and
            // replace passes, and any later tombstone for the same key, from seeing the row again.
            foreach (CableConductorsTombstones TH in TombStonesColl)
            {
                CableConductorsTombstones check = TH;
                // A tombstone without a key matches nothing and is skipped.
                if (!check.DeletedPK.HasValue) continue;
                if (dictionary.ContainsKey(check.DeletedPK.Value))
                {
                    // Lifted DateTime? comparison: a null ModifiedOn or DeletedDate gives false,
                    // so such a row is deleted with no conflict entry.
                    if (dictionary[check.DeletedPK.Value].ModifiedOn > check.DeletedDate)
                    {
                        ConflictsThis.Add(dictionary[check.DeletedPK.Value]);
                    }
                    ThisDeleteList.Add(dictionary[check.DeletedPK.Value]);
                    dictionary.Remove(check.DeletedPK.Value);
                }                       

                if (dictionaryWithIncoming.ContainsKey(check.DeletedPK.Value))
                {
                    if (dictionaryWithIncoming[check.DeletedPK.Value].ModifiedOn > check.DeletedDate)
                    {
                        ConflictsThat.Add(dictionaryWithIncoming[check.DeletedPK.Value]);
                    }
                    ThatDeleteList.Add(dictionaryWithIncoming[check.DeletedPK.Value]);
                    dictionaryWithIncoming.Remove(check.DeletedPK.Value);
                }                
            }

            // Same rules for the incoming side's tombstones; a key already removed by the first
            // loop is not queued a second time.
            foreach (CableConductorsTombstones TH in TombStonesCollWithIncoming)
            {
                CableConductorsTombstones check = TH;
                if (!check.DeletedPK.HasValue) continue;
                if (dictionary.ContainsKey(check.DeletedPK.Value))
                {
                    if (dictionary[check.DeletedPK.Value].ModifiedOn > check.DeletedDate)
                    {
                        ConflictsThis.Add(dictionary[check.DeletedPK.Value]);

                    }
                    ThisDeleteList.Add(dictionary[check.DeletedPK.Value]);
                    dictionary.Remove(check.DeletedPK.Value);
                }

                if (dictionaryWithIncoming.ContainsKey(check.DeletedPK.Value))
                {
                    if (dictionaryWithIncoming[check.DeletedPK.Value].ModifiedOn > check.DeletedDate)
                    {
                        ConflictsThat.Add(dictionaryWithIncoming[check.DeletedPK.Value]);
                    }
                    ThatDeleteList.Add(dictionaryWithIncoming[check.DeletedPK.Value]);
                    dictionaryWithIncoming.Remove(check.DeletedPK.Value);
                }


            }

            // Keys found only here are added there. Keys on both sides are replaced there only
            // when the local ModifiedOn is more than one second newer: 10:00:02.5 against 10:00:01
            // is 1.5 s and replaces; 10:00:01.8 is 0.8 s and does nothing, as does exactly 1 s.
            foreach (KeyValuePair<Guid, CableConductors> KV in dictionary)
            {
                if (!dictionaryWithIncoming.ContainsKey(KV.Key))
                {
                    AddToThatList.Add(KV.Value);
                }
                if (dictionaryWithIncoming.ContainsKey(KV.Key))
                {
                    if (KV.Value.ModifiedOn > dictionaryWithIncoming[KV.Key].ModifiedOn)
                    {
                        // Both ModifiedOn values exist here, because the lifted > above is false
                        // when either is null.
                        if ((KV.Value.ModifiedOn.Value - dictionaryWithIncoming[KV.Key].ModifiedOn.Value).TotalSeconds > 1) ReplaceInThatList.Add(dictionary[KV.Key]);
                    }
                }

            }

            // Mirror of the previous pass: keys only in the incoming collection are added here,
            // and incoming rows more than one second newer replace the local row.
            foreach (KeyValuePair<Guid, CableConductors> KV in dictionaryWithIncoming)
            {

                if (!dictionary.ContainsKey(KV.Key))
                {
                    AddToThisList.Add(KV.Value);
                }
                if (dictionary.ContainsKey(KV.Key))
                {
                    if (KV.Value.ModifiedOn > dictionary[KV.Key].ModifiedOn)
                    {
                        if ((KV.Value.ModifiedOn.Value - dictionary[KV.Key].ModifiedOn.Value).TotalSeconds > 1) ReplaceInThisList.Add(dictionaryWithIncoming[KV.Key]);
                    }
                }

            }

            // Counts are taken before anything is applied and cover every list whatever
            // syncDirection is, so under Import the There counts describe changes that are not
            // made.
            returnStats.CollectionName = this.es.Destination;
            returnStats.RecordsAddedHere = AddToThisList.Count;
            returnStats.RecordsAddedThere = AddToThatList.Count;
            returnStats.RecordsConflictingHere = ConflictsThis.Count;
            returnStats.RecordsConflictingThere = ConflictsThat.Count;
            returnStats.RecordsDeletedHere = ThisDeleteList.Count;
            returnStats.RecordsDeletedThere = ThatDeleteList.Count;
            returnStats.RecordsUpdatedHere = ReplaceInThisList.Count;
            returnStats.RecordsUpdatedThere = ReplaceInThatList.Count;
            returnStats.SyncDirection = syncDirection;

            System.Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count);
            System.Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);
            System.Console.WriteLine("AddToThisList = " + AddToThisList.Count);
            System.Console.WriteLine("AddToThatList = " + AddToThatList.Count);
            System.Console.WriteLine("ReplaceinThisList = " + ReplaceInThisList.Count);
            System.Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);
            System.Console.WriteLine("ConflictsThis = " + ConflictsThis.Count);
            System.Console.WriteLine("ConflictsThat = " + ConflictsThat.Count);

            System.Console.WriteLine("Elapsed Time to scan for changes = " + s.Elapsed.ToString());


            int i = 0;
            
            // Deletes go first; Import changes only this collection, Export only the incoming one,
            // Bidirectional both. Deleted keys were already removed from the dictionaries, so no
            // add or replace list holds them.
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                foreach (CableConductors Current in ThisDeleteList) { CableConductors TempCloneInstance = Current; TempCloneInstance.MarkAsDeleted(); }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                foreach (CableConductors Current in ThatDeleteList) { CableConductors TempCloneInstance = Current; TempCloneInstance.MarkAsDeleted(); }
            }
                        

            i = 0;
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {

                // Every column, primary key included, is copied, so the new row keeps the same
                // PtoPID and the source's ModifiedOn and CreatedOn; the shared key lets later
                // syncs match the pair.
                foreach (CableConductors Current in AddToThisList)
                {
                    CableConductors TempCloneInstance = Current;
                    if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(AddToThisList.Count, i++, "Adding Items in This"));
                    

                    CableConductors newRow = this.AddNew();
                    foreach (esColumnMetadata col in TempCloneInstance.es.Meta.Columns)
                    {
                        newRow.SetColumn(col.PropertyName, TempCloneInstance.GetColumn(col.PropertyName));
                    }

                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                i = 0;
                foreach (CableConductors Current in AddToThatList)
                {
                    CableConductors TempCloneInstance = Current;
                    if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(AddToThatList.Count, i++, "Adding Items in That"));
                    

                    CableConductors newRow = IncomingCollection.AddNew();
                    foreach (esColumnMetadata col in TempCloneInstance.es.Meta.Columns)
                    {
                        newRow.SetColumn(col.PropertyName, TempCloneInstance.GetColumn(col.PropertyName));
                    }

                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                i = 0;
                // The key was present in this collection's dictionary, so the row is found here;
                // only non-key columns are overwritten, ModifiedOn among them.
                foreach (CableConductors Current in ReplaceInThisList)
                {
                    CableConductors TempCloneInstance = Current;
                    if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(ReplaceInThisList.Count, i++, "Replacing Items in This"));

                    CableConductors newRow = FindByPrimaryKey(TempCloneInstance.PtoPID.Value);
                    foreach (esColumnMetadata col in TempCloneInstance.es.Meta.Columns)
                    {
                        if (!col.IsInPrimaryKey) newRow.SetColumn(col.PropertyName, TempCloneInstance.GetColumn(col.PropertyName));
                    }

                }

            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                i = 0;
                foreach (CableConductors Current in ReplaceInThatList)
                {
                    CableConductors TempCloneInstance = Current;
                    if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(ReplaceInThatList.Count, i++, "Replacing Items in That"));

                    CableConductors newRow = IncomingCollection.FindByPrimaryKey(TempCloneInstance.PtoPID.Value);
                    foreach (esColumnMetadata col in TempCloneInstance.es.Meta.Columns)
                    {
                        if (!col.IsInPrimaryKey) newRow.SetColumn(col.PropertyName, TempCloneInstance.GetColumn(col.PropertyName));
                    }

                }
            }

            

            i = 0;
            // Conflicts are copied whenever a conflict collection is passed, whatever
            // conflictDirective says, and each conflict collection is saved at once, before either
            // main collection.
            if (conflictHereCollection != null)
            {
                foreach (CableConductors Current in ConflictsThis)
                {
                    CableConductors TempCloneInstance = Current;
                    if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(ConflictsThis.Count, i++, "Updating Conflicts Tables"));
                    
                    CableConductors newRow = conflictHereCollection.AddNew();
                    foreach (esColumnMetadata col in TempCloneInstance.es.Meta.Columns)
                    {
                        // A row already marked deleted is read through its original values; under
                        // Export alone, rows in ConflictsThis were never marked deleted, so their
                        // current values are copied.
                        newRow.SetColumn(col.PropertyName, TempCloneInstance.es.IsDeleted ? TempCloneInstance.GetOriginalColumnValue(col.PropertyName) : TempCloneInstance.GetColumn(col.PropertyName));
                    }

                }
                conflictHereCollection.Save();
            }

            i = 0;
            if (conflictThereCollection != null)
            {
                foreach (CableConductors Current in ConflictsThat)
                {
                    CableConductors TempCloneInstance = Current;
                    if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(ConflictsThat.Count, i++, "Updating Conflicts Tables"));
                    
                    CableConductors newRow = conflictThereCollection.AddNew();
                    foreach (esColumnMetadata col in TempCloneInstance.es.Meta.Columns)
                    {
                        newRow.SetColumn(col.PropertyName, TempCloneInstance.es.IsDeleted ? TempCloneInstance.GetOriginalColumnValue(col.PropertyName) : TempCloneInstance.GetColumn(col.PropertyName));
                    }

                }
                conflictThereCollection.Save();
            }

            
            // With the flag raised, Save keeps the copied ModifiedOn; stamping the current time
            // instead would make every synced row look newer on the next sync.
            this.isSyncSave = true;
            IncomingCollection.isSyncSave = true;
            // Only collections with pending changes are saved, and each Save writes its tombstones
            // before its rows.
            if (this.IsDirty) this.Save();
            if (IncomingCollection.IsDirty) IncomingCollection.Save();
            this.isSyncSave = false;
            IncomingCollection.isSyncSave = false;

            s.Stop();
            System.Console.WriteLine("Elapsed Time = " + s.Elapsed.ToString());
            if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));
            // Queries are cleared so the next access builds a fresh one.
            this.QueryReset();
            IncomingCollection.QueryReset();

            // Reports this side's count, or the incoming count when this side is empty: 0 here and
            // 12 incoming reports 12.
            returnStats.FinalRecordCount = (this.Count == 0) ? IncomingCollection.Count : this.Count;
            returnStats.ElapsedTime = s.Elapsed;
            return returnStats;
        }
        

        /// <summary>
        /// Saves pending tombstones first; a failure there is passed on, so the main save does not
        /// run without them.
        /// </summary>
        public override void Save()
        {
            try
            {
                this.GetTombstonesCollection().Save();
            }
            catch (Exception)
            {
                throw;
            }
            
            // Outside sync, changed rows get ModifiedOn from the local clock and added rows also
            // get CreatedOn; these times drive the one-second and tombstone conflict comparisons
            // in Sync.
            if (!isSyncSave)
            {
                foreach (CableConductors Temp in this) 
                {
                    if (Temp.es.IsModified)  Temp.ModifiedOn = DateTime.Now;
                    if (Temp.es.IsDirty)  Temp.ModifiedOn = DateTime.Now;                  
                    
                    if (Temp.es.IsAdded) 
                    {
                        Temp.CreatedOn = DateTime.Now;
                    }
                    
                }
            }

            base.Save();           
        }

        public override bool LoadAll()
        {
            // Unsaved tombstones are discarded before reloading, so a delete not yet saved leaves
            // no record for Sync to act on.
            this.GetTombstonesCollection().RejectChanges();
            return base.LoadAll();
        }

        public override void RejectChanges()
        {
            // Tombstone changes are rejected together with the row changes, keeping the two
            // collections in step.
            this.GetTombstonesCollection().RejectChanges();
            base.RejectChanges();
        }

        /// <summary>
        /// Reloads through LoadAll, then keys each row by PtoPID; Dictionary.Add throws on a
        /// duplicate key and PtoPID.Value throws on a null one.
        /// </summary>
        public Dictionary<Guid, CableConductors> GetDictionary()
        {
            this.LoadAll();
            Dictionary<Guid, CableConductors> dict = new Dictionary<Guid, CableConductors>();
            foreach (CableConductors Current in this) { dict.Add(Current.PtoPID.Value, Current); }
            return dict;
        }

        public CableConductorsCollection () 
		{
		}

        /// <summary>
        /// Builds a new list holding the same entity objects; changing the list leaves the
        /// collection alone, but edits to an entity show in both.
        /// </summary>
        public static implicit operator List<CableConductors>(CableConductorsCollection coll) 
        {
            List<CableConductors> list = new List<CableConductors>();
            foreach (CableConductors Temp in coll) 
            {
                list.Add(Temp);
            }
            return list;
        }
		
		override protected IMetadata Meta
		{
			get
			{
				return CableConductorsMetadata.Meta();
			}
		}

        
        /// <summary>
        /// Created on first use and wired by InitQuery to this collection's load callback and
        /// connection; QueryReset drops it so the next access starts over.
        /// </summary>
        override protected EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
        { 
			if (this.query == null)
			{
				this.query = new CableConductorsQuery();
				this.InitQuery(query);
			}
			return this.query;
        }
		
		override protected EntitySpaces.Core.esEntity CreateEntityForCollection(DataRow row)
		{
			return new CableConductors(row);
		}

		override protected EntitySpaces.Core.esEntity CreateEntity()
		{
			return new CableConductors();
		}


		[BrowsableAttribute( false )]
		public CableConductorsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new CableConductorsQuery();
					this.InitQuery(query);
				}
			
				return this.query;
			}
		}
				
		public void QueryReset()
		{
			this.query = null;
		}
		
		public bool Load(CableConductorsQuery query)
		{
			// The caller's query replaces the current one and is rewired to this collection before
			// loading, so its results fill this collection.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		public  CableConductors AddNew()
		{
			CableConductors entity = base.AddNewEntity() as CableConductors;
			
			return entity;
		}
		
		public CableConductors FindByPrimaryKey(System.Guid ptoPID)
		{
			return base.FindByPrimaryKey(ptoPID) as CableConductors;
		}
		
		#region IEnumerable<CableConductors> Members
        
		/// <summary>
		/// Wraps the non-generic enumerator; an item that is not a CableConductors comes out as
		/// null.
		/// </summary>
		IEnumerator<CableConductors> IEnumerable<CableConductors>.GetEnumerator()
		{
			foreach (object obj in (IEnumerable)this)
			{
				yield return obj as CableConductors;
			}
		}
		
		#endregion

		/// <summary>
		/// Shared by Query, GetDynamicQuery and Load; null until first use or after QueryReset.
		/// </summary>
		private CableConductorsQuery query;
    }
}
