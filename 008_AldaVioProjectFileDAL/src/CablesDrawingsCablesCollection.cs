/*
 * Merges cable-on-drawing rows between this collection and an incoming one, and stamps creation
 * and modification times on save. Sync builds GUID-keyed dictionaries of both sides, with each
 * built after a LoadAll. It applies the tombstones from both sides first, then sorts the remaining
 * rows into add, update, delete and conflict lists, applies only the lists that syncDirection
 * allows, and saves. Save stamps CreatedOn and ModifiedOn unless isSyncSave is set, and Sync
 * raises that flag around its own saves. The query and the tombstone collection are both created
 * lazily and kept on the instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Data;
using System.Xml.Serialization;
using System.Diagnostics;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("CablesDrawingsCablesCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class CablesDrawingsCablesCollection : esCablesDrawingsCablesCollection, IEnumerable<CablesDrawingsCables>
	{	
		/// <summary>
		/// Shared by GetDynamicQuery, Query and Load, and kept until QueryReset clears it, so
		/// criteria set on it carry into later loads.
		/// </summary>
		private CablesDrawingsCablesQuery query;

		public CablesDrawingsCablesCollection()
		{
			
		}
		
		/// <summary>
		/// Copies the entities into a new list in enumeration order, so adding to or removing from
		/// the list leaves the collection as it was. A null collection throws when the foreach
		/// starts.
		/// </summary>
		public static implicit operator List<CablesDrawingsCables>(CablesDrawingsCablesCollection coll)
		{
			List<CablesDrawingsCables> list = new List<CablesDrawingsCables>();
			
			foreach (CablesDrawingsCables emp in coll)
				list.Add(emp);
				
			return list;	
		}
		
		#region Protected override methods
		
		protected override IMetadata Meta
		{
			get {return CablesDrawingsCablesMetadata.Meta();}
		}

		#endregion

		/// <summary>
		/// Builds the query the same lazy way as the Query property, so whichever runs first
		/// creates and initialises it and the other reuses that instance.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new CablesDrawingsCablesQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}
		
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new CablesDrawingsCables(row);
		}
		
		protected override esEntity CreateEntity()
		{
			return new CablesDrawingsCables();
		}

		[BrowsableAttribute( false )]
		public CablesDrawingsCablesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new CablesDrawingsCablesQuery();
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
		/// The given query replaces the cached one and is initialised before loading, so Query
		/// returns it afterwards.
		/// </summary>
		public bool Load(CablesDrawingsCablesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
	
		public CablesDrawingsCables AddNew()
		{
			CablesDrawingsCables entity = base.AddNewEntity() as CablesDrawingsCables;
			
			return entity;
		}

				
		/// <summary>
		/// All four key parts are passed to the base lookup; the as cast turns a result of another
		/// type into null.
		/// </summary>
		public CablesDrawingsCables FindByPrimaryKey(System.Guid cableDrawCableGuid, System.String figureHandle, System.Guid drawingID, System.Guid cableID)
		{
			return base.FindByPrimaryKey(cableDrawCableGuid, figureHandle, drawingID, cableID) as CablesDrawingsCables;
		}

		#region IEnumerable<CablesDrawingsCables> Members

		/// <summary>
		/// Casts each item from the base non-generic enumerator with as, so an item of another type
		/// comes out as null instead of throwing.
		/// </summary>
		IEnumerator<CablesDrawingsCables> IEnumerable<CablesDrawingsCables>.GetEnumerator()
		{
			foreach (object item in (System.Collections.IEnumerable)this)
				yield return item as CablesDrawingsCables;
		}
		
		#endregion
		
		#region SyncCode

		public event DALSyncProgressHandler SyncProgress;

		/// <summary>
		/// Created once by GetTombstonesCollection and then reused; Save, LoadAll and RejectChanges
		/// act on it along with the rows.
		/// </summary>
		private CablesDrawingsCablesTombstonesCollection tombstonesCollection;

		public CablesDrawingsCablesTombstonesCollection GetTombstonesCollection()
		{
			if (tombstonesCollection == null)
			{
				tombstonesCollection = new CablesDrawingsCablesTombstonesCollection();

				// So Transactions work
				tombstonesCollection.es.Connection = this.es.Connection;
			}

			return tombstonesCollection;
		}

		/// <summary>
		/// Set only by Sync around its own Save calls; while it is true, Save keeps the CreatedOn
		/// and ModifiedOn values that were copied from the other side.
		/// </summary>
		private bool isSyncSave = false;

		public bool IsSyncSave
		{
			get { return isSyncSave; }
			set { isSyncSave = value; }
		}

		/// <summary>
		/// Merges this collection with IncomingCollection. Each side is keyed by
		/// CableDrawCableGuid, and tombstones from both sides are applied before the add and update
		/// passes. Changes go only in the directions syncDirection allows. Conflicting rows are
		/// copied into the conflict collections when those are given.
		/// </summary>
		public SyncStats Sync(CablesDrawingsCablesCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective, CablesDrawingsCablesCollection conflictHereCollection, CablesDrawingsCablesCollection conflictThereCollection)
		{
			Stopwatch sw = new Stopwatch();

			sw.Start();
			SyncStats stats = new SyncStats();
			stats.CollectionName = this.es.Destination;
			int count = 0;

			if (IncomingCollection == null)
				throw new NullReferenceException("IncomingCollection cannot be null");

			// An import from an incoming collection that has no data returns empty stats and
			// changes nothing.
			if (syncDirection == SyncDirection.Import && !IncomingCollection.LoadAll())
				return stats;

			// With the copy-to-conflict directive, a missing conflict collection on either side
			// stops the sync here with empty stats and no changes.
			if (conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
				return stats;

			if (conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
				return stats;

			if (SyncProgress != null)
				SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Sync Scan"));

			// Add and Replace lists hold source rows to copy to the side the name points to (This
			// is this collection, That the incoming one); DeleteThatList collects rows found here
			// and DeleteThisList rows found in the incoming collection.
			List<CablesDrawingsCables> DeleteThisList = new List<CablesDrawingsCables>();
			List<CablesDrawingsCables> DeleteThatList = new List<CablesDrawingsCables>();
			List<CablesDrawingsCables> AddToThisList = new List<CablesDrawingsCables>();
			List<CablesDrawingsCables> AddToThatList = new List<CablesDrawingsCables>();
			List<CablesDrawingsCables> ReplaceinThisList = new List<CablesDrawingsCables>();
			List<CablesDrawingsCables> ReplaceInThatList = new List<CablesDrawingsCables>();
			List<CablesDrawingsCables> ConflictsHere = new List<CablesDrawingsCables>();
			List<CablesDrawingsCables> ConflictsThere = new List<CablesDrawingsCables>();

			// Each call reloads its collection through LoadAll, which also rejects pending
			// tombstone changes, and throws if two rows share a CableDrawCableGuid.
			Dictionary<Guid, CablesDrawingsCables> localDictionary = this.GetDictionary();
			Dictionary<Guid, CablesDrawingsCables> foreignDictionary = IncomingCollection.GetDictionary();

			CablesDrawingsCablesTombstonesCollection tombstonesHere = this.GetTombstonesCollection();
			CablesDrawingsCablesTombstonesCollection tombstonesThere = IncomingCollection.GetTombstonesCollection();

			tombstonesHere.QueryReset();
			tombstonesThere.QueryReset();

			tombstonesHere.LoadAll();
			tombstonesThere.LoadAll();

			// Both tombstone loops do the same work. A key found on either side is queued for
			// deletion and removed from its dictionary, so the add and update passes never see it.
			// A row edited after the tombstone's DeletedDate is also recorded as a conflict, but
			// it is still deleted.
			foreach (CablesDrawingsCablesTombstones tombstone in tombstonesHere)
			{
				CablesDrawingsCablesTombstones entity = tombstone;
				// A tombstone without a key cannot match any row, and the Guid casts below would
				// throw on it.
				if (entity.DeletedPK == null) continue;
           
				if (localDictionary.ContainsKey((Guid)entity.DeletedPK))
				{
					// Example: a row edited at 10:05 against a tombstone from 10:00 is a conflict,
					// and one edited at 09:55 is a plain delete. A null ModifiedOn makes the
					// lifted comparison false.
					if (localDictionary[(Guid)entity.DeletedPK].ModifiedOn > entity.DeletedDate)
					{
						ConflictsHere.Add(localDictionary[(Guid)entity.DeletedPK]);
					}

					DeleteThatList.Add(localDictionary[(Guid)entity.DeletedPK]);
					localDictionary.Remove((Guid)entity.DeletedPK);
				}
            
				if (foreignDictionary.ContainsKey((Guid)entity.DeletedPK))
				{
					if (foreignDictionary[(Guid)entity.DeletedPK].ModifiedOn > entity.DeletedDate)
					{
						ConflictsThere.Add(foreignDictionary[(Guid)entity.DeletedPK]);
					}

					DeleteThisList.Add(foreignDictionary[(Guid)entity.DeletedPK]);
					foreignDictionary.Remove((Guid)entity.DeletedPK);
				}
			}

			foreach (CablesDrawingsCablesTombstones tombstone in tombstonesThere)
			{
				CablesDrawingsCablesTombstones entity = tombstone;
				if (entity.DeletedPK == null) continue;

				if (localDictionary.ContainsKey((Guid)entity.DeletedPK))
				{
					if (localDictionary[(Guid)entity.DeletedPK].ModifiedOn > entity.DeletedDate)
					{
						ConflictsHere.Add(localDictionary[(Guid)entity.DeletedPK]);
					}

					DeleteThatList.Add(localDictionary[(Guid)entity.DeletedPK]);
					localDictionary.Remove((Guid)entity.DeletedPK);
				}
            
				if (foreignDictionary.ContainsKey((Guid)entity.DeletedPK))
				{
					if (foreignDictionary[(Guid)entity.DeletedPK].ModifiedOn > entity.DeletedDate)
					{
						ConflictsThere.Add(foreignDictionary[(Guid)entity.DeletedPK]);
					}

					DeleteThisList.Add(foreignDictionary[(Guid)entity.DeletedPK]);
					foreignDictionary.Remove((Guid)entity.DeletedPK);
				}
			}


			// Rows found only here go to the incoming side. Rows found on both sides go there only
			// when the local copy is more than one second newer.
			foreach (KeyValuePair<Guid, CablesDrawingsCables> kvp in localDictionary)
			{
				if (!foreignDictionary.ContainsKey(kvp.Key))
					AddToThatList.Add(kvp.Value);

				if (foreignDictionary.ContainsKey(kvp.Key))
				{
					// The one-second margin ignores small differences in the stamps. Local 12.0 s
					// against incoming 10.5 s differs by 1.5 s and is copied; 10.5 s against 10.0
					// s differs by 0.5 s and is not. A null ModifiedOn on either side skips the
					// update.
					if (kvp.Value.ModifiedOn > foreignDictionary[kvp.Key].ModifiedOn)
						if ((TimeSpan)(kvp.Value.ModifiedOn - foreignDictionary[kvp.Key].ModifiedOn) > TimeSpan.FromSeconds(1))
							ReplaceInThatList.Add(localDictionary[kvp.Key]);
				}
			}

			// Mirrors the pass above: rows found only in the incoming collection are added here,
			// and incoming copies more than one second newer replace the local ones.
			foreach (KeyValuePair<Guid, CablesDrawingsCables> kvp in foreignDictionary)
			{
				if (!localDictionary.ContainsKey(kvp.Key))
					AddToThisList.Add(kvp.Value);

				if (localDictionary.ContainsKey(kvp.Key))
				{
					if (kvp.Value.ModifiedOn > localDictionary[kvp.Key].ModifiedOn)
						if ((TimeSpan)(kvp.Value.ModifiedOn - localDictionary[kvp.Key].ModifiedOn) > TimeSpan.FromSeconds(1))
							ReplaceinThisList.Add(foreignDictionary[kvp.Key]);
				}
			}

			stats.CollectionName = this.es.Destination;

			// The counts come from the lists before syncDirection is applied, so in a one-way sync
			// the counts for the other side report what would have changed.
			stats.RecordsAddedHere = AddToThisList.Count;
			stats.RecordsAddedThere = AddToThatList.Count;

			stats.RecordsConflictingHere = ConflictsHere.Count;
			stats.RecordsConflictingThere = ConflictsThere.Count;

			stats.RecordsDeletedHere = DeleteThisList.Count;
			stats.RecordsDeletedThere = DeleteThatList.Count;

			stats.RecordsUpdatedHere = ReplaceinThisList.Count;
			stats.RecordsUpdatedThere = ReplaceInThatList.Count;

			stats.SyncDirection = syncDirection;

			Console.WriteLine("ThisDeleteList = " + DeleteThisList.Count);
			Console.WriteLine("ThatDeleteList = " + DeleteThatList.Count);
			Console.WriteLine("AddToThisList = " + AddToThisList.Count);
			Console.WriteLine("AddToThatList = " + AddToThatList.Count);
			Console.WriteLine("ReplaceinThisList = " + ReplaceinThisList.Count);
			Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);
			Console.WriteLine("ConflictsThis = " + ConflictsHere.Count);
			Console.WriteLine("ConflictsThat = " + ConflictsThere.Count);

			Console.WriteLine("Elapsed Time to scan for changes = " + sw.Elapsed);

			count = 0;
			// Deletes run before adds and updates, and each list is acted on only when the
			// direction includes its side.
			if ((syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import))
			{
				foreach (CablesDrawingsCables deletedEntity in DeleteThisList)
				{
					CablesDrawingsCables entity = deletedEntity;
					entity.MarkAsDeleted();
				}
			}

			if ((syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export))
			{
				foreach (CablesDrawingsCables deletedEntity in DeleteThatList)
				{
					CablesDrawingsCables entity = deletedEntity;
					entity.MarkAsDeleted();
				}
			}


			count = 0;
			if ((syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import))
			{  
				foreach (CablesDrawingsCables addedEntity in AddToThisList)
				{
					CablesDrawingsCables entity = addedEntity;
					if (SyncProgress != null)
						SyncProgress(this, new DALProgressEventArgs(AddToThisList.Count, count++, "Adding Items in This"));

					// Every column is copied by property name, key columns included, so the new
					// row keeps the source's key and its time stamps.
					CablesDrawingsCables newEntity = this.AddNew();

					foreach (esColumnMetadata col in entity.es.Meta.Columns)
					{
						newEntity.SetColumn(col.PropertyName, entity.GetColumn(col.PropertyName));
					}
				}
			}

			if ((syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export))
			{
				count = 0;
				foreach (CablesDrawingsCables addedEntity in AddToThatList)
				{
					CablesDrawingsCables entity = addedEntity;
					if (SyncProgress != null)
						SyncProgress(this, new DALProgressEventArgs(AddToThatList.Count, count++, "Adding Items in That"));

					// This is the same copy into the incoming collection, and
					// IncomingCollection.Save near the end writes it.
					CablesDrawingsCables newEntity = IncomingCollection.AddNew();

					foreach (esColumnMetadata col in entity.es.Meta.Columns)
					{
						newEntity.SetColumn(col.PropertyName, entity.GetColumn(col.PropertyName));
					}
				}
			}

			if ((syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import))
			{
				count = 0;
				foreach (CablesDrawingsCables updatedEntity in ReplaceinThisList)
				{
					CablesDrawingsCables entity = updatedEntity;
					if (SyncProgress != null)
						SyncProgress(this, new DALProgressEventArgs(ReplaceinThisList.Count, count++, "Replacing Items in This"));

					// The row is found by all four key parts. Key columns are skipped so the row
					// being updated keeps its identity.
					CablesDrawingsCables updatedEntity1 = this.FindByPrimaryKey(entity.CableDrawCableGuid.Value, entity.FigureHandle, entity.DrawingID.Value, entity.CableID.Value);

					foreach (esColumnMetadata col in entity.es.Meta.Columns)
					{
						if (!col.IsInPrimaryKey)
							updatedEntity1.SetColumn(col.PropertyName, entity.GetColumn(col.PropertyName));
					}
				}
			}

			if ((syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export))
			{
				count = 0;
				foreach (CablesDrawingsCables updatedEntity in ReplaceInThatList)
				{
					CablesDrawingsCables entity = updatedEntity;
					if (SyncProgress != null)
						SyncProgress(this, new DALProgressEventArgs(ReplaceInThatList.Count, count++, "Replacing Items in That"));

					CablesDrawingsCables updatedEntity1 = IncomingCollection.FindByPrimaryKey(entity.CableDrawCableGuid.Value, entity.FigureHandle, entity.DrawingID.Value, entity.CableID.Value);

					foreach (esColumnMetadata col in entity.es.Meta.Columns)
					{
						if (!col.IsInPrimaryKey)
							updatedEntity1.SetColumn(col.PropertyName, entity.GetColumn(col.PropertyName));
					}
				}
			}

			count = 0;
			// Conflicts are written whenever a conflict collection is given, whatever the
			// directive, and each conflict collection is saved before the two main collections.
			if (conflictHereCollection != null)
			{
				foreach (CablesDrawingsCables conflictedEntity in ConflictsHere)
				{
					CablesDrawingsCables entity = conflictedEntity;
					if (SyncProgress != null)
						SyncProgress(this, new DALProgressEventArgs(ConflictsHere.Count, count++, "Updating Conflicts Tables"));

					CablesDrawingsCables newEntity = conflictHereCollection.AddNew();

					foreach (esColumnMetadata col in entity.es.Meta.Columns)
					{
						// The delete pass may already have marked a conflicting row as deleted,
						// and a deleted row's current values cannot be read, so its original
						// values are copied.
						newEntity.SetColumn(col.PropertyName, entity.es.IsDeleted ? entity.GetOriginalColumnValue(col.PropertyName) : entity.GetColumn(col.PropertyName));
					}
				}

				conflictHereCollection.Save();
			}

			count = 0;
			if (conflictThereCollection != null)
			{
				foreach (CablesDrawingsCables conflictedEntity in ConflictsThere)
				{
					CablesDrawingsCables entity = conflictedEntity;
					if (SyncProgress != null)
						SyncProgress(this, new DALProgressEventArgs(ConflictsThere.Count, count++, "Updating Conflicts Tables"));

					CablesDrawingsCables newEntity = conflictThereCollection.AddNew();

					foreach (esColumnMetadata col in entity.es.Meta.Columns)
					{
						newEntity.SetColumn(col.PropertyName, entity.es.IsDeleted ? entity.GetOriginalColumnValue(col.PropertyName) : entity.GetColumn(col.PropertyName));
					}
				}

				conflictThereCollection.Save();
			}

			// Raised on both sides so that Save keeps the copied stamps. If Save restamped them,
			// each synced row would look newer than its peer on the next run.
			this.isSyncSave = true;
			IncomingCollection.isSyncSave = true;

			if (this.IsDirty)
				this.Save();

			if (IncomingCollection.IsDirty)
				IncomingCollection.Save();

			this.isSyncSave = false;
			IncomingCollection.isSyncSave = false;

			sw.Stop();
			Console.WriteLine("Elapsed Time = " + sw.Elapsed.ToString());

			if (SyncProgress != null)
				SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));

			this.QueryReset();
			IncomingCollection.QueryReset();

			// Reports this side's count unless it is empty, in which case the incoming side's
			// count is used: 0 here and 12 incoming gives 12.
			stats.FinalRecordCount = this.Count == 0 ? IncomingCollection.Count : this.Count;
			stats.ElapsedTime = sw.Elapsed;

			return stats;
		}

		#endregion

		/// <summary>
		/// Tombstones are saved first. Any failure while saving them is passed on, and the row save
		/// does not run.
		/// </summary>
		public override void Save()
		{
			try
			{
				this.GetTombstonesCollection().Save();
			}
			catch (Exception)
			{
				throw;
			}

			if (!isSyncSave)
			{
				foreach (CablesDrawingsCables entity in this)
				{
					// Modified or dirty rows get ModifiedOn, and added rows also get CreatedOn,
					// all from the local DateTime.Now, before base.Save writes them.
					if (entity.es.IsModified)
						entity.ModifiedOn = DateTime.Now;

					if (entity.es.IsDirty)
						entity.ModifiedOn = DateTime.Now;

					if (entity.es.IsAdded)
					{
						entity.CreatedOn = DateTime.Now;
					}
				}
			}

			base.Save();
		}

		public override bool LoadAll()
		{
			// Pending tombstone changes are dropped before the rows reload, so they are not saved
			// later with the reloaded rows.
			this.GetTombstonesCollection().RejectChanges();
			return base.LoadAll();
		}

		public override void RejectChanges()
		{
			this.GetTombstonesCollection().RejectChanges();
			base.RejectChanges();
		}

		/// <summary>
		/// Loads all rows and keys them by their own CableDrawCableGuid, so a cable on several
		/// drawings gives one entry for each. A null CableDrawCableGuid throws.
		/// </summary>
		public Dictionary<Guid, CablesDrawingsCables> GetDictionary()
		{
			this.LoadAll();

			Dictionary<Guid, CablesDrawingsCables> dic = new Dictionary<Guid, CablesDrawingsCables>();

			foreach (CablesDrawingsCables entity in this)
			{
				// Dictionary.Add throws ArgumentException when two rows share a
				// CableDrawCableGuid.
				dic.Add((Guid)entity.CableDrawCableGuid, entity);
			}

			return dic;
		}
	}
}
