/*
 * Wraps the generated revision collection with lazy query handling, tombstone tracking and a
 * two-way Sync between two ProjectRevisionsCollection instances. Sync loads both sides into
 * GUID-keyed dictionaries and uses each side's tombstones to pull deleted rows out. It then
 * compares ModifiedOn to build add and replace lists, applies them per SyncDirection and saves.
 * Save stamps CreatedOn and ModifiedOn unless isSyncSave is set, which Sync sets around its own
 * saves so that timestamps copied from the other side survive. LoadAll and RejectChanges also
 * discard pending tombstone changes, and the tombstone collection is created lazily on this
 * collection's connection.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;


namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
    [XmlType("ProjectRevisionsCollection")]
    [DebuggerDisplay("Count = {Count}")]
	public class ProjectRevisionsCollection : esProjectRevisionsCollection, IEnumerable<ProjectRevisions>
	{
		/// <summary>
		/// Created lazily by GetDynamicQuery or Query, replaced by Load and dropped by QueryReset;
		/// each new instance goes through InitQuery before use.
		/// </summary>
		private ProjectRevisionsQuery query;
		/// <summary>
		/// Created on the first GetTombstonesCollection call and reused after that; it takes the
		/// connection this collection has at that moment.
		/// </summary>
		private ProjectRevisionsTombstonesCollection tombstonesCollection;
		/// <summary>
		/// Backing delegate for SyncProgress; Sync raises it only when at least one handler is
		/// attached.
		/// </summary>
		private DALSyncProgressHandler dv;
		/// <summary>
		/// When true, Save skips stamping CreatedOn and ModifiedOn; Sync sets it on both
		/// collections for its final saves and clears it afterwards.
		/// </summary>
		private bool isSyncSave;
		
		public ProjectRevisionsCollection()
		{
		}
		
		///<summary>
		/// Converts a ProjectRevisionsCollection into a List of ProjectRevisions'
		///</summary>
		public static implicit operator List<ProjectRevisions >(ProjectRevisionsCollection coll)
		{
			// Builds a separate list, so adding to or removing from it leaves the collection
			// unchanged; the entity objects themselves are shared, not copied.
			List<ProjectRevisions> list = new List<ProjectRevisions>();
			
			foreach(ProjectRevisions emp in coll)
			{
				list.Add(emp);
			}
			return list;
		}
		
		protected override IMetadata Meta
		{
			get { return ProjectRevisionsMetadata.Meta(); }
		}

		protected override esDynamicQuery GetDynamicQuery()
		{
			// Same lazy creation as the Query property, so the framework and callers work with one
			// query object until QueryReset.
			if (null == query)
			{
				query = new ProjectRevisionsQuery();
				InitQuery(query);
			}
			return query;
		}
		
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new ProjectRevisions(row);
		}

		#region Static Quick Access Methods
		#endregion

		#region Private Properties
		#endregion
		
		#region Public Properties
		
		///<summary>
		/// Query Used to load the Collection. Accessing this will auto instantiate it if null.
		///</summary>
		[System.ComponentModel.Browsable(false)]
		public ProjectRevisionsQuery Query
		{
			get
			{
				if (null == query)
				{
					query = new ProjectRevisionsQuery();
					InitQuery(query);
				}
				
				return query;
			}
		}
		
		///<summary>
		/// Resets the Collection for querying. This also resets the Query Property.
		///</summary>
		public void QueryReset()
		{
			// Only drops the query reference, so the next Query or GetDynamicQuery access builds
			// and initialises a new one; loaded rows are untouched.
			query = null;
		}
		///<summary>
		/// Loads the Collection using the passed in Query. 
		///</summary>
		public bool Load(ProjectRevisionsQuery query)
		{
			// The passed query replaces any existing one, so later Query access returns this same
			// object.
			this.query = query;
			InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion
		
		#region IEnumerable<ProjectRevisions> Members
		
		protected override esEntity CreateEntity()
		{
			return new ProjectRevisions();
		}
		
		#endregion

		#region Misc Methods
        
		///<summary>
		/// Adds a new ProjectRevisions to the collection.
		///</summary>
		public ProjectRevisions AddNew()
		{
			ProjectRevisions entity = base.AddNewEntity() as ProjectRevisions;
			
			return entity;
		}


        public ProjectRevisions FindByPrimaryKey(Guid prjRevGUID)
        {
            return base.FindByPrimaryKey(prjRevGUID) as ProjectRevisions;
        }

		
        IEnumerator<ProjectRevisions> IEnumerable<ProjectRevisions>.GetEnumerator()
        {
            // Walks the non-generic enumerator and casts each item with as, so an item that is not
            // a ProjectRevisions comes out as null instead of throwing.
            foreach (object obj in (System.Collections.IEnumerable)this)
            {
                yield return obj as ProjectRevisions;
            }
        }

        /// <summary>
        /// Handlers are combined into dv and called with this collection, a total, a running index
        /// and a message.
        /// </summary>
        public event DALSyncProgressHandler SyncProgress
        {
            add
            {
                dv += value;
            }
            remove
            {
                dv -= value;
            }
        }

        public ProjectRevisionsTombstonesCollection GetTombstonesCollection()
        {
            if (this.tombstonesCollection == null)
            {
                this.tombstonesCollection = new ProjectRevisionsTombstonesCollection();
                // Shares the parent's connection so tombstones are read and saved against the same
                // database as the revisions.
                tombstonesCollection.es.Connection = base.es.Connection;
            }
            return this.tombstonesCollection;
        }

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
        }


        /// <summary>
        /// This is the SYNC algorithm
        /// </summary>
        public SyncStats Sync(
            ProjectRevisionsCollection IncomingCollection,
            SyncDirection syncDirection,
            ConflictDirective conflictDirective,
            ProjectRevisionsCollection conflictHereCollection,
            ProjectRevisionsCollection conflictThereCollection)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();

            SyncStats s = new SyncStats();
            // If Sync returns early below, the stats carry only this name and zero counts.
            s.CollectionName = this.es.Destination;

            if (IncomingCollection == null)
                throw new NullReferenceException("IncomingCollection cannot be null");

            // On Import the incoming side must load first; if its LoadAll reports false, nothing
            // is synced.
            if (syncDirection == SyncDirection.Import && !IncomingCollection.LoadAll())
                return s;

            // With CopyToCoflictdb both conflict collections are required; a missing one ends Sync
            // before any tombstones are read.
            if (conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
                return s;
            if (conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
                return s;

            if (dv != null)
                dv(this, new DALProgressEventArgs(this.Count, 0, "Beginning Sync Scan"));

            // Each side gets its own delete, add, replace and conflict list; "This" means this
            // collection and "That" the incoming one.
            List<ProjectRevisions> ThisDeleteList = new List<ProjectRevisions>();
            List<ProjectRevisions> ThatDeleteList = new List<ProjectRevisions>();
            List<ProjectRevisions> AddToThisList = new List<ProjectRevisions>();
            List<ProjectRevisions> AddToThatList = new List<ProjectRevisions>();
            List<ProjectRevisions> ReplaceInThisList = new List<ProjectRevisions>();
            List<ProjectRevisions> ReplaceInThatList = new List<ProjectRevisions>();
            List<ProjectRevisions> ConflictsThis = new List<ProjectRevisions>();
            List<ProjectRevisions> ConflictsThat = new List<ProjectRevisions>();

            //Put these into a GUID dictionary for fast access
            Dictionary<Guid, ProjectRevisions> thisDic = this.GetDictionary();
            // GetDictionary calls LoadAll on each side, which reloads the rows and discards
            // unsaved tombstone changes; a duplicate or null PrjRevGUID makes it throw.
            Dictionary<Guid, ProjectRevisions> thatDic = IncomingCollection.GetDictionary();


            //Grab the appropriate tombstones
            ProjectRevisionsTombstonesCollection myTombs = this.GetTombstonesCollection();
            ProjectRevisionsTombstonesCollection theirTombs = IncomingCollection.GetTombstonesCollection();

            myTombs.QueryReset();
            theirTombs.QueryReset();

            // Load all of our tombstones...we need them
            myTombs.LoadAll();
            theirTombs.LoadAll();


            //First check if any records have been DELETED in each database..and build our delete lists
            foreach (ProjectRevisionsTombstones t in myTombs)
            {
                // A local tombstone removes the row from both sides: each matching row goes to
                // that side's delete list and out of its dictionary, so later tombstones and the
                // add and replace scans never see it again.
                ProjectRevisionsTombstones x = t;

                if (x.DeletedPK == null) continue;

                if (thisDic.ContainsKey(x.DeletedPK.Value))
                {
                    // A row edited after its deletion date is still deleted but is also recorded
                    // as a conflict. Example: ModifiedOn 10:05 against DeletedDate 10:00 adds it
                    // to ConflictsThis; if either date is null the lifted comparison is false and
                    // no conflict is recorded.
                    if (thisDic[x.DeletedPK.Value].ModifiedOn > x.DeletedDate)
                    {
                        ConflictsThis.Add(thisDic[x.DeletedPK.Value]);
                    }

                    ThisDeleteList.Add(thisDic[x.DeletedPK.Value]);
                    thisDic.Remove(x.DeletedPK.Value);
                }

                if (thatDic.ContainsKey(x.DeletedPK.Value))
                {
                    if (thatDic[x.DeletedPK.Value].ModifiedOn > x.DeletedDate)
                    {
                        ConflictsThat.Add(thatDic[x.DeletedPK.Value]);
                    }
                    ThatDeleteList.Add(thatDic[x.DeletedPK.Value]);
                    thatDic.Remove(x.DeletedPK.Value);
                }
            }

            foreach (ProjectRevisionsTombstones t in theirTombs)
            {
                // Same handling for the incoming side's tombstones; rows already removed by a
                // local tombstone are gone from the dictionaries, so no row is listed twice.
                ProjectRevisionsTombstones x = t;

                if (x.DeletedPK == null) continue;

                if (thisDic.ContainsKey(x.DeletedPK.Value))
                {
                    if (thisDic[x.DeletedPK.Value].ModifiedOn > x.DeletedDate)
                    {
                        ConflictsThis.Add(thisDic[x.DeletedPK.Value]);
                    }

                    ThisDeleteList.Add(thisDic[x.DeletedPK.Value]);
                    thisDic.Remove(x.DeletedPK.Value);
                }

                if (thatDic.ContainsKey(x.DeletedPK.Value))
                {
                    if (thatDic[x.DeletedPK.Value].ModifiedOn > x.DeletedDate)
                    {
                        ConflictsThat.Add(thatDic[x.DeletedPK.Value]);
                    }
                    ThatDeleteList.Add(thatDic[x.DeletedPK.Value]);
                    thatDic.Remove(x.DeletedPK.Value);
                }
            }


            //Second we chekc for outstanding adds and restores between the databases 
            //and update our lists accordingly
            foreach (KeyValuePair<Guid, ProjectRevisions> kv in thisDic)
            {
                // A surviving row missing on the other side is copied across as a new row.
                if (!thatDic.ContainsKey(kv.Key))
                {
                    AddToThatList.Add(kv.Value);
                }

                if (thatDic.ContainsKey(kv.Key))
                {
                    // Only a copy that is newer by more than one second replaces the other.
                    // Example: 10:00:02.5 against 10:00:01 gives 1.5 s and is replaced; 10:00:01.8
                    // against 10:00:01 gives 0.8 s and is left alone. A null ModifiedOn on either
                    // side fails the comparison, so .Value is reached only when both are set.
                    if (kv.Value.ModifiedOn > thatDic[kv.Key].ModifiedOn)
                    {
                        TimeSpan span = kv.Value.ModifiedOn.Value - thatDic[kv.Key].ModifiedOn.Value;
                        if (span.TotalSeconds > 1)
                            ReplaceInThatList.Add(thisDic[kv.Key]);
                    }
                }
            }

            foreach (KeyValuePair<Guid, ProjectRevisions> kv in thatDic)
            {
                // Mirror of the scan above for rows that exist only on the incoming side, or are
                // newer there.
                if (!thisDic.ContainsKey(kv.Key))
                {
                    AddToThisList.Add(kv.Value);
                }

                if (thisDic.ContainsKey(kv.Key))
                {
                    if (kv.Value.ModifiedOn > thisDic[kv.Key].ModifiedOn)
                    {
                        TimeSpan span = kv.Value.ModifiedOn.Value - thisDic[kv.Key].ModifiedOn.Value;
                        if (span.TotalSeconds > 1)
                            ReplaceInThisList.Add(thatDic[kv.Key]);
                    }
                }
            }




            // Counts reflect what the scan found, not what was applied; with a one-way direction
            // some lists are counted but skipped below.
            s.CollectionName = this.es.Destination;
            s.RecordsAddedHere = AddToThisList.Count;
            s.RecordsAddedThere = AddToThatList.Count;
            s.RecordsConflictingHere = ConflictsThis.Count;
            s.RecordsConflictingThere = ConflictsThat.Count;
            s.RecordsDeletedHere = ThisDeleteList.Count;
            s.RecordsDeletedThere = ThatDeleteList.Count;
            s.RecordsUpdatedHere = ReplaceInThisList.Count;
            s.RecordsUpdatedThere = ReplaceInThatList.Count;
            s.SyncDirection = syncDirection;
            

            Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count);
            Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);
            Console.WriteLine("AddToThisList = " + AddToThisList.Count);
            Console.WriteLine("AddToThatList = " + AddToThatList.Count);
            Console.WriteLine("ReplaceinThisList = " + ReplaceInThisList.Count);
            Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);
            Console.WriteLine("ConflictsThis = " + ConflictsThis.Count);
            Console.WriteLine("ConflictsThat = " + ConflictsThat.Count);



            Console.WriteLine("Elapsed Time to scan for changes = " + sw.Elapsed.ToString());

            // DisplayPercentage is a running item index passed as progress, reset before each
            // list.
            int DisplayPercentage = 0;
            // Import and Bidirectional change this collection, while Export and Bidirectional
            // change the incoming one; deletes are only marked here and reach the database in the
            // final Save.
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                foreach (ProjectRevisions pr in ThisDeleteList)
                {
                    ProjectRevisions temp = pr;
                    temp.MarkAsDeleted();
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                foreach (ProjectRevisions pr in ThatDeleteList)
                {
                    ProjectRevisions temp = pr;
                    temp.MarkAsDeleted();
                }
            }


            DisplayPercentage = 0;
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                foreach (ProjectRevisions pr in AddToThisList)
                {
                    ProjectRevisions temp = pr;
                    if (dv != null)
                        dv(this, new DALProgressEventArgs(AddToThisList.Count, DisplayPercentage++, "Adding Items in This"));

                    // New rows get every column, including the primary key, so both sides end up
                    // with the same PrjRevGUID.
                    ProjectRevisions somethingNew = AddNew();
                    foreach (esColumnMetadata col in temp.es.Meta.Columns)
                        somethingNew.SetColumn(col.PropertyName, temp.GetColumn(col.PropertyName));
                    
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                DisplayPercentage = 0;
                foreach (ProjectRevisions pr in AddToThatList)
                {
                    ProjectRevisions temp = pr;
                    if (dv != null)
                        dv(this, new DALProgressEventArgs(AddToThatList.Count, DisplayPercentage++, "Adding Items in That"));
                    ProjectRevisions somethingNew = IncomingCollection.AddNew();
                    foreach (esColumnMetadata col in temp.es.Meta.Columns)
                        somethingNew.SetColumn(col.PropertyName, temp.GetColumn(col.PropertyName));
                }
            }

            DisplayPercentage = 0;
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                foreach (ProjectRevisions pr in ReplaceInThisList)
                {
                    ProjectRevisions temp = pr;
                    if (dv != null)
                        dv(this, new DALProgressEventArgs(ReplaceInThisList.Count, DisplayPercentage++, "Replacing Items in This"));
                    // Primary-key columns are skipped because the found row already has that key;
                    // every other column, ModifiedOn included, takes the newer side's value.
                    ProjectRevisions somethingNew = this.FindByPrimaryKey(temp.PrjRevGUID.Value);
                    foreach (esColumnMetadata col in temp.es.Meta.Columns)
                        if (!col.IsInPrimaryKey) 
                            somethingNew.SetColumn(col.PropertyName, temp.GetColumn(col.PropertyName));
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                DisplayPercentage = 0;
                foreach (ProjectRevisions pr in ReplaceInThatList)
                {
                    ProjectRevisions temp = pr;
                    if (dv != null)
                        dv(this, new DALProgressEventArgs(ReplaceInThatList.Count, DisplayPercentage++, "Replacing Items in That"));
                    ProjectRevisions somethingNew = IncomingCollection.FindByPrimaryKey(temp.PrjRevGUID.Value);
                    foreach (esColumnMetadata col in temp.es.Meta.Columns)
                        if (!col.IsInPrimaryKey) 
                            somethingNew.SetColumn(col.PropertyName, temp.GetColumn(col.PropertyName));
                }
            }


            // Make sure to populate the conflicts datatables
            DisplayPercentage = 0;
            // Conflict tables are filled whenever a collection was passed, whatever syncDirection
            // or conflictDirective say, and are saved right away.
            if (conflictHereCollection != null)
            {
                foreach (ProjectRevisions pr in ConflictsThis)
                {
                    ProjectRevisions temp = pr;
                    if (dv != null)
                        dv(this, new DALProgressEventArgs(ConflictsThis.Count, DisplayPercentage++, "Updating Conflicts Tables"));
                    ProjectRevisions somethingNew = conflictHereCollection.AddNew();
                    // For rows already marked deleted above, the original column values are copied
                    // instead of the current ones.
                    foreach (esColumnMetadata col in temp.es.Meta.Columns)
                        somethingNew.SetColumn(col.PropertyName, temp.es.IsDeleted ? temp.GetOriginalColumnValue(col.PropertyName) : temp.GetColumn(col.PropertyName));
                }

                conflictHereCollection.Save();
            }

            DisplayPercentage = 0;
            if (conflictThereCollection != null)
            {
                foreach (ProjectRevisions pr in ConflictsThat)
                {
                    ProjectRevisions temp = pr;
                    if (dv != null)
                        dv(this, new DALProgressEventArgs(ConflictsThat.Count, DisplayPercentage++, "Updating Conflicts Tables"));
                    ProjectRevisions somethingNew = conflictThereCollection.AddNew();
                    foreach (esColumnMetadata col in temp.es.Meta.Columns)
                        somethingNew.SetColumn(col.PropertyName, temp.es.IsDeleted ? temp.GetOriginalColumnValue(col.PropertyName) : temp.GetColumn(col.PropertyName));
                }

                conflictThereCollection.Save();
            }


            // With isSyncSave set, Save skips timestamp stamping, so ModifiedOn values copied from
            // the other side are stored unchanged and the next Sync compares real edit times. Each
            // side is saved only if it has pending changes.
            this.isSyncSave = true;
            IncomingCollection.isSyncSave = true;
            if (this.IsDirty) this.Save();
            if (IncomingCollection.IsDirty) IncomingCollection.Save();

            // Cleared so that ordinary saves stamp timestamps again.
            this.isSyncSave = false;
            IncomingCollection.isSyncSave = false;

            sw.Stop();

            Console.WriteLine("Elapsed Time = " + sw.Elapsed.ToString());
            if (dv != null)
                dv(this, new DALProgressEventArgs(10, 0, "Done"));

            // Queries are dropped so the next load on either collection starts from a fresh query.
            QueryReset();
            IncomingCollection.QueryReset();

            // Falls back to the incoming count when this collection holds no rows.
            s.FinalRecordCount = (this.Count == 0) ? IncomingCollection.Count : this.Count;
            s.ElapsedTime = sw.Elapsed;

            return s;
        }


        /// <summary>
        /// This Save method handles attaching the tombstones collection to the underlying database.
        /// Don't skip out on this important functionality.
        /// </summary>
        public override void Save()
        {
            try
            {
                // Tombstones are saved before the revisions, on the shared connection; an
                // exception here is rethrown and the revisions are not saved.
                this.GetTombstonesCollection().Save();
            }
            catch (Exception) { throw; }

            if (!this.isSyncSave)
            {
                // Outside Sync, each modified or dirty row gets ModifiedOn set to the local
                // DateTime.Now and each added row gets CreatedOn; Sync relies on these ModifiedOn
                // values to pick the newer copy.
                foreach (ProjectRevisions item in this)
                {
                    if (item.es.IsModified) item.ModifiedOn = DateTime.Now;
                    if (item.es.IsDirty) item.ModifiedOn = DateTime.Now;
                    if (item.es.IsAdded)
                    {
                        item.CreatedOn = DateTime.Now;
                    }
                }
            }
            base.Save();
        }

        /// <summary>
        /// Must clear out the tombstone list here
        /// </summary>
        public override bool LoadAll()
        {
            // Unsaved tombstone changes are discarded before the reload, so the next Save writes
            // none of them.
            this.GetTombstonesCollection().RejectChanges();
            return base.LoadAll();
        }

        /// <summary>
        /// Must clear out the tombstone list here
        /// </summary>
        public override void RejectChanges()
        {
            // Rejecting the revisions also rejects their unsaved tombstones, keeping the two in
            // step.
            this.GetTombstonesCollection().RejectChanges();
            base.RejectChanges();
        }

        public Dictionary<Guid, ProjectRevisions> GetDictionary()
        {
            // Reloads from the database first, so the dictionary holds the freshly loaded entity
            // objects themselves.
            this.LoadAll();

            Dictionary<Guid, ProjectRevisions> dic = new Dictionary<Guid, ProjectRevisions>();
            foreach (ProjectRevisions item in this)
            {
                // Dictionary.Add throws ArgumentException on a duplicate PrjRevGUID, and .Value
                // throws InvalidOperationException if a row has none.
                dic.Add(item.PrjRevGUID.Value, item);
            }
            return dic;
        }

		#endregion
	}
}
