/*
 * Synchronizes Groups rows between this collection and an incoming one, and keeps a tombstone
 * collection alongside it for deletions. Sync loads both sides and their tombstones, sorts each
 * GroupGUID into delete, add, replace or conflict lists, applies the lists that the sync direction
 * allows, copies conflicting rows into the conflict collections, then saves both sides. Save
 * writes the tombstones before the rows. Outside a sync, Save also stamps ModifiedOn and
 * CreatedOn, which is why Sync sets isSyncSave on both collections around its own saves. LoadAll
 * and RejectChanges first discard pending tombstone changes, and the query field is shared by
 * Query, GetDynamicQuery, Load and QueryReset.
 */
namespace AldaVio.ProjectFile.DAL
{
	using System;
	using System.Data;
	using System.Diagnostics;
	using System.ComponentModel;
	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;
	using System.Collections.Generic;
	using System.Xml.Serialization;
	using System.Data.SqlClient;
	using System.Data.OleDb;
	using System.Runtime.CompilerServices;

	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("GroupsCollection")]
	public class GroupsCollection : esGroupsCollection, IEnumerable<Groups>, System.Collections.IEnumerable
	{
		
		/// <summary>
		/// Handlers are kept in hd; Synchronized makes add and remove lock on this instance, so
		/// concurrent subscribers don't lose updates to the delegate.
		/// </summary>
		public event DALSyncProgressHandler SyncProgress
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.hd += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.hd -= value;
            }
        }
        GroupsTombstonesCollection tombstonesCollection;
        /// <summary>
        /// Creates the tombstone collection on the first call and reuses it afterwards; it takes
        /// this collection's connection only at creation, so a later change to es.Connection isn't
        /// passed on.
        /// </summary>
        public GroupsTombstonesCollection GetTombstonesCollection()
        {
            if (tombstonesCollection == null)
            {
                tombstonesCollection = new GroupsTombstonesCollection();
                tombstonesCollection.es.Connection = this.es.Connection;
            }
            return tombstonesCollection;
        } 
        /// <summary>
        /// Progress handlers; every raise checks for null first because there may be no subscriber.
        /// </summary>
        DALSyncProgressHandler hd;
        /// <summary>
        /// When true, Save leaves ModifiedOn and CreatedOn as they are; Sync sets it only around
        /// its own saves.
        /// </summary>
        bool isSyncSave;
        /// <summary>
        /// Null means the next access through Query or GetDynamicQuery builds and initializes a new
        /// GroupsQuery.
        /// </summary>
        private GroupsQuery query;
        public bool IsSyncSave
        {
            get
            {
                return this.isSyncSave;
            }

            set
            {
                this.isSyncSave = value;
            }
        } public SyncStats Sync(GroupsCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective,
             GroupsCollection conflictHereCollection, GroupsCollection conflictThereCollection )
        {
            // Compares this collection with IncomingCollection by GroupGUID and returns counts of
            // what changed. A SyncStats with only CollectionName set comes back when an import
            // finds no incoming rows, or when CopyToCoflictdb is asked for without both conflict
            // collections. Which lists are applied depends on syncDirection, but conflicts are
            // copied whenever a conflict collection is given.
            Stopwatch sw = new Stopwatch();
            sw.Start();

            SyncStats ss = new SyncStats();
            ss.CollectionName = this.es.Destination;

            // A null incoming collection raises NullReferenceException here, before anything is
            // loaded or changed.
            if (IncomingCollection == null)
                throw new NullReferenceException("IncomingCollection cannot be null");

            // An import whose incoming database has no rows returns empty stats before any
            // tombstone read.
            if (syncDirection == SyncDirection.Import && !IncomingCollection.LoadAll())
                return ss;

            // CopyToCoflictdb needs both conflict collections; if either is missing, the sync
            // stops here with empty stats and nothing is changed.
            if ((conflictHereCollection == null) && (conflictDirective == ConflictDirective.CopyToCoflictdb))
                return ss;

            if ((conflictThereCollection == null) && (conflictDirective == ConflictDirective.CopyToCoflictdb))
                return ss;

            if (hd != null)
                hd(this, new DALProgressEventArgs(this.Count, 0, "Beginning Sync Scan"));

            List<Groups> ThisDeleteList = new List<Groups>();
            List<Groups> ThatDeleteList = new List<Groups>();

            List<Groups> AddToThisList = new List<Groups>();
            List<Groups> AddToThatList = new List<Groups>();

            List<Groups> ReplaceinThisList = new List<Groups>();
            List<Groups> ReplaceInThatList = new List<Groups>();

            List<Groups> ConflictsThis = new List<Groups>();
            List<Groups> ConflictsThat = new List<Groups>();

            // GetDictionary calls LoadAll, so both sides are reloaded here, including an incoming
            // collection already loaded above; a null GroupGUID, or a key repeated within one
            // side, makes building the dictionary throw.
            Dictionary<System.Guid, Groups> dicThis = this.GetDictionary();
            Dictionary<System.Guid, Groups> dicThat = IncomingCollection.GetDictionary();

            GroupsTombstonesCollection tombThis = this.GetTombstonesCollection();
            GroupsTombstonesCollection tombThat = IncomingCollection.GetTombstonesCollection();

            tombThis.QueryReset();
            tombThat.QueryReset();
            
            tombThis.LoadAll();
            tombThat.LoadAll();

            // A tombstone from this side deletes the key on both sides, and the row is removed
            // from its dictionary so the add and replace passes below never see it. A row changed
            // after the deletion still goes to the delete list but is also listed as a conflict: a
            // row modified at 10:05 with a tombstone dated 10:00 is both. A null date on either
            // side compares false, so no conflict is recorded.
            foreach (GroupsTombstones t in tombThis)
            {

                GroupsTombstones thisTomb = (GroupsTombstones)t;
                if (thisTomb.DeletedPK == null)
                    continue;
                
                if (dicThis.ContainsKey(thisTomb.DeletedPK.Value))
                {
                    if (dicThis[thisTomb.DeletedPK.Value].ModifiedOn > thisTomb.DeletedDate)
                        ConflictsThis.Add(dicThis[thisTomb.DeletedPK.Value] as Groups);

                    ThisDeleteList.Add(dicThis[thisTomb.DeletedPK.Value] as Groups);
                    dicThis.Remove(thisTomb.DeletedPK.Value);
                }
                if (dicThat.ContainsKey(thisTomb.DeletedPK.Value))
                {
                    if (dicThat[thisTomb.DeletedPK.Value].ModifiedOn > thisTomb.DeletedDate)
                        ConflictsThat.Add(dicThat[thisTomb.DeletedPK.Value] as Groups);

                    ThatDeleteList.Add(dicThat[thisTomb.DeletedPK.Value] as Groups);
                    dicThat.Remove(thisTomb.DeletedPK.Value);
                }
            }

            // Same rules for the incoming side's tombstones; a key already removed by the first
            // loop isn't found again, so a key tombstoned on both sides is listed only once.
            foreach (GroupsTombstones t in tombThat)
            {
                GroupsTombstones thisTomb = (GroupsTombstones)t;
                if (thisTomb.DeletedPK == null)
                    continue;
                if (dicThis.ContainsKey(thisTomb.DeletedPK.Value))
                {
                    if (dicThis[thisTomb.DeletedPK.Value].ModifiedOn > thisTomb.DeletedDate)
                        ConflictsThis.Add(dicThis[thisTomb.DeletedPK.Value] as Groups);

                    ThisDeleteList.Add(dicThis[thisTomb.DeletedPK.Value] as Groups);
                    dicThis.Remove(thisTomb.DeletedPK.Value);
                }
                if (dicThat.ContainsKey(thisTomb.DeletedPK.Value))
                {
                    if (dicThat[thisTomb.DeletedPK.Value].ModifiedOn > thisTomb.DeletedDate)
                        ConflictsThat.Add(dicThat[thisTomb.DeletedPK.Value] as Groups);

                    ThatDeleteList.Add(dicThat[thisTomb.DeletedPK.Value] as Groups);
                    dicThat.Remove(thisTomb.DeletedPK.Value);
                }
            }
 
            // Keys left only here are added there. Keys on both sides are replaced there only when
            // this side's ModifiedOn is later by more than one second: 12:00:02.5 against 12:00:01
            // (1.5 s) is replaced, while 12:00:01.8 against 12:00:01 is not. A null ModifiedOn
            // makes the first comparison false, so .Value is never read on a null.
            foreach (KeyValuePair<Guid, Groups> kvp in dicThis)
            {
                if (!dicThat.ContainsKey(kvp.Key))
                {
                    AddToThatList.Add(kvp.Value);
                }
                if (dicThat.ContainsKey(kvp.Key))
                {
                    if (kvp.Value.ModifiedOn > dicThat[kvp.Key].ModifiedOn)
                    {
                        // Check to see if they are within 1 second of each other
                        if (((TimeSpan)(kvp.Value.ModifiedOn.Value - dicThat[kvp.Key].ModifiedOn.Value)).TotalSeconds > 1)
                            ReplaceInThatList.Add(dicThis[kvp.Key]);
                    }
                }
            }

            // Mirror of the pass above: keys only on the incoming side are added here, and rows
            // newer there by more than a second replace the ones here; equal timestamps or ones
            // within a second leave both rows alone.
            foreach (KeyValuePair<Guid, Groups> kvp in dicThat)
            {
                if (!dicThis.ContainsKey(kvp.Key))
                {
                    AddToThisList.Add(kvp.Value);
                }
                if (dicThis.ContainsKey(kvp.Key))
                {
                    if (kvp.Value.ModifiedOn > dicThis[kvp.Key].ModifiedOn)
                    {
                        // Check to see if they are within 1 second of each other
                        if (((TimeSpan)(kvp.Value.ModifiedOn.Value - dicThis[kvp.Key].ModifiedOn.Value)).TotalSeconds > 1)
                            ReplaceinThisList.Add(dicThat[kvp.Key]);
                    }
                }
            }

            ss.CollectionName = this.es.Destination;
            ss.RecordsAddedHere = AddToThisList.Count;
            ss.RecordsAddedThere = AddToThatList.Count;
            ss.RecordsConflictingHere = ConflictsThis.Count;
            ss.RecordsConflictingThere = ConflictsThat.Count;
            ss.RecordsDeletedHere = ThisDeleteList.Count;
            ss.RecordsDeletedThere = ThatDeleteList.Count;
            ss.RecordsUpdatedHere = ReplaceinThisList.Count;
            ss.RecordsUpdatedThere = ReplaceInThatList.Count;
            ss.SyncDirection = syncDirection;

            Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count);
            Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);
            Console.WriteLine("AddToThisList = " + AddToThisList.Count);
            Console.WriteLine("AddToThatList = " + AddToThatList.Count);
            Console.WriteLine("ReplaceinThisList = " + ReplaceinThisList.Count);
            Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);
            Console.WriteLine("ConflictsThis = " + ConflictsThis.Count);
            Console.WriteLine("ConflictsThat = " + ConflictsThat.Count);

            Console.WriteLine("Elapsed Time to scan for changes = " + sw.Elapsed.ToString());

            // i is the position reported to progress handlers; it is reset before each list that
            // raises events.
            int i = 0;
            // DELETES
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                // Import applies changes to this side, Export to the incoming side, and
                // Bidirectional to both. Marking only flags the rows; they are removed when the
                // saves at the end run.
                foreach (Groups ta in ThisDeleteList)
                {
                    Groups a = (Groups)ta;
                    a.MarkAsDeleted();
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                foreach (Groups ta in ThatDeleteList)
                {
                    Groups a = (Groups)ta;
                    a.MarkAsDeleted();
                }
            }

            // ADDS
            i = 0;
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                foreach (Groups ta in AddToThisList)
                {
                    Groups a = (Groups)ta;
                    if (hd != null)
                        hd(this, new DALProgressEventArgs(AddToThisList.Count, i++, "Adding Items in This"));
                    // Every column is copied, primary key included, so the new row keeps the
                    // GroupGUID it has on the other side.
                    Groups a1 = this.AddNew();
                    foreach (esColumnMetadata col in (esColumnMetadataCollection)a.es.Meta.Columns)
                        a1.SetColumn(col.PropertyName, a.GetColumn(col.PropertyName));
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                i = 0;
                foreach (Groups ta in AddToThatList)
                {
                    Groups a = (Groups)ta;
                    if (hd != null)
                        hd(this, new DALProgressEventArgs(AddToThatList.Count, i++, "Adding Items in That"));
                    // Same full copy, including the key, into the incoming collection.
                    Groups a1 = IncomingCollection.AddNew();
                    foreach (esColumnMetadata col in (esColumnMetadataCollection)a.es.Meta.Columns)
                        a1.SetColumn(col.PropertyName, a.GetColumn(col.PropertyName));
                }
            }

            // REPLACES
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                i = 0;
                foreach (Groups ta in ReplaceinThisList)
                {
                    Groups a = (Groups)ta;
                    if (hd != null)
                        hd(this, new DALProgressEventArgs(ReplaceinThisList.Count, i++, "Replacing Items in This"));
                    // The GroupGUID was put into dicThis from this collection's own rows; the
                    // primary key is skipped below, so only data columns change.
                    Groups a1 = this.FindByPrimaryKey(a.GroupGUID.Value);
                    foreach (esColumnMetadata col in (esColumnMetadataCollection )a.es.Meta.Columns)
                        if (!col.IsInPrimaryKey) // Never update PK's
                            a1.SetColumn(col.PropertyName, a.GetColumn(col.PropertyName));
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                i = 0;
                foreach (Groups ta in ReplaceInThatList)
                {
                    Groups a = (Groups)ta;
                    if (hd != null)
                        hd(this, new DALProgressEventArgs(ReplaceInThatList.Count, i++, "Replacing Items in That"));
                    // The key comes from the incoming side's dictionary; as above, only non-key
                    // columns are overwritten.
                    Groups a1 = IncomingCollection.FindByPrimaryKey(a.GroupGUID.Value);
                    foreach (esColumnMetadata col in (esColumnMetadataCollection)a.es.Meta.Columns)
                        if (!col.IsInPrimaryKey) // Never update PK's
                            a1.SetColumn(col.PropertyName, a.GetColumn(col.PropertyName));
                }
            }

            i = 0;
            // Conflict rows go to conflictHereCollection whenever it is given, whatever the
            // direction, and it is saved at once, before either side's save.
            if(conflictHereCollection != null)
            {
                foreach (Groups ta in ConflictsThis)
                {
                    Groups a = (Groups)ta;
                    if (hd != null)
                        hd(this, new DALProgressEventArgs(ConflictsThis.Count, i++, "Updating Conflicts Tables"));
                    Groups a1 = conflictHereCollection.AddNew();
                    // A row marked deleted above, under Import or Bidirectional, is read through
                    // its original values; otherwise its current values are copied.
                    foreach (esColumnMetadata col in (esColumnMetadataCollection)a.es.Meta.Columns)
                            a1.SetColumn(col.PropertyName, a.es.IsDeleted ? a.GetOriginalColumnValue(col.PropertyName) : a.GetColumn(col.PropertyName));
                }
                conflictHereCollection.Save();
            }
 
            i = 0;
            if (conflictThereCollection != null)
            {
                foreach (Groups ta in ConflictsThat)
                {
                    Groups a = (Groups)ta;
                    if (hd != null)
                        hd(this, new DALProgressEventArgs(ConflictsThat.Count, i++, "Updating Conflicts Tables"));
                    // Rows marked deleted under Export or Bidirectional are likewise read through
                    // their original values.
                    Groups a1 = conflictThereCollection.AddNew();
                    foreach (esColumnMetadata col in (esColumnMetadataCollection)a.es.Meta.Columns)
                        a1.SetColumn(col.PropertyName, a.es.IsDeleted ? a.GetOriginalColumnValue(col.PropertyName) : a.GetColumn(col.PropertyName));
                }
                conflictThereCollection.Save();
            }

            // Setting isSyncSave on both sides makes Save keep the ModifiedOn values copied from
            // the other side instead of stamping the current time, so copied rows don't look newer
            // on the next scan.
            isSyncSave = true;
            IncomingCollection.isSyncSave = true;
            // Save and tell them we are done
            if (this.IsDirty)
            {
                this.Save();
            }

            if (IncomingCollection.IsDirty)
            {
                IncomingCollection.Save();
            }
            // The flags are cleared after both saves, so later ordinary saves stamp timestamps
            // again.
            isSyncSave = false;
            IncomingCollection.isSyncSave = false;
            sw.Stop();

            Console.WriteLine("Elapsed Time = " + sw.Elapsed.ToString());
            // Done is reported with a fixed total of 10 and position 0.
            if (hd != null)
                hd(this, new DALProgressEventArgs(10, 0, "Done"));




            // Stored queries are cleared on both sides so the next Load or Query access starts
            // from a fresh query.
            this.QueryReset();
            IncomingCollection.QueryReset();

            // Uses this side's count, falling back to the incoming count only when this side holds
            // no rows.
            ss.FinalRecordCount = this.Count > 0 ? this.Count : IncomingCollection.Count;
            ss.ElapsedTime = sw.Elapsed;


            return ss;
        }

		/// <summary>
		/// Tombstones are saved first. Then, outside a sync, modified or dirty rows get ModifiedOn
		/// set to local time (DateTime.Now) and added rows get CreatedOn, before the base save
		/// writes the rows.
		/// </summary>
		public override void Save()
		{
            try
            {
                // Tombstones are saved first; a failure there stops the row save.
                this.GetTombstonesCollection().Save();
            }
            catch (Exception)
            {
                throw;
            }

            if (!isSyncSave)
            {
                foreach (Groups oEnt in this)
                {
                    // WE ONLY UPDATE THESE FIELDS IF WE ARE NOT SYNCING
                    if (oEnt.es.IsModified)
                        oEnt.ModifiedOn = DateTime.Now;
                    if (oEnt.es.IsDirty)
                        oEnt.ModifiedOn = DateTime.Now;
                    if (oEnt.es.IsAdded)
                    {
                        oEnt.CreatedOn = DateTime.Now;
                    }
                }

            }
            base.Save(); 
		}
        /// <summary>
        /// Pending tombstone changes are rejected before the rows are reloaded, so unsaved
        /// tombstones are dropped along with the reload.
        /// </summary>
        public override bool LoadAll()
        {
            this.GetTombstonesCollection().RejectChanges();
            return base.LoadAll();
        }
        /// <summary>
        /// Discards pending changes in the tombstone collection as well as in this one.
        /// </summary>
        public override void RejectChanges()
        {
            this.GetTombstonesCollection().RejectChanges();
            base.RejectChanges();
            return ;
        }

        /// <summary>
        /// Keys each loaded row by GroupGUID. LoadAll runs first, so the result comes from a fresh
        /// load. Dictionary.Add throws on a repeated GUID, and .Value throws on a null one.
        /// </summary>
        public Dictionary<System.Guid, Groups> GetDictionary()
        {
            this.LoadAll();
            Dictionary<System.Guid, Groups> dic = new Dictionary<Guid, Groups>();
            foreach (Groups a in this)
            {
                dic.Add(a.GroupGUID.Value, a);
            }
            return dic;
        }

		public GroupsCollection()
		{
		}
		/// <summary>
		/// Copies the entity references into a new List; adding to or removing from the list leaves
		/// the collection unchanged.
		/// </summary>
		public static implicit operator List<DAL.Groups>(GroupsCollection coll)
		{
			List<DAL.Groups> list = new List<DAL.Groups>();
			
			foreach (DAL.Groups emp in coll)
				list.Add(emp);
				
			return list;
		}
		
		protected override IMetadata Meta
		{
			get { return GroupsMetadata.Meta(); }
		}
		
		/// <summary>
		/// Builds the query lazily and shares it with the Query property, so both return the same
		/// instance until QueryReset.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new GroupsQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		protected override esEntity CreateEntityForCollection(DataRow row) 
		{ 
			return new Groups(row); 
		}
		protected override esEntity CreateEntity() 
		{ 
			return new Groups(); 
		}

		
		#region Query Logic
		[BrowsableAttribute(false)]
		public GroupsQuery Query
		{
			get 
			{
				if (this.query == null)
				{
					this.query = new GroupsQuery();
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
		/// The given query replaces the stored one and is hooked up before loading; the result is
		/// whatever the query's Load returns.
		/// </summary>
		public bool Load(GroupsQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}	
		#endregion
				
		/// <summary>
		/// The base's new entity is cast with as, so anything that isn't a Groups comes back as
		/// null.
		/// </summary>
		public Groups AddNew()
		{
			Groups entity = base.AddNewEntity() as Groups;
			
			return entity;
		}

		/// <summary>
		/// The base lookup's result is cast with as; a result that isn't a Groups comes back as
		/// null.
		/// </summary>
		public Groups FindByPrimaryKey(System.Guid groupGUID)
		{
			return base.FindByPrimaryKey(groupGUID) as Groups;
		}


		#region IEnumerable<Groups> Members

		/// <summary>
		/// Walks the non-generic enumerator; an item that isn't a Groups is yielded as null instead
		/// of throwing.
		/// </summary>
		IEnumerator<Groups> IEnumerable<Groups>.GetEnumerator()
		{
            foreach (object a in (System.Collections.IEnumerable)this)
                yield return a as Groups;

            yield break;
		}

		#endregion
	}
}
