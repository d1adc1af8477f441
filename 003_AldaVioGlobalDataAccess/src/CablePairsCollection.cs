namespace AldaVio.GlobalDataAccess
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Diagnostics;
	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;
#if	!(PocketPC || Compact)
    using System.Xml.Serialization;
#endif

	/// <summary>
	/// Encapsulates a collection of CablePairs objects.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
#if	!(PocketPC || Compact)
	[System.Xml.Serialization.XmlType("CablePairsCollection")]
#endif
	public class CablePairsCollection : esCablePairsCollection, IEnumerable<CablePairs>
	{
		#region Cast to a List<T>
		public static implicit operator List<CablePairs>(CablePairsCollection coll)
		{
			List<CablePairs> list = new List<CablePairs>();
			
			foreach (CablePairs emp in coll)
			{
				list.Add(emp);
			}

			return list;
		}
		#endregion

		private CablePairsQuery query;
        private CablePairsTombstonesCollection tombstonesCollection;
        private DALSyncProgressHandler SyncProgressEvent;
        private bool isSyncSave = false;

        public CablePairsCollection()
        {
        }

		/// <summary>
		/// 	Gets the metadata of the CablePairs table.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return CablePairsMetadata.Meta();
			}
		}

		/// <summary>
		/// 	Gets the associated DynamicQuery object.
		/// </summary>
		/// <returns>
		/// 	The associated DynamicQuery object.
		/// </returns>
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new CablePairsQuery();
				this.InitQuery(query);
			}

			return this.query;
		}

		#region		IEnumerable<CablePairs> Members

		#region		IEnumerable<CablePairs> Members

		IEnumerator<CablePairs> IEnumerable<CablePairs>.GetEnumerator()
		{
			foreach (CablePairs entity in (System.Collections.IEnumerable)this)
				yield return entity;
		}

		#endregion
		
		#endregion

		/// <summary>
		/// Use the overriden constructor instead of this constructor
		/// </summary>
        /// <exclude />
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new CablePairs(row);
		}
		
		/// <summary>
		/// 	Creates a new CablePairs object and returns the new object.
		/// </summary>
		/// <returns>A CablePairs object.</returns>
        /// <exclude />
		protected override esEntity CreateEntity()
		{
			return new CablePairs();
		}


		#region Dynamic Query Related Methods

		/// <summary>
		/// 	Gets the associated DynamicQuery object.
		/// </summary>
		/// <returns>
		/// 	Returns the current query object.
		/// </returns>
		[BrowsableAttribute(false)]
		public CablePairsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new CablePairsQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}

		/// <summary>
		/// 	Resets the associated DynamicQuery object.
		/// </summary>
		///	<returns>
		///		No return value.
		/// 	Just resets the local variable.
		/// </returns>
		public void QueryReset()
		{
			this.query = null;
		}

	
		/// <summary>
		/// 	Loads a collection using a query.
		/// </summary>
		/// 	
		///	<param name="query">
		///		A CablePairsQuery instance.
		///		When null (Nothing in VB.NET), uses the one instance property.
		///</param>
		/// <returns>
		///		Returns true upon success, false upon failure (check the Error property).
		///</returns>
		public bool Load(CablePairsQuery query)
		{
			this.query = query;
			this.InitQuery(query);
			return this.Query.Load();
		}
		#endregion


		/// <summary>
		/// Adds a new entity.
		/// </summary>
		/// <returns>CablePairs</returns>
		public CablePairs AddNew()
		{
			CablePairs entity = this.AddNewEntity() as CablePairs;

			return entity;
		}
		
		/// <summary>
		/// 	Finds one object using the entity collection's PrimaryKey.
		/// </summary>
		/// 	
		/// <param name="pairGUID"></param>
		/// <returns>
		///		An object of <see cref="CablePairs"/> if successful, null if not.
		///</returns>
		public CablePairs FindByPrimaryKey(System.Guid pairGUID)
		{
			return this.FindByPrimaryKey((object)pairGUID) as CablePairs;
		}

                public event DALSyncProgressHandler SyncProgress
                {
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                    add
                    {
                        SyncProgressEvent += value;
                    }
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                    remove
                    {
                        SyncProgressEvent -= value;
                    }
                }

                public CablePairsTombstonesCollection GetTombstonesCollection()
                {
                    if (this.tombstonesCollection == null)
                    {
                        this.tombstonesCollection = new CablePairsTombstonesCollection();
                        this.tombstonesCollection.es.Connection = this.es.Connection;
                    }
                    return this.tombstonesCollection;
                }

                public bool IsSyncSave
                {
                    get { return this.isSyncSave; }
                    set { this.isSyncSave = value; }
                }



        #region Bi-directional Sync
        public SyncStats Sync(
            CablePairsCollection IncomingCollection,
            SyncDirection syncDirection,
            ConflictDirective conflictDirective,
            CablePairsCollection conflictHereCollection,
            CablePairsCollection conflictThereCollection
        )
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();

            SyncStats stats = new SyncStats();
            stats.CollectionName = this.es.Destination;

            /*
            * Start by just throwing the errors we can find easily.
            * Most of these should be trapped and prevented before
            * they get to this point in the sync.
            */
            if (IncomingCollection == null)
            {
                throw new NullReferenceException("IncomingCollection cannot be null");
            }

            if (syncDirection == SyncDirection.Import && !IncomingCollection.LoadAll()
                && !IncomingCollection.GetTombstonesCollection().LoadAll())
            {
                return stats;  // Nothing to do ...
            }

            if (conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
            {
                return stats;  // Nothing to do ...
            }

            if (conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
            {
                return stats;  // Nothing to do ...
            }

            // Begin generic DAL sync
            if (this.SyncProgressEvent != null)
            {
                this.SyncProgressEvent(this, new DALProgressEventArgs(this.Count, 0, "Beginning Sync Scan"));
            }

            // These are micro lists that track the differences between the collections
            List<CablePairs> ThisDeleteList = new List<CablePairs>();
            List<CablePairs> ThatDeleteList = new List<CablePairs>();
            List<CablePairs> AddToThisList = new List<CablePairs>();
            List<CablePairs> AddToThatList = new List<CablePairs>();
            List<CablePairs> ReplaceinThisList = new List<CablePairs>();
            List<CablePairs> ReplaceInThatList = new List<CablePairs>();
            List<CablePairs> ConflictsThis = new List<CablePairs>();
            List<CablePairs> ConflictsThat = new List<CablePairs>();

            // Let's get some dictionaries built for faster comparisons
            Dictionary<System.Guid, CablePairs> ThisDict = this.GetDictionary();
            Dictionary<System.Guid, CablePairs> ThatDict = IncomingCollection.GetDictionary();

            // Get the Tombstones
            CablePairsTombstonesCollection ThisTombStones = this.GetTombstonesCollection();
            CablePairsTombstonesCollection ThatTombStones = IncomingCollection.GetTombstonesCollection();
            ThisTombStones.QueryReset();
            ThatTombStones.QueryReset();
            ThisTombStones.LoadAll();
            ThatTombStones.LoadAll();

            foreach (CablePairsTombstones row in ThisTombStones)
            {
                if (row.DeletedPK != null)
                {
                    if (ThisDict.ContainsKey(row.DeletedPK.Value))
                    {
                        if (ThisDict[row.DeletedPK.Value].ModifiedOn > row.DeletedDate)
                        {
                            ConflictsThis.Add(ThisDict[row.DeletedPK.Value]);
                        }
                        ThisDeleteList.Add(ThisDict[row.DeletedPK.Value]);
                        ThisDict.Remove(row.DeletedPK.Value);
                    }
                    if (ThatDict.ContainsKey(row.DeletedPK.Value))
                    {
                        if (ThatDict[row.DeletedPK.Value].ModifiedOn > row.DeletedDate)
                        {
                            ConflictsThat.Add(ThatDict[row.DeletedPK.Value]);
                        }
                        ThatDeleteList.Add(ThatDict[row.DeletedPK.Value]);
                        ThatDict.Remove(row.DeletedPK.Value);
                    }
                }
            }
            // Check the tombstones from the incoming data
            foreach (CablePairsTombstones row in ThatTombStones)
            {
                if (row.DeletedPK != null)
                {
                    if (ThisDict.ContainsKey(row.DeletedPK.Value))
                    {
                        if (ThisDict[row.DeletedPK.Value].ModifiedOn > row.DeletedDate)
                        {
                            ConflictsThis.Add(ThisDict[row.DeletedPK.Value]);
                        }
                        ThisDeleteList.Add(ThisDict[row.DeletedPK.Value]);
                        ThisDict.Remove(row.DeletedPK.Value);
                    }
                    if (ThatDict.ContainsKey(row.DeletedPK.Value))
                    {
                        if (ThatDict[row.DeletedPK.Value].ModifiedOn > row.DeletedDate)
                        {
                            ConflictsThat.Add(ThatDict[row.DeletedPK.Value]);
                        }
                        ThatDeleteList.Add(ThatDict[row.DeletedPK.Value]);
                        ThatDict.Remove(row.DeletedPK.Value);
                    }
                }
            }

            // Collect everything that is specific to each collection
            foreach (System.Collections.Generic.KeyValuePair<System.Guid, CablePairs> item in ThisDict)
            {
                if (!ThatDict.ContainsKey(item.Key))
                {
                    AddToThatList.Add(item.Value);
                }
                if (ThatDict.ContainsKey(item.Key))
                {
                    if (item.Value.ModifiedOn > ThatDict[item.Key].ModifiedOn)
                    {
                        if ((item.Value.ModifiedOn.Value - ThatDict[item.Key].ModifiedOn.Value).TotalSeconds > 1.0)
                        {
                            // Update the incoming collection with this value
                            ReplaceInThatList.Add(ThisDict[item.Key]);
                        }
                    }
                }
            }

            // Collect everything that is specific to the incoming collection
            foreach (System.Collections.Generic.KeyValuePair<System.Guid, CablePairs> item in ThatDict)
            {
                if (!ThisDict.ContainsKey(item.Key))
                {
                    AddToThisList.Add(item.Value);
                }
                if (ThisDict.ContainsKey(item.Key))
                {
                    // What is the most recent and by how much?
                    if (item.Value.ModifiedOn > ThisDict[item.Key].ModifiedOn)
                    {
                        if ((item.Value.ModifiedOn.Value - ThisDict[item.Key].ModifiedOn.Value).TotalSeconds > 1.0)
                        {
                            // Update this collection with the incoming value
                            ReplaceinThisList.Add(ThatDict[item.Key]);
                        }
                    }
                }
            }

            // Update the stats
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
            System.Console.WriteLine("Elapsed Time to scan for changes = " + sw.Elapsed.ToString());

            // Perform the requested operations
            int progress = 0;

            // Deletions First
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                foreach (CablePairs row in ThisDeleteList)
                {
                    row.MarkAsDeleted();
                }
            }
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                foreach (CablePairs row in ThatDeleteList)
                {
                    row.MarkAsDeleted();
                }
            }

            // Additions Second
            progress = 0;
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                foreach (CablePairs changed in AddToThisList)
                {
                    { if (this.SyncProgressEvent != null) {this.SyncProgressEvent(this, new DALProgressEventArgs(AddToThisList.Count, progress++, "Adding Items in This"));}; };

                    CablePairs row = this.AddNew();
                    for (int i = 0; i < changed.es.Meta.Columns.Count; i++)
                    {
                        row.SetColumn(changed.es.Meta.Columns[i].PropertyName, changed.GetColumn(changed.es.Meta.Columns[i].PropertyName));
                    }
                }
            }
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                progress = 0;
                foreach (CablePairs changed in AddToThatList)
                {
                    { if (this.SyncProgressEvent != null) {this.SyncProgressEvent(this, new DALProgressEventArgs(AddToThatList.Count, progress++, "Adding Items in That"));}; };

                    CablePairs row = IncomingCollection.AddNew();
                    for (int i = 0; i < changed.es.Meta.Columns.Count; i++)
                    {
                        row.SetColumn(changed.es.Meta.Columns[i].PropertyName, changed.GetColumn(changed.es.Meta.Columns[i].PropertyName));
                    }
                }
            }

            // Collection Replacements Third
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                progress = 0;
                foreach (CablePairs changed in ReplaceinThisList)
                {
                    { if (this.SyncProgressEvent != null) {this.SyncProgressEvent(this, new DALProgressEventArgs(ReplaceinThisList.Count, progress++, "Replacing Items in This"));}; };
                    
                    CablePairs row = this.FindByPrimaryKey(changed.PairGUID.Value);
                    for (int i = 0; i < changed.es.Meta.Columns.Count; i++)
                    {
                        if (!changed.es.Meta.Columns[i].IsInPrimaryKey)
                            row.SetColumn(changed.es.Meta.Columns[i].PropertyName, changed.GetColumn(changed.es.Meta.Columns[i].PropertyName));
                    }
                }
            }
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                progress = 0;
                foreach (CablePairs changed in ReplaceInThatList)
                {
                    { if (this.SyncProgressEvent != null) {this.SyncProgressEvent(this, new DALProgressEventArgs(ReplaceInThatList.Count, progress++, "Replacing Items in That"));}; };

                    CablePairs row = IncomingCollection.FindByPrimaryKey(changed.PairGUID.Value);
                    for (int i = 0; i < changed.es.Meta.Columns.Count; i++)
                    {
                        if (!changed.es.Meta.Columns[i].IsInPrimaryKey)
                            row.SetColumn(changed.es.Meta.Columns[i].PropertyName, changed.GetColumn(changed.es.Meta.Columns[i].PropertyName));
                    }
                }
            }

            // Conflicts Fourth        
            progress = 0;
            // CopyToCoflictdb
            if (conflictHereCollection != null)
            {
                foreach (CablePairs changed in ConflictsThis)
                {
                    { if (this.SyncProgressEvent != null) {this.SyncProgressEvent(this, new DALProgressEventArgs(ConflictsThis.Count, progress++, "Updating Conflicts Tables"));}; };

                    CablePairs row = conflictHereCollection.AddNew();
                    for (int i = 0; i < changed.es.Meta.Columns.Count; i++)
                    {
                        row.SetColumn(changed.es.Meta.Columns[i].PropertyName, changed.es.IsDeleted ? changed.GetOriginalColumnValue(changed.es.Meta.Columns[i].PropertyName) : changed.GetColumn(changed.es.Meta.Columns[i].PropertyName));
                    }
                }
                conflictHereCollection.Save();
            }

            progress = 0;
            if (conflictThereCollection != null)
            {
                foreach (CablePairs changed in ConflictsThat)
                {
                    { if (this.SyncProgressEvent != null) {this.SyncProgressEvent(this, new DALProgressEventArgs(ConflictsThat.Count, progress++, "Updating Conflicts Tables"));}; };

                    CablePairs row = conflictThereCollection.AddNew();
                    for (int i = 0; i < changed.es.Meta.Columns.Count; i++)
                    {
                        row.SetColumn(changed.es.Meta.Columns[i].PropertyName, changed.es.IsDeleted ? changed.GetOriginalColumnValue(changed.es.Meta.Columns[i].PropertyName) : changed.GetColumn(changed.es.Meta.Columns[i].PropertyName));
                    }
                }
                conflictThereCollection.Save();
            }

            // Flag as a syncSave so the Save will know to not touch anything
            // Lets save both collections now
            this.isSyncSave = true;
            IncomingCollection.isSyncSave = true;
            if (this.IsDirty) { this.Save(); }
            if (IncomingCollection.IsDirty) { IncomingCollection.Save(); }
            this.isSyncSave = false;
            IncomingCollection.isSyncSave = false;

            sw.Stop();
            System.Console.WriteLine("Elapsed Time = " + sw.Elapsed);

            { if (this.SyncProgressEvent != null) {this.SyncProgressEvent(this, new DALProgressEventArgs(10, 0, "Done"));}; };

            // Reset the query data because it is no longer valid
            this.QueryReset();
            IncomingCollection.QueryReset();

            // Set the final count
            stats.FinalRecordCount = this.Count > 0 ? this.Count : IncomingCollection.Count;
            stats.ElapsedTime = sw.Elapsed;

            return stats;

        }
        #endregion


        #region Override Save / LoadAll / RejectChanges to Handle Tombstones
        public override void Save()
        {
            try
            {
                this.GetTombstonesCollection().Save();
            }
            catch (Exception) { throw; }

            // Update the ModifiedOn Column
            if (isSyncSave == false)
            {
                foreach (CablePairs item in this)
                {
                    if (item.es.IsModified) { item.ModifiedOn = DateTime.Now; }
                    if (item.es.IsDirty) { item.ModifiedOn = DateTime.Now; }
                    if (item.es.IsAdded) { item.CreatedOn = DateTime.Now; }
                }
            }
            base.Save();
        }

        public override bool LoadAll()
        {
            this.GetTombstonesCollection().RejectChanges();  // This is a hack to prevent Error Saving TombstonesCollectoons
            return base.LoadAll();
        }

        public override void RejectChanges()
        {
            this.GetTombstonesCollection().RejectChanges();  // This is a hack to prevent Error Saving TombstonesCollectoons
            base.RejectChanges();
        }
        #endregion


        public Dictionary<System.Guid, CablePairs> GetDictionary()
        {
            this.LoadAll();
            Dictionary<System.Guid, CablePairs> dict = new Dictionary<System.Guid, CablePairs>();
            foreach (CablePairs row in this)
            {
                dict.Add(row.PairGUID.Value, row);
            }
            return dict;
        }

	}
}
