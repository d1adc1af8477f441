/*
 * Persists TblProjectPrefs rows through EntitySpaces, using an entity, a typed query and a
 * collection that can sync its rows with a second collection. Deleting an entity that sits inside
 * a collection adds a pending tombstone (the deleted Id and time) to that collection's tombstone
 * collection. Save writes tombstones before rows and stamps CreatedOn and ModifiedOn. Sync reloads
 * both collections and both tombstone sets, then drops tombstoned rows from both sides. It
 * compares the remaining rows by Id and ModifiedOn to plan adds and replacements, applies the ones
 * allowed by the direction, copies conflicts out, and saves both sides with stamping switched off.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Collections;
using System.Data;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Entity for one TblProjectPrefs row. It keeps its own query object, which is created lazily,
	/// replaced by Load and dropped by QueryReset.
	/// </summary>
	[System.Serializable]
	[DebuggerDisplay("TblProjectPrefs ({Id})")]	
	public class TblProjectPrefs : esTblProjectPrefs
	{
		/// <summary>
		/// Shared by Query, GetDynamicQuery and Load. A null value means the next access builds and
		/// initializes a fresh TblProjectPrefsQuery.
		/// </summary>
		TblProjectPrefsQuery query;
	
		/// <summary>
		/// No hierarchical properties are exposed, so an empty list is returned.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();			
			
			return props;
		}
		
		/// <summary>
		/// Called from Save before the db update.
		/// This is only called when a new record is about to be saved and the
		/// primary key is a string type or an integer type but not an identity. 
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			
		}
		
		/// <summary>
		/// Called from Save after after the db update.
		/// This is only called when a new record is saved and the primary key is
		/// not an identity or a guid. For compound keys it is called after 
		/// all the ApplyPostOneSaveKeys calls.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			
		}
		
		/// <summary>
		/// Called from Save after after the db update.
		/// This is only called when a new record is saved and the primary key is guid type.
		/// </summary>
		protected override void ApplyPostOneSaveKeys()
		{
			
		}
		
		#region Database Constructors
		
		/// <summary>
		/// Default constructor used when the myLayerMap.providerFactoryType is used.
		/// </summary>
		public TblProjectPrefs()
		{
		}
			
		/// <summary>
		/// Used when using an EntityCollection.
		/// </summary>
		public TblProjectPrefs(DataRow row) : base(row)
		{
		}

		#endregion
		
		#region Properties
		
		/// <summary>
		/// The entity, the query base and the collection all return the same metadata from
		/// TblProjectPrefsMetadata.Meta(), which supplies the column names and types used below.
		/// </summary>
		protected override IMetadata Meta
		{
			get 
			{ 
				return TblProjectPrefsMetadata.Meta();
			}
		}
				
		/// <summary>
		/// An esTblProjectPrefsQuery instance used with the LoadByQuery and 
		/// AcceptChanges methods.
		/// </summary>
		/// <value>The LoadByQuery property.</value>	
		protected override esTblProjectPrefsQuery GetDynamicQuery()
		{
			// Unlike the Query property, this always hands back a new query. QueryReset clears the
			// field, so the null check always builds one and any conditions set earlier are
			// dropped.
			this.QueryReset();
			if (this.query == null)
			{
				this.query = new TblProjectPrefsQuery();
				this.InitQuery(query);
			}
			
			return this.query;
		}
		
		/// <summary>
		/// An TblProjectPrefsQuery instance used with the Load/LoadAll methods.
		/// </summary>
		/// <remarks>
		/// See the remarks in the base class property.
		/// </remarks>
		/// <value>The Query property.</value>
		[BrowsableAttribute( false )]
		public TblProjectPrefsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblProjectPrefsQuery();
					this.InitQuery(query);
				}
			
				return this.query;
			}
		}
		
		/// <summary>
		/// Resets the TblProjectPrefsQuery object so it can be used again.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}

		#endregion		
		
		#region LINQ Load Methods
		
		/// <summary>
		/// Loads a single row from the database using the TblProjectPrefsQuery instance.
		/// </summary>
		/// <remarks>
		/// See the remarks in the base class method.
		/// </remarks>
		/// <param name="query">TblProjectPrefsQuery accessed via the Query property.</param>
		/// <returns>bool - true if the query was successful, false otherwise.</returns>
		public bool Load(TblProjectPrefsQuery query)
		{
			// The caller's query replaces the stored one and is initialized against this entity
			// before loading, so Query then returns that same object with its conditions.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion


		public override void MarkAsDeleted()
		{
			// Only an entity that belongs to a collection gets a tombstone, and the cast assumes
			// that collection is a TblProjectPrefsCollection.
			TblProjectPrefsCollection myParent = (TblProjectPrefsCollection)this.Collection;
			if(myParent != null)
			{
				TblProjectPrefsTombstonesCollection myTombs = myParent.GetTombstonesCollection();
				// A separate collection on the same connection looks in the store for a tombstone
				// with this Id, so an Id that already has a saved tombstone does not get another
				// one.
				TblProjectPrefsTombstonesCollection checkTombs = new TblProjectPrefsTombstonesCollection();
				checkTombs.es.Connection = myTombs.es.Connection;
				
				checkTombs.Query.Where( checkTombs.Query.DeletedPK.Equal(this.Id) );
				
				if( checkTombs.Query.Load() == false)
				{
					// The new tombstone is only pending in the parent's tombstone collection.
					// TblProjectPrefsCollection.Save writes it before the rows themselves are
					// saved.
					TblProjectPrefsTombstones myT = myTombs.AddNew();
					myT.DeletedDate = DateTime.Now;
					myT.DeletedPK = this.Id;
					Console.WriteLine("Added Tombstone");
				}
			}
			
			// The row is marked deleted in every case, whether or not it belongs to a collection.
			base.MarkAsDeleted();
		}

	}
	

	/// <summary>
	/// Builds query conditions by mapping each property to its column name and type; each access
	/// creates a new esQueryItem bound to this query. Two names differ from their columns: Id maps
	/// to ID and SSMATimeStamp maps to SSMA_TimeStamp.
	/// </summary>
	[Serializable]
	abstract public class esTblProjectPrefsQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get{ return TblProjectPrefsMetadata.Meta(); }
		}
		
		#region QueryItem Members
		
		public esQueryItem Id
		{
			get { return new esQueryItem(this, "ID", esSystemType.Guid); }
		}
		
		public esQueryItem UsePinouts
		{
			get { return new esQueryItem(this, "UsePinouts", esSystemType.Boolean); }
		}
		
		public esQueryItem PinoutConflictMode
		{
			get { return new esQueryItem(this, "PinoutConflictMode", esSystemType.String); }
		}
		
		public esQueryItem NetlistOnOpen
		{
			get { return new esQueryItem(this, "NetlistOnOpen", esSystemType.Boolean); }
		}
		
		public esQueryItem NetlistOnSave
		{
			get { return new esQueryItem(this, "NetlistOnSave", esSystemType.Boolean); }
		}
		
		public esQueryItem SysNameDelim
		{
			get { return new esQueryItem(this, "SysNameDelim", esSystemType.String); }
		}
		
		public esQueryItem SysLocationDelim
		{
			get { return new esQueryItem(this, "SysLocationDelim", esSystemType.String); }
		}
		
		public esQueryItem SysLocSlotDelim
		{
			get { return new esQueryItem(this, "SysLocSlotDelim", esSystemType.String); }
		}
		
		public esQueryItem SysPinDelim
		{
			get { return new esQueryItem(this, "SysPinDelim", esSystemType.String); }
		}
		
		public esQueryItem SSMATimeStamp
		{
			get { return new esQueryItem(this, "SSMA_TimeStamp", esSystemType.ByteArray); }
		}
		
		public esQueryItem CreatedOn
		{
			get { return new esQueryItem(this, "CreatedOn", esSystemType.DateTime); }
		}
		
		public esQueryItem ModifiedOn
		{
			get { return new esQueryItem(this, "ModifiedOn", esSystemType.DateTime); }
		}
		
		public esQueryItem RepGUID
		{
			get { return new esQueryItem(this, "RepGUID", esSystemType.Guid); }
		}
		
		#endregion
		
	}


	/// <summary>
	/// Collection of TblProjectPrefs rows that owns one tombstone collection and can sync itself
	/// against another collection of the same type.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("TblProjectPrefsCollection")]
	public class TblProjectPrefsCollection : esTblProjectPrefsCollection, IEnumerable<TblProjectPrefs>
	{
		TblProjectPrefsQuery query;
		TblProjectPrefsTombstonesCollection tombstonesCollection;
		/// <summary>
		/// When true, Save leaves CreatedOn and ModifiedOn as they are. Sync sets it on both
		/// collections around their saves.
		/// </summary>
		private bool isSyncSave;
		
		public TblProjectPrefsCollection()
		{
		}
	
		/// <summary>
		/// Copies the entity references into a new List, so adding to or removing from either one
		/// does not change the other.
		/// </summary>
		public static implicit operator List<TblProjectPrefs>(TblProjectPrefsCollection coll)
		{
			List<TblProjectPrefs> list = new List<TblProjectPrefs>();
		
			foreach (TblProjectPrefs emp in coll)
				list.Add(emp);
					
			return list;
		}
		
		override protected IMetadata Meta
		{
			get
			{
				return TblProjectPrefsMetadata.Meta();
			}
		}		
	
		/// <summary>
		/// Unlike the entity's version, this keeps an existing query along with its conditions.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblProjectPrefsQuery();
				this.InitQuery(query);
			}
			return this.query;
		}

		#region Database Constructors

		override protected esEntity CreateEntityForCollection(DataRow row)
		{
			return new TblProjectPrefs(row);
		}
		
		override protected esEntity CreateEntity()
		{
			return new TblProjectPrefs();
		}

		#endregion

		#region LINQ Load Methods

		/// <summary>
		/// Used to get the TblProjectPrefsQuery.		
		/// </summary>
		/// <value>The Query property.</value>
		[BrowsableAttribute( false )]
		public TblProjectPrefsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblProjectPrefsQuery();
					this.InitQuery(query);
				}
			
				return this.query;
			}
		}
		
		/// <summary>
		/// Resets the TblProjectPrefsQuery object so it can be used again.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}		
		
		/// <summary>
		/// Loads this collection using the TblProjectPrefsQuery (queryLinq.) Example: myCollection.Load(myQuery);
		/// </summary>
		/// <returns>Returns true on success, false upon failure. Use es.LastQuery and es.LastException when investigating query errors.</returns>		
		public bool Load(TblProjectPrefsQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		#endregion

		public TblProjectPrefs AddNew()
		{
			TblProjectPrefs entity = base.AddNewEntity() as TblProjectPrefs;
			
			return entity;
		}

		public TblProjectPrefs FindByPrimaryKey(Guid id)
		{
			return base.FindByPrimaryKey(id) as TblProjectPrefs;
		}


		#region IEnumerable<TblProjectPrefs> Members

		/// <summary>
		/// Walks the non-generic enumerator and casts each item, so a generic foreach over this
		/// collection yields TblProjectPrefs.
		/// </summary>
		IEnumerator<TblProjectPrefs> IEnumerable<TblProjectPrefs>.GetEnumerator()
		{
			foreach (TblProjectPrefs obj in (System.Collections.IEnumerable)this)
				yield return obj;
		}

		#endregion
		
        public event DALSyncProgressHandler SyncProgress;
        /// <summary>
        /// Created on the first call and reused afterwards, so tombstones added by MarkAsDeleted
        /// build up here until Save, LoadAll or RejectChanges. Its connection is copied from this
        /// collection only at that first call.
        /// </summary>
        public TblProjectPrefsTombstonesCollection GetTombstonesCollection()
        {
			if(this.tombstonesCollection == null)
	            {
				this.tombstonesCollection = new TblProjectPrefsTombstonesCollection();
				this.tombstonesCollection.es.Connection = this.es.Connection;
			}
			return tombstonesCollection;
		}

		public bool IsSyncSave
		{
			get { return this.isSyncSave; }
			set { this.isSyncSave = value; }
		}

		/// <summary>
		/// Merges this collection with IncomingCollection. Both sides are reloaded, so any unsaved
		/// changes on either side are lost when it starts. The returned stats describe the planned
		/// changes.
		/// </summary>
		public SyncStats Sync(TblProjectPrefsCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective, TblProjectPrefsCollection conflictHereCollection, TblProjectPrefsCollection conflictThereCollection)
		{
			
			Stopwatch stopWatch = new Stopwatch();
			stopWatch.Start();
			
			SyncStats stats = new SyncStats();
			stats.CollectionName = this.es.Destination;
			
			// A null IncomingCollection throws before any loading happens.
			if(IncomingCollection == null) 
				throw new NullReferenceException("IncomingCollection cannot be null");
			// An Import from an empty source returns zeroed stats before anything else is loaded, so
			// nothing is deleted or changed.
			if(syncDirection == SyncDirection.Import && !IncomingCollection.LoadAll())
				return stats;
			// With CopyToCoflictdb, both conflict collections are required. If either is missing,
			// Sync returns zeroed stats and changes nothing.
			if(conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
				return stats;
			if(conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
				return stats;

			if(SyncProgress != null)
				SyncProgress.Invoke(this, new DALProgressEventArgs(this.Count,0,"Beginning Sync Scan"));
			
			// Changes are planned into these lists first and applied only after the scan, so the
			// dictionaries are not altered by the changes while the loops read them.
			List<TblProjectPrefs> thisDeleteList = new List<TblProjectPrefs>();
			List<TblProjectPrefs> thatDeleteList = new List<TblProjectPrefs>();
			List<TblProjectPrefs> addToThisList = new List<TblProjectPrefs>();
			List<TblProjectPrefs> addToThatList = new List<TblProjectPrefs>();
			List<TblProjectPrefs> replaceInThisList = new List<TblProjectPrefs>();
			List<TblProjectPrefs> replaceInThatList = new List<TblProjectPrefs>();
			
			List<TblProjectPrefs> conflictsThis = new List<TblProjectPrefs>();
			List<TblProjectPrefs> conflictsThat = new List<TblProjectPrefs>();

			// GetDictionary reloads each side from its store. A row with a null Id or a duplicate
			// Id makes it throw.
			Dictionary<Guid, TblProjectPrefs> thisDict = this.GetDictionary();
			Dictionary<Guid, TblProjectPrefs> thatDict = IncomingCollection.GetDictionary();

			TblProjectPrefsTombstonesCollection thisTombs = this.GetTombstonesCollection();
			TblProjectPrefsTombstonesCollection thatTombs = IncomingCollection.GetTombstonesCollection();
			
			thisTombs.QueryReset();
			thatTombs.QueryReset();
			
			// The stored tombstones of both sides are reloaded in full before they are matched.
			thisTombs.LoadAll();
			thatTombs.LoadAll();

			// A tombstone from either side removes the row from both sides. Each row found goes to
			// its delete list and leaves its dictionary, so the compare loops below never add or
			// replace it and the second tombstone loop cannot list the same Id twice.
			foreach(TblProjectPrefsTombstones tShip in thisTombs)
			{
				TblProjectPrefsTombstones tomb = tShip as TblProjectPrefsTombstones;
				
				if(!tomb.DeletedPK.HasValue) continue;

				//Record has been deleted after it's been modified
				if(thisDict.ContainsKey(tomb.DeletedPK.Value) && (thisDict[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate))
				{
					// A conflict is a row whose ModifiedOn is later than the tombstone's
					// DeletedDate, and it is still deleted below. The lifted > on nullable dates
					// is false when either value is null, so a missing date never counts as a
					// conflict.
					conflictsThis.Add(thisDict[tomb.DeletedPK.Value]);
				}

				if(thisDict.ContainsKey(tomb.DeletedPK.Value))
				{
					thisDeleteList.Add(thisDict[tomb.DeletedPK.Value]);
					thisDict.Remove(tomb.DeletedPK.Value);
				}
				
				if(thatDict.ContainsKey(tomb.DeletedPK.Value) && (thatDict[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate))
				{
					conflictsThat.Add(thatDict[tomb.DeletedPK.Value]);
				}
				
				if(thatDict.ContainsKey(tomb.DeletedPK.Value))
				{
					thatDeleteList.Add(thatDict[tomb.DeletedPK.Value]);
					thatDict.Remove(tomb.DeletedPK.Value);
				}
				
			
			}
			
			// Applies the same rules to tombstones recorded by the incoming side. Rows already
			// removed by the loop above are no longer in either dictionary.
			foreach(TblProjectPrefsTombstones tShip in thatTombs)
			{
				TblProjectPrefsTombstones tomb = tShip as TblProjectPrefsTombstones;
				
				if(!tomb.DeletedPK.HasValue) continue;
				
				//Record has been deleted after it's been modified
				if(thisDict.ContainsKey(tomb.DeletedPK.Value) && (thisDict[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate))
				{
					conflictsThis.Add(thisDict[tomb.DeletedPK.Value]);
				}

				if(thisDict.ContainsKey(tomb.DeletedPK.Value))
				{
					thisDeleteList.Add(thisDict[tomb.DeletedPK.Value]);
					thisDict.Remove(tomb.DeletedPK.Value);
				}
				
				if(thatDict.ContainsKey(tomb.DeletedPK.Value) && (thatDict[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate))
				{
					conflictsThat.Add(thatDict[tomb.DeletedPK.Value]);
				}
				
				if(thatDict.ContainsKey(tomb.DeletedPK.Value))
				{
					thatDeleteList.Add(thatDict[tomb.DeletedPK.Value]);
					thatDict.Remove(tomb.DeletedPK.Value);
				}
				
		
			}
			
			
			// A row found only here is planned for adding there. A row on both sides is replaced
			// on the older side, but only when the newer copy is more than one second ahead.
			foreach(KeyValuePair<Guid, TblProjectPrefs> kvp in thisDict)
			{
				if(!thatDict.ContainsKey(kvp.Key))
				{
					addToThatList.Add(kvp.Value);
				}
				
				if(thatDict.ContainsKey(kvp.Key) && (kvp.Value.ModifiedOn > thatDict[kvp.Key].ModifiedOn))
				{
					//We don't want to include objects that have just been updated to the same time
					TimeSpan span = kvp.Value.ModifiedOn.Value - thatDict[kvp.Key].ModifiedOn.Value;
					// Example: here 10:00:02.5 and there 10:00:01.0 give 1.5 seconds, so the row
					// is replaced there. A gap of exactly 1.0 seconds or less is skipped.
					if(span.TotalSeconds > 1) // If its less than 1 second, we don't want to include it
						replaceInThatList.Add(thisDict[kvp.Key]);
				
				}
				
			}
			
			// Mirror of the loop above, planning adds and replacements for this collection from
			// the incoming rows.
			foreach(KeyValuePair<Guid, TblProjectPrefs> kvp in thatDict)
			{
				if(!thisDict.ContainsKey(kvp.Key))
				{
					addToThisList.Add(kvp.Value);
				}
				
				if(thisDict.ContainsKey(kvp.Key) && (kvp.Value.ModifiedOn > thisDict[kvp.Key].ModifiedOn))
				{
					//We don't want to include objects that have just been updated to the same time
					TimeSpan span = kvp.Value.ModifiedOn.Value - thisDict[kvp.Key].ModifiedOn.Value;
					if(span.TotalSeconds > 1) // If its less than 1 second, we don't want to include it
						replaceInThisList.Add(thatDict[kvp.Key]);
				}

			}


			// Stats count the planned changes for both sides whatever the direction, so an Export
			// still reports RecordsAddedHere even though those rows are not added.
			stats.CollectionName = this.es.Destination;
			stats.RecordsAddedHere = addToThisList.Count;
			stats.RecordsAddedThere = addToThatList.Count;
			stats.RecordsConflictingHere = conflictsThis.Count;
			stats.RecordsConflictingThere = conflictsThat.Count;
			stats.RecordsDeletedHere = thisDeleteList.Count;
			stats.RecordsDeletedThere = thatDeleteList.Count;
			stats.RecordsUpdatedHere = replaceInThisList.Count;
			stats.RecordsUpdatedThere = replaceInThatList.Count;
			stats.SyncDirection = syncDirection;

			Console.WriteLine("ThisDeleteList = " + thisDeleteList.Count);
			Console.WriteLine("ThatDeleteList = " + thatDeleteList.Count);
			Console.WriteLine("AddToThisList = " + addToThisList.Count);
			Console.WriteLine("AddToThatList = " + addToThatList.Count);
			Console.WriteLine("ReplaceinThisList = " + replaceInThisList.Count);
			Console.WriteLine("ReplaceInThatList = " + replaceInThatList.Count);
			Console.WriteLine("ConflictsThis = " + conflictsThis.Count);
			Console.WriteLine("ConflictsThat = " + conflictsThat.Count);
			
			Console.WriteLine("Elapsed Time to scan for changes = " + stopWatch.Elapsed.ToString());
			
			int i = 0;
				
			// The direction filters what is applied: Import changes only this collection, Export
			// only the incoming one, and Bidirectional both.
			if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			foreach(TblProjectPrefs t in thisDeleteList)
			{

				// MarkAsDeleted also tombstones the row in its own collection if no tombstone is
				// stored there yet, so a deletion learned from the other side is recorded on this
				// side too.
				t.MarkAsDeleted();

			}

			if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			foreach(TblProjectPrefs t in thatDeleteList)
			{
  					// Same as above for the incoming side, whose own tombstone collection receives
  					// any new tombstone.
  					t.MarkAsDeleted();
			}
			
			
			i = 0;
			if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			foreach(TblProjectPrefs t in addToThisList)
			{
				// i++ reports the index before it counts the item, so three items report 0, 1 and
				// 2.
				if(SyncProgress != null)
					SyncProgress.Invoke(this, new DALProgressEventArgs(addToThisList.Count,i++,"Adding Items in This"));
				
				TblProjectPrefs n = this.AddNew();
				// Every column is copied, primary key included, so the new row keeps the same Id
				// and matches on later syncs.
				foreach(esColumnMetadata col in t.es.Meta.Columns)
				{
					n.SetColumn(col.PropertyName, t.GetColumn(col.PropertyName));
				}
			}
			
			if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				i = 0;
				foreach(TblProjectPrefs t in addToThatList)
				{
					if(SyncProgress != null)
						SyncProgress.Invoke(this, new DALProgressEventArgs(addToThatList.Count,i++,"Adding Items in That"));
					
					// Rows are added to the incoming collection with all columns copied, the same
					// as the adds made here.
					TblProjectPrefs n = IncomingCollection.AddNew();
					foreach(esColumnMetadata col in t.es.Meta.Columns)
					{
						n.SetColumn(col.PropertyName, t.GetColumn(col.PropertyName));
					}
				}
			}
			
			
			if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				i = 0;
				foreach(TblProjectPrefs t in replaceInThisList)
				{
					if(SyncProgress != null)
						SyncProgress.Invoke(this, new DALProgressEventArgs(replaceInThisList.Count,i++,"Replacing Items in This"));
					
					// The key was in both dictionaries, so the row was among those loaded here.
					// Only non-key columns are overwritten, so the Id stays fixed.
					TblProjectPrefs n = this.FindByPrimaryKey(t.Id.Value);
					foreach(esColumnMetadata col in t.es.Meta.Columns)
					{
						
						if(!col.IsInPrimaryKey)
							n.SetColumn(col.PropertyName, t.GetColumn(col.PropertyName));
						
					}
				}
			}
			
			if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				i = 0;
				foreach(TblProjectPrefs t in replaceInThatList)
				{
					if(SyncProgress != null)
						SyncProgress.Invoke(this, new DALProgressEventArgs(replaceInThatList.Count,i++,"Replacing Items in That"));
					
					// Same replacement for the incoming side: the row is looked up by Id and only
					// its non-key columns are overwritten.
					TblProjectPrefs n = IncomingCollection.FindByPrimaryKey(t.Id.Value);
					foreach(esColumnMetadata col in t.es.Meta.Columns)
					{
						
						if(!col.IsInPrimaryKey)
							n.SetColumn(col.PropertyName, t.GetColumn(col.PropertyName));
						
					}
				}
			}

			i = 0;
			#region Run Conflicts Module
			// Conflict copies are written whenever a conflict collection is given, whatever
			// conflictDirective or syncDirection is, and they are saved at once, before either
			// side. For a row already marked deleted above, its original column values are copied.
			if(conflictHereCollection != null)
			{
				foreach(TblProjectPrefs t in conflictsThis)
				{
					if(SyncProgress != null)
						SyncProgress.Invoke(this, new DALProgressEventArgs(conflictsThis.Count,i++,"Updating Conflicts Tables"));
					
					TblProjectPrefs n = conflictHereCollection.AddNew();
					
					foreach(esColumnMetadata col in t.es.Meta.Columns)
					{
						n.SetColumn(col.PropertyName, t.es.IsDeleted ? t.GetOriginalColumnValue(col.PropertyName) : t.GetColumn(col.PropertyName));
					}
				}
				
				conflictHereCollection.Save();

			}
			i = 0;
			if(conflictThereCollection != null)
			{

				
				foreach(TblProjectPrefs t in conflictsThat)
				{
					if(SyncProgress != null)
						SyncProgress.Invoke(this, new DALProgressEventArgs(conflictsThat.Count,i++,"Updating Conflicts Tables"));
					
					TblProjectPrefs n = conflictThereCollection.AddNew();
					
					foreach(esColumnMetadata col in t.es.Meta.Columns)
					{
						n.SetColumn(col.PropertyName, t.es.IsDeleted ? t.GetOriginalColumnValue(col.PropertyName) : t.GetColumn(col.PropertyName));
					}
				}

				conflictThereCollection.Save();
			}

			
			
			#endregion
			

			// Stamping stays off during these saves so copied rows keep their source timestamps.
			// Otherwise every synced row would look newly modified and would be sent back on the
			// next sync.
			this.isSyncSave = true;
			IncomingCollection.isSyncSave = true;
			
			// Each Save also writes that side's pending tombstones first.
			if(this.IsDirty)
				this.Save();
			
			if(IncomingCollection.IsDirty)
				IncomingCollection.Save();
			
			this.isSyncSave = false;
			IncomingCollection.isSyncSave = false;
			
			
			stopWatch.Stop();
			Console.WriteLine("Elapsed Time = " + stopWatch.Elapsed.ToString());

			if(SyncProgress != null)
				SyncProgress.Invoke(this, new DALProgressEventArgs(10,0,"Done"));

			this.QueryReset();
			IncomingCollection.QueryReset();
			// If this side ends with no rows, for example after an Export from an empty table, the
			// incoming side's count is reported instead.
			stats.FinalRecordCount = this.Count > 0 ? this.Count : IncomingCollection.Count;
			stats.ElapsedTime = stopWatch.Elapsed;
			return stats;
		}
		/// <summary>
		/// Saves the tombstones before the rows. Any exception from the tombstone save is passed on
		/// and the row save does not go ahead.
		/// </summary>
		public override void Save()
		{
			try{
				// Tombstones are written first; the rethrow means a failure here stops the row
				// save.
				this.GetTombstonesCollection().Save();
			}catch(Exception){
				throw;
			}
			
			// This stamping is skipped while Sync is saving.
			if(!this.isSyncSave)
			foreach(TblProjectPrefs t in this)
			{
				if(t.es.IsModified)
					t.ModifiedOn = System.DateTime.Now;
				// ModifiedOn is set when the entity is modified or dirty, and an added entity also
				// gets CreatedOn. Each assignment reads DateTime.Now separately, so the two stamps
				// can differ slightly.
				if(t.es.IsDirty)
					t.ModifiedOn = System.DateTime.Now;
				if(t.es.IsAdded)
					t.CreatedOn = System.DateTime.Now;

			}
			
			base.Save();
		}
		
		public override bool LoadAll()
		{
			// Pending tombstones are dropped along with the reload, so no tombstone is kept for a
			// deletion that the reload has undone.
			this.GetTombstonesCollection().RejectChanges();
			return base.LoadAll();
			
		}
		public override void RejectChanges()
		{
			// Undoes pending tombstones together with the row changes they belong to.
			this.GetTombstonesCollection().RejectChanges();
			base.RejectChanges();
		}
		
		public Dictionary<Guid, TblProjectPrefs> GetDictionary()
		{
			// Reloading here discards unsaved changes in this collection, so the dictionary always
			// reflects the store. Each row is keyed by its Id.
			this.LoadAll();
			Dictionary<Guid, TblProjectPrefs> dict = new Dictionary<Guid, TblProjectPrefs>();
			foreach(TblProjectPrefs o in this)
			{
				dict.Add(o.Id.Value, o);
			}
			return dict;
			
		}
	}

	/// <summary>
	/// Concrete query for TblProjectPrefs. The optional join alias names this query when it takes
	/// part in a join.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TblProjectPrefsQuery : esTblProjectPrefsQuery
	{
		public TblProjectPrefsQuery()
		{
		}
		
		public TblProjectPrefsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}

}
