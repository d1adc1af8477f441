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

	/// <summary>
	/// Typed collection of Users rows, made like GroupsCollection: it syncs itself against another
	/// UsersCollection through the Users_tombstones table and stamps CreatedOn and ModifiedOn on
	/// ordinary saves.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("UsersCollection")]
	public class UsersCollection : esUsersCollection, IEnumerable<Users>, System.Collections.IEnumerable
	{
		
		/// <summary>
		/// Synchronized accessors lock on this instance, so adding and removing handlers from
		/// several threads cannot lose one.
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
        UsersTombstonesCollection tombstonesCollection;
        /// <summary>
        /// Created once and given the connection current at that moment; a later change to
        /// this.es.Connection does not reach it.
        /// </summary>
        public UsersTombstonesCollection GetTombstonesCollection()
        {
            if (tombstonesCollection == null)
            {
                tombstonesCollection = new UsersTombstonesCollection();
                tombstonesCollection.es.Connection = this.es.Connection;
            }
            return tombstonesCollection;
        } 
        DALSyncProgressHandler hd;
        bool isSyncSave;
        private UsersQuery query;
        /// <summary>
        /// While true, Save leaves CreatedOn and ModifiedOn as they are.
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
        } public SyncStats Sync(UsersCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective,
             UsersCollection conflictHereCollection, UsersCollection conflictThereCollection )
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();

            SyncStats ss = new SyncStats();
            ss.CollectionName = this.es.Destination;

            if (IncomingCollection == null)
                throw new NullReferenceException("IncomingCollection cannot be null");

            if (syncDirection == SyncDirection.Import && !IncomingCollection.LoadAll())
                return ss;

            if ((conflictHereCollection == null) && (conflictDirective == ConflictDirective.CopyToCoflictdb))
                return ss;

            if ((conflictThereCollection == null) && (conflictDirective == ConflictDirective.CopyToCoflictdb))
                return ss;

            if (hd != null)
                hd(this, new DALProgressEventArgs(this.Count, 0, "Beginning Sync Scan"));

            List<Users> ThisDeleteList = new List<Users>();
            List<Users> ThatDeleteList = new List<Users>();

            List<Users> AddToThisList = new List<Users>();
            List<Users> AddToThatList = new List<Users>();

            List<Users> ReplaceinThisList = new List<Users>();
            List<Users> ReplaceInThatList = new List<Users>();

            List<Users> ConflictsThis = new List<Users>();
            List<Users> ConflictsThat = new List<Users>();

            // GetDictionary calls LoadAll on each side, which also rejects unsaved tombstone
            // changes. A duplicate or null UserGUID throws here.
            Dictionary<System.Guid, Users> dicThis = this.GetDictionary();
            Dictionary<System.Guid, Users> dicThat = IncomingCollection.GetDictionary();

            UsersTombstonesCollection tombThis = this.GetTombstonesCollection();
            UsersTombstonesCollection tombThat = IncomingCollection.GetTombstonesCollection();

            // Drops any query left on the tombstone collections before they are reloaded.
            tombThis.QueryReset();
            tombThat.QueryReset();
            
            tombThis.LoadAll();
            tombThat.LoadAll();

            // A deleted row leaves its dictionary, so the add and replace passes below skip it,
            // and a key in both tombstone sets is handled only once. A row changed after its
            // deletion date is still deleted but is also listed as a conflict. A null ModifiedOn
            // or DeletedDate makes the comparison false, so no conflict is recorded.
            foreach (UsersTombstones t in tombThis)
            {

                UsersTombstones thisTomb = (UsersTombstones)t;
                if (thisTomb.DeletedPK == null)
                    continue;
                
                if (dicThis.ContainsKey(thisTomb.DeletedPK.Value))
                {
                    if (dicThis[thisTomb.DeletedPK.Value].ModifiedOn > thisTomb.DeletedDate)
                        ConflictsThis.Add(dicThis[thisTomb.DeletedPK.Value] as Users);

                    ThisDeleteList.Add(dicThis[thisTomb.DeletedPK.Value] as Users);
                    dicThis.Remove(thisTomb.DeletedPK.Value);
                }
                if (dicThat.ContainsKey(thisTomb.DeletedPK.Value))
                {
                    if (dicThat[thisTomb.DeletedPK.Value].ModifiedOn > thisTomb.DeletedDate)
                        ConflictsThat.Add(dicThat[thisTomb.DeletedPK.Value] as Users);

                    ThatDeleteList.Add(dicThat[thisTomb.DeletedPK.Value] as Users);
                    dicThat.Remove(thisTomb.DeletedPK.Value);
                }
            }

            foreach (UsersTombstones t in tombThat)
            {
                UsersTombstones thisTomb = (UsersTombstones)t;
                if (thisTomb.DeletedPK == null)
                    continue;
                if (dicThis.ContainsKey(thisTomb.DeletedPK.Value))
                {
                    if (dicThis[thisTomb.DeletedPK.Value].ModifiedOn > thisTomb.DeletedDate)
                        ConflictsThis.Add(dicThis[thisTomb.DeletedPK.Value] as Users);

                    ThisDeleteList.Add(dicThis[thisTomb.DeletedPK.Value] as Users);
                    dicThis.Remove(thisTomb.DeletedPK.Value);
                }
                if (dicThat.ContainsKey(thisTomb.DeletedPK.Value))
                {
                    if (dicThat[thisTomb.DeletedPK.Value].ModifiedOn > thisTomb.DeletedDate)
                        ConflictsThat.Add(dicThat[thisTomb.DeletedPK.Value] as Users);

                    ThatDeleteList.Add(dicThat[thisTomb.DeletedPK.Value] as Users);
                    dicThat.Remove(thisTomb.DeletedPK.Value);
                }
            }
 
            // A row is replaced only when it is newer by more than one second. For example,
            // 10:00:01.2 against 10:00:00.4 differs by 0.8 s and is left alone. A null ModifiedOn
            // on either side makes the comparison false, so the row is never replaced.
            foreach (KeyValuePair<Guid, Users> kvp in dicThis)
            {
                if (!dicThat.ContainsKey(kvp.Key))
                {
                    AddToThatList.Add(kvp.Value);
                }
                if (dicThat.ContainsKey(kvp.Key))
                {
                    if (kvp.Value.ModifiedOn > dicThat[kvp.Key].ModifiedOn)
                    {
                        // Reached only when the comparison above is true, which needs both values
                        // non-null, so .Value cannot throw.
                        if (((TimeSpan)(kvp.Value.ModifiedOn.Value - dicThat[kvp.Key].ModifiedOn.Value)).TotalSeconds > 1)
                            ReplaceInThatList.Add(dicThis[kvp.Key]);
                    }
                }
            }

            foreach (KeyValuePair<Guid, Users> kvp in dicThat)
            {
                if (!dicThis.ContainsKey(kvp.Key))
                {
                    AddToThisList.Add(kvp.Value);
                }
                if (dicThis.ContainsKey(kvp.Key))
                {
                    if (kvp.Value.ModifiedOn > dicThis[kvp.Key].ModifiedOn)
                    {
                        if (((TimeSpan)(kvp.Value.ModifiedOn.Value - dicThis[kvp.Key].ModifiedOn.Value)).TotalSeconds > 1)
                            ReplaceinThisList.Add(dicThat[kvp.Key]);
                    }
                }
            }

            // The counts are what the scan found, even for a side that syncDirection does not
            // apply.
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

            int i = 0;
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                foreach (Users ta in ThisDeleteList)
                {
                    Users a = (Users)ta;
                    // Only marks the row; it is removed when the collection is saved below.
                    a.MarkAsDeleted();
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                foreach (Users ta in ThatDeleteList)
                {
                    Users a = (Users)ta;
                    a.MarkAsDeleted();
                }
            }

            i = 0;
            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                foreach (Users ta in AddToThisList)
                {
                    Users a = (Users)ta;
                    if (hd != null)
                        hd(this, new DALProgressEventArgs(AddToThisList.Count, i++, "Adding Items in This"));
                    // Every column is copied, key included, so the new row keeps the same UserGUID
                    // on both sides.
                    Users a1 = this.AddNew();
                    foreach (esColumnMetadata col in (esColumnMetadataCollection)a.es.Meta.Columns)
                        a1.SetColumn(col.PropertyName, a.GetColumn(col.PropertyName));
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                i = 0;
                foreach (Users ta in AddToThatList)
                {
                    Users a = (Users)ta;
                    if (hd != null)
                        hd(this, new DALProgressEventArgs(AddToThatList.Count, i++, "Adding Items in That"));
                    Users a1 = IncomingCollection.AddNew();
                    foreach (esColumnMetadata col in (esColumnMetadataCollection)a.es.Meta.Columns)
                        a1.SetColumn(col.PropertyName, a.GetColumn(col.PropertyName));
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
            {
                i = 0;
                foreach (Users ta in ReplaceinThisList)
                {
                    Users a = (Users)ta;
                    if (hd != null)
                        hd(this, new DALProgressEventArgs(ReplaceinThisList.Count, i++, "Replacing Items in This"));
                    // The row is in the dictionary built from this collection, so the lookup finds
                    // it.
                    Users a1 = this.FindByPrimaryKey(a.UserGUID.Value);
                    foreach (esColumnMetadata col in (esColumnMetadataCollection )a.es.Meta.Columns)
                        if (!col.IsInPrimaryKey) // Never update PK's
                            a1.SetColumn(col.PropertyName, a.GetColumn(col.PropertyName));
                }
            }

            if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
            {
                i = 0;
                foreach (Users ta in ReplaceInThatList)
                {
                    Users a = (Users)ta;
                    if (hd != null)
                        hd(this, new DALProgressEventArgs(ReplaceInThatList.Count, i++, "Replacing Items in That"));
                    Users a1 = IncomingCollection.FindByPrimaryKey(a.UserGUID.Value);
                    foreach (esColumnMetadata col in (esColumnMetadataCollection)a.es.Meta.Columns)
                        if (!col.IsInPrimaryKey) // Never update PK's
                            a1.SetColumn(col.PropertyName, a.GetColumn(col.PropertyName));
                }
            }

            i = 0;
            // Conflict collections are filled whenever they are non-null, whatever
            // conflictDirective says, and are saved before the main collections. A row already
            // marked deleted gives its original values because it has no current ones.
            if(conflictHereCollection != null)
            {
                foreach (Users ta in ConflictsThis)
                {
                    Users a = (Users)ta;
                    if (hd != null)
                        hd(this, new DALProgressEventArgs(ConflictsThis.Count, i++, "Updating Conflicts Tables"));
                    Users a1 = conflictHereCollection.AddNew();
                    foreach (esColumnMetadata col in (esColumnMetadataCollection)a.es.Meta.Columns)
                            a1.SetColumn(col.PropertyName, a.es.IsDeleted ? a.GetOriginalColumnValue(col.PropertyName) : a.GetColumn(col.PropertyName));
                }
                conflictHereCollection.Save();
            }
 
            i = 0;
            if (conflictThereCollection != null)
            {
                foreach (Users ta in ConflictsThat)
                {
                    Users a = (Users)ta;
                    if (hd != null)
                        hd(this, new DALProgressEventArgs(ConflictsThat.Count, i++, "Updating Conflicts Tables"));
                    Users a1 = conflictThereCollection.AddNew();
                    foreach (esColumnMetadata col in (esColumnMetadataCollection)a.es.Meta.Columns)
                        a1.SetColumn(col.PropertyName, a.es.IsDeleted ? a.GetOriginalColumnValue(col.PropertyName) : a.GetColumn(col.PropertyName));
                }
                conflictThereCollection.Save();
            }

            // Suppresses the stamping in Save so copied rows keep the ModifiedOn they came with.
            // Both sides then hold equal times, and the next Sync does not replace them again. The
            // field of the other instance is reachable because both are UsersCollection.
            isSyncSave = true;
            IncomingCollection.isSyncSave = true;
            if (this.IsDirty)
            {
                this.Save();
            }

            if (IncomingCollection.IsDirty)
            {
                IncomingCollection.Save();
            }
            isSyncSave = false;
            IncomingCollection.isSyncSave = false;
            sw.Stop();

            Console.WriteLine("Elapsed Time = " + sw.Elapsed.ToString());
            if (hd != null)
                hd(this, new DALProgressEventArgs(10, 0, "Done"));




            this.QueryReset();
            IncomingCollection.QueryReset();

            // Falls back to the incoming count when this side is empty.
            ss.FinalRecordCount = this.Count > 0 ? this.Count : IncomingCollection.Count;
            ss.ElapsedTime = sw.Elapsed;


            return ss;
        }

		public override void Save()
		{
            try
            {
                // Tombstones are saved first, before the entity rows.
                this.GetTombstonesCollection().Save();
            }
            catch (Exception)
            {
                throw;
            }

            if (!isSyncSave)
            {
                // Local DateTime.Now is what Sync later compares across both sides. Added rows get
                // CreatedOn, and modified or dirty rows get ModifiedOn.
                foreach (Users oEnt in this)
                {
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
        public override bool LoadAll()
        {
            // Discards unsaved tombstone changes whenever rows are reloaded.
            this.GetTombstonesCollection().RejectChanges();
            return base.LoadAll();
        }
        public override void RejectChanges()
        {
            this.GetTombstonesCollection().RejectChanges();
            base.RejectChanges();
            return ;
        }

        /// <summary>
        /// Reloads from the store first, so pending changes in this collection are not what the
        /// dictionary reflects. Dictionary.Add throws on a duplicate UserGUID, and .Value throws on
        /// a null one.
        /// </summary>
        public Dictionary<System.Guid, Users> GetDictionary()
        {
            this.LoadAll();
            Dictionary<System.Guid, Users> dic = new Dictionary<Guid, Users>();
            foreach (Users a in this)
            {
                dic.Add(a.UserGUID.Value, a);
            }
            return dic;
        }

		public UsersCollection()
		{
		}
		/// <summary>
		/// The list holds the same entity objects, but adding to or removing from it does not
		/// change the collection.
		/// </summary>
		public static implicit operator List<DAL.Users>(UsersCollection coll)
		{
			List<DAL.Users> list = new List<DAL.Users>();
			
			foreach (DAL.Users emp in coll)
				list.Add(emp);
				
			return list;
		}
		
		protected override IMetadata Meta
		{
			get { return UsersMetadata.Meta(); }
		}
		
		/// <summary>
		/// Shares the lazily made query with Query, so both see the same instance until QueryReset
		/// clears it.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new UsersQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		protected override esEntity CreateEntityForCollection(DataRow row) 
		{ 
			return new Users(row); 
		}
		protected override esEntity CreateEntity() 
		{ 
			return new Users(); 
		}

		
		#region Query Logic
		[BrowsableAttribute(false)]
		public UsersQuery Query
		{
			get 
			{
				if (this.query == null)
				{
					this.query = new UsersQuery();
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
		/// Replaces the current query with the one given; Query then returns it.
		/// </summary>
		public bool Load(UsersQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}	
		#endregion
				
		public Users AddNew()
		{
			Users entity = base.AddNewEntity() as Users;
			
			return entity;
		}

		public Users FindByPrimaryKey(System.Guid userGUID)
		{
			return base.FindByPrimaryKey(userGUID) as Users;
		}


		#region IEnumerable<Users> Members
		IEnumerator<Users> IEnumerable<Users>.GetEnumerator()
		{
            // An item that is not a Users is yielded as null.
            foreach (object a in (System.Collections.IEnumerable)this)
                yield return a as Users;

            yield break;
		}

		#endregion
	}
}
