/*
 * Provides the EntitySpaces collection, query and proxy-stub types for PermissionValueEnums rows,
 * and a sync that reconciles two collections of those rows. Sync loads both collections and both
 * tombstone collections, builds dictionaries keyed by Guid, and sorts records into delete, add,
 * replace and conflict lists. It then applies only the lists that the sync direction allows. Save
 * writes tombstones first and, unless the isSyncSave flag is set, stamps CreatedOn and ModifiedOn;
 * Sync sets that flag on both collections around its own saves so that copied timestamps are kept.
 * The proxy stubs wrap an entity or a whole collection for serialization, including deleted rows
 * and, if asked, only dirty rows or columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Data;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'PermissionValueEnums' collection
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("PermissionValueEnumsCollection")]
	public class PermissionValueEnumsCollection : esPermissionValueEnumsCollection, IEnumerable<PermissionValueEnums>
	{	
	
			/// <summary>
			/// Shared by Query and GetDynamicQuery, which both create it on first use; QueryReset
			/// clears it so that the next access builds and initialises a fresh query.
			/// </summary>
			private PermissionValueEnumsQuery query;
			/// <summary>
			/// Created on first call to GetTombstonesCollection and reused afterwards, so Save,
			/// LoadAll and RejectChanges all act on the same tombstone collection.
			/// </summary>
			private PermissionValueEnumsTombstonesCollection tombstonesCollection;
			private DALSyncProgressHandler syncProgressHandler;
			/// <summary>
			/// When true, Save skips the CreatedOn and ModifiedOn stamping; Sync sets it on both
			/// collections only for the length of its own saves.
			/// </summary>
			private bool isSyncSave = false;
	
		public PermissionValueEnumsCollection()
		{
		}
		
		/// <summary>
		/// Builds a new list that holds the same entity references in enumeration order; converting
		/// a null collection throws, because foreach over null throws.
		/// </summary>
		public static implicit operator List<PermissionValueEnums>(PermissionValueEnumsCollection coll)
		{
			List<PermissionValueEnums> list = new List<PermissionValueEnums>();
			
			foreach (PermissionValueEnums entity in coll)
				list.Add(entity);
				
			return list;
		}

		#region POCO Support
		
		protected override IMetadata Meta
		{
			get { return PermissionValueEnumsMetadata.Meta(); }
		}
		
		protected override esDynamicQuery GetDynamicQuery()
		{
			// Created on first use, as in the Query getter, so the base class and callers end up
			// with the same query object.
			if(this.query == null)
			{
				this.query = new PermissionValueEnumsQuery();
				this.InitQuery(query);
			}
			return this.query;
		}

		protected override EntitySpaces.Core.esEntity CreateEntityForCollection(DataRow row)
		{
			return new PermissionValueEnums(row);
		}

		protected override EntitySpaces.Core.esEntity CreateEntity()
		{
			return new PermissionValueEnums();
		}			
		#endregion
		
		
		#region Query Logic
		
		[Browsable(false)]
		public PermissionValueEnumsQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new PermissionValueEnumsQuery();
					InitQuery(this.query);
				}	
				
				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		
		/// <summary>
		/// Replaces any earlier query with the one passed in, initialises it against this
		/// collection and loads through it; the result is that query's Load result.
		/// </summary>
		public bool Load(PermissionValueEnumsQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		#endregion
		
		/// <summary>
		/// Create a new PermissionValueEnums instance that is added to this collection
		/// </summary>
		/// <remarks>This method overrides the base class to return a var of the correct type</remarks>
		public new PermissionValueEnums AddNew()
		{
			// The base entity is cast with as, so a result of another type comes back as null
			// rather than throwing.
			PermissionValueEnums entity = base.AddNewEntity() as PermissionValueEnums;
			
			return entity;
		}
		
		/// <summary>
		/// Find a PermissionValueEnums instance in this collection by the PermissionValueEnums.ID, or returns a new PermissionValueEnums instance
		/// </summary>
		/// <remarks>This method overrides the base class to return a var of the correct type</remarks>
		public new PermissionValueEnums FindByPrimaryKey(System.Guid id)
		{
			return base.FindByPrimaryKey(id) as PermissionValueEnums;
		}
						
		/// <summary>
		/// Walks the non-generic enumeration and casts each item with as, so any item that is not a
		/// PermissionValueEnums is yielded as null.
		/// </summary>
		System.Collections.Generic.IEnumerator<PermissionValueEnums> System.Collections.Generic.IEnumerable<PermissionValueEnums>.GetEnumerator()
		{
			foreach (object entity in (System.Collections.IEnumerable)this)
				yield return entity as PermissionValueEnums;
		}
				
		/// <summary>
		/// Handlers are stored in a private delegate, and Sync raises it only after checking that
		/// it is not null.
		/// </summary>
		public event DALSyncProgressHandler SyncProgress
		{
			 add { syncProgressHandler += value; }
			 remove { syncProgressHandler -= value; }
		}
		
		public PermissionValueEnumsTombstonesCollection GetTombstonesCollection()
		{
			if(this.tombstonesCollection == null)
			{
				this.tombstonesCollection = new PermissionValueEnumsTombstonesCollection();
				// Copies the connection only when the collection is first created; a later change
				// to this collection's connection does not reach an existing tombstone collection.
				this.tombstonesCollection.es.Connection = this.es.Connection;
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
		/// Reconciles this collection with IncomingCollection by Id. Tombstones from either side
		/// delete the matching record on both sides. A record that exists on only one side is added
		/// to the other side. A record whose ModifiedOn is more than one second newer replaces the
		/// older copy. Records that were modified after their tombstone's DeletedDate are also
		/// copied into the conflict collections. Import applies changes only here, Export only to
		/// IncomingCollection, and Bidirectional to both.
		/// </summary>
		public SyncStats Sync(PermissionValueEnumsCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective, PermissionValueEnumsCollection conflictHereCollection, PermissionValueEnumsCollection conflictThereCollection)
		{
			System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
	  		sw.Start();
			
			SyncStats syncStats = new SyncStats();
			syncStats.CollectionName = this.es.Destination;
			
			// Import with an empty incoming collection, or a CopyToCoflictdb directive with either
			// conflict collection null, returns empty statistics and changes nothing.
			if(IncomingCollection == null)
				throw new NullReferenceException("IncomingCollection cannot be null");
			
			// A failed load of the incoming side ends the sync with empty statistics; on success,
			// GetDictionary calls LoadAll again below.
			if(syncDirection == SyncDirection.Import && !IncomingCollection.LoadAll())
				return syncStats;
			
			// With the CopyToCoflictdb directive both conflict collections are required; under any
			// other directive a null conflict collection only means its conflicts are not copied.
			if(conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
				return syncStats;
			
			if(conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
				return syncStats;

			
			if(syncProgressHandler != null)
				syncProgressHandler(this, new DALProgressEventArgs(this.Count, 0, "Beginning Sync Scan"));
			
			// This and Here mean the current collection; That and There mean IncomingCollection.
			List<PermissionValueEnums> ThisDeleteList = new List<PermissionValueEnums>();
			List<PermissionValueEnums> ThatDeleteList = new List<PermissionValueEnums>();
			
			List<PermissionValueEnums> AddToThisList = new List<PermissionValueEnums>();
			List<PermissionValueEnums> AddToThatList = new List<PermissionValueEnums>();
			
			List<PermissionValueEnums> ReplaceinThisList = new List<PermissionValueEnums>();
			List<PermissionValueEnums> ReplaceInThatList = new List<PermissionValueEnums>();
			
			List<PermissionValueEnums> ConflictsHere = new List<PermissionValueEnums>();
			List<PermissionValueEnums> ConflictsThere = new List<PermissionValueEnums>();
			
				// GetDictionary reloads each collection through LoadAll, which also rejects
				// pending tombstone changes, so the scan works on stored data.
				Dictionary<Guid, PermissionValueEnums> ThisDictionary = this.GetDictionary();
			Dictionary<Guid, PermissionValueEnums> ThatDictionary = IncomingCollection.GetDictionary();
				
			PermissionValueEnumsTombstonesCollection ThisTC = this.GetTombstonesCollection();
			PermissionValueEnumsTombstonesCollection ThatTC = IncomingCollection.GetTombstonesCollection();
				
			
			 	
				// Clears any earlier tombstone queries so that LoadAll reads the full tombstone
				// tables of both sides.
				ThisTC.QueryReset();
				ThatTC.QueryReset();
				ThisTC.LoadAll();
				ThatTC.LoadAll();
				
			// Tombstones recorded here remove the deleted key from both dictionaries, so the add
			// scan below cannot treat the record as missing on one side and copy it back.
			foreach(PermissionValueEnumsTombstones tombstone in ThisTC)
			{
				PermissionValueEnumsTombstones t1 = tombstone as PermissionValueEnumsTombstones;
					
				if(!t1.DeletedPK.HasValue)
					continue;
				
				if(ThisDictionary.ContainsKey(t1.DeletedPK.Value))
				{	
					// Lifted comparison of nullable dates: if ModifiedOn or DeletedDate is null
					// the result is false, so no conflict is recorded, but the record is still
					// deleted.
					if(ThisDictionary[(Guid)t1.DeletedPK].ModifiedOn > t1.DeletedDate)
						ConflictsHere.Add(ThisDictionary[(Guid)t1.DeletedPK]);
					
					ThisDeleteList.Add(ThisDictionary[(Guid)t1.DeletedPK]);
					ThisDictionary.Remove((Guid)t1.DeletedPK);
				}
				
				if(ThatDictionary.ContainsKey(t1.DeletedPK.Value))
				{
					if(ThatDictionary[(Guid)t1.DeletedPK].ModifiedOn > t1.DeletedDate)
						ConflictsThere.Add(ThatDictionary[(Guid)t1.DeletedPK]);
					
					ThatDeleteList.Add(ThatDictionary[(Guid)t1.DeletedPK]);
					ThatDictionary.Remove((Guid)t1.DeletedPK);
				}
			}
			
			// Same handling for tombstones recorded on the incoming side. A key tombstoned on both
			// sides is handled once, because the first loop already removed it from the
			// dictionaries.
			foreach(PermissionValueEnumsTombstones tombstone in ThatTC)
			{
				PermissionValueEnumsTombstones t1 = tombstone as PermissionValueEnumsTombstones;
					
				if(!t1.DeletedPK.HasValue)
					continue;
				
				if(ThisDictionary.ContainsKey(t1.DeletedPK.Value))
				{	
					if(ThisDictionary[(Guid)t1.DeletedPK].ModifiedOn > t1.DeletedDate)
						ConflictsHere.Add(ThisDictionary[(Guid)t1.DeletedPK]);
					
					ThisDeleteList.Add(ThisDictionary[(Guid)t1.DeletedPK]);
					ThisDictionary.Remove((Guid)t1.DeletedPK);
				}
				
				if(ThatDictionary.ContainsKey(t1.DeletedPK.Value))
				{
					if(ThatDictionary[(Guid)t1.DeletedPK].ModifiedOn > t1.DeletedDate)
						ConflictsThere.Add(ThatDictionary[(Guid)t1.DeletedPK]);
					
					ThatDeleteList.Add(ThatDictionary[(Guid)t1.DeletedPK]);
					ThatDictionary.Remove((Guid)t1.DeletedPK);
				}
			}
			
			// Keys that survived the tombstone pass: keys found only here go to AddToThatList, and
			// shared keys that are newer here go to ReplaceInThatList.
			foreach(KeyValuePair<Guid, PermissionValueEnums> kvp in ThisDictionary)
			{
				if(!ThatDictionary.ContainsKey(kvp.Key))
					AddToThatList.Add(kvp.Value);
				
				if(ThatDictionary.ContainsKey(kvp.Key))
				{
					// The lifted > is true only when both dates have values, so the DateTime casts
					// below cannot fail. Example: 10:00:02 here against 10:00:00 there gives 2
					// seconds and a replace, while 10:00:00.5 against 10:00:00 gives 0.5 seconds
					// and no change.
					if(kvp.Value.ModifiedOn > ThatDictionary[kvp.Key].ModifiedOn)
					{
						TimeSpan diff = (DateTime)kvp.Value.ModifiedOn - (DateTime)ThatDictionary[kvp.Key].ModifiedOn;
						if(diff.TotalSeconds > 1) // give the database a little grace period
							ReplaceInThatList.Add(ThisDictionary[kvp.Key]);
					}
				}
			}
			
			// Mirror of the previous scan, filling AddToThisList and ReplaceinThisList from the
			// incoming side.
			foreach(KeyValuePair<Guid, PermissionValueEnums> kvp in ThatDictionary)
			{
				if(!ThisDictionary.ContainsKey(kvp.Key))
					AddToThisList.Add(kvp.Value);
				
				if(ThisDictionary.ContainsKey(kvp.Key))
				{
					if(kvp.Value.ModifiedOn > ThisDictionary[kvp.Key].ModifiedOn)
					{
						TimeSpan diff = (DateTime)kvp.Value.ModifiedOn - (DateTime)ThisDictionary[kvp.Key].ModifiedOn;
						if(diff.TotalSeconds > 1) // give the database a little grace period
							ReplaceinThisList.Add(ThatDictionary[kvp.Key]);
					}
				}
			}
			
			// The statistics report what the scan found, even for lists that the chosen direction
			// does not apply.
			syncStats.CollectionName = this.es.Destination;
			syncStats.RecordsAddedHere = AddToThisList.Count;
			syncStats.RecordsAddedThere = AddToThatList.Count;
			syncStats.RecordsConflictingHere = ConflictsHere.Count;
			syncStats.RecordsConflictingThere = ConflictsThere.Count;
			syncStats.RecordsDeletedHere = ThisDeleteList.Count;
			syncStats.RecordsDeletedThere = ThatDeleteList.Count;
			syncStats.RecordsUpdatedHere = ReplaceinThisList.Count;
			syncStats.RecordsUpdatedThere = ReplaceInThatList.Count;
			syncStats.SyncDirection = syncDirection;

			Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count);
			Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);
			
			Console.WriteLine("AddToThisList = " + AddToThisList.Count);
			Console.WriteLine("AddToThatList = " + AddToThatList.Count);
			
			Console.WriteLine("ReplaceinThisList = " + ReplaceinThisList.Count);
			Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);
			
			Console.WriteLine("ConflictsThis = " + ConflictsHere.Count);
			Console.WriteLine("ConflictsThat = " + ConflictsThere.Count);

			Console.WriteLine("Elapsed Time to scan for changes = " + sw.Elapsed.ToString());
			
			int count = 0;
			
			// Deletions only mark entities; nothing reaches the database until the Save calls near
			// the end of this method.
			if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				foreach(PermissionValueEnums Ent in ThisDeleteList)
				{
			        PermissionValueEnums e1 = Ent as PermissionValueEnums;
					
					e1.MarkAsDeleted();
				}
			}
			
			if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				foreach(PermissionValueEnums Ent in ThatDeleteList)
				{
			        PermissionValueEnums e1 = Ent as PermissionValueEnums;

					e1.MarkAsDeleted();
				}
			}
			
				count = 0;
			
			if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				// Each new entity gets every column copied, primary key included, so the added
				// record keeps the same Id and timestamps on both sides.
				foreach(PermissionValueEnums Ent in AddToThisList)
				{
			        PermissionValueEnums e1 = Ent as PermissionValueEnums;

					if(syncProgressHandler != null)
						syncProgressHandler(this, new DALProgressEventArgs(AddToThisList.Count, count++, "Adding Items in This"));

			        // Adding to this collection while looping is allowed here, because the loop
			        // walks AddToThisList and not the collection itself.
			        PermissionValueEnums e2 = this.AddNew();
					
					foreach(esColumnMetadata data in e1.es.Meta.Columns)
						e2.SetColumn(data.PropertyName, e1.GetColumn(data.PropertyName));	
				}
			}
	
			if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				count = 0;
				
				foreach(PermissionValueEnums Ent in AddToThatList)
				{
			        PermissionValueEnums e1 = Ent as PermissionValueEnums;

					if(syncProgressHandler != null)
						syncProgressHandler(this, new DALProgressEventArgs(AddToThatList.Count, count++, "Adding Items in That"));

			        PermissionValueEnums e2 = IncomingCollection.AddNew();
					
					foreach(esColumnMetadata data in e1.es.Meta.Columns)
						e2.SetColumn(data.PropertyName, e1.GetColumn(data.PropertyName));	
				}
			}
	
			if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				count = 0;

				foreach(PermissionValueEnums Ent in ReplaceinThisList)
				{
			        PermissionValueEnums e1 = Ent as PermissionValueEnums;

					if(syncProgressHandler != null)
						syncProgressHandler(this, new DALProgressEventArgs(ReplaceinThisList.Count, count++, "Replacing Items in This"));

			        // The target is looked up by the source Id in this collection, which holds the
			        // older copy of the record.
			        PermissionValueEnums e2 = this.FindByPrimaryKey((Guid)e1.Id);

					foreach(esColumnMetadata data in e1.es.Meta.Columns)
					{
						/// Primary Keys cannot be reset, so don't bother
						if(data.IsInPrimaryKey)
							continue;
						
						e2.SetColumn(data.PropertyName, e1.GetColumn(data.PropertyName));	
					}
				}
			}
			
			if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				count = 0;
				
				foreach(PermissionValueEnums Ent in ReplaceInThatList)
				{
			        PermissionValueEnums e1 = Ent as PermissionValueEnums;

					if(syncProgressHandler != null)
						syncProgressHandler(this, new DALProgressEventArgs(ReplaceInThatList.Count, count++, "Replacing Items in That"));

			        PermissionValueEnums e2 = IncomingCollection.FindByPrimaryKey((Guid)e1.Id);

					foreach(esColumnMetadata data in e1.es.Meta.Columns)
					{
						/// Primary Keys cannot be reset, so don't bother
						if(data.IsInPrimaryKey)
							continue;
						
						e2.SetColumn(data.PropertyName, e1.GetColumn(data.PropertyName));	
					}
				}
			}
			
			count = 0;
			
			// Conflict rows are written even under Export or Import. Entities already marked
			// deleted give up their original column values, because their current values are the
			// ones being deleted.
			if(conflictHereCollection != null)
			{
				foreach(PermissionValueEnums Ent in ConflictsHere)
				{
					PermissionValueEnums e1 = Ent as PermissionValueEnums;
			
					if(syncProgressHandler != null)
						syncProgressHandler(this, new DALProgressEventArgs(ConflictsHere.Count, count++, "Updating Conflicts Tables"));
	
					PermissionValueEnums e2 = conflictHereCollection.AddNew();
					
					foreach(esColumnMetadata data in e1.es.Meta.Columns)
						e2.SetColumn(data.PropertyName, e1.es.IsDeleted ? e1.GetOriginalColumnValue(data.PropertyName) : e1.GetColumn(data.PropertyName));	
				}
				// Conflict collections are saved here, separately from and before the two main
				// collections.
				conflictHereCollection.Save();
			}
			
			count = 0;
			
			if(conflictThereCollection != null)
			{
				foreach(PermissionValueEnums Ent in ConflictsThere)
				{
					PermissionValueEnums e1 = Ent as PermissionValueEnums;
			
					if(syncProgressHandler != null)
						syncProgressHandler(this, new DALProgressEventArgs(ConflictsThere.Count, count++, "Updating Conflicts Tables"));
	
					PermissionValueEnums e2 = conflictThereCollection.AddNew();
					
					foreach(esColumnMetadata data in e1.es.Meta.Columns)
						e2.SetColumn(data.PropertyName, e1.es.IsDeleted ? e1.GetOriginalColumnValue(data.PropertyName) : e1.GetColumn(data.PropertyName));	
				}
				conflictThereCollection.Save();
			}
			
			// Do not track this, otherwise we'll never be able to sync this database
			this.isSyncSave = true;
			IncomingCollection.isSyncSave = true;
			
			// Each side is saved only if something changed; Save writes the tombstone collection
			// first and, with isSyncSave now true, keeps the copied ModifiedOn and CreatedOn
			// values.
			if(this.IsDirty)
				this.Save();

			if(IncomingCollection.IsDirty)
				IncomingCollection.Save();
			
			// Cleared straight after both saves, so later ordinary saves stamp timestamps again.
			this.isSyncSave = false;
			IncomingCollection.isSyncSave = false;
			
			sw.Stop();
			Console.WriteLine("Elapsed Time = " + sw.Elapsed.ToString());

			// The final progress event uses fixed values of 10 and 0 rather than a real count.
			if(syncProgressHandler != null)
				syncProgressHandler(this, new DALProgressEventArgs(10, 0, "Done"));
			
			// Drops both stored queries so that later loads start from a fresh query.
			this.QueryReset();			
			IncomingCollection.QueryReset();
			// Reports this collection's count, or the incoming count when this collection is
			// empty.
			syncStats.FinalRecordCount = (this.Count > 0 ? this.Count : IncomingCollection.Count);
			syncStats.ElapsedTime = sw.Elapsed;
			return syncStats;
		}

		public override void Save()
		{
			try
			{
				// The tombstone collection is saved first. A failure there is passed on, and the
				// entity save does not go ahead.
				this.GetTombstonesCollection().Save();
			}
			catch(Exception)
			{
				// Pass the error on to the caller
				throw;
			}
			
			// Stamping is skipped during a sync save, so the timestamps copied from the other side
			// stay as they are.
			if(!isSyncSave)
			{
				foreach(PermissionValueEnums Ent in this)
				{
					// An entity that is either modified or dirty gets the same local DateTime.Now
					// in ModifiedOn; the second check simply writes it again.
					if(Ent.es.IsModified)
						Ent.ModifiedOn = DateTime.Now;
					
					if(Ent.es.IsDirty)
						Ent.ModifiedOn = DateTime.Now;
					
					// Added entities also get CreatedOn stamped, so a row created and then saved
					// outside a sync gets a new creation time.
					if(Ent.es.IsAdded)
					{
						Ent.CreatedOn = DateTime.Now;
					}
				}
			}
			base.Save();
		}
		
		public override bool LoadAll()
		{
			// Pending tombstone changes are discarded before reloading, so unsaved tombstones do
			// not outlive a reload.
			this.GetTombstonesCollection().RejectChanges();
			return base.LoadAll ();
		}
		
		public override void RejectChanges ()
		{
			// Undoes pending tombstone changes together with the entity changes.
			this.GetTombstonesCollection().RejectChanges();
			base.RejectChanges ();
		}
		
		public Dictionary<System.Guid, PermissionValueEnums> GetDictionary()
		{
			// Reloads the collection on every call, so the dictionary reflects what LoadAll
			// returns and not any earlier in-memory state.
			this.LoadAll();
			
			Dictionary<System.Guid, PermissionValueEnums> dic = new Dictionary<System.Guid, PermissionValueEnums>(); 
			foreach(PermissionValueEnums ent in this)
			{
				// Dictionary.Add throws on a repeated Id, and the Guid cast throws if an entity's
				// Id is null.
				dic.Add((Guid)ent.Id, ent);
			}
			return dic;
		}
	}


	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class PermissionValueEnumsQuery : esPermissionValueEnumsQuery
	{
		public PermissionValueEnumsQuery()
		{

		}
		
		public PermissionValueEnumsQuery(string joinAlias)
		{
			// The alias is stored on the query's es settings for use when the query takes part in
			// a join.
			this.es.JoinAlias = joinAlias;
		}
	}
	
	
	/// <summary>
	/// Represents the serialization layer, 
	/// that your PermissionValueEnums will actually serialize and deserialize as 
	/// when using PermissionValueEnums.RemotingPreferredMode or PermissionValueEnums.SerializationMode.ProxyStub from the self or outer class 
	/// </summary>	
	[Serializable]
	[XmlType(TypeName="PermissionValueEnumsProxyStub")]
	public class PermissionValueEnumsProxyStub : esEntityProxyStub
	{
		/// <summary>
		/// Not serialized; theEntity in the base class is always assigned the same object, so both
		/// references stay in step.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public PermissionValueEnums entity;
		
		public PermissionValueEnumsProxyStub()
		{
			this.theEntity = this.entity = new PermissionValueEnums();
		}
		
		public PermissionValueEnumsProxyStub(PermissionValueEnums obj)
		{
			this.theEntity = this.entity = obj;
		}
		
		public PermissionValueEnumsProxyStub(PermissionValueEnums obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			// When dirtyColumnsOnly is true, getters that check IncludeColumn can return null for
			// columns that were not changed.
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		/// <summary>
		///  Returns the Type of the underlying esEntity
		/// </summary>	
		public override Type GetEntityType()
		{
			return typeof(PermissionValueEnums);
		}

        
		#region Variables and Properties matching the Table Columns
		
		/// <summary>
		///  Maps to PermissionValueEnums.ID
		/// </summary>
		public Nullable<System.Guid> Id
		{
			get
			{
				// The current values of a deleted row can't be read, so the Id of a deleted entity
				// comes from its original value; Id is never filtered by IncludeColumn.
				if(this.Entity.es.IsDeleted)
					return (System.Guid?)this.Entity.GetOriginalColumnValue("ID");
				else
					return this.Entity.Id;
			}
			
			set { this.Entity.Id = value; }
		}

		/// <summary>
		///  Maps to PermissionValueEnums.ValueEnum
		/// </summary>
		public System.String ValueEnum
		{
			get
			{
				// Returns null when IncludeColumn excludes the column, so the column carries no
				// value in the serialized stub.
				return this.IncludeColumn("ValueEnum") ? this.Entity.ValueEnum : null;
			}
			
			set { this.Entity.ValueEnum = value; }
		}

		/// <summary>
		///  Maps to PermissionValueEnums.CreatedOn
		/// </summary>
		public Nullable<System.DateTime> CreatedOn
		{
			get
			{
				return this.IncludeColumn("CreatedOn") ? this.Entity.CreatedOn : (System.DateTime?)null;
			}
			
			set { this.Entity.CreatedOn = value; }
		}

		/// <summary>
		///  Maps to PermissionValueEnums.ModifiedOn
		/// </summary>
		public Nullable<System.DateTime> ModifiedOn
		{
			get
			{
				return this.IncludeColumn("ModifiedOn") ? this.Entity.ModifiedOn : (System.DateTime?)null;
			}
			
			set { this.Entity.ModifiedOn = value; }
		}

		/// <summary>
		///  Maps to PermissionValueEnums.RepGUID
		/// </summary>
		public Nullable<System.Guid> RepGUID
		{
			get
			{
				return this.IncludeColumn("RepGUID") ? this.Entity.RepGUID : (System.Guid?)null;
			}
			
			set { this.Entity.RepGUID = value; }
		}

		/// <summary>
		///  Property which exposes the EntitySpaces DataState property
		/// </summary>
		public string esRowState
		{
			// Passes the row state through the base stub's TheRowState.
			get { return this.TheRowState; }
			set { this.TheRowState = value; }	
		}
				
		#endregion
				
		#region Properties
		[XmlIgnore]
		public PermissionValueEnums Entity
		{
			get 
			{
				// Creates an empty entity when none is attached, for example after
				// deserialization, and stores it in both entity fields.
				if(this.entity == null)
				{
					this.theEntity = this.entity = new PermissionValueEnums();
				}
				
				return this.entity; 
			}
			
			set { this.theEntity = this.entity = value; }
		}
		
		
		#endregion
		
		
	}
	
	
	[Serializable]
	[XmlType(TypeName="PermissionValueEnumsCollectionProxyStub")]
	public class PermissionValueEnumsCollectionProxyStub : esEntityCollectionProxyStub
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		protected PermissionValueEnumsCollectionProxyStub() 
		{
		}
		
		/// <summary>
		///  Constructs a light weight version of a collection that can be Serialized and Deserialized very efficiently.
		/// </summary>
		/// <param name="coll"> The collection to fill from</param>
		/// <returns>A PermissionValueEnumsCollectionProxyStub</returns>
		public PermissionValueEnumsCollectionProxyStub(esEntityCollection coll) : this(coll, false, false)
		{

		}
		
		/// <summary>
		///  Constructs a light weight version of a collection that can be Serialized and Deserialized very efficiently.
		/// </summary>
		/// <param name="coll"> The collection to fill from</param>
		/// <param name="dirtyRowsOnly"> Include only dirty rows or all the rows</param>
		/// <returns>A PermissionValueEnumsCollectionProxyStub</returns>
		public PermissionValueEnumsCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{
			
		}	
		
		/// <summary>
		///  Returns the Type of the underlying esEntity
		/// </summary>	
		public override Type GetEntityType()
		{
			return typeof(PermissionValueEnums);
		}
		
		/// <summary>
		///  Constructs a light weight version of a collection that can be Serialized and Deserialized very efficiently.
		/// </summary>
		/// <param name="coll"> The collection to fill from</param>
		/// <param name="dirtyRowsOnly"> Include only dirty rows or all the rows</param>
		/// <param name="dirtyColumnsOnly"> Include the entire row or only the columns that are dirty</param>
		/// <returns>A PermissionValueEnumsCollectionProxyStub</returns>
		public PermissionValueEnumsCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Widens the row filter so that deleted rows are wrapped as well. Example: starting
			// from CurrentRows with dirtyRowsOnly set, the filter becomes Added, ModifiedCurrent
			// and Deleted.
			coll.RowStateFilter |= DataViewRowState.Deleted;
			
			if(dirtyRowsOnly)
			{
				// XOR toggles the Unchanged flag, removing it when it is set, so only changed rows
				// are enumerated.
				coll.RowStateFilter ^= DataViewRowState.Unchanged;
			}
			
			
			foreach(PermissionValueEnums entity in coll)
			{
				this.Collection.Add(new PermissionValueEnumsProxyStub(entity, dirtyColumnsOnly));
			}
			
			// Toggles the flags back after the loop, so the caller's collection ends with its
			// earlier filter.
			coll.RowStateFilter ^= DataViewRowState.Deleted;
			
			if(dirtyRowsOnly)
			{
				coll.RowStateFilter |= DataViewRowState.Unchanged;
			}
		}
		
		/// <summary>
		///  Returns the underlying esEntity collection cast as an PermissionValueEnumsCollection
		/// </summary>	
		public PermissionValueEnumsCollection GetCollection()
		{
			// The collection is built once from the stub list and then cached; each stub's entity
			// is attached to it and not copied.
			if(this._coll == null)
			{
				this._coll = new PermissionValueEnumsCollection();
				
				foreach (PermissionValueEnumsProxyStub entityStub in this.Collection)
				{
					_coll.AttachEntity(entityStub.Entity);
				}			
			}
			
			return (PermissionValueEnumsCollection)this._coll;
		}
		
		/// <summary>
		/// Not serialized, so after deserialization GetCollection builds it again from the
		/// Collection list.
		/// </summary>
		[NonSerialized]
		private PermissionValueEnumsCollection _coll;
		
		/// <summary>
		/// The serialized list of per-entity stubs, filled by the collection constructors.
		/// </summary>
		public List<PermissionValueEnumsProxyStub> Collection = new List<PermissionValueEnumsProxyStub>();
	}
}
