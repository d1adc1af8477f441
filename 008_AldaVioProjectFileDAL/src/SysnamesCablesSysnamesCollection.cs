/*
 * Holds link rows with query helpers and a two-way merge against another collection of the same
 * table. Sync reloads both sides into maps keyed by SysCabSysGUID and applies tombstones from both
 * sides to build delete lists. It then compares the remaining keys and ModifiedOn values to build
 * add and replace lists, and applies those lists according to SyncDirection. Conflicting rows are
 * copied into optional conflict collections. Both sides are saved with isSyncSave set, so Save
 * keeps the copied timestamps. The tombstone collection is created lazily and shares this
 * collection's connection: entity MarkAsDeleted fills it, Save writes it before the rows, and
 * LoadAll and RejectChanges discard its pending changes.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Diagnostics.Contracts;
using System.Runtime.CompilerServices;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("SysnamesCablesSysnamesCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class SysnamesCablesSysnamesCollection : esSysnamesCablesSysnamesCollection, IEnumerable<SysnamesCablesSysnames>
	{
		private SysnamesCablesSysnamesQuery query;

		public SysnamesCablesSysnamesCollection() { }

		/// <summary>
		/// Copies entity references into a new list, so adding or removing rows in the collection
		/// afterwards does not change the list.
		/// </summary>
		public static implicit operator List<SysnamesCablesSysnames>(SysnamesCablesSysnamesCollection coll)
		{
			List<SysnamesCablesSysnames> list = new List<SysnamesCablesSysnames>();

			foreach (SysnamesCablesSysnames entity in coll)
				list.Add(entity);

			return list;
		}

		protected override IMetadata Meta
		{
			get { return SysnamesCablesSysnamesMetadata.Meta(); }
		}

		/// <summary>
		/// Unlike the entity's version, this keeps an existing query, so conditions added through
		/// Query still apply when the base class loads.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new SysnamesCablesSysnamesQuery();
				this.InitQuery(query);
			}

			return this.query;
		}

		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new SysnamesCablesSysnames(row);
		}

		protected override esEntity CreateEntity()
		{
			return new SysnamesCablesSysnames();
		}

		#region Query Logic
		[Browsable(false)]
		public SysnamesCablesSysnamesQuery Query
		{
			get 
			{
				if (this.query == null)
				{
					this.query = new SysnamesCablesSysnamesQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}

		public bool Load(SysnamesCablesSysnamesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion
		/// <summary>
		/// The base class builds the row through CreateEntity, so the cast yields a
		/// SysnamesCablesSysnames.
		/// </summary>
		public SysnamesCablesSysnames AddNew()
		{
			SysnamesCablesSysnames entity = base.AddNewEntity() as SysnamesCablesSysnames;			
			return entity;
		}
		/// <summary>
		/// The key has four parts, and all four must match. Sync passes a source row's four key
		/// values to find its twin on the other side.
		/// </summary>
		public SysnamesCablesSysnames FindByPrimaryKey(Guid sysCabSysGUID, string figureHandle, Guid cableID, Guid sysNameID)
		{
			return base.FindByPrimaryKey(sysCabSysGUID, figureHandle, cableID, sysNameID) as SysnamesCablesSysnames;
		}

        #region IEnumerable< SysnamesCablesSysnames> Members

        /// <summary>
        /// Enumerates through the non-generic enumerator, so the typed collection can be used in
        /// foreach and LINQ.
        /// </summary>
        IEnumerator< SysnamesCablesSysnames> IEnumerable< SysnamesCablesSysnames>.GetEnumerator()
        {
            foreach (SysnamesCablesSysnames obj in (System.Collections.IEnumerable)this)
            {
                yield return obj;
            }
        }

        #endregion


        #region Sync Logic
        public event DALSyncProgressHandler SyncProgress;
        /// <summary>
        /// Created on first use. It holds the tombstones added by entity MarkAsDeleted until Save
        /// writes them.
        /// </summary>
        private SysnamesCablesSysnamesTombstonesCollection tombstonesCollection = null;

        public SysnamesCablesSysnamesTombstonesCollection GetTombstonesCollection()
        {
            if (this.tombstonesCollection == null)
            {
                this.tombstonesCollection = new SysnamesCablesSysnamesTombstonesCollection();
                // Shares this collection's connection, so tombstones are read and written in the
                // same store as the rows.
                this.tombstonesCollection.es.Connection = this.es.Connection;
            }

            return this.tombstonesCollection;
        }


        /// <summary>
        /// When true, Save leaves ModifiedOn and CreatedOn unchanged, so timestamps copied from the
        /// other side survive. Sync sets it on both collections only around their saves.
        /// </summary>
        private bool isSyncSave = false;
        public bool IsSyncSave
        {
            get { return isSyncSave; }
            set { isSyncSave = value; }
        }


        /// <summary>
        /// Merges this collection with IncomingCollection: "This" lists act on this collection and
        /// "That" lists act on the incoming one. The returned counts describe everything the scan
        /// found, even for steps the direction skips. For example, an Export still reports
        /// RecordsAddedHere although nothing is added here.
        /// </summary>
        public SyncStats Sync(SysnamesCablesSysnamesCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective, SysnamesCablesSysnamesCollection conflictHereCollection, SysnamesCablesSysnamesCollection conflictThereCollection)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();


            SyncStats ret = new SyncStats();
            ret.CollectionName = this.es.Destination;


            #region Parameter Validation

            // Only a null incoming collection throws. An empty this collection is allowed.
            if (IncomingCollection == null)
                throw new NullReferenceException("IncomingCollection cannot be null");

            // An import from an empty incoming collection returns zeroed stats and changes
            // nothing.
            if (syncDirection == SyncDirection.Import && !IncomingCollection.LoadAll())
                return ret;

            // Under CopyToCoflictdb, both conflict collections must be given. If either is null,
            // the method returns stats holding only CollectionName and changes nothing. Other
            // directives do not check these arguments.
            if (conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
                 return ret;

            if (conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
                return ret;
            #endregion

         
            if (this.SyncProgress != null)
                this.SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Sync Scan"));

            // Change Tracking Lists
            List<SysnamesCablesSysnames> ThisDeleteList = new List<SysnamesCablesSysnames>();
            // The two conflict lists hold rows that a tombstone deletes even though they were
            // modified after the tombstone's DeletedDate.
            List<SysnamesCablesSysnames> ThatDeleteList = new List<SysnamesCablesSysnames>();
            List<SysnamesCablesSysnames> AddToThisList = new List<SysnamesCablesSysnames>();
            List<SysnamesCablesSysnames> AddToThatList = new List<SysnamesCablesSysnames>();
            List<SysnamesCablesSysnames> ReplaceInThisList = new List<SysnamesCablesSysnames>();
            List<SysnamesCablesSysnames> ReplaceInThatList = new List<SysnamesCablesSysnames>();
            List<SysnamesCablesSysnames> ConflictsThis = new List<SysnamesCablesSysnames>();
            List<SysnamesCablesSysnames> ConflictsThat = new List<SysnamesCablesSysnames>();


            // Copy Table Dictionaries for faster searches
            Dictionary<Guid, SysnamesCablesSysnames> thisTable = this.GetDictionary();
            // GetDictionary calls LoadAll, so both sides are reloaded from their stores before the
            // maps are built.
            Dictionary<Guid, SysnamesCablesSysnames> thatTable = IncomingCollection.GetDictionary();


            #region Populate Deleted Lists
            // Get the Tombstones Table and Sync it
            SysnamesCablesSysnamesTombstonesCollection thisTombstone = this.GetTombstonesCollection();
            SysnamesCablesSysnamesTombstonesCollection thatTombstones = IncomingCollection.GetTombstonesCollection();

            // The queries are reset before LoadAll, so each tombstone table is read in full rather
            // than under an earlier condition.
            thisTombstone.QueryReset();
            thatTombstones.QueryReset();

            thisTombstone.LoadAll();
            thatTombstones.LoadAll();

            // Tombstones from this side are applied to both maps. For example, if row G is deleted
            // here at 10:00 and still exists there with ModifiedOn 10:05, G goes into
            // ConflictsThat and ThatDeleteList. It is still deleted, only recorded as a conflict
            // as well.
            foreach (SysnamesCablesSysnamesTombstones tombstone in thisTombstone)
            {
                var t = tombstone;
                if (!t.DeletedPK.HasValue) continue;
                if (thisTable.ContainsKey(t.DeletedPK.Value))
                {
                    if (thisTable[t.DeletedPK.Value].ModifiedOn > t.DeletedDate)
                    {
                        ConflictsThis.Add(thisTable[t.DeletedPK.Value]);
                    }
                    ThisDeleteList.Add(thisTable[t.DeletedPK.Value]);
                    // Removing the key from the map keeps a deleted row out of the add and replace
                    // scans below.
                    thisTable.Remove(t.DeletedPK.Value);
                }

                if (thatTable.ContainsKey(t.DeletedPK.Value))
                {
                    if (thatTable[t.DeletedPK.Value].ModifiedOn > t.DeletedDate)
                    {
                        ConflictsThat.Add(thatTable[t.DeletedPK.Value]);
                    }
                    ThatDeleteList.Add(thatTable[t.DeletedPK.Value]);
                    thatTable.Remove(t.DeletedPK.Value);
                }
            }

            // Incoming tombstones get the same treatment. A key that the first loop already
            // removed is not found again, so a row deleted on both sides is listed once.
            foreach (SysnamesCablesSysnamesTombstones tombstone in thatTombstones)
            {
                var t = tombstone;
                if (!t.DeletedPK.HasValue) continue;
                if (thisTable.ContainsKey(t.DeletedPK.Value))
                {
                    if (thisTable[t.DeletedPK.Value].ModifiedOn > t.DeletedDate)
                    {
                        ConflictsThis.Add(thisTable[t.DeletedPK.Value]);
                    }
                    ThisDeleteList.Add(thisTable[t.DeletedPK.Value]);
                    thisTable.Remove(t.DeletedPK.Value);
                }

                if (thatTable.ContainsKey(t.DeletedPK.Value))
                {
                    if (thatTable[t.DeletedPK.Value].ModifiedOn > t.DeletedDate)
                    {
                        ConflictsThat.Add(thatTable[t.DeletedPK.Value]);
                    }
                    ThatDeleteList.Add(thatTable[t.DeletedPK.Value]);
                    thatTable.Remove(t.DeletedPK.Value);
                }
            }
            #endregion




            // Calculate Add and Replace Lists
            foreach (KeyValuePair<Guid, SysnamesCablesSysnames> item in thisTable)
            {
                var h = item;
                // A key found only here is added there. A key on both sides is replaced there only
                // when this copy is newer by more than one second. For example, 10:00:02 against
                // 10:00:00.5 differs by 1.5 s and replaces, while 10:00:01 against 10:00:00.5
                // differs by 0.5 s and changes nothing. If either ModifiedOn is null, the lifted
                // comparison is false and nothing is replaced.
                if (!thatTable.ContainsKey(h.Key))
                {
                    AddToThatList.Add(h.Value);
                }
                if (thatTable.ContainsKey(h.Key))
                {
                    if (h.Value.ModifiedOn > thatTable[h.Key].ModifiedOn)
                    {
                        var dt = (DateTime)h.Value.ModifiedOn - (DateTime)thatTable[h.Key].ModifiedOn;
                        if (dt.TotalSeconds > 1.0)
                            ReplaceInThatList.Add(thisTable[h.Key]);
                    }
                }

            }
            // Mirrors the scan above with the sides swapped. A key on both sides can land in at
            // most one replace list, because only the strictly newer copy qualifies.
            foreach (KeyValuePair<Guid, SysnamesCablesSysnames> item in thatTable)
            {
                var t = item;
                if (!thisTable.ContainsKey(t.Key))
                {
                    AddToThisList.Add(t.Value);
                }
                if (thisTable.ContainsKey(t.Key))
                {
                    if (t.Value.ModifiedOn > thisTable[t.Key].ModifiedOn)
                    {
                        var dt = (DateTime)t.Value.ModifiedOn - (DateTime)thisTable[t.Key].ModifiedOn;
                        if (dt.TotalSeconds > 1.0)
                            ReplaceInThisList.Add(thatTable[t.Key]);
                    }
                }

            }

            // The counts are taken before any list is applied, so they do not depend on
            // syncDirection.
            ret.CollectionName = this.es.Destination;
            ret.RecordsAddedHere = AddToThisList.Count;
            ret.RecordsAddedThere = AddToThatList.Count;
            ret.RecordsConflictingHere = ConflictsThis.Count;
            ret.RecordsConflictingThere = ConflictsThat.Count;
            ret.RecordsDeletedHere = ThisDeleteList.Count;
            ret.RecordsDeletedThere = ThatDeleteList.Count;
            ret.RecordsUpdatedHere = ReplaceInThisList.Count;
            ret.RecordsUpdatedThere = ReplaceInThatList.Count;
            ret.SyncDirection = syncDirection;

            Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count);
            Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);
            Console.WriteLine("AddToThisList = " + AddToThisList.Count);
            Console.WriteLine("AddToThatList = " + AddToThatList.Count);
            Console.WriteLine("ReplaceinThisList = " + ReplaceInThisList.Count);
            Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);
            Console.WriteLine("ConflictsThis = " + ConflictsThis.Count);
            Console.WriteLine("ConflictsThat = " + ConflictsThat.Count);
            Console.WriteLine("Elapsed Time to scan for changes = " + sw.Elapsed.ToString());


            int i = 0;
            #region Process this Sync Queue
            // Mark as deleted
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                // Rows are only marked deleted here and are written by the final Save. Each
                // MarkAsDeleted also adds a tombstone to its own collection unless the store
                // already holds one for that key.
                foreach (SysnamesCablesSysnames entity in ThisDeleteList)
                {
                    var e = entity;
                    e.MarkAsDeleted();
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                foreach (SysnamesCablesSysnames entity in ThatDeleteList)
                {
                    var e = entity;
                    e.MarkAsDeleted();
                }
            }

            i = 0;
            // Add
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                foreach (SysnamesCablesSysnames entity in AddToThisList)
                {
                    var e = entity;
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(AddToThisList.Count, i++, "Adding Items in This"));
                    // Every column is copied after the two foreign keys, key columns included, so
                    // the new row keeps the source's SysCabSysGUID and the next Sync treats the
                    // two rows as the same row.
                    SysnamesCablesSysnames newEntity = this.AddNew();
                     
                    newEntity.CableID = e.CableID;
                    newEntity.SysNameID = e.SysNameID;
                    foreach (esColumnMetadata col in e.es.Meta.Columns)
                    {
                        newEntity.SetColumn(col.PropertyName, e.GetColumn(col.PropertyName));
                    }
                }
            }
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                i = 0;
                foreach (SysnamesCablesSysnames entity in AddToThatList)
                {
                    var e = entity;
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(AddToThatList.Count, i++, "Adding Items in That"));
                    // Adds into the incoming collection the same way, so the row will exist on
                    // both sides after its Save.
                    SysnamesCablesSysnames newEntity = IncomingCollection.AddNew();                    
                    newEntity.CableID = e.CableID;
                    newEntity.SysNameID = e.SysNameID;
                    foreach (esColumnMetadata col in e.es.Meta.Columns)
                    {
                        newEntity.SetColumn(col.PropertyName, e.GetColumn(col.PropertyName));
                    }
                }
            }

            // Replace
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                i = 0;
                foreach (SysnamesCablesSysnames entity in ReplaceInThisList)
                {
                    var e = entity;
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(ReplaceInThisList.Count, i++, "Replacing Items in This"));
                    // Finds the twin by its four-part key and overwrites only the non-key columns.
                    // The Guid casts throw if any of those key values is null.
                    SysnamesCablesSysnames replaceEntity = (SysnamesCablesSysnames)this.FindByPrimaryKey(
                        (Guid)e.SysCabSysGUID, e.FigureHandle, (Guid)e.CableID, (Guid)e.SysNameID);
                    foreach (esColumnMetadata col in e.es.Meta.Columns)
                    {
                        if (!col.IsInPrimaryKey)
                            replaceEntity.SetColumn(col.PropertyName, e.GetColumn(col.PropertyName));
                    }
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                i = 0;
                foreach (SysnamesCablesSysnames entity in ReplaceInThatList)
                {
                    var e = entity;
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(ReplaceInThatList.Count, i++, "Replacing Items in That"));
                    SysnamesCablesSysnames replaceEntity = (SysnamesCablesSysnames)IncomingCollection.FindByPrimaryKey(
                        (Guid)e.SysCabSysGUID, e.FigureHandle, (Guid)e.CableID, (Guid)e.SysNameID
                        );
                    foreach (esColumnMetadata col in e.es.Meta.Columns)
                    {
                        if (!col.IsInPrimaryKey)
                            replaceEntity.SetColumn(col.PropertyName, e.GetColumn(col.PropertyName));
                    }
                }
            }

            // Conflict Queue
            i = 0;
            // Conflicts are copied into any conflict collection that is given, whatever the
            // directive. Rows already marked deleted above contribute their original column
            // values. Each conflict collection is saved right away, before the main collections.
            if (conflictHereCollection != null)
            {
                foreach (SysnamesCablesSysnames entity in ConflictsThis)
                {
                    var e = entity;
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(ConflictsThis.Count, i++, "Updating Conflicts Tables"));
                    SysnamesCablesSysnames newEntity = conflictHereCollection.AddNew();
                    foreach (esColumnMetadata col in e.es.Meta.Columns)
                    {
                        newEntity.SetColumn(col.PropertyName, e.es.IsDeleted ? e.GetOriginalColumnValue(col.PropertyName) : e.GetColumn(col.PropertyName));
                    }
                }
                conflictHereCollection.Save();
            }

            i = 0;
            if (conflictThereCollection != null)
            {
                foreach (SysnamesCablesSysnames entity in ConflictsThat)
                {
                    var e = entity;
                    if (this.SyncProgress != null)
                        this.SyncProgress(this, new DALProgressEventArgs(ConflictsThat.Count, i++, "Updating Conflicts Tables"));
                    SysnamesCablesSysnames newEntity = conflictThereCollection.AddNew();
                    foreach (esColumnMetadata col in e.es.Meta.Columns)
                    {
                        newEntity.SetColumn(col.PropertyName, e.es.IsDeleted ? e.GetOriginalColumnValue(col.PropertyName) : e.GetColumn(col.PropertyName));
                    }
                }
                conflictThereCollection.Save();
            }
            #endregion




            // Save the Collection
            this.isSyncSave = true;
            // Both flags are set before either save, so neither Save overwrites the ModifiedOn and
            // CreatedOn values that came from the other side. A collection is saved only if it has
            // pending changes.
            IncomingCollection.isSyncSave = true;
            if (this.IsDirty) this.Save();
            if (IncomingCollection.IsDirty) IncomingCollection.Save();
            // Cleared again so that ordinary saves stamp timestamps once more.
            this.isSyncSave = false;
            IncomingCollection.isSyncSave = false;
            sw.Stop();

            Console.WriteLine("Elapsed Time = " + sw.Elapsed.ToString());
            // The final progress event always reports a total of 10 and a current value of 0.
            if (this.SyncProgress != null)
                this.SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));


            this.QueryReset();
            IncomingCollection.QueryReset();

            // Reports this collection's row count, or the incoming count when this collection is
            // empty.
            ret.FinalRecordCount = this.Count != 0 
                ? this.Count 
                : IncomingCollection.Count;
            ret.ElapsedTime = sw.Elapsed;
            return ret;
        }


        /// <summary>
        /// Tombstones are saved first, and any failure there is passed on, so the row save does not
        /// run. Outside a sync, modified or dirty rows get a new ModifiedOn and added rows get a
        /// CreatedOn.
        /// </summary>
        public override void Save()
        {
            try
            {
                GetTombstonesCollection().Save();
            }
            catch (Exception)
            {
                throw;
            }

            if (!isSyncSave)
            {
                foreach (SysnamesCablesSysnames item in this)
                {
                    // Outside a sync, rows that are modified or dirty get the current local time
                    // as ModifiedOn, and added rows also get CreatedOn.
                    if (item.es.IsModified) item.ModifiedOn = System.DateTime.Now;
                    if (item.es.IsDirty) item.ModifiedOn = System.DateTime.Now;
                    if (item.es.IsAdded) item.CreatedOn = System.DateTime.Now;

                }
            }
            base.Save();
        }


        public override bool LoadAll()
        {
            // Discards pending tombstones before reloading, so a reload also drops tombstones for
            // deletions that were never saved.
            GetTombstonesCollection().RejectChanges();
            return base.LoadAll();
        }

        public override void RejectChanges()
        {
            // Tombstones are rolled back together with the rows, so a rejected deletion leaves no
            // tombstone behind.
            GetTombstonesCollection().RejectChanges();
            base.RejectChanges();
        }

        public Dictionary<Guid, SysnamesCablesSysnames> GetDictionary()
        {
            // Reloads from the store, then keys each row by SysCabSysGUID alone. Two rows with the
            // same GUID make Dictionary.Add throw, and a null GUID makes the cast throw.
            this.LoadAll();
            Dictionary<Guid, SysnamesCablesSysnames> list = new Dictionary<Guid, SysnamesCablesSysnames>();
            foreach (SysnamesCablesSysnames item in this)
            {
                list.Add((Guid)item.SysCabSysGUID, item);
            }
            return list;
        }
        #endregion
    }
}
