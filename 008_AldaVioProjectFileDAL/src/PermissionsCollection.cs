/*
 * Holds a set of Permissions rows and merges it with another such collection, keyed by PermGUID.
 * Sync reloads both sides and their tombstone collections, whose DeletedPK and DeletedDate record
 * deletions. It sorts rows into delete, add, replace and conflict lists by comparing keys,
 * deletion dates and ModifiedOn, then applies those lists to one or both sides according to
 * SyncDirection and saves. Save writes this collection's tombstones before its rows and, outside a
 * sync, stamps audit timestamps. The query and tombstone collections are created lazily and kept
 * in fields, and QueryReset drops the query so that the next load builds a new one.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml;
using System.Diagnostics;
using System.Linq;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("PermissionsCollection")]
	public class PermissionsCollection : esPermissionsCollection, IEnumerable<Permissions>
	{
        /// <summary>
        /// Created on the first call to GetTombstonesCollection and reused after that, so its
        /// pending changes persist across calls until they are saved or rejected.
        /// </summary>
        private PermissionsTombstonesCollection tombstonesCollection;
        /// <summary>
        /// Backing delegate for SyncProgress; it is null while no listener is registered, which is
        /// why each raise is guarded.
        /// </summary>
        private DALSyncProgressHandler gi;
        /// <summary>
        /// While true, Save skips the ModifiedOn and CreatedOn stamping; Sync sets it on both
        /// collections only around its final saves.
        /// </summary>
        private bool isSyncSave;
        /// <summary>
        /// Shared by GetDynamicQuery, Query and Load; a null value means the next access builds and
        /// hooks up a fresh PermissionsQuery.
        /// </summary>
        private PermissionsQuery query;
        
        /// <summary>
        /// Register listener to catch progression events
        /// </summary>
        public event DALSyncProgressHandler SyncProgress
        {
            add { gi += value; }
            remove { gi -= value; }
        }

        /// <summary>
        /// Retrieve the Tombstones metadata for this collection
        /// </summary>
        /// <returns>PermissionsTombstones Collection</returns>
        public PermissionsTombstonesCollection GetTombstonesCollection()
        {
            // The tombstone collection takes the connection this collection has at the first call;
            // a later change to es.Connection is not copied to it.
            if (tombstonesCollection == null)
            {
                tombstonesCollection = new PermissionsTombstonesCollection();
                tombstonesCollection.es.Connection = es.Connection;
            }
            return tombstonesCollection;
        }

        public bool IsSyncSave
        {
            set { isSyncSave = value; }
            get { return isSyncSave; }
        }

        /// <summary>
        /// Merges this collection (This, here) with IncomingCollection (That, there) and returns
        /// counts of what it found. Both sides are reloaded through GetDictionary, so unsaved edits
        /// in either are discarded before the scan. A tombstone on either side removes the row with
        /// that key from both sides. A remaining row that is absent on the other side is copied
        /// there, and a row that is newer by more than one second overwrites the other side's
        /// non-key columns. Import changes only this side, Export only the incoming side, and
        /// Bidirectional changes both.
        /// </summary>
        public SyncStats Sync(PermissionsCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective, PermissionsCollection conflictHereCollection, PermissionsCollection conflictThereCollection)
        {
            Stopwatch s1 = new Stopwatch();
            s1.Start();
            SyncStats stats = new SyncStats();
            stats.CollectionName = es.Destination;

            // A null incoming collection is rejected with an exception before anything is loaded.
            if (IncomingCollection == null) throw new NullReferenceException("IncomingCollection cannot be null");
            // An import with nothing incoming, or a CopyToCoflictdb directive without both
            // conflict collections, returns empty stats before anything else is loaded or changed.
            if (syncDirection == SyncDirection.Import && !IncomingCollection.LoadAll()) return stats;
            if (conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb) return stats;
            if (conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb) return stats;

            // Count here is this collection's row count before the reload done by GetDictionary
            // below.
            if (gi != null) gi(this, new DALProgressEventArgs(Count, 0, "Beginning Sync Scan"));

            // Each list collects entities by their role in the merge; neither collection is
            // changed until all four scans finish.
            List<Permissions> ThisDeleteList = new List<Permissions>();
            List<Permissions> ThatDeleteList = new List<Permissions>();
            List<Permissions> AddToThisList = new List<Permissions>();
            List<Permissions> AddToThatList = new List<Permissions>();
            List<Permissions> ReplaceInThisList = new List<Permissions>();
            List<Permissions> ReplaceInThatList = new List<Permissions>();
            List<Permissions> ConflictsThis = new List<Permissions>();
            List<Permissions> ConflictsThat = new List<Permissions>();
            
            // Both calls reload their collections from the database; a null or repeated PermGUID
            // makes GetDictionary throw.
            System.Collections.Generic.Dictionary<Guid, Permissions> ThisCollection = GetDictionary(); ;
            System.Collections.Generic.Dictionary<Guid, Permissions> ThatCollection = IncomingCollection.GetDictionary(); ;
            PermissionsTombstonesCollection ThisTombs = GetTombstonesCollection();
            PermissionsTombstonesCollection ThatTombs = IncomingCollection.GetTombstonesCollection();
            // Each tombstone collection drops its stored query, so LoadAll builds a new query
            // object for this load.
            ThisTombs.QueryReset();
            ThatTombs.QueryReset();
            ThisTombs.LoadAll();
            ThatTombs.LoadAll();

            // A row whose key appears in a tombstone is queued for deletion and removed from its
            // dictionary, so the add and replace scans below never see it. If the row was modified
            // after the deletion date it is also recorded as a conflict, but it is still deleted.
            // Example: deleted at 10:00 and modified at 10:05 on this side, so it goes to both
            // ConflictsThis and ThisDeleteList.
            foreach (PermissionsTombstones tomb in ThisTombs)
            {
                PermissionsTombstones x = tomb;

                if (x.DeletedPK.HasValue)
                {
                    if (ThisCollection.ContainsKey(x.DeletedPK.Value))
                    {
                        if (ThisCollection[x.DeletedPK.Value].ModifiedOn > x.DeletedDate)
                        {
                            ConflictsThis.Add(ThisCollection[x.DeletedPK.Value]);
                        }
                        ThisDeleteList.Add(ThisCollection[x.DeletedPK.Value]);
                        // Removing the key also keeps a matching tombstone on the other side from
                        // queueing the same row a second time.
                        ThisCollection.Remove(x.DeletedPK.Value);
                    }

                    if (ThatCollection.ContainsKey(x.DeletedPK.Value))
                    {
                        if (ThatCollection[x.DeletedPK.Value].ModifiedOn > x.DeletedDate)
                        {
                            ConflictsThat.Add(ThatCollection[x.DeletedPK.Value]);
                        }
                        ThatDeleteList.Add(ThatCollection[x.DeletedPK.Value]);
                        ThatCollection.Remove(x.DeletedPK.Value);
                    }
                }
            }

            // Applies the same rules to tombstones recorded on the incoming side, so a deletion
            // made on either side reaches both.
            foreach (PermissionsTombstones tomb in ThatTombs)
            {
                PermissionsTombstones x = tomb;

                if (x.DeletedPK.HasValue)
                {
                    if (ThisCollection.ContainsKey(x.DeletedPK.Value))
                    {
                        if (ThisCollection[x.DeletedPK.Value].ModifiedOn > x.DeletedDate)
                        {
                            ConflictsThis.Add(ThisCollection[x.DeletedPK.Value]);
                        }
                        ThisDeleteList.Add(ThisCollection[x.DeletedPK.Value]);
                        ThisCollection.Remove(x.DeletedPK.Value);
                    }

                    if (ThatCollection.ContainsKey(x.DeletedPK.Value))
                    {
                        if (ThatCollection[x.DeletedPK.Value].ModifiedOn > x.DeletedDate)
                        {
                            ConflictsThat.Add(ThatCollection[x.DeletedPK.Value]);
                        }
                        ThatDeleteList.Add(ThatCollection[x.DeletedPK.Value]);
                        ThatCollection.Remove(x.DeletedPK.Value);
                    }
                }
            }

            // Rows found only on this side are queued for copying to the incoming side. Shared
            // rows are queued to replace the incoming copy only when this side's ModifiedOn is
            // more than one second later.
            foreach (KeyValuePair<Guid, Permissions> kvp in ThisCollection)
            {
                KeyValuePair<Guid, Permissions> x = kvp;

                if (!ThatCollection.ContainsKey(x.Key))
                {
                    AddToThatList.Add(x.Value);
                }

                if (ThatCollection.ContainsKey(x.Key))
                {
                    if (x.Value.ModifiedOn > ThatCollection[x.Key].ModifiedOn)
                    {
                        // The lifted > above is false if either ModifiedOn is null, so both have
                        // values here. Example: 10:00:02.5 against 10:00:01.0 gives 1.5 s and is
                        // queued; 10:00:01.8 against 10:00:01.0 gives 0.8 s and is not.
                        TimeSpan t = x.Value.ModifiedOn.Value - ThatCollection[x.Key].ModifiedOn.Value;
                        if (t.TotalSeconds > 1.00d)
                            ReplaceInThatList.Add(ThisCollection[x.Key]);
                    }
                }
            }

            // Mirror of the scan above for the rows of the incoming side.
            foreach (KeyValuePair<Guid, Permissions> kvp in ThatCollection)
            {
                KeyValuePair<Guid, Permissions> x = kvp;

                if (!ThisCollection.ContainsKey(x.Key))
                {
                    AddToThisList.Add(x.Value);
                }

                if (ThisCollection.ContainsKey(x.Key))
                {
                    if (x.Value.ModifiedOn > ThisCollection[x.Key].ModifiedOn)
                    {
                        TimeSpan t = x.Value.ModifiedOn.Value - ThisCollection[x.Key].ModifiedOn.Value;
                        if (t.TotalSeconds > 1.00d)
                            ReplaceInThisList.Add(ThatCollection[x.Key]);
                    }
                }
            }

            // The stats count every list whatever the direction, so an Import still reports what
            // was found for the other side.
            stats.CollectionName = es.Destination;
            stats.RecordsAddedHere = AddToThisList.Count;
            stats.RecordsAddedThere = AddToThatList.Count;
            stats.RecordsConflictingHere = ConflictsThis.Count;
            stats.RecordsConflictingThere = ConflictsThat.Count;
            stats.RecordsDeletedHere = ThisDeleteList.Count;
            stats.RecordsDeletedThere = ThatDeleteList.Count;
            stats.RecordsUpdatedHere = ReplaceInThisList.Count;
            stats.RecordsUpdatedThere = ReplaceInThatList.Count;
            stats.SyncDirection = syncDirection;

            Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count);
            Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);
            Console.WriteLine("AddToThisList = " + AddToThisList.Count);
            Console.WriteLine("AddToThatList = " + AddToThatList.Count);
            Console.WriteLine("ReplaceinThisList = " + ReplaceInThisList.Count);
            Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);
            Console.WriteLine("ConflictsThis = " + ConflictsThis.Count);
            Console.WriteLine("ConflictsThat = " + ConflictsThat.Count);
            Console.WriteLine("Elapsed Time to scan for changes = " + s1.Elapsed.ToString());


            int i = 0;

            // Deletions are only marked here; they reach the database in the saves at the end.
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                foreach (Permissions x in ThisDeleteList)
                {
                    x.MarkAsDeleted();
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                foreach (Permissions x in ThatDeleteList)
                {
                    x.MarkAsDeleted();
                }
            }

            i = 0;

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                foreach (Permissions x in AddToThisList)
                {
                    // Progress events report the list size and the zero-based index of the item
                    // being handled.
                    if (gi != null) gi(this, new DALProgressEventArgs(AddToThisList.Count,i++, "Adding Items in This"));
                    // The new entity gets every column, primary key included, so the copy keeps
                    // the same PermGUID as its source.
                    Permissions y = this.AddNew();
                    foreach (esColumnMetadata c in x.es.Meta.Columns)
                    {
                        y.SetColumn(c.PropertyName, x.GetColumn(c.PropertyName));
                    }
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                i = 0;
                foreach (Permissions x in AddToThatList)
                {
                    if (gi != null) gi(this, new DALProgressEventArgs(AddToThatList.Count, i++, "Adding Items in That"));
                    Permissions y = IncomingCollection.AddNew();
                    foreach (esColumnMetadata c in x.es.Meta.Columns)
                    {
                        y.SetColumn(c.PropertyName, x.GetColumn(c.PropertyName));
                    }
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                i = 0;
                foreach (Permissions x in ReplaceInThisList)
                {
                    if (gi != null) gi(this, new DALProgressEventArgs(ReplaceInThisList.Count, i++, "Replacing Items in This"));
                    // The key was found in both dictionaries, so the row exists here; only its
                    // non-key columns are overwritten.
                    Permissions y = this.FindByPrimaryKey(x.PermGUID.Value);
                    foreach (esColumnMetadata c in x.es.Meta.Columns)
                    {
                        if (!c.IsInPrimaryKey) y.SetColumn(c.PropertyName, x.GetColumn(c.PropertyName));
                    }
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                i = 0;
                foreach (Permissions x in ReplaceInThatList)
                {
                    if (gi != null) gi(this, new DALProgressEventArgs(ReplaceInThatList.Count, i++, "Replacing Items in That"));
                    Permissions y = IncomingCollection.FindByPrimaryKey(x.PermGUID.Value);
                    foreach (esColumnMetadata c in x.es.Meta.Columns)
                    {
                        if (!c.IsInPrimaryKey) y.SetColumn(c.PropertyName, x.GetColumn(c.PropertyName));
                    }
                }
            }

            i = 0;
            // Conflict rows are copied and saved whenever a conflict collection is supplied,
            // whatever the ConflictDirective and SyncDirection, and before the main collections
            // are saved.
            if (conflictHereCollection != null)
            {
                foreach (Permissions x in ConflictsThis)
                {
                    if (gi != null) gi(this, new DALProgressEventArgs(ConflictsThis.Count, i++, "Updating Conflicts Tables"));
                    {
                        Permissions y = conflictHereCollection.AddNew();
                        foreach (esColumnMetadata c in x.es.Meta.Columns)
                        {
                            // Rows already marked deleted above are copied from their original
                            // column values instead of their current ones.
                            y.SetColumn(c.PropertyName, x.es.IsDeleted ? x.GetOriginalColumnValue(c.PropertyName) : x.GetColumn(c.PropertyName));
                        }
                    }
                }

                conflictHereCollection.Save();
            }

            i = 0;
            if (conflictThereCollection != null)
            {
                foreach (Permissions x in ConflictsThat)
                {
                    if (gi != null) gi(this, new DALProgressEventArgs(ConflictsThat.Count, i++, "Updating Conflicts Tables"));
                    {
                        Permissions y = conflictThereCollection.AddNew();
                        foreach (esColumnMetadata c in x.es.Meta.Columns)
                        {
                            y.SetColumn(c.PropertyName, x.es.IsDeleted ? x.GetOriginalColumnValue(c.PropertyName) : x.GetColumn(c.PropertyName));
                        }
                    }
                }

                conflictThereCollection.Save();
            }
            
            // Flagging both sides keeps Save from stamping DateTime.Now over copied ModifiedOn and
            // CreatedOn values. A fresh stamp would make each copy newer than its source, and the
            // next Sync would copy it back.
            isSyncSave = true;
            IncomingCollection.isSyncSave = true;

            // Each side is saved only if it has pending changes; each Save also writes that side's
            // tombstone collection first.
            if (this.IsDirty) this.Save();
            if (IncomingCollection.IsDirty) IncomingCollection.Save();

            isSyncSave = false;
            IncomingCollection.isSyncSave = false;

            s1.Stop();

            Console.WriteLine("Elapsed Time = " + s1.Elapsed.ToString());
            if (gi != null) gi(this, new DALProgressEventArgs(10, 0, "Done"));
            // Clears the stored queries on both sides so later loads build new ones; the loaded
            // rows remain.
            this.QueryReset();
            IncomingCollection.QueryReset();
            // Uses this side's count, or the incoming side's count when this side has no rows.
            stats.FinalRecordCount = this.Count != 0 ? this.Count : IncomingCollection.Count;

            stats.ElapsedTime = s1.Elapsed;

            return stats;
        }

        /// <summary>
        /// Saves pending tombstones first and passes on any failure there, then stamps ModifiedOn on
        /// changed rows and CreatedOn on new rows unless a sync save is in progress.
        /// </summary>
        public override void Save()
		{
            try
            {
                GetTombstonesCollection().Save();
            }
            catch (Exception) { throw; }

            // The timestamps are set before base.Save so that they are written along with the
            // rows.
            if (!isSyncSave)
            {
                foreach (Permissions p in this)
                {
                    if (p.es.IsModified) p.ModifiedOn = DateTime.Now;
                    if (p.es.IsDirty) p.ModifiedOn = DateTime.Now;

                    if (p.es.IsAdded)
                    {
                        p.CreatedOn = DateTime.Now;
                    }
                }
            }

            base.Save();
		}
		
		public override bool LoadAll()
		{
            // Unsaved tombstone changes are discarded before the rows are reloaded.
            GetTombstonesCollection().RejectChanges();
            return base.LoadAll();
		}

        public override void RejectChanges()
        {
            // Tombstone changes are rolled back together with the row changes.
            this.GetTombstonesCollection().RejectChanges();
            base.RejectChanges();
        }

        /// <summary>
        /// Reloads the whole collection first, so any unsaved changes are lost, then maps each
        /// PermGUID to its entity. A row with a null PermGUID or a repeated key throws.
        /// </summary>
        public Dictionary<System.Guid, Permissions> GetDictionary()
        {
            this.LoadAll();

            Dictionary<System.Guid, Permissions> Lookup = new Dictionary<System.Guid, Permissions>();

            foreach (Permissions x in this)
            {
                Lookup.Add(x.PermGUID.Value, x);
            }

            return Lookup;
        }

		public PermissionsCollection()
		{
		}

		#region IEnumerable<Permissions> Members
		
		/// <summary>
		/// Each element is cast with as, so an element that is not a Permissions is yielded as
		/// null.
		/// </summary>
		IEnumerator<Permissions> IEnumerable<Permissions>.GetEnumerator()
		{
            foreach (object entity in this as IEnumerable)
                yield return entity as Permissions;
		}
		
		#endregion
		
		#region Explicit Casting
		
		/// <summary>
		/// Copies the entity references into a new list; a null collection throws when foreach
		/// enumerates it.
		/// </summary>
		static public implicit operator List<Permissions>(PermissionsCollection coll)
		{
            List<Permissions> list = new List<Permissions>();

            foreach (Permissions emp in coll)
            {
                list.Add(emp);
            }

            return list;
		}

		#endregion

		#region Protected Methods
		
		protected override IMetadata Meta
		{
			get
			{
				return PermissionsMetadata.Meta();
			}
		}	
		
		/// <summary>
		/// Built lazily and hooked to this collection through InitQuery; it shares the field with
		/// the Query property.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new PermissionsQuery();
				InitQuery(this.query);
			}
			return this.query;
		}

		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new Permissions(row);
		}
		
		protected override esEntity CreateEntity()
		{
			return new Permissions();
		}
		
		#endregion

		[BrowsableAttribute( false )]
		public PermissionsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new PermissionsQuery();
					InitQuery(this.query);
				}
			
				return this.query;
			}
		}
		
		/// <summary>
		/// The given query replaces the stored one and is hooked to this collection before it
		/// loads, so Query returns it afterwards.
		/// </summary>
		public bool Load
		(
			PermissionsQuery query
		)
		{
			this.query = query;
			InitQuery(this.query);    
			return this.Query.Load();
		}

        /// <summary>
        /// The next access to Query or GetDynamicQuery builds a new query; loaded rows are not
        /// touched.
        /// </summary>
        public void QueryReset()
        {
            this.query = null;
        }

        public Permissions AddNew()
        {
            Permissions entity = base.AddNewEntity() as Permissions;

            return entity;
        }

        /// <summary>
        /// The as cast yields null when the base lookup returns no Permissions entity.
        /// </summary>
        public Permissions FindByPrimaryKey(System.Guid permGUID)
        {
            return base.FindByPrimaryKey(permGUID) as Permissions;
        }
	}
}
