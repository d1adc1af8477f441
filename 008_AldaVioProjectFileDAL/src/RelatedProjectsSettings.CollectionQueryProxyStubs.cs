/*
 * Defines the collection, query and serialization proxy types for RelatedProjectsSettings records
 * on EntitySpaces, and adds two-way sync to the collection. Sync loads this collection and an
 * incoming one into dictionaries keyed by RelProjSetGUID. It applies the tombstones of both sides
 * as deletions, then compares ModifiedOn values to plan additions and replacements in each
 * direction, and copies conflicting records into optional conflict collections. It then saves both
 * sides with isSyncSave set, so the Save override keeps the copied timestamps instead of stamping
 * the current time. The proxy stubs wrap entities and collections, including deleted rows, for
 * serialization and rebuild a collection from them.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Adds query caching, tombstone tracking, timestamp stamping on Save and record-level sync to
	/// the EntitySpaces collection.
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlType("RelatedProjectsSettingsCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class RelatedProjectsSettingsCollection : esRelatedProjectsSettingsCollection, IEnumerable<RelatedProjectsSettings>
	{
		/// <summary>
		/// Cached query shared by GetDynamicQuery and Query, so both return the same object; Load
		/// replaces it and QueryReset clears it.
		/// </summary>
		private RelatedProjectsSettingsQuery query;
		/// <summary>
		/// Created on first GetTombstonesCollection call, taking this collection's connection as it
		/// is at that moment.
		/// </summary>
		private RelatedProjectsSettingsTombstonesCollection tombstonesCollection;
		/// <summary>
		/// True only while Sync saves both sides; Save skips setting CreatedOn and ModifiedOn while
		/// it is set.
		/// </summary>
		private bool isSyncSave;

		#region Iterator interface methods
		/// <summary>
		/// Builds a new list holding the entities in enumeration order; a null collection throws at
		/// the foreach.
		/// </summary>
		static public implicit operator List<RelatedProjectsSettings>(RelatedProjectsSettingsCollection coll)
		{
			List<RelatedProjectsSettings> list = new List<RelatedProjectsSettings>();

			foreach (RelatedProjectsSettings emp in coll)
				list.Add(emp);

			return list;
		}
		
		#endregion
		
		#region esRelatedProjectsSettingsCollection Members

		protected override IMetadata Meta
		{
			get
			{
				return RelatedProjectsSettingsMetadata.Meta();
			}
		}

		/// <summary>
		/// Creates and initializes the query on first use, so later calls reuse the same instance
		/// and any conditions already set on it.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new RelatedProjectsSettingsQuery();
				base.InitQuery(this.query);
			}
			return this.query;
		}

		/// <summary>
		/// Wraps a DataRow that the base collection loaded into a typed entity.
		/// </summary>
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new RelatedProjectsSettings(row);
		}

		protected override esEntity CreateEntity()
		{
			return new RelatedProjectsSettings();
		}

		#endregion
		
		
		#region Query Logic
		[System.ComponentModel.Browsable(false)]
		public RelatedProjectsSettingsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new RelatedProjectsSettingsQuery();
					base.InitQuery(query);
				}
			
				return this.query;
			}
		}

		/// <summary>
		/// The next access to Query or GetDynamicQuery then builds and initializes a fresh query;
		/// Sync uses this on the tombstone collections before loading them.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}


		/// <summary>
		/// Adopts the caller's query and initializes it against this collection; Query then returns
		/// that same object, so the load runs the caller's conditions.
		/// </summary>
		public bool Load(RelatedProjectsSettingsQuery query)
		{
			this.query = query;
			base.InitQuery(this.query);
			return this.Query.Load();
		}
	

		#endregion

		
		#region IEnumerable<RelatedProjectsSettings> Members

		/// <summary>
		/// Walks the non-generic enumeration and casts each item with "as", so an item of another
		/// type would be yielded as null.
		/// </summary>
		IEnumerator<RelatedProjectsSettings> IEnumerable<RelatedProjectsSettings>.GetEnumerator()
		{
			System.Collections.IEnumerable enumer = this as System.Collections.IEnumerable;

			foreach (object entity in enumer)
				yield return entity as RelatedProjectsSettings;
		}

		#endregion

		#region RelatedProjectsSettings 

		/// <summary>
		/// Sync uses this to append rows copied from the other side.
		/// </summary>
		public RelatedProjectsSettings AddNew()
		{
			RelatedProjectsSettings entity = base.AddNewEntity() as RelatedProjectsSettings;
			
			return entity;
		}

        /// <summary>
        /// The "as" cast gives null when the base lookup returns nothing of this type.
        /// </summary>
        public RelatedProjectsSettings FindByPrimaryKey(System.Guid relProjSetGUID)
        {
            return base.FindByPrimaryKey(relProjSetGUID) as RelatedProjectsSettings;
        }

		#endregion

		#region IDbCommand Syncronization

		/// <summary>
		/// Backing delegate for SyncProgress; Sync checks it for null before each raise.
		/// </summary>
		private DALSyncProgressHandler syncProgressHandler;

        /// <summary>
        /// Synchronized accessors lock on the instance, so concurrent subscribe and unsubscribe
        /// calls do not lose handlers.
        /// </summary>
        public event DALSyncProgressHandler SyncProgress
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                syncProgressHandler += value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                syncProgressHandler -= value;
            }
        }


		/// <summary>
		/// Returns the same tombstones collection on every call, so Save, LoadAll, RejectChanges
		/// and Sync all work on one set of deletion markers.
		/// </summary>
		public RelatedProjectsSettingsTombstonesCollection GetTombstonesCollection()
		{
			if (this.tombstonesCollection == null)
			{
				this.tombstonesCollection = new RelatedProjectsSettingsTombstonesCollection();
                this.tombstonesCollection.es.Connection = this.es.Connection;
            }

            return this.tombstonesCollection;
		}

		/// <summary>
		/// Exposes the flag Sync sets around its saves; setting it to true makes Save keep whatever
		/// timestamps the entities already hold.
		/// </summary>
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
		/// "This" or "Here" is this collection and "That" or "There" is IncomingCollection. Import
		/// changes only this side, Export changes only the incoming side, and Bidirectional changes
		/// both. The returned stats count the planned changes for both sides whatever the
		/// direction.
		/// </summary>
		public SyncStats Sync(
          RelatedProjectsSettingsCollection IncomingCollection, SyncDirection syncDirection,
          ConflictDirective conflictDirective, RelatedProjectsSettingsCollection conflictHereCollection, RelatedProjectsSettingsCollection conflictThereCollection)
        {
            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
			sw.Start();

            SyncStats syncStats = new SyncStats();
            syncStats.CollectionName = es.Destination;

            // Thrown before any loading or progress event, so neither collection is touched.
            if(IncomingCollection == null)
                throw new NullReferenceException("IncomingCollection cannot be null");

            // An import with no incoming data ends here with empty stats, so tombstones on either
            // side are not processed.
            if (syncDirection == SyncDirection.Import && IncomingCollection.LoadAll() == false)
            {
                // Nothing to Sync 
                return syncStats;
            }

            // With the CopyToCoflictdb directive, a missing conflict collection on either side
            // ends the sync with empty stats and no changes.
            if (conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
            {
                return syncStats;
            }

            if (conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
            {
                return syncStats;
            }

            // The count reported here is what this collection holds before the dictionaries below
            // reload it.
            if (this.syncProgressHandler != null) this.syncProgressHandler(this, new DALProgressEventArgs(this.Count, 0, "Beginning Sync Scan"));

            // Eight plan lists, one per kind of change (delete, add, replace, conflict) per side;
            // the changes are applied only after all scans finish.
            List<RelatedProjectsSettings> ThisDeleteList = new List<RelatedProjectsSettings>();
            List<RelatedProjectsSettings> ThatDeleteList = new List<RelatedProjectsSettings>();
            List<RelatedProjectsSettings> AddToThisList = new List<RelatedProjectsSettings>();
            List<RelatedProjectsSettings> AddToThatList = new List<RelatedProjectsSettings>();
            List<RelatedProjectsSettings> ReplaceInThisList = new List<RelatedProjectsSettings>();
            List<RelatedProjectsSettings> ReplaceInThatList = new List<RelatedProjectsSettings>();
            List<RelatedProjectsSettings> ConflictsThisList = new List<RelatedProjectsSettings>();
            List<RelatedProjectsSettings> ConflictsThatList = new List<RelatedProjectsSettings>();

            // Build the lists to delete
            Dictionary<System.Guid, RelatedProjectsSettings> thisList = this.GetDictionary();
            // GetDictionary calls LoadAll on each side first. A duplicate key makes Dictionary.Add
            // throw, and a null RelProjSetGUID makes .Value throw.
            Dictionary<System.Guid, RelatedProjectsSettings> thatList = IncomingCollection.GetDictionary();

            RelatedProjectsSettingsTombstonesCollection ThisTombstones = this.GetTombstonesCollection();
            RelatedProjectsSettingsTombstonesCollection ThatTombstones = IncomingCollection.GetTombstonesCollection();

            // Clearing the cached queries makes the LoadAll calls below use new default queries.
            ThisTombstones.QueryReset();
            ThatTombstones.QueryReset();

            ThisTombstones.LoadAll();
            ThatTombstones.LoadAll();

            
            // A tombstone from this side removes the record from both dictionaries, so a deletion
            // on either side is planned for both. If the record's ModifiedOn is later than
            // DeletedDate, it was edited after the delete: for example, deleted at 10:00 and
            // modified at 10:05. The record is still planned for deletion and is also recorded as
            // a conflict. If either date is null, the nullable comparison is false and no conflict
            // is recorded.
            foreach (RelatedProjectsSettingsTombstones t in ThisTombstones)
            {
                RelatedProjectsSettingsTombstones tombstone = t;

                // Tombstones without a key cannot match any record and are skipped.
                if(tombstone.DeletedPK.HasValue == false)
                    continue;

                if (thisList.ContainsKey(tombstone.DeletedPK.Value))
                {
                    if (thisList[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
                    {
                        ConflictsThisList.Add(thisList[tombstone.DeletedPK.Value]);
                    }

                    ThisDeleteList.Add(thisList[tombstone.DeletedPK.Value]);

                    // Removing the key keeps the record out of the add and replace scans below. It
                    // also means a second tombstone for the same key finds nothing, so each record
                    // is counted once.
                    thisList.Remove(tombstone.DeletedPK.Value);
                }

                if (thatList.ContainsKey(tombstone.DeletedPK.Value))
                {
                    if (thatList[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
                    {
                        ConflictsThatList.Add(thatList[tombstone.DeletedPK.Value]);
                    }
                    
                    ThatDeleteList.Add(thatList[tombstone.DeletedPK.Value]);

                    thatList.Remove(tombstone.DeletedPK.Value);
                }
            }

            // Same handling for the incoming side's tombstones; keys already removed by the first
            // loop are not counted again.
            foreach (RelatedProjectsSettingsTombstones t in ThatTombstones)
            {
                RelatedProjectsSettingsTombstones tombstone = t;

                if (tombstone.DeletedPK.HasValue == false)
                    continue;

                if (thisList.ContainsKey(tombstone.DeletedPK.Value))
                {
                    if (thisList[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
                    {
                        ConflictsThisList.Add(thisList[tombstone.DeletedPK.Value]);
                    }

                    ThisDeleteList.Add(thisList[tombstone.DeletedPK.Value]);

                    thisList.Remove(tombstone.DeletedPK.Value);
                }

                if (thatList.ContainsKey(tombstone.DeletedPK.Value))
                {
                    if (thatList[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
                    {
                        ConflictsThatList.Add(thatList[tombstone.DeletedPK.Value]);
                    }

                    ThatDeleteList.Add(thatList[tombstone.DeletedPK.Value]);

                    thatList.Remove(tombstone.DeletedPK.Value);
                }
            }


            // Get our addition records
            foreach (KeyValuePair<System.Guid, RelatedProjectsSettings> e1 in thisList)
            {
                KeyValuePair<System.Guid, RelatedProjectsSettings> pair = e1;

                if (thatList.ContainsKey(pair.Key) == false)
                {
                    AddToThatList.Add(pair.Value);
                }

                if (thatList.ContainsKey(pair.Key))
                {
                    if (pair.Value.ModifiedOn > thatList[pair.Key].ModifiedOn)
                    {
                        // The .Value reads are reached only when the comparison above was true,
                        // which requires both ModifiedOn values to be present.
                        if ((pair.Value.ModifiedOn.Value - thatList[pair.Key].ModifiedOn.Value).TotalSeconds > 1)
                            ReplaceInThatList.Add(thisList[pair.Key]);
                    }
                }
            }

            // This is the list that would let us know if anyone added anything to "That"...
            foreach (KeyValuePair<System.Guid, RelatedProjectsSettings> e1 in thatList)
            {
                KeyValuePair<System.Guid, RelatedProjectsSettings> pair = e1;

                if (thisList.ContainsKey(pair.Key) == false)
                {
                    AddToThisList.Add(pair.Value);
                }

                if (thisList.ContainsKey(pair.Key))
                {
                    if (pair.Value.ModifiedOn > thisList[pair.Key].ModifiedOn)
                    {
                        if ((pair.Value.ModifiedOn.Value - thisList[pair.Key].ModifiedOn.Value).TotalSeconds > 1)
                            ReplaceInThisList.Add(thatList[pair.Key]);
                    }
                }
            }


            // STUFF TO SEE-------
            syncStats.CollectionName = es.Destination;
            // Counts come from the plan lists, so with Import or Export the side that is not
            // written is still counted.
            syncStats.RecordsAddedHere = AddToThisList.Count;
            syncStats.RecordsAddedThere = AddToThatList.Count;
            syncStats.RecordsConflictingHere = ConflictsThisList.Count;
            syncStats.RecordsConflictingThere = ConflictsThatList.Count;
            syncStats.RecordsDeletedHere = ThisDeleteList.Count;
            syncStats.RecordsDeletedThere = ThatDeleteList.Count;
            syncStats.RecordsUpdatedHere = ReplaceInThisList.Count;
            syncStats.RecordsUpdatedThere = ReplaceInThatList.Count;
            syncStats.SyncDirection = syncDirection;


            // TEST OUTPUT
            System.Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count);
            System.Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);
            System.Console.WriteLine("AddToThisList = " + AddToThisList.Count);
            System.Console.WriteLine("AddToThatList = " + AddToThatList.Count);
            System.Console.WriteLine("ReplaceinThisList = " + ReplaceInThisList.Count);
            System.Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);
            System.Console.WriteLine("ConflictsThis = " + ConflictsThisList.Count);
            System.Console.WriteLine("ConflictsThat = " + ConflictsThatList.Count);

            System.Console.WriteLine("Elapsed Time to scan for changes = " + sw.Elapsed.ToString());
            // Progress counter, reset before each phase so every phase reports its own position
            // against its own list size.
            int i = 0;
           
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                // MarkAsDeleted only marks the rows; the deletions reach the store when Save runs
                // at the end of Sync.
                foreach (RelatedProjectsSettings delEntity in ThisDeleteList)
                {
                    RelatedProjectsSettings del = delEntity;

                    del.MarkAsDeleted();
                }     
            }


            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                // Incoming-side deletions apply only for Bidirectional or Export.
                foreach (RelatedProjectsSettings delEntity in ThatDeleteList)
                {
                    RelatedProjectsSettings del = delEntity;

                    del.MarkAsDeleted();
                }
            }



            i = 0;
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                // Step 3: Add the Changes
                foreach (RelatedProjectsSettings addToCollEntity in AddToThisList)
                {
                    RelatedProjectsSettings addToCollEntityTemp = addToCollEntity;

                    if (this.syncProgressHandler != null) this.syncProgressHandler(this, new DALProgressEventArgs(AddToThisList.Count, i++, "Adding Items in This"));

                    // Every column, the primary key included, is copied, so the new row keeps the
                    // same RelProjSetGUID as its source.
                    RelatedProjectsSettings rec = this.AddNew();
                    foreach (esColumnMetadata col in addToCollEntityTemp.es.Meta.Columns)
                    {
                        rec.SetColumn(col.PropertyName, addToCollEntityTemp.GetColumn(col.PropertyName));
                    }
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                i = 0;
                foreach (RelatedProjectsSettings addToCollEntity in AddToThatList)
                {
                    RelatedProjectsSettings addToCollEntityTemp = addToCollEntity;

                    if (this.syncProgressHandler != null) this.syncProgressHandler(this, new DALProgressEventArgs(AddToThatList.Count, i++, "Adding Items in That"));

                    // Export-side additions go into IncomingCollection through its own AddNew.
                    RelatedProjectsSettings rec = IncomingCollection.AddNew();
                    foreach (esColumnMetadata col in addToCollEntityTemp.es.Meta.Columns)
                    {
                        rec.SetColumn(col.PropertyName, addToCollEntityTemp.GetColumn(col.PropertyName));
                    }
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                i = 0;
                foreach (RelatedProjectsSettings replaceInCollEntity in ReplaceInThisList)
                {
                    RelatedProjectsSettings replaceInCollEntityTemp = replaceInCollEntity;

                    if (this.syncProgressHandler != null) this.syncProgressHandler(this, new DALProgressEventArgs(ReplaceInThisList.Count, i++, "Replacing Items in This"));

                    // Only non-key columns are overwritten. ModifiedOn is among them, so the newer
                    // timestamp carries over and is kept because Save runs with isSyncSave set.
                    RelatedProjectsSettings rec = this.FindByPrimaryKey(replaceInCollEntityTemp.RelProjSetGUID.Value);
                    foreach (esColumnMetadata col in replaceInCollEntityTemp.es.Meta.Columns)
                    {
                        if (!col.IsInPrimaryKey)
                            rec.SetColumn(col.PropertyName, replaceInCollEntityTemp.GetColumn(col.PropertyName));
                    }
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                i = 0;
                foreach (RelatedProjectsSettings replaceInCollEntity in ReplaceInThatList)
                {
                    RelatedProjectsSettings replaceInCollEntityTemp = replaceInCollEntity;

                    if (this.syncProgressHandler != null) this.syncProgressHandler(this, new DALProgressEventArgs(ReplaceInThatList.Count, i++, "Replacing Items in That"));

                    // Mirror of the step above, writing into IncomingCollection.
                    RelatedProjectsSettings rec = IncomingCollection.FindByPrimaryKey(replaceInCollEntityTemp.RelProjSetGUID.Value);
                    foreach (esColumnMetadata col in replaceInCollEntityTemp.es.Meta.Columns)
                    {
                        if (!col.IsInPrimaryKey)
                            rec.SetColumn(col.PropertyName, replaceInCollEntityTemp.GetColumn(col.PropertyName));
                    }
                }
            }


            i = 0;
            if (conflictHereCollection != null)
            {
                // Conflicts are copied whenever a conflict collection is given, whatever the
                // direction or directive. A row already marked deleted has no readable current
                // values, so its original values are copied instead.
                foreach (RelatedProjectsSettings addToCollEntity in ConflictsThisList)
                {
                    RelatedProjectsSettings addToCollEntityTemp = addToCollEntity;

                    if (this.syncProgressHandler != null) this.syncProgressHandler(this, new DALProgressEventArgs(ConflictsThisList.Count, i++, "Updating Conflicts Tables"));

                    RelatedProjectsSettings rec = conflictHereCollection.AddNew();
                    foreach (esColumnMetadata col in addToCollEntityTemp.es.Meta.Columns)
                    {
                        rec.SetColumn(col.PropertyName, addToCollEntityTemp.es.IsDeleted ? addToCollEntityTemp.GetOriginalColumnValue(col.PropertyName) : addToCollEntityTemp.GetColumn(col.PropertyName));
                    }
                }

                // Saved right away, before the main collections. This collection's own isSyncSave
                // is false, so its Save stamps the current time on the copied rows.
                conflictHereCollection.Save();
            }


            i = 0;
            if (conflictThereCollection != null)
            {
                foreach (RelatedProjectsSettings addToCollEntity in ConflictsThatList)
                {
                    RelatedProjectsSettings addToCollEntityTemp = addToCollEntity;

                    if (this.syncProgressHandler != null) this.syncProgressHandler(this, new DALProgressEventArgs(ConflictsThatList.Count, i++, "Updating Conflicts Tables"));

                    RelatedProjectsSettings rec = conflictThereCollection.AddNew();
                    foreach (esColumnMetadata col in addToCollEntityTemp.es.Meta.Columns)
                    {
                        rec.SetColumn(col.PropertyName, addToCollEntityTemp.es.IsDeleted ? addToCollEntityTemp.GetOriginalColumnValue(col.PropertyName) : addToCollEntityTemp.GetColumn(col.PropertyName));
                    }
                }

                conflictThereCollection.Save();
            }
            
            // The private field is reachable on the other instance because it is the same class.
            // It makes both Save calls keep the copied CreatedOn and ModifiedOn values.
            this.isSyncSave = true;
            IncomingCollection.isSyncSave = true;

            // Each side is saved only when the plan left it with pending changes.
            if(this.IsDirty)
                this.Save();

			if (IncomingCollection.IsDirty)
                IncomingCollection.Save();

            this.isSyncSave = false;
            IncomingCollection.isSyncSave = false;

            sw.Stop();

            System.Console.WriteLine("Elapsed Time = " + sw.Elapsed.ToString());

            // The final event always reports 10 and 0 with the "Done" message.
            if (this.syncProgressHandler != null) this.syncProgressHandler(this, new DALProgressEventArgs(10, 0, "Done"));

            // Reload Everything
            this.QueryReset();
            // Only the cached queries are dropped; the loaded entities stay in place until the
            // next load.
            IncomingCollection.QueryReset();

            // Reports this side's count unless it is zero. For example, 0 here and 5 incoming
            // reports 5.
            syncStats.FinalRecordCount = this.Count != 0 ? this.Count : IncomingCollection.Count;
            syncStats.ElapsedTime = sw.Elapsed;
            return syncStats;
        }

        /// <summary>
        /// Saves the tombstones first, stamps timestamps on changed rows unless a sync save is in
        /// progress, then saves the rows.
        /// </summary>
        public override void Save()
        {
            try
            {
                // Any exception from saving the tombstones is passed on, so the record save below
                // does not run when the deletion markers were not stored.
                this.GetTombstonesCollection().Save();
            }
            catch (Exception)
            {
                throw;
            }

            // Modified or dirty rows get ModifiedOn set to local DateTime.Now, and added rows also
            // get CreatedOn. All rows saved together get times read within the same loop.
            if (this.isSyncSave == false)
            {
                foreach (RelatedProjectsSettings emp in this)
                {
                    if(emp.es.IsModified == true)
                        emp.ModifiedOn = DateTime.Now;

                    if(emp.es.IsDirty == true)
                        emp.ModifiedOn = DateTime.Now;

                    if (emp.es.IsAdded == true)
                    {
                        emp.CreatedOn = DateTime.Now;
                    }
                }
            }

            base.Save();
        }

        /// <summary>
        /// Pending tombstone changes are discarded before the records are reloaded, so the markers
        /// match the freshly loaded state.
        /// </summary>
        public override bool LoadAll()
        {
            this.GetTombstonesCollection().RejectChanges();
            return base.LoadAll();
        }

        /// <summary>
        /// Rejects tombstone changes together with record changes, so deletion markers do not
        /// outlive the deletions they describe.
        /// </summary>
        public override void RejectChanges()
        {
            this.GetTombstonesCollection().RejectChanges();
            base.RejectChanges();
        }

        /// <summary>
        /// Reloads through LoadAll before building the map, so the dictionary reflects the store
        /// rather than unsaved edits. Sync calls this on both sides.
        /// </summary>
        public Dictionary<System.Guid, RelatedProjectsSettings> GetDictionary()
        {
            this.LoadAll();

            Dictionary<System.Guid, RelatedProjectsSettings> dictionary = new Dictionary<System.Guid, RelatedProjectsSettings>();

            foreach (RelatedProjectsSettings entity in this)
            {
                dictionary.Add(entity.RelProjSetGUID.Value, entity);
            }

            return dictionary;
        }
		#endregion


	}




	/// <summary>
	/// Typed query; the joinAlias constructor names this query when it is joined with others.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class RelatedProjectsSettingsQuery : esRelatedProjectsSettingsQuery
	{		
		public RelatedProjectsSettingsQuery() : base() {}
		public RelatedProjectsSettingsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

    }




	/// <summary>
	/// Serializable wrapper that exposes an entity's columns as properties; the entity field and
	/// the base theEntity are always set together.
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlType(TypeName = "RelatedProjectsSettingsProxyStub")]
	public class RelatedProjectsSettingsProxyStub : esEntityProxyStub
	{
		#region Constructors
		public RelatedProjectsSettingsProxyStub() : base()
        {
            this.theEntity = this.entity = new RelatedProjectsSettings();
        }

		public RelatedProjectsSettingsProxyStub(RelatedProjectsSettings obj)
		{
			this.theEntity = this.entity = obj;
		}

		public RelatedProjectsSettingsProxyStub(RelatedProjectsSettings obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		#endregion
		
		#region IProxyStubEx Members

		/// <summary>
		/// Not serialized, so after deserialization the Entity getter supplies a new empty entity
		/// for the property setters to fill.
		/// </summary>
		[NonSerialized]
		[System.Xml.Serialization.XmlIgnore]
		[System.CLSCompliant(false)]
		public RelatedProjectsSettings entity;

		public override Type GetEntityType()
		{
			return typeof(RelatedProjectsSettings);
		}

        #endregion

#pragma warning disable 0169

		#region Public properties
		/// <summary>
		/// The key is never filtered by IncludeColumn. For deleted rows, whose current values
		/// cannot be read, it returns the original value so the deletion can still be identified.
		/// </summary>
		public System.Guid? RelProjSetGUID
		{
			get
			{
                if (this.Entity.es.IsDeleted)
                    return (System.Guid?)this.Entity.GetOriginalColumnValue("RelProjSetGUID"); 
                else	
					return this.Entity.RelProjSetGUID;
			}
			
			set
			{
                this.Entity.RelProjSetGUID = value;
            }
		}

		/// <summary>
		/// The getter returns null when IncludeColumn rejects the column, so that column is sent
		/// without a value. The setter always writes through to the entity. The properties below
		/// follow the same pattern.
		/// </summary>
		public Int32? RelatedProjectSearchOption
		{
			get
			{
				if(this.IncludeColumn("RelatedProjectSearchOption"))
					return this.Entity.RelatedProjectSearchOption;
				else
					return null;
			}
			
			set
			{
                this.Entity.RelatedProjectSearchOption = value;
            }
		}

		public System.Boolean? AllowSearch
		{
			get
			{
				if(this.IncludeColumn("AllowSearch"))
					return this.Entity.AllowSearch;
				else
					return null;
			}
			
			set
			{
                this.Entity.AllowSearch = value;
            }
		}

		public System.Boolean? AllowEdit
		{
			get
			{
				if(this.IncludeColumn("AllowEdit"))
					return this.Entity.AllowEdit;
				else
					return null;
			}
			
			set
			{
                this.Entity.AllowEdit = value;
            }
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
			
			set
			{
                this.Entity.CreatedOn = value;
            }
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
			
			set
			{
                this.Entity.ModifiedOn = value;
            }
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
			
			set
			{
                this.Entity.RepGUID = value;
            }
		}

        /// <summary>
        /// Carries the row state as a string through the base TheRowState, so a deserialized stub
        /// can tell added, modified and deleted rows apart.
        /// </summary>
        public string esRowState
        {
            get
            {
                return base.TheRowState;
            }

            set
            {
                base.TheRowState = value;
            }
        }
		#endregion	

		#region Entity Properties
		/// <summary>
		/// Creates an empty entity on first access when none is attached, for example after
		/// deserialization.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public RelatedProjectsSettings Entity
		{
			get
			{
				if(this.entity == null)
                {
					this.theEntity = this.entity = new RelatedProjectsSettings();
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
	/// Serializable list of entity stubs built from a collection, including deleted rows;
	/// GetCollection turns it back into a collection.
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlType(TypeName = "RelatedProjectsSettingsCollectionProxyStub")]
	public class RelatedProjectsSettingsCollectionProxyStub : esEntityCollectionProxyStub
	{
		#region Constructors
		
		/// <summary>
		/// Leaves Collection empty.
		/// </summary>
		protected RelatedProjectsSettingsCollectionProxyStub() { }

		/// <summary>
		/// Includes every row and every column.
		/// </summary>
		public RelatedProjectsSettingsCollectionProxyStub(esEntityCollection coll)
            : this(coll, false, false)
		{
		}

		/// <summary>
		/// Includes every column; dirtyRowsOnly limits which rows are included.
		/// </summary>
		public RelatedProjectsSettingsCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly)
            : this(coll, dirtyRowsOnly, false)
        {
        }
		#endregion
		
		#region IProxyStubEx members
		
		public override Type GetEntityType()
		{
			return typeof(RelatedProjectsSettings);
		}
		
		/// <summary>
		/// Deleted is added to the row filter so deleted rows are wrapped too, and dirtyRowsOnly
		/// removes Unchanged so only changed rows are wrapped. The two XOR and OR steps after the
		/// loop undo both changes on the caller's collection.
		/// </summary>
		public RelatedProjectsSettingsCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
        {
            coll.RowStateFilter |= DataViewRowState.Deleted;

            if (dirtyRowsOnly == true)
            {
                coll.RowStateFilter ^= DataViewRowState.Unchanged;
            }

            foreach (RelatedProjectsSettings entity in coll)
            {
                this.Collection.Add(new RelatedProjectsSettingsProxyStub(entity, dirtyColumnsOnly));
            }

            coll.RowStateFilter ^= DataViewRowState.Deleted;
            if (dirtyRowsOnly == true)
            {
                coll.RowStateFilter |= DataViewRowState.Unchanged;
            }
        }
        #endregion
		
		#region Public Methods
		/// <summary>
		/// Built once from the stubs by attaching each stub's entity. The cached collection is not
		/// serialized, so a deserialized stub rebuilds it on first call.
		/// </summary>
		public RelatedProjectsSettingsCollection GetCollection()
        {
            if (this._coll == null)
            {
                this._coll = new RelatedProjectsSettingsCollection();

                foreach (RelatedProjectsSettingsProxyStub proxyStub in this.Collection)
                {
                    this._coll.AttachEntity(proxyStub.Entity);
                }
            }            
            return this._coll;
        }
		#endregion
		
        #region Entity Setup
        [NonSerialized]
        private RelatedProjectsSettingsCollection _coll;            
        /// <summary>
        /// Public so serializers write and read the stubs; GetCollection attaches them in list
        /// order.
        /// </summary>
        public List<RelatedProjectsSettingsProxyStub> Collection = new List<RelatedProjectsSettingsProxyStub>();
		#endregion
	}
}
