/*
 * Holds ProjectSettings rows and reconciles them with a second collection of the same table, using
 * tombstone records (a deleted key plus its deletion date) kept beside each side. Sync first loads
 * both sides and their tombstones and moves tombstoned keys into delete lists. It then compares
 * the remaining rows by key and ModifiedOn to plan adds and replacements, and applies them
 * according to the direction. Conflicting rows go to the optional conflict collections, and both
 * sides are saved with IsSyncSave set. Save writes tombstones before records and, outside a sync
 * save, stamps ModifiedOn and CreatedOn; LoadAll and RejectChanges also discard pending tombstone
 * changes.
 */
using System;
using System.Collections;
using System.Data;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.ComponentModel;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces; 

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("ProjectSettingsCollection")]
	public class ProjectSettingsCollection : esProjectSettingsCollection , IEnumerable<ProjectSettings>
	{
        #region Synchronization

        /// <summary>
        /// Raised during Sync with a total, a running index and a stage message, once at the start,
        /// once per applied item and once at the end.
        /// </summary>
        public event DALSyncProgressHandler SyncProgress;
        
        #region v3.4_Features

        /// <summary>
        /// Created on first request by GetTombstonesCollection and reused afterwards by Save,
        /// LoadAll, RejectChanges and Sync.
        /// </summary>
        ProjectSettingsTombstonesCollection tombstonesCollection;

        /// <summary>
        /// Creates the tombstone collection lazily and gives it this collection's connection at
        /// that moment; a connection assigned to this collection later is not copied across.
        /// </summary>
        public ProjectSettingsTombstonesCollection GetTombstonesCollection()
        {
            if (this.tombstonesCollection == null)
            {
                this.tombstonesCollection = new ProjectSettingsTombstonesCollection();
                this.tombstonesCollection.es.Connection = this.es.Connection;
            }

            return this.tombstonesCollection;
        }

        /// <summary>
        /// While true, Save leaves ModifiedOn and CreatedOn untouched, so values carried over from
        /// the other side are saved as copied; Sync sets it on both collections only around its own
        /// saves.
        /// </summary>
        public bool IsSyncSave { get; set; }

        #endregion

        /// <summary>
        /// Reconciles this collection ("This"/"Here") with IncomingCollection ("That"/"There").
        /// Import applies only changes to this side, Export only changes to the incoming side, and
        /// Bidirectional applies both. Conflict rows are copied whenever their conflict collection
        /// is given, whatever the direction. The returned SyncStats counts what was planned,
        /// including lists that the chosen direction leaves unapplied.
        /// </summary>
        public SyncStats Sync(ProjectSettingsCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective, ProjectSettingsCollection conflictHereCollection, ProjectSettingsCollection conflictThereCollection)
        {

            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
            sw.Start();

            SyncStats syncStats = new SyncStats();
            syncStats.CollectionName = this.es.Destination;

            // A null incoming collection is rejected before anything is loaded.
            if (IncomingCollection == null)
                throw new NullReferenceException("IncomingCollection cannot be null");

            // For an import, an incoming collection whose LoadAll returns false ends the sync with
            // empty stats, so this side is not touched.
            if (syncDirection == SyncDirection.Import && IncomingCollection.LoadAll() == false)
                return syncStats;

            // CopyToCoflictdb needs both conflict collections; if either one is missing, the sync
            // returns empty stats and changes nothing.
            if (conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
                return syncStats;
			
			if (conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
                return syncStats;
			
            if (this.SyncProgress != null)
                this.SyncProgress(this, new DALProgressEventArgs(Count, 0, "Beginning Sync Scan"));

            // Deletes, adds, replacements and conflicts are kept in one list per side. The scan
            // below fills them all first, and they are applied only afterwards.
            List<ProjectSettings> ThisDeleteList = new List<ProjectSettings>();
            List<ProjectSettings> ThatDeleteList = new List<ProjectSettings>();

            List<ProjectSettings> AddToThisList = new List<ProjectSettings>();
            List<ProjectSettings> AddToThatList = new List<ProjectSettings>();

            List<ProjectSettings> ReplaceInThisList = new List<ProjectSettings>();
            List<ProjectSettings> ReplaceInThatList = new List<ProjectSettings>();

            List<ProjectSettings> ConflictsThis = new List<ProjectSettings>();
            List<ProjectSettings> ConflictsThat = new List<ProjectSettings>();

            #region v3.4_Features
            // Both dictionaries are keyed by SettingD, and GetDictionary reloads each side before
            // building them. Keys removed here by the tombstone passes take no part in the add and
            // replace passes.
            Dictionary<Guid, ProjectSettings> coll1 = this.GetDictionary();
            Dictionary<Guid, ProjectSettings> coll2 = IncomingCollection.GetDictionary();

            ProjectSettingsTombstonesCollection tombstonesHere = this.GetTombstonesCollection();
            ProjectSettingsTombstonesCollection tombstonesThere = IncomingCollection.GetTombstonesCollection();

            // Resetting the query drops any earlier filter, so LoadAll reads every tombstone.
            tombstonesHere.QueryReset();
            tombstonesThere.QueryReset();

            tombstonesHere.LoadAll();
            tombstonesThere.LoadAll();

            // A tombstone from this side deletes the keyed row on both sides. A row modified after
            // the deletion date is still deleted but is also recorded as a conflict: DeletedDate
            // 10:00 with ModifiedOn 10:05 gives a conflict, while ModifiedOn 9:55 gives only a
            // delete. Removing the key stops a second tombstone for the same key from listing the
            // row again.
            foreach (ProjectSettingsTombstones item in tombstonesHere)
            {
                ProjectSettingsTombstones tombstone  = item;

                // Tombstones without a key are skipped.
                if (tombstone.DeletedPK.HasValue == false) continue;

                if (coll1.ContainsKey(tombstone.DeletedPK.Value))
                {
                    if (coll1[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
                    {
                        ConflictsThis.Add(coll1[tombstone.DeletedPK.Value]);
                    }

                    ThisDeleteList.Add(coll1[tombstone.DeletedPK.Value]);
                    coll1.Remove(tombstone.DeletedPK.Value);
                }

                if (coll2.ContainsKey(tombstone.DeletedPK.Value))
                {
                    if (coll2[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
                    {
                        ConflictsThat.Add(coll2[tombstone.DeletedPK.Value]);
                    }                    

                    ThatDeleteList.Add(coll2[tombstone.DeletedPK.Value]);
                    coll2.Remove(tombstone.DeletedPK.Value);
                }
            }

            // Tombstones from the incoming side are applied the same way, so a deletion recorded
            // on either side removes the row from both.
            foreach (ProjectSettingsTombstones item in tombstonesThere)
            {
                ProjectSettingsTombstones tombstone = item;

                if (tombstone.DeletedPK.HasValue == false) continue;

                if (coll1.ContainsKey(tombstone.DeletedPK.Value))
                {
                    if (coll1[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
                    {
                        ConflictsThis.Add(coll1[tombstone.DeletedPK.Value]);
                    }

                    ThisDeleteList.Add(coll1[tombstone.DeletedPK.Value]);
                    coll1.Remove(tombstone.DeletedPK.Value);
                }

                if (coll2.ContainsKey(tombstone.DeletedPK.Value))
                {
                    if (coll2[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
                    {
                        ConflictsThat.Add(coll2[tombstone.DeletedPK.Value]);
                    }

                    ThatDeleteList.Add(coll2[tombstone.DeletedPK.Value]);                    
                    coll2.Remove(tombstone.DeletedPK.Value);
                }
            }
            #endregion

            // Keys found only here are added there. For a key on both sides, a newer row here
            // replaces the incoming one only when it is more than one second newer. 10:00:02
            // against 10:00:00.5 differs by 1.5 s and replaces, while 10:00:00.8 against 10:00:00
            // differs by 0.8 s and does not. A null ModifiedOn on either side makes the comparison
            // false, so nothing is replaced.
            foreach (KeyValuePair<Guid, ProjectSettings> item in coll1)
            {
                KeyValuePair<Guid, ProjectSettings> kp = item;

                if (coll2.ContainsKey(kp.Key) == false)
                {
                    AddToThatList.Add(kp.Value);
                }
				if(coll2.ContainsKey(kp.Key))
				{
					if((kp.Value.ModifiedOn > coll2[kp.Key].ModifiedOn) == true)
                        {
                           if ((kp.Value.ModifiedOn - coll2[kp.Key].ModifiedOn).Value.TotalSeconds > 1) ReplaceInThatList.Add(coll1[kp.Key]);
                        }
				}
				}

         // Mirror of the previous pass: keys found only in the incoming side are added here, and
         // an incoming row more than one second newer replaces the local one. Equal timestamps
         // leave both sides as they are.
         foreach (KeyValuePair<Guid, ProjectSettings> item in coll2)
         {
                KeyValuePair<Guid, ProjectSettings> kp = item;

                if (coll1.ContainsKey(kp.Key) == false)
                {
                    AddToThisList.Add(kp.Value);
                }
				if(coll1.ContainsKey(kp.Key))
				{
					if((kp.Value.ModifiedOn > coll1[kp.Key].ModifiedOn) == true)
                        {
                           if ((kp.Value.ModifiedOn - coll1[kp.Key].ModifiedOn).Value.TotalSeconds > 1) ReplaceInThisList.Add(coll2[kp.Key]);
                        }
				}
                }

            // These are the planned counts, taken before the direction checks below decide which
            // lists are applied.
            syncStats.CollectionName = this.es.Destination;
            syncStats.RecordsAddedHere = AddToThisList.Count;
            syncStats.RecordsAddedThere = AddToThatList.Count;
            syncStats.RecordsConflictingHere = ConflictsThis.Count;
            syncStats.RecordsConflictingThere = ConflictsThat.Count;
            syncStats.RecordsDeletedHere = ThisDeleteList.Count;
            syncStats.RecordsDeletedThere = ThatDeleteList.Count;
            syncStats.RecordsUpdatedHere = ReplaceInThisList.Count;
            syncStats.RecordsUpdatedThere = ReplaceInThatList.Count;
            syncStats.SyncDirection = syncDirection;

            Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count);
            Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);

            Console.WriteLine("AddToThisList = " + AddToThisList.Count);
            Console.WriteLine("AddToThatList = " + AddToThatList.Count);

            Console.WriteLine("ReplaceinThisList = " + ReplaceInThisList.Count);
            Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);

            Console.WriteLine("ConflictsThis = " + ConflictsThis.Count);
            Console.WriteLine("ConflictsThat = " + ConflictsThat.Count);

            Console.WriteLine("Elapsed Time to scan for changes = " + sw.Elapsed.ToString());

            int count = 0;

            // Deletes are only marked here and reach the store in the saves near the end.
            // Conflicting rows in these lists are marked too, so the conflict copy below meets
            // rows that are already deleted.
            if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
            foreach (ProjectSettings item in ThisDeleteList)
            {
                ProjectSettings delete = item;
                delete.MarkAsDeleted();
            }
            }

            if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
            foreach (ProjectSettings item in ThatDeleteList)
            {
                ProjectSettings delete = item;
                delete.MarkAsDeleted();
            }
            }


            count = 0;
            
            if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
            foreach (ProjectSettings item in AddToThisList)
            {
                ProjectSettings source = item;

                if (this.SyncProgress != null)
                    this.SyncProgress(this, new DALProgressEventArgs(AddToThisList.Count, count++, "Adding Items in This"));

                // Added rows copy every column, including the key, so the new row keeps the same
                // SettingD on both sides.
                ProjectSettings thisValue = this.AddNew();

                foreach (esColumnMetadata col in source.es.Meta.Columns)
                {
                    thisValue.SetColumn(col.PropertyName, source.GetColumn(col.PropertyName));
                }
            }
            }

            if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
            count = 0;
            foreach (ProjectSettings item in AddToThatList)
            {
                ProjectSettings source = item;

                if (this.SyncProgress != null)
                    this.SyncProgress(this, new DALProgressEventArgs(AddToThatList.Count, count++, "Adding Items in That"));

                // Same full copy into the incoming collection, used for export.
                ProjectSettings thatValue = IncomingCollection.AddNew();

                foreach (esColumnMetadata col in source.es.Meta.Columns)
                {
                    thatValue.SetColumn(col.PropertyName, source.GetColumn(col.PropertyName));
                }
            }
            }

            if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
            count = 0;
            foreach (ProjectSettings item in ReplaceInThisList)
            {
                ProjectSettings source = item;

                if (this.SyncProgress != null)
                    this.SyncProgress(this, new DALProgressEventArgs(ReplaceInThisList.Count, count++, "Replacing Items in This"));

                // The target is found by SettingD in this collection, which the scan showed holds
                // the key. Primary-key columns are skipped, so only the other columns are
                // overwritten.
                ProjectSettings thisValue = this.FindByPrimaryKey(source.SettingD.Value);

                foreach (esColumnMetadata col in source.es.Meta.Columns)
                {
                    if (col.IsInPrimaryKey == false) thisValue.SetColumn(col.PropertyName, source.GetColumn(col.PropertyName));
                }
            }
            }

            if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
            count = 0;
            foreach (ProjectSettings item in ReplaceInThatList)
            {
                ProjectSettings source = item;

                if (this.SyncProgress != null)
                    this.SyncProgress(this, new DALProgressEventArgs(ReplaceInThatList.Count, count++, "Replacing Items in That"));

                // Same replacement on the incoming side, used for export.
                ProjectSettings thatValue = IncomingCollection.FindByPrimaryKey(source.SettingD.Value);

                foreach (esColumnMetadata col in source.es.Meta.Columns)
                {
                    if (col.IsInPrimaryKey == false) thatValue.SetColumn(col.PropertyName, source.GetColumn(col.PropertyName));
                }
            }
            }

            count = 0;
            // Each conflict collection is filled and saved straight away, before the two main
            // collections are saved.
            if(conflictHereCollection != null)
            {
            foreach (ProjectSettings item in ConflictsThis)
            {
                ProjectSettings source = item;

                if (this.SyncProgress != null)
                    this.SyncProgress(this, new DALProgressEventArgs(ConflictsThis.Count, count++, "Updating Conflicts Tables"));

                ProjectSettings conflictValue = conflictHereCollection.AddNew();

                foreach (esColumnMetadata col in source.es.Meta.Columns)
                {
                    // Rows already marked deleted above are read through their original values.
                    // Unmarked conflicts, such as incoming ones during an import, copy their
                    // current values.
                    conflictValue.SetColumn(col.PropertyName, source.es.IsDeleted ? source.GetOriginalColumnValue(col.PropertyName) : source.GetColumn(col.PropertyName));
                }
            }

            conflictHereCollection.Save();
            }

            count = 0;
            if(conflictThereCollection != null)
            {
            foreach (ProjectSettings item in ConflictsThat)
            {
                ProjectSettings source = item;

                if (this.SyncProgress != null)
                    this.SyncProgress(this, new DALProgressEventArgs(ConflictsThat.Count, count++, "Updating Conflicts Tables"));

                ProjectSettings conflictValue = conflictThereCollection.AddNew();

                foreach (esColumnMetadata col in source.es.Meta.Columns)
                {
                    conflictValue.SetColumn(col.PropertyName, source.es.IsDeleted ? source.GetOriginalColumnValue(col.PropertyName) : source.GetColumn(col.PropertyName));
                }
            }

            conflictThereCollection.Save();
            }

            #region v3.4_Features
            // IsSyncSave stops Save from restamping ModifiedOn with the current time. Otherwise
            // every synced row would look newly modified on the next comparison. It is cleared
            // afterwards so that ordinary saves stamp again.
            this.IsSyncSave = true;
            IncomingCollection.IsSyncSave = true;

            // Each side is saved only when it has pending changes, and its Save writes its
            // tombstones first.
            if (this.IsDirty) this.Save();
            if (IncomingCollection.IsDirty) IncomingCollection.Save();

            this.IsSyncSave = false;
            IncomingCollection.IsSyncSave = false;
            #endregion
            
            sw.Stop();
            Console.WriteLine("Elapsed Time = " + sw.Elapsed.ToString());

            if (this.SyncProgress != null)
                this.SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));

            // Queries are reset so that later loads on either collection start from a fresh query.
            this.QueryReset();
            IncomingCollection.QueryReset();

            // Reports this collection's row count, or the incoming count when this one holds no
            // rows.
            syncStats.FinalRecordCount = this.Count != 0 ? this.Count : IncomingCollection.Count;
            syncStats.ElapsedTime = sw.Elapsed;

            return syncStats;
        }

        #endregion

        #region v3.4_Features

        /// <summary>
        /// Tombstones are saved before the records. Any failure while saving them is passed on, so
        /// the record save does not run.
        /// </summary>
        public override void Save()
        {
            // Save the tombstones first
            try
            {
                this.GetTombstonesCollection().Save();
            }
            catch(Exception) { throw; }

            // Outside a sync save, every modified or dirty row gets ModifiedOn set to now, and
            // added rows also get CreatedOn. These are the values Sync compares with its
            // one-second threshold.
            if (!IsSyncSave)
            {
                foreach (ProjectSettings item in this)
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
        /// Pending tombstone changes are discarded before the records reload, so tombstones and
        /// records are reset together.
        /// </summary>
        public override bool LoadAll()
        {
            this.GetTombstonesCollection().RejectChanges();
            return base.LoadAll();
        }

        /// <summary>
        /// Undoes pending tombstone changes along with the record changes.
        /// </summary>
        public override void RejectChanges()
        {
            this.GetTombstonesCollection().RejectChanges();
            base.RejectChanges();
        }

        #endregion

        /// <summary>
        /// Reloads the collection through LoadAll, which also discards pending tombstone changes,
        /// then keys each row by SettingD. It throws if a row has a null SettingD or if two rows
        /// share the same SettingD.
        /// </summary>
        public Dictionary<System.Guid, ProjectSettings> GetDictionary()
        {
            this.LoadAll();
            Dictionary<System.Guid, ProjectSettings> result = new Dictionary<System.Guid, ProjectSettings>();

            foreach (ProjectSettings item in this)
            {
                result.Add(item.SettingD.Value, item);
            }

            return result;
        }

        /// <summary>
        /// Lazily built query shared by Query, GetDynamicQuery and Load; QueryReset clears it.
        /// </summary>
        private ProjectSettingsQuery query;

        public ProjectSettingsCollection()
        {
        }

        /// <summary>
        /// Copies the row references into a new list; an empty collection gives an empty list.
        /// </summary>
        static public implicit operator List<ProjectSettings>(ProjectSettingsCollection coll)
        {
            List<ProjectSettings> list = new List<ProjectSettings>();

            foreach (ProjectSettings rec in coll)
            {
                list.Add(rec);
            }

            return list;
        }

		#region Protected Overrides

		override protected IMetadata Meta
		{
			get { return ProjectSettingsMetadata.Meta(); }
		}

		/// <summary>
		/// Builds and wires the shared query on first use, as the Query property does, so both
		/// return the same instance.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
        {
            if (this.query == null)
            {
                this.query = new ProjectSettingsQuery();
				this.InitQuery(this.query);
            }

            return this.query;
        }
        /// <summary>
        /// Wraps a loaded DataRow as a typed entity when the collection is populated.
        /// </summary>
        override protected esEntity CreateEntityForCollection(DataRow row)
        {
            return new ProjectSettings(row);
        }
		override protected esEntity CreateEntity()
		{
			return new ProjectSettings();
		}

		#endregion
        		
		[BrowsableAttribute( false )]
		public ProjectSettingsQuery Query
        {
           get
           {
               if (this.query == null)
               {
                   this.query = new ProjectSettingsQuery();
                   this.InitQuery(this.query);
               }
           
               return this.query;
           }
        }
		
		/// <summary>
		/// The next access through Query or GetDynamicQuery builds a new query.
		/// </summary>
		public void QueryReset()
        {
            this.query = null;
        }
		
		/// <summary>
		/// Adopts the caller's query, wires it to this collection and loads through it. The query
		/// then stays in use until QueryReset.
		/// </summary>
		public bool Load(ProjectSettingsQuery query)
        {
			this.query = query;
			this.InitQuery(this.query);
            return this.Query.Load();
        }
		
		/// <summary>
		/// Returns the new row typed as ProjectSettings; it is written to the store when the
		/// collection is saved.
		/// </summary>
		public  ProjectSettings AddNew()
        {
            ProjectSettings entity = base.AddNewEntity() as ProjectSettings;
        
            return entity;
        }

		/// <summary>
		/// Typed wrapper over the base lookup; the as cast gives null for anything that is not a
		/// ProjectSettings.
		/// </summary>
		public  ProjectSettings FindByPrimaryKey(System.Guid settingD)
        {
            return base.FindByPrimaryKey(settingD) as ProjectSettings;
        }


		#region IEnumerable<ProjectSettings> Members

		/// <summary>
		/// Typed enumeration over the base collection; an item that is not a ProjectSettings comes
		/// out as null.
		/// </summary>
		IEnumerator<ProjectSettings> IEnumerable<ProjectSettings>.GetEnumerator()
		{
			foreach (object obj in ((IEnumerable)this))
			{
				yield return obj as ProjectSettings;
			}
		}

		#endregion
		
	}
}
