/*
 * Collection of Kits rows that adds tombstone tracking and a two-way sync with another
 * KitsCollection. Sync loads both sides into dictionaries keyed by KitsGUID through GetDictionary
 * and removes the rows named by either side's tombstones. It then compares what is left to plan
 * adds and updates, and applies them according to SyncDirection. It also copies conflicts into the
 * given conflict collections and saves both sides with isSyncSave set, so Save leaves the
 * timestamps alone. Save writes the tombstone table before the entities, and LoadAll and
 * RejectChanges discard unsaved tombstones.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[XmlType("KitsCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class KitsCollection : esKitsCollection, IEnumerable<Kits>
	{
		#region ManyToManyEquipmentCollection
		
		/// <summary>
		/// Loads the kits linked to one equipment row through the KitsItems table. The string names
		/// the tables and join columns, and EquipmentGUID is passed as a parameter.
		/// </summary>
		public bool ManyToManyEquipmentCollection(Guid? EquipmentGUID)
		{ 
			esParameters parms = new esParameters();
			parms.Add("EquipmentGUID", EquipmentGUID);
			return this.Load(esQueryType.ManyToMany, "Kits,KitsItems|KitsGUID,PkKitGUID|PkEquipGUID", parms);
		}	
		#endregion

		public KitsCollection() : base()
		{
		}
		
		override protected IMetadata Meta
		{
			get { return KitsMetadata.Meta(); }
		}
		
		
		
		/// <summary>
		/// Copies the entities into a new list. Later adds or removes on the collection do not show
		/// in the list, but the Kits objects themselves are shared.
		/// </summary>
		public static implicit operator List<Kits>(KitsCollection coll)
		{
			List<Kits> list = new List<Kits>();
			
			foreach (Kits emp in coll)
				list.Add(emp);
				
			return list;
		}
		
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new KitsQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}
		
		override protected esEntity CreateEntityForCollection(DataRow row)
		{
			return new Kits(row);
		}
		
		override protected esEntity CreateEntity()
		{
			return new Kits();
		}
		  
		
		
		#region Query Logic
		[Browsable(false)]
		public KitsQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new KitsQuery();
					this.InitQuery(this.query);
				}
	
				return this.query;
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}
		

		public bool Load(KitsQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			
			return this.Query.Load();
		}
		#endregion
		
		private KitsQuery query;

		#region IEnumerable<Kits> Members

		/// <summary>
		/// Creates a shiny new Kits object for use in the Collection
		/// and immediately adds it to the colection.
		/// </summary>
		new public Kits AddNew()
		{
			// The as cast would give null for another entity type; CreateEntity here always makes
			// a Kits.
			Kits entity = base.AddNewEntity() as Kits;
			
			return entity;
		}

		public Kits FindByPrimaryKey(System.Guid kitsGUID)
		{
			return base.FindByPrimaryKey(kitsGUID) as Kits;
		}

	
		#endregion
		
		#region IEnumerable<Kits> Members

		/// <summary>
		/// Wraps the non-generic enumerator so a foreach over Kits works; an item that is not a
		/// Kits comes out as null.
		/// </summary>
		IEnumerator<Kits> IEnumerable<Kits>.GetEnumerator() 
		{
			IEnumerator iterator = ((IEnumerable)this).GetEnumerator();
	        while (iterator.MoveNext())
	        	yield return iterator.Current as Kits;
	    }
	    
		#endregion
		
		#region DAL Sync Code
		private DALSyncProgressHandler mDALProgress = null;
		private bool isSyncSave = false;
		
		public event DALSyncProgressHandler SyncProgress
		{
			// Synchronized accessors lock on the collection instance while they combine delegates.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { this.mDALProgress = this.mDALProgress + value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { this.mDALProgress = this.mDALProgress - value; }
		}
	
		public KitsTombstonesCollection GetTombstonesCollection()
		{
			// Created once and reused, so tombstones added by Kits.MarkAsDeleted collect here
			// until Save.
			if (this.kitsTombstonesCollection == null)
			{
				this.kitsTombstonesCollection = new KitsTombstonesCollection();
				this.kitsTombstonesCollection.es.Connection = this.es.Connection;
			}
			
			return this.kitsTombstonesCollection;
		}
		
		public bool IsSyncSave
		{
			get { return this.isSyncSave; }
			set { this.isSyncSave = value; }
		}
		
		public SyncStats Sync(KitsCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective, KitsCollection conflictHereCollection, KitsCollection conflictThereCollection)
		{
			// Start the timer
			Stopwatch sw = new Stopwatch();
			sw.Start();
			
			// Setup a return value object
			SyncStats stats = new SyncStats();
			stats.CollectionName = this.es.Destination;
			
			// If there is no incoming stuff, leave now ...
			if (IncomingCollection == null)
			{
				// Import with an empty incoming side returns zeroed stats. Under
				// ConflictDirective.CopyToCoflictdb, a missing conflict collection on either side also returns
				// zeroed stats before any scanning.
				throw new NullReferenceException("IncomingCollection cannot be null");
			}
			else if (syncDirection == SyncDirection.Import && !IncomingCollection.LoadAll()
				&& !IncomingCollection.GetTombstonesCollection().LoadAll())
			{
				return stats;
			}
			else if (conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
			{
				return stats;
			}
			else if (conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
			{
				return stats;
			}
			
			// Tell the outside world what we are doing ...
			if (mDALProgress != null)	
			{
				mDALProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Sync Scan"));
			}
			
			// Setup Tracking lists
			List<Kits> thisDeleteList = new List<Kits>();
			List<Kits> thatDeleteList = new List<Kits>();
			List<Kits> addToThisList = new List<Kits>();
			List<Kits> addToThatList = new List<Kits>();
			List<Kits> replaceinThisList = new List<Kits>();
			List<Kits> replaceInThatList = new List<Kits>();
			List<Kits> conflictsThis = new List<Kits>();
			List<Kits> conflictsThat = new List<Kits>();
			
			// Let's Nuke any long as the Deletion is newer lets nuke it
			Dictionary<Guid, Kits> thisDictionary = this.GetDictionary();
			Dictionary<Guid, Kits> incomingDictionary = IncomingCollection.GetDictionary();

			KitsTombstonesCollection thisTombstones = this.GetTombstonesCollection();
			KitsTombstonesCollection incomingTombstones = IncomingCollection.GetTombstonesCollection();

			
			// Drops any cached query on both tombstone collections before they are reloaded in
			// full.
			thisTombstones.QueryReset();
			incomingTombstones.QueryReset();
			
			thisTombstones.LoadAll();
			incomingTombstones.LoadAll();
			
			// CONFLICTS
			// These are tricky, lets put them in their own List<> 
			foreach (KitsTombstones tombstone in thisTombstones)
			{
				// This side's tombstones are applied to both dictionaries. A matching row is
				// queued for deletion on the side where it is found and removed from that
				// dictionary, so the later scans never treat it as an add or an update.
				if (tombstone.DeletedPK != null)
				{
					if (thisDictionary.ContainsKey(tombstone.DeletedPK.Value))
					{
						// A row modified after the deletion is still deleted but is also recorded
						// as a conflict. For example, a row modified five minutes after
						// DeletedDate lands in both conflictsThis and thisDeleteList. A null
						// ModifiedOn compares false and is not a conflict.
						if (thisDictionary[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
						{
							conflictsThis.Add(thisDictionary[tombstone.DeletedPK.Value]);						
						}
						thisDeleteList.Add(thisDictionary[tombstone.DeletedPK.Value]);
						thisDictionary.Remove(tombstone.DeletedPK.Value);
					}
	
					if (incomingDictionary.ContainsKey(tombstone.DeletedPK.Value))
					{
						if (incomingDictionary[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
						{
							conflictsThat.Add(incomingDictionary[tombstone.DeletedPK.Value]);
						}
						thatDeleteList.Add(incomingDictionary[tombstone.DeletedPK.Value]);
						incomingDictionary.Remove(tombstone.DeletedPK.Value);
					}
				}
			}
			
			// Cleanup the tombstones to make sure they are deleted ...
			foreach (KitsTombstones tombstone in incomingTombstones)
			{
				// Incoming tombstones get the same treatment. A key already removed by this side's
				// tombstones is not found again, so it is not queued twice.
				if (tombstone.DeletedPK != null)
				{
					if (thisDictionary.ContainsKey(tombstone.DeletedPK.Value))
					{
						if (thisDictionary[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
						{
							conflictsThis.Add(thisDictionary[tombstone.DeletedPK.Value]);						
						}
						thisDeleteList.Add(thisDictionary[tombstone.DeletedPK.Value]);
						thisDictionary.Remove(tombstone.DeletedPK.Value);
					}
	
					if (incomingDictionary.ContainsKey(tombstone.DeletedPK.Value))
					{
						if (incomingDictionary[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
						{
							conflictsThat.Add(incomingDictionary[tombstone.DeletedPK.Value]);
						}
						thatDeleteList.Add(incomingDictionary[tombstone.DeletedPK.Value]);
						incomingDictionary.Remove(tombstone.DeletedPK.Value);
					}
				}
			}
			
			// Scan the Dictionaries
			foreach (KeyValuePair<Guid, Kits> thisKVP in thisDictionary)
			{
				// This Record needs to be ADDED to INCOMING
				if (!incomingDictionary.ContainsKey(thisKVP.Key))
				{
					addToThatList.Add(thisKVP.Value);
				}
				// This Record needs to be REPLACED in INCOMING
				if (incomingDictionary.ContainsKey(thisKVP.Key))
				{
					// An update needs the newer side to lead by more than one second. For example,
					// 12.4 s against 11.9 s is 0.5 s, so nothing is queued, while 13.0 s against
					// 11.9 s is 1.1 s and the row is replaced there. A null ModifiedOn on either
					// side compares false, so the .Value reads are only reached when both are set.
					if (thisKVP.Value.ModifiedOn > incomingDictionary[thisKVP.Key].ModifiedOn)
					{
						TimeSpan ts = thisKVP.Value.ModifiedOn.Value - incomingDictionary[thisKVP.Key].ModifiedOn.Value;
						
						if (ts.TotalSeconds > 1.0d)
						{
							replaceInThatList.Add(thisDictionary[thisKVP.Key]);
						}
					}
				}
				
			}
			
			// Scan the Incoming Dictionary
			foreach (KeyValuePair<Guid, Kits> incomingKVP in incomingDictionary)
			{
				// This Record needs to be ADDED to THIS
				if (!thisDictionary.ContainsKey(incomingKVP.Key))
				{
					addToThisList.Add(incomingKVP.Value);
				}
				if (thisDictionary.ContainsKey(incomingKVP.Key))
				{
					// Mirror of the first scan with the sides swapped; equal or near-equal
					// timestamps leave both rows as they are.
					if (incomingKVP.Value.ModifiedOn > thisDictionary[incomingKVP.Key].ModifiedOn)
					{
						TimeSpan ts = incomingKVP.Value.ModifiedOn.Value - thisDictionary[incomingKVP.Key].ModifiedOn.Value;
						
						if (ts.TotalSeconds > 1.0d)
						{
							replaceinThisList.Add(incomingDictionary[incomingKVP.Key]);
						}
					}
				}
			}
	
		
			// Insert Records into the Stats Object ...
			stats.CollectionName = this.es.Destination;
			// Counts cover the planned changes on both sides whatever syncDirection is, so an
			// Import still reports RecordsAddedThere.
			stats.RecordsAddedHere = addToThisList.Count;
			stats.RecordsAddedThere = addToThatList.Count;
			stats.RecordsConflictingHere = conflictsThis.Count;
			stats.RecordsConflictingThere = conflictsThat.Count;
			stats.RecordsDeletedHere = thisDeleteList.Count;
			stats.RecordsDeletedThere = thatDeleteList.Count;
			stats.RecordsUpdatedHere = replaceinThisList.Count;
			stats.RecordsUpdatedThere = replaceInThatList.Count;
			
			// What Direction to Sync
			stats.SyncDirection = syncDirection;
	
			System.Console.WriteLine("ThisDeleteList = " + thisDeleteList.Count);
			System.Console.WriteLine("ThatDeleteList = " + thatDeleteList.Count);
			System.Console.WriteLine("AddToThisList = " + addToThisList.Count);
			System.Console.WriteLine("AddToThatList = " + addToThatList.Count);
			System.Console.WriteLine("ReplaceinThisList = " + replaceinThisList.Count);
			System.Console.WriteLine("ReplaceInThatList = " + replaceInThatList.Count);
			System.Console.WriteLine("ConflictsThis = " + conflictsThis.Count);
			System.Console.WriteLine("ConflictsThat = " + conflictsThat.Count);
			
			System.Console.WriteLine("Elapsed Time to scan for changes = " + sw.Elapsed.ToString());
			
			int counter = 0;
			
			// Perform the Deletions, Additions and Updates ...
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				// Import applies only changes to this side, Export only changes to the incoming
				// side, and Bidirectional both. Kits.MarkAsDeleted adds a tombstone here when none
				// is saved for the key, so a deletion taken from the incoming tombstones is
				// recorded on this side too.
				foreach (Kits thisObj in thisDeleteList)
				{
					thisObj.MarkAsDeleted();
				}
			}
	
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				foreach (Kits thatObj in thatDeleteList)
				{
					thatObj.MarkAsDeleted();
				}
			}
	
			counter = 0;
	
			// These Record Were Added Here
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				foreach (Kits added in addToThisList)
				{
					if (mDALProgress != null)	
					{
						mDALProgress(this, new DALProgressEventArgs(addToThisList.Count, counter++, "Adding Items in This"));
					}
					
					// Every column, the key included, is copied, so the new row keeps the source
					// KitsGUID and all of its other stored values.
					Kits addEntity = this.AddNew() as Kits;
					
					foreach (esColumnMetadata col in added.es.Meta.Columns)
					{
						addEntity.SetColumn(col.PropertyName, added.GetColumn(col.PropertyName));
					}
				}
			}
			
			// These Record Were Added There
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				counter = 0;
				foreach (Kits added in addToThatList)
				{
					if (mDALProgress != null)	
					{
						mDALProgress(this, new DALProgressEventArgs(addToThatList.Count, counter++, "Adding Items in That"));
					}
					
					Kits addEntity = IncomingCollection.AddNew() as Kits;
					
					foreach (esColumnMetadata col in added.es.Meta.Columns)
					{
						addEntity.SetColumn(col.PropertyName, added.GetColumn(col.PropertyName));
					}
				}
			}
		
		
			// These Records need to be Updated Here
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				counter = 0;
				foreach (Kits updated in replaceinThisList)
				{
					if (mDALProgress != null)	
					{
						mDALProgress(this, new DALProgressEventArgs(replaceinThisList.Count, counter++, "Replacing Items in This"));
					}
					
					// Finds the row by key in this collection. Key columns are skipped so only
					// data columns are overwritten.
					Kits updateEntity = this.FindByPrimaryKey(updated.KitsGUID.Value);
					
					foreach (esColumnMetadata col in updated.es.Meta.Columns)
					{
						if (col.IsInPrimaryKey == false)
						{
							updateEntity.SetColumn(col.PropertyName, updated.GetColumn(col.PropertyName));
						}
					}
				}
			}
			
			// These Records need to be Updated There
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				counter = 0;
				foreach (Kits updated in replaceInThatList)
				{
					if (mDALProgress != null)	
					{
						mDALProgress(this, new DALProgressEventArgs(replaceInThatList.Count, counter++, "Replacing Items in That"));
					}
					
					Kits updateEntity = IncomingCollection.FindByPrimaryKey(updated.KitsGUID.Value);
					
					foreach (esColumnMetadata col in updated.es.Meta.Columns)
					{
						if (col.IsInPrimaryKey == false)
						{
							updateEntity.SetColumn(col.PropertyName, updated.GetColumn(col.PropertyName));
						}
					}
				}
			}
	
			counter = 0;
			if (conflictHereCollection != null)
			{
				foreach (Kits conflict in conflictsThis)
				{
					if (mDALProgress != null)	
					{
						mDALProgress(this, new DALProgressEventArgs(conflictsThis.Count, counter++, "Updating Conflicts Tables"));
					}
		
					Kits conflictEntity = conflictHereCollection.AddNew() as Kits;
					
					foreach (esColumnMetadata col in conflict.es.Meta.Columns)
					{
						// Conflict rows were marked deleted above when their side's direction
						// applies. Those rows give their original values; the rest give their
						// current ones.
						conflictEntity.SetColumn(col.PropertyName, conflict.es.IsDeleted ? conflict.GetOriginalColumnValue(col.PropertyName) : conflict.GetColumn(col.PropertyName));
					}
				}
				// Conflict collections are saved before either main side and are saved even when
				// no conflict was added.
				conflictHereCollection.Save();
			}
	
			counter = 0;
			if (conflictThereCollection != null)
			{
				foreach (Kits conflict in conflictsThat)
				{
					if (mDALProgress != null)	
					{
						mDALProgress(this, new DALProgressEventArgs(conflictsThat.Count, counter++, "Updating Conflicts Tables"));
					}
					
					Kits conflictEntity = conflictThereCollection.AddNew() as Kits;
					
					foreach (esColumnMetadata col in conflict.es.Meta.Columns)
					{
						conflictEntity.SetColumn(col.PropertyName, conflict.es.IsDeleted ? conflict.GetOriginalColumnValue(col.PropertyName) : conflict.GetColumn(col.PropertyName));
					}
				}
				conflictThereCollection.Save();
			}
			
			
			// Time to Save the changes ... 
			this.isSyncSave = true;
			IncomingCollection.isSyncSave = true;
			
			if (this.IsDirty) this.Save();
			if (IncomingCollection.IsDirty) IncomingCollection.Save();
			
			this.isSyncSave = false;
			IncomingCollection.isSyncSave = false;
			
			// Stop the Stopwatch, mark as done, and re-query ...
			sw.Stop();
			
			System.Console.WriteLine("Elapsed Time = " + sw.Elapsed.ToString());
			
			// Finally Tell the outside world what we are doing ...
			if (mDALProgress != null)	
			{
				mDALProgress(this, new DALProgressEventArgs(10, 0, "Done"));
			}
			
			this.QueryReset();
			IncomingCollection.QueryReset();
			
			// Reports this side's count, or the incoming count when this side is empty.
			stats.FinalRecordCount = this.Count == 0 ? IncomingCollection.Count : this.Count;
			
			stats.ElapsedTime = sw.Elapsed;
			
			return stats;
			
		}
		
		public override void Save()
		{
			try
			{
				// Tombstones are saved before the entities. Any exception from that save is
				// rethrown, and the entity save does not run.
				this.GetTombstonesCollection().Save();
			}
			catch (Exception)
			{
				throw;
			}
			
			// Outside a sync, modified rows get ModifiedOn and added rows get CreatedOn set to
			// local time. During Sync, rows keep the values copied from the other side.
			if (!this.isSyncSave)
			{
				foreach (Kits entity in this)
				{
					if (entity.es.IsModified) entity.ModifiedOn = DateTime.Now;
					if (entity.es.IsDirty) entity.ModifiedOn = DateTime.Now;
					if (entity.es.IsAdded) entity.CreatedOn = DateTime.Now;
				}
			}
			base.Save();
		}
		
		public override bool LoadAll()
		{
			// Unsaved tombstones are discarded before reloading, so a LoadAll between
			// MarkAsDeleted and Save loses them.
			this.GetTombstonesCollection().RejectChanges();
			return base.LoadAll();
		}
		
		public override void RejectChanges()
		{
			this.GetTombstonesCollection().RejectChanges();
			base.RejectChanges();
		}
		
		public Dictionary<Guid, Kits> GetDictionary()
		{
			// Reloads all rows with LoadAll before building the map.
			this.LoadAll();
			
			Dictionary<Guid, Kits> dict = new Dictionary<Guid, Kits>(); 
			
			foreach (Kits Kits in this)
			{
				// Dictionary.Add throws on a repeated KitsGUID, and .Value throws for a row that
				// has no KitsGUID.
				dict.Add(Kits.KitsGUID.Value, Kits);
			}
			
			return dict;
		}
		
		#endregion
		
		#region DAL Tombstone Table			
		/// <summary>
		/// Created lazily by GetTombstonesCollection; other code reaches it through that method.
		/// </summary>
		private KitsTombstonesCollection kitsTombstonesCollection;
		#endregion
	}
}
