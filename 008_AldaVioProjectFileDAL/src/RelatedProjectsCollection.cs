/*
 * Holds loaded RelatedProjects rows and merges them in both directions with a second collection of
 * the same type. The query object is built lazily by Query or GetDynamicQuery. Both share the
 * field that Load overwrites and QueryReset clears. Deletion records live in a tombstones
 * collection that is created on first use with this collection's connection; Save writes it before
 * the rows, while LoadAll and RejectChanges discard its pending changes. Sync loads both sides
 * through GetDictionary, sorts rows by RelatedProjGUID into change lists, and applies them per
 * direction. It then saves with IsSyncSave set, so Save keeps the copied timestamps.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.ComponentModel;
using System.Runtime;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("RelatedProjectsCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class RelatedProjectsCollection : esRelatedProjectsCollection, IEnumerable<RelatedProjects>
	{
		/// <summary>
		/// Shared by Query, GetDynamicQuery and Load; null means the next access builds and
		/// initializes a fresh query.
		/// </summary>
		private RelatedProjectsQuery query;
		/// <summary>
		/// Created by GetTombstonesCollection and reused on every later call, so Save, LoadAll and
		/// RejectChanges all act on the same instance.
		/// </summary>
		private RelatedProjectsTombstonesCollection tombstonesCollection;

		public RelatedProjectsCollection()
		{
		}

		/// <summary>
		/// Copies each row reference into a new list, so rows added to or removed from the
		/// collection later do not change the list.
		/// </summary>
		public static implicit operator List<RelatedProjects>(RelatedProjectsCollection coll)
		{
			List<RelatedProjects> list = new List<RelatedProjects>();

			foreach (RelatedProjects rec in coll)
			{
				list.Add(rec);
			}

			return list;
		}
		
		override protected IMetadata Meta
		{
			get { return AldaVio.ProjectFile.DAL.RelatedProjectsMetadata.Meta(); }
		}

		/// <summary>
		/// Returns the same lazily built query as the Query property, so criteria set through Query
		/// apply when the base class loads.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new RelatedProjectsQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		/// <summary>
		/// Builds the typed entity over a DataRow supplied by the base class.
		/// </summary>
		override protected esEntity CreateEntityForCollection(DataRow row)
		{
			return new RelatedProjects(row);
		}
		
		override protected esEntity CreateEntity()
		{
			return new RelatedProjects();
		}
		
		[BrowsableAttribute( false )]
		public RelatedProjectsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new RelatedProjectsQuery();
					InitQuery(this.query);
				}
				return this.query;
			}
		}
		

		/// <summary>
		/// Makes the next Query or GetDynamicQuery access build a new query, dropping earlier
		/// criteria; Sync calls this on both collections at the end.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}
		

		/// <summary>
		/// Replaces the stored query with the caller's, initializes it against this collection and
		/// loads through it; the parameter shadows the field, hence this.query.
		/// </summary>
		public bool Load(RelatedProjectsQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		/// <summary>
		/// The as cast yields null if the base returns an entity of another type.
		/// </summary>
		public RelatedProjects AddNew()
		{
			RelatedProjects entity = base.AddNewEntity() as RelatedProjects;
			
			return entity;
		}

		public RelatedProjects FindByPrimaryKey(System.Guid relatedProjGUID)
		{
			return base.FindByPrimaryKey(relatedProjGUID) as RelatedProjects;
		}

		#region IEnumerable<RelatedProjects>
 
		/// <summary>
		/// Casting to the non-generic IEnumerable reaches the base enumerator, so this method does
		/// not call itself.
		/// </summary>
		IEnumerator<RelatedProjects> IEnumerable<RelatedProjects>.GetEnumerator()
		{
			foreach (RelatedProjects item in (System.Collections.IEnumerable)this)
				yield return item;
		}
 
		#endregion
		
		#region Sync
		/// <summary>
		/// Raised by Sync at the start, for each added, replaced and conflict row, and at the end;
		/// only raised when a handler is attached.
		/// </summary>
		public event DALSyncProgressHandler SyncProgress;

		public RelatedProjectsTombstonesCollection GetTombstonesCollection()
		{
			if (this.tombstonesCollection == null)
			{
				this.tombstonesCollection = new RelatedProjectsTombstonesCollection();
				// The connection is copied once at creation; a later change to this collection's
				// connection is not carried over to the tombstones.
				this.tombstonesCollection.es.Connection = this.es.Connection;
			}

			return this.tombstonesCollection;
		}

		/// <summary>
		/// True only while Sync saves; it makes Save skip stamping CreatedOn and ModifiedOn, so
		/// values copied from the other side survive.
		/// </summary>
		private bool syncSave;
		public bool IsSyncSave
		{
			get { return this.syncSave; }
			set { this.syncSave = value; }
		}
		
		#region Sync Methods

		/// <summary>
		/// Merges this collection with IncomingCollection. Rows are keyed by RelatedProjGUID; a
		/// deletion record on either side removes the row from both, and a row changed after its
		/// deletion date is also copied to the matching conflict collection. Returns early with
		/// empty stats when an import has no incoming data or a conflict collection is missing
		/// under CopyToCoflictdb.
		/// </summary>
		public SyncStats Sync(RelatedProjectsCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective, RelatedProjectsCollection conflictHereCollection, RelatedProjectsCollection conflictThereCollection)
		{
			// Timing covers the whole call: the scan time is printed midway, and the total is
			// returned in stats.
			Stopwatch timer = new Stopwatch();
			timer.Start();

			SyncStats stats = new SyncStats();
			stats.CollectionName = this.es.Destination;


			if (IncomingCollection == null)
				throw new NullReferenceException("IncomingCollection cannot be null");

			if (syncDirection == SyncDirection.Import && !IncomingCollection.LoadAll())
				return stats;

			if (conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
				return stats;

			if (conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
				return stats;

			if (this.SyncProgress != null)
				this.SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Sync Scan"));

			List<RelatedProjects> ThisDeleteList       = new List<RelatedProjects>();
			List<RelatedProjects> ThatDeleteList       = new List<RelatedProjects>();
			List<RelatedProjects> AddtoThisList        = new List<RelatedProjects>();
			List<RelatedProjects> AddtoThatList        = new List<RelatedProjects>();
			List<RelatedProjects> ReplaceInThisList    = new List<RelatedProjects>();
			List<RelatedProjects> ReplaceInThatList    = new List<RelatedProjects>();
			List<RelatedProjects> ConflictHereList     = new List<RelatedProjects>();
			List<RelatedProjects> ConflictThereList    = new List<RelatedProjects>();       

			// GetDictionary calls LoadAll on each side, so the comparison works on freshly loaded
			// rows keyed by RelatedProjGUID.
			Dictionary<System.Guid, RelatedProjects> thisDictionary = this.GetDictionary();
			Dictionary<System.Guid, RelatedProjects> thatDictionary = IncomingCollection.GetDictionary();

			RelatedProjectsTombstonesCollection thisTombstones = this.GetTombstonesCollection();
			RelatedProjectsTombstonesCollection thatTombstones = IncomingCollection.GetTombstonesCollection();

			// Each tombstone collection is reset before loading, so its load uses a fresh query
			// with no earlier criteria.
			thisTombstones.QueryReset();
			thatTombstones.QueryReset();

			thisTombstones.LoadAll();
			thatTombstones.LoadAll();

			// A matching live row on either side is queued for deletion and removed from its
			// dictionary, so the add and update passes below never see it. Example: the row was
			// deleted at 10:00 and modified here at 10:05, so it goes to both ConflictHereList and
			// ThisDeleteList.
			foreach (RelatedProjectsTombstones item in thisTombstones)
			{
				RelatedProjectsTombstones deleted = item as RelatedProjectsTombstones;

				// Deletion records without a DeletedPK are skipped.
				if (!deleted.DeletedPK.HasValue)
					continue;

				if (thisDictionary.ContainsKey(deleted.DeletedPK.Value))
				{
					// ModifiedOn and DeletedDate are nullable; if either is null the lifted
					// comparison is false, and the row is deleted without a conflict entry.
					if (thisDictionary[deleted.DeletedPK.Value].ModifiedOn > deleted.DeletedDate)
					{	
						// Check for conflicts
						ConflictHereList.Add(thisDictionary[deleted.DeletedPK.Value]);
					}

					ThisDeleteList.Add(thisDictionary[deleted.DeletedPK.Value]);
					thisDictionary.Remove(deleted.DeletedPK.Value);
				}

				if (thatDictionary.ContainsKey(deleted.DeletedPK.Value))
				{
					if (thatDictionary[deleted.DeletedPK.Value].ModifiedOn > deleted.DeletedDate)
					{	
						// Check for conflicts
						ConflictThereList.Add(thatDictionary[deleted.DeletedPK.Value]);
					}

					ThatDeleteList.Add(thatDictionary[deleted.DeletedPK.Value]);
					thatDictionary.Remove(deleted.DeletedPK.Value);
				}
			}

			// The incoming side's deletion records get the same treatment; a key already removed
			// by the first loop is in neither dictionary, so it is not queued twice.
			foreach (RelatedProjectsTombstones item in thatTombstones)
			{
				RelatedProjectsTombstones deleted = item as RelatedProjectsTombstones;

				if (!deleted.DeletedPK.HasValue)
					continue;

				if (thisDictionary.ContainsKey(deleted.DeletedPK.Value))
				{
					if (thisDictionary[deleted.DeletedPK.Value].ModifiedOn > deleted.DeletedDate)
					{	
						// Check for conflicts
						ConflictHereList.Add(thisDictionary[deleted.DeletedPK.Value]);
					}

					ThisDeleteList.Add(thisDictionary[deleted.DeletedPK.Value]);
					thisDictionary.Remove(deleted.DeletedPK.Value);
				}

				if (thatDictionary.ContainsKey(deleted.DeletedPK.Value))
				{
					if (thatDictionary[deleted.DeletedPK.Value].ModifiedOn > deleted.DeletedDate)
					{	
						// Check for conflicts
						ConflictThereList.Add(thatDictionary[deleted.DeletedPK.Value]);
					}

					ThatDeleteList.Add(thatDictionary[deleted.DeletedPK.Value]);
					thatDictionary.Remove(deleted.DeletedPK.Value);
				}
			}

            // Rows found only here are queued for export. For rows on both sides, the copy here
            // replaces the other only when it is more than one second newer. Example: here
            // 12:00:02.5 and there 12:00:01 gives a diff of 1.5 s, so the row is queued; a 0.8 s
            // gap is ignored.
            foreach (KeyValuePair<System.Guid, RelatedProjects> item in thisDictionary)
			{
				if (!thatDictionary.ContainsKey(item.Key))
					AddtoThatList.Add(item.Value);

				if (thatDictionary.ContainsKey(item.Key))
				{
					// A null ModifiedOn on either side makes this comparison false, so .Value
					// below is only reached when both values exist.
					if (item.Value.ModifiedOn > thatDictionary[item.Key].ModifiedOn)
					{
						TimeSpan diff = (item.Value.ModifiedOn.Value - thatDictionary[item.Key].ModifiedOn.Value);
						if (diff.TotalSeconds > 1)
							ReplaceInThatList.Add(thisDictionary[item.Key]);
					}
				}
			}
			
            // Mirror pass: rows found only there are imported, and rows more than a second newer
            // there replace the copy here.
            foreach (KeyValuePair<System.Guid, RelatedProjects> item in thatDictionary)
			{
				if (!thisDictionary.ContainsKey(item.Key))
					AddtoThisList.Add(item.Value);

				if (thisDictionary.ContainsKey(item.Key))
				{
					if (item.Value.ModifiedOn > thisDictionary[item.Key].ModifiedOn)
					{
						System.TimeSpan diff = (item.Value.ModifiedOn.Value - thisDictionary[item.Key].ModifiedOn.Value);
						if (diff.TotalSeconds > 1)
							ReplaceInThisList.Add(thatDictionary[item.Key]);
					}
				}
			}

			// Fill the Stats Collection
			stats.CollectionName = this.es.Destination;
			// Counts are taken before direction filtering, so they report what the scan found even
			// for sides this direction does not change.
			stats.RecordsAddedHere = AddtoThisList.Count;	   
			stats.RecordsAddedThere = AddtoThatList.Count;	   
			stats.RecordsConflictingHere = ConflictHereList.Count;	   
			stats.RecordsConflictingThere = ConflictThereList.Count;	   
			stats.RecordsDeletedHere = ThisDeleteList.Count;	   
			stats.RecordsDeletedThere = ThatDeleteList.Count;	   
			stats.RecordsUpdatedHere = ReplaceInThisList.Count;	   
			stats.RecordsUpdatedThere = ReplaceInThatList.Count;
			stats.SyncDirection = syncDirection;


			Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count);
			Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);
			Console.WriteLine("AddToThisList = " + AddtoThisList.Count);
			Console.WriteLine("AddToThatList = " + AddtoThatList.Count);
			Console.WriteLine("ReplaceinThisList = " + ReplaceInThisList.Count);
			Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);
			Console.WriteLine("ConflictsThis = " + ConflictHereList.Count);
			Console.WriteLine("ConflictsThat = " + ConflictThereList.Count);
			Console.WriteLine("Elapsed Time to scan for changes = " + timer.Elapsed.ToString());

			int count = 0;

			// Deletions are only marked here and reach storage through the Save calls at the end.
			// Import and Bidirectional change this side; Export and Bidirectional change the
			// incoming side.
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				foreach (RelatedProjects item in ThisDeleteList)
				{
					RelatedProjects sync = item;

					sync.MarkAsDeleted();
				}
			}

			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				foreach (RelatedProjects item in ThatDeleteList)
				{
					RelatedProjects sync = item;

					sync.MarkAsDeleted();
				}
			}
		
			// Additions
			count = 0;
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				foreach (RelatedProjects item in AddtoThisList)
				{
					RelatedProjects sync = item;

					if (this.SyncProgress != null)
						this.SyncProgress(this, new DALProgressEventArgs(AddtoThisList.Count, count++, "Adding Items in This"));

					// Every column is copied, the primary key included, so the new row keeps the
					// same RelatedProjGUID on both sides.
					RelatedProjects add = this.AddNew();
					foreach (esColumnMetadata colMeta in sync.es.Meta.Columns)
					{
						add.SetColumn(colMeta.PropertyName, sync.GetColumn(colMeta.PropertyName));
					}
				}
			}

			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				count = 0;
				foreach (RelatedProjects item in AddtoThatList)
				{
					RelatedProjects sync = item;

					if (this.SyncProgress != null)
						this.SyncProgress(this, new DALProgressEventArgs(AddtoThatList.Count, count++, "Adding Items in That"));

					RelatedProjects add = IncomingCollection.AddNew();
					foreach (esColumnMetadata colMeta in sync.es.Meta.Columns)
					{
						add.SetColumn(colMeta.PropertyName, sync.GetColumn(colMeta.PropertyName));
					}
				}
			}

			// Replacement
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				count = 0;
				foreach (RelatedProjects item in ReplaceInThisList)
				{
					RelatedProjects sync = item;

					if (this.SyncProgress != null)
						this.SyncProgress(this, new DALProgressEventArgs(ReplaceInThisList.Count, count++, "Replacing Items in This"));

					// Replace lists only hold keys present in both dictionaries. Key columns are
					// skipped, so only data columns are overwritten.
					RelatedProjects replace = this.FindByPrimaryKey(sync.RelatedProjGUID.Value);
					foreach (esColumnMetadata colMeta in sync.es.Meta.Columns)
					{
						if (!colMeta.IsInPrimaryKey)
							replace.SetColumn(colMeta.PropertyName, sync.GetColumn(colMeta.PropertyName));
					}
				}
			}

			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				count = 0;
				foreach (RelatedProjects item in ReplaceInThatList)
				{
					RelatedProjects sync = item;

					if (this.SyncProgress != null)
						this.SyncProgress(this, new DALProgressEventArgs(ReplaceInThatList.Count, count++, "Replacing Items in That"));

					RelatedProjects replace = IncomingCollection.FindByPrimaryKey(sync.RelatedProjGUID.Value);
					foreach (esColumnMetadata colMeta in sync.es.Meta.Columns)
					{
						if (!colMeta.IsInPrimaryKey)
							replace.SetColumn(colMeta.PropertyName, sync.GetColumn(colMeta.PropertyName));
					}
				}
			}

			count = 0;

			// Insert Conflicts and Call Event to Manage Insertions
			if (conflictHereCollection != null)
			{
				foreach (RelatedProjects item in ConflictHereList)
				{
					RelatedProjects sync = item;

					if (this.SyncProgress != null)
						this.SyncProgress(this, new DALProgressEventArgs(ConflictHereList.Count, count++, "Updating Conflicts Tables"));

					RelatedProjects relatedProjects = conflictHereCollection.AddNew();
					foreach (esColumnMetadata colMeta in sync.es.Meta.Columns)
					{
						// A conflict row that was marked deleted above is copied from its original
						// values; otherwise its current values are used.
						relatedProjects.SetColumn(colMeta.PropertyName, sync.es.IsDeleted ? sync.GetOriginalColumnValue(colMeta.PropertyName) : sync.GetColumn(colMeta.PropertyName));
					}
				}

				conflictHereCollection.Save();
			}

			count = 0;

			// Insert Conflicts and Call Event to Manage Insertions
			if (conflictThereCollection != null)
			{
				foreach (RelatedProjects item in ConflictThereList)
				{
					RelatedProjects sync = item;

					if (this.SyncProgress != null)
						this.SyncProgress(this, new DALProgressEventArgs(ConflictThereList.Count, count++, "Updating Conflicts Tables"));

					RelatedProjects relatedProjects = conflictThereCollection.AddNew();
					foreach (esColumnMetadata colMeta in sync.es.Meta.Columns)
					{
						relatedProjects.SetColumn(colMeta.PropertyName, sync.es.IsDeleted ? sync.GetOriginalColumnValue(colMeta.PropertyName) : sync.GetColumn(colMeta.PropertyName));
					}
				}

				conflictThereCollection.Save();
			}

			// End SYNC!
			this.IsSyncSave = true;
			IncomingCollection.IsSyncSave = true;

			// IsSyncSave stays true across both saves, so Save keeps the copied CreatedOn and
			// ModifiedOn instead of stamping the current time; each side is saved only if it has
			// pending changes.
			if (this.IsDirty)
				this.Save();

			if (IncomingCollection.IsDirty)
				IncomingCollection.Save();

			// Cleared afterwards so ordinary saves stamp timestamps again.
			this.IsSyncSave = false;
			IncomingCollection.IsSyncSave = false;

			timer.Stop();
			Console.WriteLine("Elapsed Time = " + timer.Elapsed.ToString());

			if (this.SyncProgress != null)
				this.SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));

			// Both queries are reset, so the next load on either collection starts without the
			// queries used during sync.
			this.QueryReset();
			IncomingCollection.QueryReset();

			// Reports this side's row count, falling back to the incoming side's count when this
			// side is empty.
			stats.FinalRecordCount = (this.Count != 0) ? this.Count : IncomingCollection.Count;
			stats.ElapsedTime = timer.Elapsed;

			return stats;
		}
		#endregion

		/// <summary>
		/// Saves deletion records first and stops if that fails. Outside a sync, Save stamps
		/// ModifiedOn on changed rows and CreatedOn on added rows with local time.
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
			
			if( !this.syncSave )
			{
				foreach( RelatedProjects item in this )
				{
						// A modified or dirty row gets ModifiedOn set to the local time; an added
						// row also gets CreatedOn.
						if (item.es.IsModified)
							item.ModifiedOn = DateTime.Now;

						if (item.es.IsDirty)
							item.ModifiedOn = DateTime.Now;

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
			// Unsaved deletion records are dropped before the rows reload.
			this.GetTombstonesCollection().RejectChanges();

			return base.LoadAll();
		}

		public override void RejectChanges()
		{
			this.GetTombstonesCollection().RejectChanges();

			base.RejectChanges();
		}


		
		/// <summary>
		/// Reloads the collection first, then keys each row by RelatedProjGUID; a row with a null
		/// key makes .Value throw, and a duplicate key makes Add throw.
		/// </summary>
		public Dictionary<System.Guid, RelatedProjects> GetDictionary()
		{
			this.LoadAll();

			Dictionary<System.Guid, RelatedProjects> collectionDictionary = new Dictionary<System.Guid, RelatedProjects>();
			foreach (RelatedProjects item in this)
			{
				collectionDictionary.Add(item.RelatedProjGUID.Value, item);
			}

			return collectionDictionary;
		}
		#endregion
	}
}
