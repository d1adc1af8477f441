/*
 * Holds SysNameFormatMaster rows and reconciles them with a second collection of the same type,
 * using tombstone rows that record deleted keys and their dates. Sync loads both sides into key
 * maps and moves tombstoned keys into delete lists. It sorts the remaining keys into add and
 * replace lists by presence and ModifiedOn, applies the lists the direction allows, copies
 * conflicts into the given conflict collections and then saves both sides. Save writes tombstones
 * before entity rows and stamps timestamps except while the sync flag is set. The query object is
 * built lazily and shared until QueryReset clears it.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Diagnostics;
using System.Data;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates a collection of <see cref="SysNameFormatMaster"/> objects.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("SysNameFormatMasterCollection")]
	public class SysNameFormatMasterCollection : esSysNameFormatMasterCollection, IEnumerable<SysNameFormatMaster>
	{
		/// <summary>
		/// Created on first request by GetTombstonesCollection and kept for the life of this
		/// collection, so Save, LoadAll and RejectChanges all act on the same instance.
		/// </summary>
		SysNameFormatMasterTombstonesCollection tombstonesCollection;
		
		/// <summary>
		/// Backing delegate for SyncProgress; the synchronized accessors lock the instance, so
		/// handlers added or removed from several threads are not lost.
		/// </summary>
		DALSyncProgressHandler SyncProgressEvent;
		public event DALSyncProgressHandler SyncProgress
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { SyncProgressEvent += value; }

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { SyncProgressEvent -= value; }
		}
		
		/// <summary>
		/// Takes this collection's connection at the first call only; a later change to
		/// this.es.Connection does not reach an instance that already exists.
		/// </summary>
		public SysNameFormatMasterTombstonesCollection GetTombstonesCollection()
		{
			if (tombstonesCollection == null)
			{
				tombstonesCollection = new SysNameFormatMasterTombstonesCollection();
				tombstonesCollection.es.Connection = this.es.Connection;
			}
			return tombstonesCollection;
		}

		/// <summary>
		/// Set only around the saves at the end of Sync, so Save keeps the ModifiedOn and CreatedOn
		/// values that were copied from the other side.
		/// </summary>
		bool isSyncSave;
		public bool IsSyncSave
		{
			get { return isSyncSave; }
			set { isSyncSave = value; }
		}

		private SysNameFormatMasterQuery query;
		
		/// <summary>
		/// The returned counts are the list sizes found by the scan, set even for lists the
		/// direction does not apply; an early return gives a SyncStats with only CollectionName
		/// set.
		/// </summary>
		public SyncStats Sync(SysNameFormatMasterCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective, SysNameFormatMasterCollection conflictHereCollection, SysNameFormatMasterCollection conflictThereCollection)
		{
			Stopwatch stopWatch = new Stopwatch();
			stopWatch.Start();
				
			SyncStats syncStatOut = new SyncStats();
			syncStatOut.CollectionName = this.es.Destination;
			
			if (IncomingCollection == null)
				throw new NullReferenceException("IncomingCollection cannot be null");
				
			// For an import the incoming side is loaded first, and a false result from LoadAll
			// ends the sync; GetDictionary below reloads both sides in every case.
			if (syncDirection == SyncDirection.Import && !IncomingCollection.LoadAll())
				return syncStatOut;
			
			// With CopyToCoflictdb both conflict collections are required; if either is missing,
			// the sync stops before anything is changed.
			if (conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
				return syncStatOut;

			if (conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
				return syncStatOut;
			
			if (SyncProgressEvent != null) SyncProgressEvent(this, new DALProgressEventArgs(this.Count, 0, "Beginning Sync Scan"));
				
			// build my collections
			List<SysNameFormatMaster> ThisDeleteList = new List<SysNameFormatMaster>();
			List<SysNameFormatMaster> ThatDeleteList = new List<SysNameFormatMaster>();
			List<SysNameFormatMaster> AddToThisList = new List<SysNameFormatMaster>();
			List<SysNameFormatMaster> AddToThatList = new List<SysNameFormatMaster>();
			List<SysNameFormatMaster> ReplaceInThisList = new List<SysNameFormatMaster>();
			List<SysNameFormatMaster> ReplaceInThatList = new List<SysNameFormatMaster>();
			List<SysNameFormatMaster> ThisConflictsList = new List<SysNameFormatMaster>();
			List<SysNameFormatMaster> ThatConflictsList = new List<SysNameFormatMaster>();

			// Both maps hold the collections' own entity objects, so marking, adding and setting
			// columns through them below changes the collections that are saved at the end.
			Dictionary<Guid, SysNameFormatMaster> iamDictionary = this.GetDictionary();
			Dictionary<Guid, SysNameFormatMaster> theyareDictionary = IncomingCollection.GetDictionary();

			SysNameFormatMasterTombstonesCollection thisTombstoneCollection = this.GetTombstonesCollection();
			SysNameFormatMasterTombstonesCollection thatTombstoneCollection = IncomingCollection.GetTombstonesCollection();
				
			thisTombstoneCollection.QueryReset();
			thatTombstoneCollection.QueryReset();
				
			thisTombstoneCollection.LoadAll();
			thatTombstoneCollection.LoadAll();
				
			// save off the delated items and remove them from the list we're working with				
			foreach (SysNameFormatMasterTombstones row in thisTombstoneCollection)
			{
				SysNameFormatMasterTombstones thisRow = row as SysNameFormatMasterTombstones;
					
				// A tombstone without a key matches no row and is skipped.
				if (thisRow.DeletedPK == null) continue;				
					
				if (iamDictionary.ContainsKey(thisRow.DeletedPK.Value))
				{
					// A row changed after its deletion date is listed as a conflict but is still
					// deleted; if either date is null, the lifted comparison is false and no
					// conflict is listed. Example: modified at 10:05 and deleted at 10:00 gives a
					// conflict.
					if (iamDictionary[thisRow.DeletedPK.Value].ModifiedOn > thisRow.DeletedDate) 	
						ThisConflictsList.Add(iamDictionary[thisRow.DeletedPK.Value]);
					ThisDeleteList.Add(iamDictionary[thisRow.DeletedPK.Value]);
					// Removing the key keeps the row out of the add and replace scans below and
					// stops the second tombstone loop from listing it a second time.
					iamDictionary.Remove(thisRow.DeletedPK.Value);
				}
					
				// A tombstone on this side also deletes the matching row on the incoming side, so
				// a deletion spreads both ways.
				if (theyareDictionary.ContainsKey(thisRow.DeletedPK.Value))
				{
					if (theyareDictionary[thisRow.DeletedPK.Value].ModifiedOn > thisRow.DeletedDate)
						ThatConflictsList.Add(theyareDictionary[thisRow.DeletedPK.Value]);
					
					ThatDeleteList.Add(theyareDictionary[thisRow.DeletedPK.Value]);
					theyareDictionary.Remove(thisRow.DeletedPK.Value);
				}									
			}
				
			// Same handling for tombstones recorded on the incoming side.
			foreach (SysNameFormatMasterTombstones row in thatTombstoneCollection)
			{
				SysNameFormatMasterTombstones thisRow = row as SysNameFormatMasterTombstones;
					
				if (thisRow.DeletedPK == null) continue;				
					
				if (iamDictionary.ContainsKey(thisRow.DeletedPK.Value))
				{
					if (iamDictionary[thisRow.DeletedPK.Value].ModifiedOn > thisRow.DeletedDate) 	
						ThisConflictsList.Add(iamDictionary[thisRow.DeletedPK.Value]);
					ThisDeleteList.Add(iamDictionary[thisRow.DeletedPK.Value]);
					iamDictionary.Remove(thisRow.DeletedPK.Value);
				}
					
				if (theyareDictionary.ContainsKey(thisRow.DeletedPK.Value))
				{
					if (theyareDictionary[thisRow.DeletedPK.Value].ModifiedOn > thisRow.DeletedDate)
						ThatConflictsList.Add(theyareDictionary[thisRow.DeletedPK.Value]);
					
					ThatDeleteList.Add(theyareDictionary[thisRow.DeletedPK.Value]);
					theyareDictionary.Remove(thisRow.DeletedPK.Value);
				}
			}
			
			// process each table now and create a list of what we need to do to whom
			foreach (KeyValuePair<Guid, SysNameFormatMaster> pair in iamDictionary)
			{
				// A key found only on this side, after the tombstoned keys are gone, is to be
				// copied to the incoming side.
				if (!theyareDictionary.ContainsKey(pair.Key))
				{
					AddToThatList.Add(pair.Value);
				}
					
				if (theyareDictionary.ContainsKey(pair.Key))
				{
					// Only a gap of more than one second counts as newer. Example: 10:00:03 here
					// against 10:00:01 there gives 2 s, so this row replaces that one; 10:00:01.6
					// against 10:00:01.0 gives 0.6 s and nothing is listed. Equal times or a null
					// on either side list nothing.
					if (pair.Value.ModifiedOn > theyareDictionary[pair.Key].ModifiedOn)
					{
						TimeSpan tsElapsed = pair.Value.ModifiedOn.Value - theyareDictionary[pair.Key].ModifiedOn.Value;
						if (tsElapsed.TotalSeconds > 1)
							ReplaceInThatList.Add(iamDictionary[pair.Key]);
					}						
				}
			}
				
			// Mirror of the scan above, run from the incoming side; a key present on both sides
			// lands in at most one replace list, because only one side can be strictly newer.
			foreach (KeyValuePair<Guid, SysNameFormatMaster> pair in theyareDictionary)
			{
				if (!iamDictionary.ContainsKey(pair.Key))
				{
					AddToThisList.Add(pair.Value);
				}
					
				if (iamDictionary.ContainsKey(pair.Key))
				{
					if (pair.Value.ModifiedOn > iamDictionary[pair.Key].ModifiedOn)
					{
						TimeSpan tsElapsed = pair.Value.ModifiedOn.Value - iamDictionary[pair.Key].ModifiedOn.Value;
						if (tsElapsed.TotalSeconds > 1)
							ReplaceInThisList.Add(theyareDictionary[pair.Key]);
					}						
				}
			}
				
			syncStatOut.CollectionName = this.es.Destination;
			syncStatOut.RecordsAddedHere		= AddToThisList.Count;
			syncStatOut.RecordsAddedThere		= AddToThatList.Count;
			syncStatOut.RecordsConflictingHere  = ThisConflictsList.Count;
			syncStatOut.RecordsConflictingThere = ThatConflictsList.Count;
			syncStatOut.RecordsDeletedHere      = ThisDeleteList.Count;
			syncStatOut.RecordsDeletedThere     = ThatDeleteList.Count;
			syncStatOut.RecordsUpdatedHere      = ReplaceInThisList.Count;
			syncStatOut.RecordsUpdatedThere     = ReplaceInThatList.Count;
			syncStatOut.SyncDirection           = syncDirection;
			
			Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count);
			Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);
			Console.WriteLine("AddToThisList = " + AddToThisList.Count);
			Console.WriteLine("AddToThatList = " + AddToThatList.Count);
			Console.WriteLine("ReplaceinThisList = " + ReplaceInThisList.Count);
			Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);
			Console.WriteLine("ConflictsThis = " + ThisConflictsList.Count);
			Console.WriteLine("ConflictsThat = " + ThatConflictsList.Count);
			Console.WriteLine("Elapsed Time to scan for changes = " + stopWatch.Elapsed.ToString());
				
			// perform the work (enables notifications on the collection) - do this first because these may be used in the 
			// conflict resolution below
			int intCounter = 0;
			// Each apply step runs only where the direction allows changes on that side: Import
			// and Bidirectional change this collection, and Export and Bidirectional change the
			// incoming one.
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				foreach (SysNameFormatMaster row in ThisDeleteList)
				{
					SysNameFormatMaster temp = row as SysNameFormatMaster;
					temp.MarkAsDeleted(); // mark for deletion, we don't actually physically delete from the database in this step
				}
			}
				
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				foreach (SysNameFormatMaster row in ThatDeleteList)
				{
					SysNameFormatMaster temp = row as SysNameFormatMaster;
					temp.MarkAsDeleted(); // mark for deletion
				}
			}
			
			intCounter = 0;
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				foreach (SysNameFormatMaster row in AddToThisList)
				{
					SysNameFormatMaster tempThis = row as SysNameFormatMaster;
					if (SyncProgressEvent != null) SyncProgressEvent(this, new DALProgressEventArgs(AddToThisList.Count, intCounter++, "Adding Items in This"));
					SysNameFormatMaster tempThat = this.AddNew();
					// Every column, the key included, is copied, so the new row keeps the same
					// FormatGUID as its source.
					foreach(esColumnMetadata item in tempThis.es.Meta.Columns)
						tempThat.SetColumn(item.PropertyName, tempThis.GetColumn(item.PropertyName));
				}
			}
				
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				intCounter = 0;
				foreach (SysNameFormatMaster row in AddToThatList)
				{
					SysNameFormatMaster tempThis = row as SysNameFormatMaster;
					if (SyncProgressEvent != null) SyncProgressEvent(this, new DALProgressEventArgs(AddToThatList.Count, intCounter++, "Adding Items in That"));
					SysNameFormatMaster tempThat = IncomingCollection.AddNew();
					foreach(esColumnMetadata item in tempThis.es.Meta.Columns)
						tempThat.SetColumn(item.PropertyName, tempThis.GetColumn(item.PropertyName));
				}
			}
				
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				intCounter = 0;
				foreach (SysNameFormatMaster row in ReplaceInThisList)
				{
					SysNameFormatMaster tempThis = row as SysNameFormatMaster;
					if (SyncProgressEvent != null) SyncProgressEvent(this, new DALProgressEventArgs(ReplaceInThisList.Count, intCounter++, "Replacing Items in This"));
					// The row is always found here, because replace entries come only from keys
					// present in both maps; key columns are skipped, so only data columns change.
					SysNameFormatMaster tempThat = this.FindByPrimaryKey(tempThis.FormatGUID.Value);
					foreach(esColumnMetadata item in tempThis.es.Meta.Columns)
						if (!item.IsInPrimaryKey) tempThat.SetColumn(item.PropertyName, tempThis.GetColumn(item.PropertyName));
				}
			}
			
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				intCounter = 0;
				foreach (SysNameFormatMaster row in ReplaceInThatList)
				{
					SysNameFormatMaster tempThis = row as SysNameFormatMaster;
					if (SyncProgressEvent != null) SyncProgressEvent(this, new DALProgressEventArgs(ReplaceInThatList.Count, intCounter++, "Replacing Items in That"));
					SysNameFormatMaster tempThat = IncomingCollection.FindByPrimaryKey(tempThis.FormatGUID.Value);
					foreach(esColumnMetadata item in tempThis.es.Meta.Columns)
						if (!item.IsInPrimaryKey) tempThat.SetColumn(item.PropertyName, tempThis.GetColumn(item.PropertyName));
				}
			}
				
			intCounter = 0;
			

			// Conflict rows also sit in the delete lists, so where the delete step ran for that
			// side the row reads as deleted and its original column values are copied instead of
			// the current ones. Each conflict collection is saved at once, before either main
			// collection.
			if (conflictHereCollection != null)
			{
				foreach (SysNameFormatMaster row in ThisConflictsList)
				{
					SysNameFormatMaster tempThis = row as SysNameFormatMaster;
					if (SyncProgressEvent != null) SyncProgressEvent(this, new DALProgressEventArgs(ThisConflictsList.Count, intCounter++, "Updating Conflicts Tables"));
					SysNameFormatMaster tempThat = conflictHereCollection.AddNew();
					foreach(esColumnMetadata item in tempThis.es.Meta.Columns)
						tempThat.SetColumn(item.PropertyName, tempThis.es.IsDeleted ? tempThis.GetOriginalColumnValue(item.PropertyName) : tempThis.GetColumn(item.PropertyName));
				}
				conflictHereCollection.Save();
			}
				
			intCounter = 0;
				
			// Same copy for conflicts found on the incoming side.
			if (conflictThereCollection != null)
			{
				foreach (SysNameFormatMaster row in ThatConflictsList)
				{
					SysNameFormatMaster tempThis = row as SysNameFormatMaster;
					if (SyncProgressEvent != null) SyncProgressEvent(this, new DALProgressEventArgs(ThatConflictsList.Count, intCounter++, "Updating Conflicts Tables"));
					SysNameFormatMaster tempThat = conflictThereCollection.AddNew();
					foreach(esColumnMetadata item in tempThis.es.Meta.Columns)
						tempThat.SetColumn(item.PropertyName, tempThis.es.IsDeleted ? tempThis.GetOriginalColumnValue(item.PropertyName) : tempThis.GetColumn(item.PropertyName));
				}
				conflictThereCollection.Save();		
			}
				
			// The flag is set on both sides so neither Save restamps the copied timestamps, and it
			// is cleared afterwards so later ordinary saves stamp them again.
			this.isSyncSave = true;
			IncomingCollection.isSyncSave = true;
				
			// Each side is saved only if something changed, and each Save writes its tombstones
			// before its rows.
			if (this.IsDirty) this.Save();
			if (IncomingCollection.IsDirty) IncomingCollection.Save();
				
			this.isSyncSave = false;
			IncomingCollection.isSyncSave = false;
				
			stopWatch.Stop();
			Console.WriteLine("Elapsed Time = " + stopWatch.Elapsed.ToString());
				
			if (SyncProgressEvent != null) SyncProgressEvent(this, new DALProgressEventArgs(10, 0, "Done"));
 
			// Clearing both queries makes the next query use start from a new object.
			QueryReset();
			IncomingCollection.QueryReset();
						
			// Example: with 0 rows here and 12 on the incoming side, FinalRecordCount is 12; with
			// 5 rows here, it is 5.
			syncStatOut.FinalRecordCount = (this.Count != 0 ? this.Count : IncomingCollection.Count);
			syncStatOut.ElapsedTime = stopWatch.Elapsed;					
			return syncStatOut;			
		}

		/// <summary>
		/// Tombstones go through the shared tombstone collection; outside a sync, each row then
		/// gets fresh timestamps before the base save writes the rows.
		/// </summary>
		public override void Save()
		{
			// Save all tombstones
			try
			{
				// Tombstones are saved first; a failure here is passed on, so the entity rows do not
				// save.
				this.GetTombstonesCollection().Save();
			}
			catch (Exception)
			{
				throw;
			}

			if (!isSyncSave)
			{
				foreach (SysNameFormatMaster row in this as IEnumerable<SysNameFormatMaster>)
				{
					// Rows that are modified or dirty get ModifiedOn set to the local time now,
					// and added rows also get CreatedOn; these stamps are the values Sync
					// compares.
					if (row.es.IsModified) row.ModifiedOn = DateTime.Now;
					if (row.es.IsDirty) row.ModifiedOn = DateTime.Now;
					if (row.es.IsAdded)
					{
						row.CreatedOn = DateTime.Now;
					}
				}
			}
			base.Save();
		}

		/// <summary>
		/// Pending tombstone changes are discarded before the rows reload, so tombstones and rows
		/// both start again from what is stored.
		/// </summary>
		public override bool LoadAll()
		{
			GetTombstonesCollection().RejectChanges();

			return base.LoadAll();
		}

		/// <summary>
		/// Discards pending tombstone changes together with the row changes.
		/// </summary>
		public override void RejectChanges()
		{
			GetTombstonesCollection().RejectChanges();

			base.RejectChanges();
		}
		/// <summary>
		/// Reloads the collection first, then maps each FormatGUID to its entity. A null FormatGUID
		/// makes .Value throw InvalidOperationException, and a repeated key makes Add throw
		/// ArgumentException.
		/// </summary>
		public Dictionary<Guid, SysNameFormatMaster> GetDictionary()
		{
			this.LoadAll();
			Dictionary<Guid, SysNameFormatMaster> output = new Dictionary<Guid, SysNameFormatMaster>();
			foreach(SysNameFormatMaster obj in this as IEnumerable<SysNameFormatMaster>)
			{
				output.Add(obj.FormatGUID.Value, obj);
			}
			return output;
		}

		public SysNameFormatMasterCollection() : base () {}

		/// <summary>
		/// Converts the <see cref="SysNameFormatMasterCollection"/> to a <see cref="List"/> <SysNameFormatMaster> implementation.
		/// </summary>
		/// <returns>A <see cref="List"/> <SysNameFormatMaster> implementation of the GetCurrentEntityCollection.</returns>
		public static implicit operator List<SysNameFormatMaster>(SysNameFormatMasterCollection coll)
		{
			List<SysNameFormatMaster> list = new List<SysNameFormatMaster>();
			
			foreach (SysNameFormatMaster emp in coll as IEnumerable<SysNameFormatMaster>)
			{
				list.Add(emp);
			}
			
			return list;
		}
			
		#region Casting Support
		/// <summary>
		/// Lets foreach over this collection yield typed rows; each item is cast with as.
		/// </summary>
		IEnumerator<SysNameFormatMaster> IEnumerable<SysNameFormatMaster>.GetEnumerator()
		{
			foreach (object entity in (IEnumerable)this)
			{
				yield return entity as SysNameFormatMaster;
			}
		}
		#endregion
			
		#region esDefault
		protected override IMetadata Meta
		{
			get { return SysNameFormatMasterMetadata.Meta(); }
		}

		/// <summary>
		/// Shares the lazily built query field with the Query property, so both return the same
		/// object until QueryReset.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new SysNameFormatMasterQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}

		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new SysNameFormatMaster(row);
		}

		protected override esEntity CreateEntity()
		{
			return new SysNameFormatMaster();
		}
		#endregion


		[BrowsableAttribute( false )]
		public SysNameFormatMasterQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new SysNameFormatMasterQuery();
					base.InitQuery(query);
				}
					
				return this.query;
			}
		}
			
		public void QueryReset()
		{
			this.query = null;
		}
			
		/// <summary>
		/// Adopts the caller's query as this collection's query, so Query returns it afterwards
		/// until QueryReset clears it.
		/// </summary>
		public bool Load(SysNameFormatMasterQuery query)
		{
			this.query = query;
			base.InitQuery(this.query);
			return this.Query.Load();
		}
			
		public SysNameFormatMaster AddNew()
		{
			SysNameFormatMaster entity = base.AddNewEntity() as SysNameFormatMaster;
			return entity;
		}

		/// <summary>
		/// Boxes the key for the base lookup and casts the result to the entity type.
		/// </summary>
		public SysNameFormatMaster FindByPrimaryKey(Guid formatGUID)
		{
			return base.FindByPrimaryKey((object)formatGUID) as SysNameFormatMaster;
		}
	}

}
