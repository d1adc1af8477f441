/*
 * Keeps a collection of PinOutProfiles rows in step with a second collection. It compares both
 * sides keyed on PinoutGUID, together with each side's tombstone collection of deleted keys. Sync
 * loads both sides through GetDictionary and lets tombstones delete matching rows on either side.
 * It then adds rows missing from one side and overwrites rows whose ModifiedOn is more than one
 * second older, as the sync direction allows, and copies rows edited after their deletion to the
 * conflict collections. Save writes tombstones first and stamps ModifiedOn and CreatedOn unless
 * IsSyncSave is set, which Sync does around its own saves.
 */
#region Using directives

using System;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

using AldaVio.GlobalDataAccess;

#endregion

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[XmlType("PinOutProfilesCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class PinOutProfilesCollection : esPinOutProfilesCollection, IEnumerable<PinOutProfiles>
	{
		/// <summary>
		/// Created on first request by GetTombstonesCollection; reading it through that method
		/// ensures it exists and shares this collection's connection.
		/// </summary>
		private PinOutProfilesTombstonesCollection tombstonesCollection;
		
		public PinOutProfilesTombstonesCollection GetTombstonesCollection() 
		{
			if (this.tombstonesCollection == null)
			{
				this.tombstonesCollection = new PinOutProfilesTombstonesCollection();
				// The connection is copied once, at creation, so a later change to this
				// collection's connection does not reach the tombstones.
				this.tombstonesCollection.es.Connection = this.es.Connection;
			}
			
			return this.tombstonesCollection;
		}
		
		/// <summary>
		/// Raised during Sync with a total, a running index and a stage label, once at the start
		/// and before each added, replaced or conflict row is handled.
		/// </summary>
		public event AldaVio.GlobalDataAccess.DALSyncProgressHandler SyncProgress;
		
		/// <summary>
		/// When true, Save skips stamping ModifiedOn and CreatedOn; Sync sets it on both
		/// collections only around its own final saves.
		/// </summary>
		private bool isSyncSave = false;
		
		
		public bool IsSyncSave
		{
			get { return isSyncSave; }
			set { isSyncSave = value; }
		}
		
		/// <summary>
		/// The returned stats count every list even when the direction leaves some lists unapplied,
		/// so an Export still reports RecordsAddedHere and RecordsUpdatedHere.
		/// </summary>
		public SyncStats Sync(
			PinOutProfilesCollection IncomingCollection, 
			SyncDirection syncDirection, 
			ConflictDirective conflictDirective, 
			PinOutProfilesCollection conflictHereCollection, 
			PinOutProfilesCollection conflictThereCollection)
		{
			Stopwatch stopWatch = new Stopwatch();
			stopWatch.Start();

			SyncStats stats = new SyncStats();
			stats.CollectionName = this.es.Destination;
			
			// These are rare but necessary checks
			if (IncomingCollection == null) 
				throw new NullReferenceException("IncomingCollection cannot be null");
				
			// An import from a source with no rows and no tombstones has nothing to apply, so it
			// returns empty stats once the source has been loaded.
			if (syncDirection == SyncDirection.Import && IncomingCollection.LoadAll() == false && IncomingCollection.GetTombstonesCollection().LoadAll() == false) 
				return stats;
				
			// With CopyToCoflictdb both conflict targets are required; a missing one ends the sync
			// before anything is scanned or changed.
			if (conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb) 
				return stats;
				
			if (conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb) 
				return stats;
			
			if (this.SyncProgress != null)
				this.SyncProgress(this, new AldaVio.GlobalDataAccess.DALProgressEventArgs(this.Count, 0, "Beginning Sync Scan"));
			
			List<PinOutProfiles> listThisDelete = new List<PinOutProfiles>();
			List<PinOutProfiles> listThatDelete = new List<PinOutProfiles>();
			
			List<PinOutProfiles> listAddToThis = new List<PinOutProfiles>();
			List<PinOutProfiles> listAddToThat = new List<PinOutProfiles>();

			List<PinOutProfiles> listReplaceInThis = new List<PinOutProfiles>();
			List<PinOutProfiles> listReplaceInThat = new List<PinOutProfiles>();
			
			List<PinOutProfiles> listConflictsHere = new List<PinOutProfiles>();
			List<PinOutProfiles> listConflictsThere = new List<PinOutProfiles>();

			Dictionary<Guid, AldaVio.GlobalDataAccess.PinOutProfiles> dictionaryHere = this.GetDictionary();
			Dictionary<Guid, AldaVio.GlobalDataAccess.PinOutProfiles> dictionaryThere = IncomingCollection.GetDictionary();
			
			PinOutProfilesTombstonesCollection tombstonesHere = this.GetTombstonesCollection();
			PinOutProfilesTombstonesCollection tombstonesThere = IncomingCollection.GetTombstonesCollection();
			
			// Both tombstone sets are reloaded before the scan.
			tombstonesHere.QueryReset();
			tombstonesThere.QueryReset();
			
			tombstonesHere.LoadAll();
			tombstonesThere.LoadAll();

			// Each local tombstone deletes its key on both sides. A row whose ModifiedOn is later
			// than DeletedDate was edited after the deletion and is also listed as a conflict, but
			// it is still deleted; removing it from the dictionary keeps the add and replace
			// passes below from bringing it back.
			foreach (AldaVio.GlobalDataAccess.PinOutProfilesTombstones tombstone in tombstonesHere)
			{
				if (tombstone.DeletedPK != null)
				{
					if (dictionaryHere.ContainsKey(tombstone.DeletedPK.Value))
					{
						if (dictionaryHere[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
						{
							listConflictsHere.Add(dictionaryHere[tombstone.DeletedPK.Value]);
						}
						
						listThisDelete.Add(dictionaryHere[tombstone.DeletedPK.Value]);
						dictionaryHere.Remove(tombstone.DeletedPK.Value);
					}
					
					if (dictionaryThere.ContainsKey(tombstone.DeletedPK.Value))
					{
						if (dictionaryThere[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
						{
							listConflictsThere.Add(dictionaryThere[tombstone.DeletedPK.Value]);
						}
					
						listThatDelete.Add(dictionaryThere[tombstone.DeletedPK.Value]);
						dictionaryThere.Remove(tombstone.DeletedPK.Value);
					}
				}
			}
			
			// Same rules for incoming tombstones; a key tombstoned on both sides was already
			// removed from the dictionaries by the first loop, so it is not listed twice.
			foreach (AldaVio.GlobalDataAccess.PinOutProfilesTombstones tombstone in tombstonesThere)
			{
				if (tombstone.DeletedPK != null)
				{
					if (dictionaryHere.ContainsKey(tombstone.DeletedPK.Value))
					{
						if (dictionaryHere[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
						{
							listConflictsHere.Add(dictionaryHere[tombstone.DeletedPK.Value]);
						}
						
						listThisDelete.Add(dictionaryHere[tombstone.DeletedPK.Value]);
						dictionaryHere.Remove(tombstone.DeletedPK.Value);
					}
					
					if (dictionaryThere.ContainsKey(tombstone.DeletedPK.Value))
					{
						if (dictionaryThere[tombstone.DeletedPK.Value].ModifiedOn > tombstone.DeletedDate)
						{
							listConflictsThere.Add(dictionaryThere[tombstone.DeletedPK.Value]);
						}

						listThatDelete.Add(dictionaryThere[tombstone.DeletedPK.Value]);
						dictionaryThere.Remove(tombstone.DeletedPK.Value);
					}
				}
			}		
			
			// Only rows that survived the tombstone passes are compared. A key missing on the
			// other side means add; a key on both sides is replaced only if this side is newer by
			// more than one second, and a null ModifiedOn on either side makes the comparison
			// false. Example: 10:00:05 here against 10:00:03 there gives 2 s and is replaced;
			// against 10:00:04.5 it gives 0.5 s and is skipped.
			foreach (KeyValuePair<Guid, AldaVio.GlobalDataAccess.PinOutProfiles> here in dictionaryHere)
			{
				if (!dictionaryThere.ContainsKey(here.Key))
				{
					listAddToThat.Add(here.Value);
				}
				
				if (dictionaryThere.ContainsKey(here.Key))
				{
					if (here.Value.ModifiedOn > dictionaryThere[here.Key].ModifiedOn)
					{
						TimeSpan diff = here.Value.ModifiedOn.Value - dictionaryThere[here.Key].ModifiedOn.Value;

						// If this record is 1 sec. later than there, it is probably an echo, so ignore it
						if (diff.TotalSeconds > 1)
							listReplaceInThat.Add(dictionaryHere[here.Key]);
					}
				}
			}

			// Mirror of the previous loop, filling the lists that change this collection.
			foreach (KeyValuePair<Guid, PinOutProfiles> there in dictionaryThere)
			{
				if (!dictionaryHere.ContainsKey(there.Key))
				{
					listAddToThis.Add(there.Value);
				}
				
				if (dictionaryHere.ContainsKey(there.Key))
				{
					if (there.Value.ModifiedOn > dictionaryHere[there.Key].ModifiedOn)
					{
						TimeSpan diff = there.Value.ModifiedOn.Value - dictionaryHere[there.Key].ModifiedOn.Value;
						
						// If this record is 1 sec. later than here, it is probably an echo, so ignore it
						if (diff.TotalSeconds > 1) 
							listReplaceInThis.Add(dictionaryThere[there.Key]);
					}
				}
			}
			
			stats.CollectionName = this.es.Destination;
			stats.RecordsAddedHere = listAddToThis.Count;
			stats.RecordsAddedThere = listAddToThat.Count;
			stats.RecordsConflictingHere = listConflictsHere.Count;
			stats.RecordsConflictingThere = listConflictsThere.Count;
			stats.RecordsDeletedHere = listThisDelete.Count;
			stats.RecordsDeletedThere = listThatDelete.Count;
			stats.RecordsUpdatedHere = listReplaceInThis.Count;
			stats.RecordsUpdatedThere = listReplaceInThat.Count;
			stats.SyncDirection = syncDirection;
			
			Console.WriteLine("ThisDeleteList = " + listThisDelete.Count);
			Console.WriteLine("ThatDeleteList = " + listThatDelete.Count);
			Console.WriteLine("AddToThisList = " + listAddToThis.Count);
			Console.WriteLine("AddToThatList = " + listAddToThat.Count);
			Console.WriteLine("ReplaceinThisList = " + listReplaceInThis.Count);
			Console.WriteLine("ReplaceInThatList = " + listReplaceInThat.Count);
			Console.WriteLine("ConflictsThis = " + listConflictsHere.Count);
			Console.WriteLine("ConflictsThat = " + listConflictsThere.Count);
						
			Console.WriteLine("Elapsed Time to scan for changes = " + stopWatch.Elapsed.ToString());

			// Now do the actual sync
			
			int count;
			
			// Take care of the delete lists
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				// Rows are only marked here; the deletes reach storage through the Save calls near
				// the end.
				foreach (AldaVio.GlobalDataAccess.PinOutProfiles current in listThisDelete)
				{
					current.MarkAsDeleted();
				}
			}
				
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				foreach (AldaVio.GlobalDataAccess.PinOutProfiles current in listThatDelete)
				{
					current.MarkAsDeleted();
				}
			}	
			
			count = 0;

			// Perform add lists
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				foreach (AldaVio.GlobalDataAccess.PinOutProfiles current in listAddToThis)
				{
					if (this.SyncProgress != null)
						this.SyncProgress(this, new AldaVio.GlobalDataAccess.DALProgressEventArgs(listAddToThis.Count, count++, "Adding Items in This"));
					
					// New rows copy every column, primary key included, so both sides keep the
					// same PinoutGUID and the source's timestamps.
					AldaVio.GlobalDataAccess.PinOutProfiles item = this.AddNew();
					foreach (EntitySpaces.Interfaces.esColumnMetadata column in current.es.Meta.Columns)
					{
						item.SetColumn(column.PropertyName, current.GetColumn(column.PropertyName));
					}	
				}
			}
				
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				count = 0;
				
				foreach (AldaVio.GlobalDataAccess.PinOutProfiles current in listAddToThat)
				{
					if (this.SyncProgress != null)
						this.SyncProgress(this, new AldaVio.GlobalDataAccess.DALProgressEventArgs(listAddToThat.Count, count++, "Adding Items in That"));
					
					AldaVio.GlobalDataAccess.PinOutProfiles item = IncomingCollection.AddNew();

					foreach (EntitySpaces.Interfaces.esColumnMetadata column in current.es.Meta.Columns)
					{
						item.SetColumn(column.PropertyName, current.GetColumn(column.PropertyName));
					}		
				}
			}
					
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				count = 0;
				
				foreach (AldaVio.GlobalDataAccess.PinOutProfiles current in listReplaceInThis)
				{
					if (this.SyncProgress != null)
						this.SyncProgress(this, new AldaVio.GlobalDataAccess.DALProgressEventArgs(listReplaceInThis.Count, count++, "Replacing Items in This"));
					
					// The row exists here because its key came from this side's dictionary; only
					// non-key columns are overwritten.
					AldaVio.GlobalDataAccess.PinOutProfiles item = this.FindByPrimaryKey(current.PinoutGUID.Value);

					foreach (EntitySpaces.Interfaces.esColumnMetadata column in current.es.Meta.Columns)
					{
						if (!column.IsInPrimaryKey)
							item.SetColumn(column.PropertyName, current.GetColumn(column.PropertyName));
					}	
				}
			}
				
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				count = 0;
				
				foreach (AldaVio.GlobalDataAccess.PinOutProfiles current in listReplaceInThat)
				{
					if (this.SyncProgress != null)
						this.SyncProgress(this, new AldaVio.GlobalDataAccess.DALProgressEventArgs(listReplaceInThat.Count, count++, "Replacing Items in That"));
					
					AldaVio.GlobalDataAccess.PinOutProfiles item = IncomingCollection.FindByPrimaryKey(current.PinoutGUID.Value);

					foreach (EntitySpaces.Interfaces.esColumnMetadata column in current.es.Meta.Columns)
					{
						if (!column.IsInPrimaryKey)
							item.SetColumn(column.PropertyName, current.GetColumn(column.PropertyName));
					}
				}
			}
			
			count = 0;
				
			// Conflicts are copied whenever a target collection is given, whatever the directive
			// or the sync direction.
			if (conflictHereCollection != null)
			{
				foreach (AldaVio.GlobalDataAccess.PinOutProfiles current in listConflictsHere)
				{
					if (this.SyncProgress != null)
						this.SyncProgress(this, new AldaVio.GlobalDataAccess.DALProgressEventArgs(listConflictsHere.Count, count++, "Updating Conflicts Tables"));
					
					AldaVio.GlobalDataAccess.PinOutProfiles item = conflictHereCollection.AddNew();
					foreach (EntitySpaces.Interfaces.esColumnMetadata column in current.es.Meta.Columns)
					{
						// A row already marked deleted above is copied from its original values
						// rather than its current ones.
						item.SetColumn(column.PropertyName, current.es.IsDeleted ? current.GetOriginalColumnValue(column.PropertyName) : current.GetColumn(column.PropertyName));
					}
				}
				
				// Conflict copies are saved here, before either synced collection is saved.
				conflictHereCollection.Save();		
			}
					
			count = 0;
			
			if (conflictThereCollection != null)
			{
				foreach (AldaVio.GlobalDataAccess.PinOutProfiles current in listConflictsThere)
				{
					if (this.SyncProgress != null)
						this.SyncProgress(this, new AldaVio.GlobalDataAccess.DALProgressEventArgs(listConflictsThere.Count, count++, "Updating Conflicts Tables"));
					
					AldaVio.GlobalDataAccess.PinOutProfiles item = conflictThereCollection.AddNew();
					foreach (EntitySpaces.Interfaces.esColumnMetadata column in current.es.Meta.Columns)
					{
						item.SetColumn(column.PropertyName, current.es.IsDeleted ? current.GetOriginalColumnValue(column.PropertyName) : current.GetColumn(column.PropertyName));
					}
				}

				conflictThereCollection.Save();		
			}
			
			// With the flag set, Save keeps the ModifiedOn copied from the other side; a fresh
			// timestamp would make the copy look newer by more than one second and send it back on
			// the next sync.
			this.isSyncSave = true;
			IncomingCollection.isSyncSave = true;
			
			if (this.IsDirty)
			this.Save();
			
			if (IncomingCollection.IsDirty)
				IncomingCollection.Save();
			
			this.isSyncSave = false;
			IncomingCollection.isSyncSave = false;
			
			stopWatch.Stop();
			Console.WriteLine("Elapsed Time = " + stopWatch.Elapsed.ToString());
				
			if (this.SyncProgress != null)
				this.SyncProgress(this, new AldaVio.GlobalDataAccess.DALProgressEventArgs(10, 0, "Done"));
		
			// Queries are dropped so that later loads build a fresh query.
			this.QueryReset();
			IncomingCollection.QueryReset();

			// Uses this side's count, falling back to the incoming side when this one is empty.
			stats.FinalRecordCount = (this.Count != 0) ? this.Count : IncomingCollection.Count;
			stats.ElapsedTime = stopWatch.Elapsed;
			
			return stats;
		}
		
		
				
		
		/// <summary>
		/// Saves the underlying PinOutProfilesCollection
		/// </summary>
		public override void Save()
		{
			// Pending tombstones are saved first. A failure here is rethrown, so the records
			// below are not saved.
			try
			{
				this.GetTombstonesCollection().Save();
			}
			catch (Exception)
			{
				throw;
			}
			
			
			// Outside a sync, every modified or dirty row gets ModifiedOn, and every added row
			// gets CreatedOn, set to the local time before the base save.
			if (isSyncSave == false)
			{
				foreach (AldaVio.GlobalDataAccess.PinOutProfiles item in this)
				{
					if (item.es.IsModified)
					{
						item.ModifiedOn = DateTime.Now;
					}
					if (item.es.IsDirty)
					{
						item.ModifiedOn = DateTime.Now;
					}
					if (item.es.IsAdded)
					{
						item.CreatedOn = DateTime.Now;
					}
				}
			}
			
			base.Save();
		}
		
		public override bool LoadAll()
		{
			// Unsaved tombstone changes are discarded before the rows are reloaded.
			this.GetTombstonesCollection().RejectChanges();
			
			return base.LoadAll();
		}
		
		public override void RejectChanges()
		{
			this.GetTombstonesCollection().RejectChanges();
			
			base.RejectChanges();
		}
		
		public Dictionary<System.Guid, AldaVio.GlobalDataAccess.PinOutProfiles> GetDictionary() 
		{
			// Reloads first, which also rejects pending tombstone changes; Dictionary.Add throws
			// on a repeated PinoutGUID and .Value throws on a null one.
			this.LoadAll();
			
			Dictionary<Guid, AldaVio.GlobalDataAccess.PinOutProfiles> dictionary = new Dictionary<Guid, AldaVio.GlobalDataAccess.PinOutProfiles>();
			
			foreach (AldaVio.GlobalDataAccess.PinOutProfiles item in this)
			{
				dictionary.Add(item.PinoutGUID.Value, item);
			}
			
			return dictionary;
		}

		public PinOutProfilesCollection() : base() {}

		/// <summary>
		/// Converts this collection to a List of type AldaVio.GlobalDataAccess.PinOutProfiles; allowing
		/// it to be bound to controls directly and queried using .NET lambdas
		/// </summary>
		public static implicit operator List<AldaVio.GlobalDataAccess.PinOutProfiles>(PinOutProfilesCollection coll)
		{
			// The list holds the same entity objects, so editing an item changes the collection,
			// but adding or removing list items does not.
			List<AldaVio.GlobalDataAccess.PinOutProfiles> list = new List<AldaVio.GlobalDataAccess.PinOutProfiles>();
			
			foreach (AldaVio.GlobalDataAccess.PinOutProfiles item in coll)	
			{
				list.Add(item);
			}
				
			return list;
		}		
		
		#region IEnumerable<PinOutProfiles> Members

		IEnumerator<AldaVio.GlobalDataAccess.PinOutProfiles> IEnumerable<AldaVio.GlobalDataAccess.PinOutProfiles>.GetEnumerator()
		{
			// Walks the base non-generic enumerator and casts each item to PinOutProfiles.
			foreach (AldaVio.GlobalDataAccess.PinOutProfiles item in (System.Collections.IEnumerable)this)
				yield return item;
		}
		
		#endregion	
		
		#region Query Logic
		protected override IMetadata Meta
		{
			get { return AldaVio.GlobalDataAccess.PinOutProfilesMetadata.Meta(); }
		}
		
		/// <summary>
		/// Shares the query field with the Query property; both create and initialise it only while
		/// it is null.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new AldaVio.GlobalDataAccess.PinOutProfilesQuery();
				this.InitQuery(this.query);
			}
			
			return this.query;
		}
		
		protected override EntitySpaces.Core.esEntity CreateEntityForCollection(DataRow row)
		{
			return new AldaVio.GlobalDataAccess.PinOutProfiles(row);
		}
		
		override protected EntitySpaces.Core.esEntity CreateEntity()
		{
			return new AldaVio.GlobalDataAccess.PinOutProfiles();
		}
	
		
		#endregion
		

		
		#region Query Logic
		
		/// <summary>
		/// Null until first needed; QueryReset clears it so the next access builds and binds a new
		/// one.
		/// </summary>
		private PinOutProfilesQuery query;
		
		[BrowsableAttribute(false)]
		public PinOutProfilesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new PinOutProfilesQuery();
					InitQuery(query);
				}
	
				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		
		/// <summary>
		/// The given query replaces the stored one and is bound to this collection before loading,
		/// so its rows populate this collection; the result is whatever Query.Load() returns.
		/// </summary>
		public bool Load(PinOutProfilesQuery query)
		{
			this.query = query;
			InitQuery(this.query);
			return Query.Load();
		}
		#endregion
		
					
		#region Dynamic Query Load Helpers
		public PinOutProfiles AddNew()
		{
			PinOutProfiles entity = base.AddNewEntity() as PinOutProfiles;
			
			return entity;
		}
		
		public PinOutProfiles FindByPrimaryKey(Guid pinoutGUID)
		{
			return base.FindByPrimaryKey(pinoutGUID) as PinOutProfiles;
		}
		#endregion

	}
}
