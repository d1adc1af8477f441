/*
 * Typed collection of drawing-state entities with a tombstone side-collection and a two-way sync.
 * Deleting a member entity adds a tombstone, Save writes tombstones before rows, and LoadAll and
 * RejectChanges discard unsaved tombstones. Sync loads both sides into dictionaries keyed by Id
 * and applies the tombstones from both sides. It then compares ModifiedOn to sort rows into
 * deletes, adds, replaces and conflicts, and applies them according to SyncDirection. During its
 * final saves IsSyncSave is set, so Save leaves the copied timestamps as they are instead of
 * stamping ModifiedOn and CreatedOn.
 */
using System;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("DrawingStatesEnumCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class DrawingStatesEnumCollection : esDrawingStatesEnumCollection, IEnumerable<DrawingStatesEnum>
	{
		/// <summary>
		/// Lazily built query; QueryReset clears it so the next access starts without earlier
		/// conditions.
		/// </summary>
		private DrawingStatesEnumQuery query;

		/// <summary>
		/// Created on first GetTombstonesCollection call and reused afterwards.
		/// </summary>
		private DrawingStatesEnumTombstonesCollection tombstonesCollection;

		/// <summary>
		/// Progress handler behind SyncProgress; every raise site checks it for null first.
		/// </summary>
		private DALSyncProgressHandler dx;

		/// <summary>
		/// While true, Save does not overwrite ModifiedOn or CreatedOn, so values copied from the
		/// other side are stored unchanged.
		/// </summary>
		private bool isSyncSave = false;

		public DrawingStatesEnumCollection()
		{
		}
		
		/// <summary>
		/// Copies the entities into a new List through the typed enumerator; later changes to
		/// either one do not affect the other.
		/// </summary>
		public static implicit operator List<DrawingStatesEnum>(DrawingStatesEnumCollection coll)
		{
        	List<DrawingStatesEnum> list = new List<DrawingStatesEnum>();
 
        	foreach (DrawingStatesEnum emp in (IEnumerable<DrawingStatesEnum>)coll)
	            list.Add(emp);
 
	        return list;
		}

		protected override IMetadata Meta
		{
			get { return DrawingStatesEnumMetadata.Meta(); }
		}

		/// <summary>
		/// Unlike the entity's version, this keeps the cached query and its conditions.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new DrawingStatesEnumQuery();
				base.InitQuery(this.query);
			}
			return this.query;
		}

		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new DrawingStatesEnum(row);
		}

		protected override esEntity CreateEntity()
		{
			return new DrawingStatesEnum();
		}

		[BrowsableAttribute( false )]		
		public DrawingStatesEnumQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new DrawingStatesEnumQuery();
					base.InitQuery(this.query);
				}
				return this.query;
			}
		}

		public void QueryReset()
		{
			this.query = null;	
		}

		public bool Load(DrawingStatesEnumQuery query)
		{
			this.query = query;
			base.InitQuery(this.query);
			return this.Query.Load();
		}

		public DrawingStatesEnum AddNew()
		{
			DrawingStatesEnum entity = base.AddNewEntity() as DrawingStatesEnum;
			
			return entity;
		}

		public DrawingStatesEnum FindByPrimaryKey(System.Guid id)
		{
			return base.FindByPrimaryKey(id) as DrawingStatesEnum;
		}

#region IEnumerable<DrawingStatesEnum> Members

		/// <summary>
		/// Each item is cast with as, so an item of another type would be yielded as null.
		/// </summary>
		IEnumerator<DrawingStatesEnum> IEnumerable<DrawingStatesEnum>.GetEnumerator()
		{
			IEnumerable enumer = this;
			foreach (object obj in enumer)
			{
				yield return obj as DrawingStatesEnum;
			}
		}

#endregion

		public event DALSyncProgressHandler SyncProgress
		{
			// Both accessors lock on the instance, so concurrent subscribe and unsubscribe calls
			// do not lose handlers.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.dx += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.dx -= value;
			}
		}

		public DrawingStatesEnumTombstonesCollection GetTombstonesCollection()
		{
			if (this.tombstonesCollection == null)
			{
				this.tombstonesCollection = 
					new DrawingStatesEnumTombstonesCollection();

				// The connection is copied only on creation; a later change to this collection's
				// connection does not reach the tombstones.
				this.tombstonesCollection.es.Connection = this.es.Connection;
			}

			return this.tombstonesCollection;
		}

		public bool IsSyncSave
		{
			get { return this.isSyncSave; }
			set { this.isSyncSave = value; }
		}

		/// <summary>
		/// Compares this collection with IncomingCollection, applies the changes allowed by
		/// syncDirection, copies conflicting rows into the conflict collections and saves both
		/// sides. An early return yields stats with only CollectionName set.
		/// </summary>
		public SyncStats Sync(DrawingStatesEnumCollection IncomingCollection, SyncDirection syncDirection,
			ConflictDirective conflictDirective,
			DrawingStatesEnumCollection conflictHereCollection, 
			DrawingStatesEnumCollection conflictThereCollection)
		{
			Stopwatch w = new Stopwatch();
			w.Start();

			SyncStats stats = new SyncStats();

			stats.CollectionName = this.es.Destination;

			if (IncomingCollection == null) throw new NullReferenceException("IncomingCollection cannot be null");
			// Import needs the incoming side to load; the other directions still load both sides
			// through GetDictionary.
			if(syncDirection == SyncDirection.Import && !IncomingCollection.LoadAll()) return stats;
			// When CopyToCoflictdb is requested and either conflict collection is missing, nothing
			// is changed.
			if (conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb) return stats;
			if (conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb) return stats;

			if (this.dx != null)
			{
				this.dx(this, new DALProgressEventArgs(this.Count, 0, "Beginning Sync Scan"));
			}

			List<DrawingStatesEnum> ThisDeleteList = new List<DrawingStatesEnum>();
			List<DrawingStatesEnum> ThatDeleteList = new List<DrawingStatesEnum>();
			List<DrawingStatesEnum> AddToThisList = new List<DrawingStatesEnum>();
			List<DrawingStatesEnum> AddToThatList = new List<DrawingStatesEnum>();
			List<DrawingStatesEnum> ReplaceInThisList = new List<DrawingStatesEnum>();
			List<DrawingStatesEnum> ReplaceInThatList = new List<DrawingStatesEnum>();
			List<DrawingStatesEnum> ConflictsThis = new List<DrawingStatesEnum>();
			List<DrawingStatesEnum> ConflictsThat = new List<DrawingStatesEnum>();

			// GetDictionary reloads each side first; a null or repeated Id throws there.
			Dictionary<Guid, DrawingStatesEnum> myRows = this.GetDictionary();
			Dictionary<Guid, DrawingStatesEnum> theirRows = IncomingCollection.GetDictionary();

			DrawingStatesEnumTombstonesCollection thisTombstones = this.GetTombstonesCollection();
			DrawingStatesEnumTombstonesCollection thatTombstones = IncomingCollection.GetTombstonesCollection();

			// Queries are reset before loading so every stored tombstone is read, not a filtered
			// subset.
			thisTombstones.QueryReset();
			thatTombstones.QueryReset();
			thisTombstones.LoadAll();
			thatTombstones.LoadAll();

			// A tombstone takes its row out of both dictionaries so the later loops cannot add or
			// replace it. A row modified after DeletedDate is also listed as a conflict, but it is
			// still deleted.
			foreach (DrawingStatesEnumTombstones t in thisTombstones)
			{
				DrawingStatesEnumTombstones ts = t;
				// Tombstones with no DeletedPK are ignored.
				if (!ts.DeletedPK.HasValue)
				{
				   continue;
				}
				
				if (myRows.ContainsKey(ts.DeletedPK.Value))
				{
					if (myRows[ts.DeletedPK.Value].ModifiedOn > ts.DeletedDate)
					{
						ConflictsThis.Add(myRows[ts.DeletedPK.Value]);
					}

					ThisDeleteList.Add(myRows[ts.DeletedPK.Value]);
					myRows.Remove(ts.DeletedPK.Value);
				}

				if (theirRows.ContainsKey(ts.DeletedPK.Value))
				{
					if (theirRows[ts.DeletedPK.Value].ModifiedOn > ts.DeletedDate)
					{
						ConflictsThat.Add(theirRows[ts.DeletedPK.Value]);
					}

					ThatDeleteList.Add(theirRows[ts.DeletedPK.Value]);
					theirRows.Remove(ts.DeletedPK.Value);
				}
			}
			
			// Same handling for the other side's tombstones; keys already removed by the first
			// loop fail ContainsKey and are skipped.
			foreach (DrawingStatesEnumTombstones t in thatTombstones)
			{
				DrawingStatesEnumTombstones ts = t;
				if (!ts.DeletedPK.HasValue)
				{
				   continue;
				}

				if (myRows.ContainsKey(ts.DeletedPK.Value))
				{
					if (myRows[ts.DeletedPK.Value].ModifiedOn > ts.DeletedDate)
					{
						ConflictsThis.Add(myRows[ts.DeletedPK.Value]);
					}

					ThisDeleteList.Add(myRows[ts.DeletedPK.Value]);
					myRows.Remove(ts.DeletedPK.Value);
				}

				if (theirRows.ContainsKey(ts.DeletedPK.Value))
				{
					if (theirRows[ts.DeletedPK.Value].ModifiedOn > ts.DeletedDate)
					{
						ConflictsThat.Add(theirRows[ts.DeletedPK.Value]);
					}

					ThatDeleteList.Add(theirRows[ts.DeletedPK.Value]);
					theirRows.Remove(ts.DeletedPK.Value);
				}
			}

			// A row only here is added there, and a row on both sides is replaced there only when
			// it is newer by more than one second. For example, 10:00:02 against 10:00:00 gives 2
			// s and a replace, while 10:00:00.8 against 10:00:00 gives 0.8 s and no replace. A
			// null ModifiedOn on either side makes the comparison false.
			foreach (KeyValuePair<Guid, DrawingStatesEnum> kv in myRows)
			{
				if (!theirRows.ContainsKey(kv.Key))
				{
					AddToThatList.Add(kv.Value);
				}

				if (theirRows.ContainsKey(kv.Key))
				{
					if (kv.Value.ModifiedOn > theirRows[kv.Key].ModifiedOn)
					{
						TimeSpan diff = kv.Value.ModifiedOn.Value - theirRows[kv.Key].ModifiedOn.Value;
						if(diff.TotalSeconds > 1) ReplaceInThatList.Add(myRows[kv.Key]);
					}
				}
			}

			// Mirror of the loop above for rows arriving from the incoming side.
			foreach (KeyValuePair<Guid, DrawingStatesEnum> kv in theirRows)
			{
				if (!myRows.ContainsKey(kv.Key))
				{
					AddToThisList.Add(kv.Value);
				}

				if (myRows.ContainsKey(kv.Key))
				{
					if (kv.Value.ModifiedOn > myRows[kv.Key].ModifiedOn)
					{
						TimeSpan diff = kv.Value.ModifiedOn.Value - myRows[kv.Key].ModifiedOn.Value;
						if(diff.TotalSeconds > 1)  ReplaceInThisList.Add(theirRows[kv.Key]);
					}
				}
			}

			// Counts come from the scan and are filled in whatever the direction, so an Export
			// still reports the RecordsAddedHere it did not apply.
			stats.CollectionName = this.es.Destination;
			stats.RecordsAddedHere = AddToThisList.Count;
			stats.RecordsAddedThere = AddToThatList.Count;
			stats.RecordsConflictingHere = ConflictsThis.Count;
			stats.RecordsConflictingThere = ConflictsThat.Count;
			stats.RecordsDeletedHere = ThisDeleteList.Count;
			stats.RecordsDeletedThere = ThatDeleteList.Count;
			stats.RecordsUpdatedHere = ReplaceInThisList.Count;
			stats.RecordsUpdatedThere = ReplaceInThatList.Count;
			stats.SyncDirection = syncDirection;

			Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count);
			Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);
			Console.WriteLine("AddToThisList = " + AddToThisList.Count);
			Console.WriteLine("AddToThatList = " + AddToThatList.Count);
			Console.WriteLine("ReplaceinThisList = " + ReplaceInThisList.Count);
			Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);
			Console.WriteLine("ConflictsThis = " + ConflictsThis.Count);
			Console.WriteLine("ConflictsThat = " + ConflictsThat.Count);

			Console.WriteLine("Elapsed Time to scan for changes = " + w.Elapsed.ToString());

			int x = 0;

			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				// Marking these rows deleted also runs the entity's tombstone logic, so a deletion
				// that came from the other side gets a tombstone here unless one is already
				// stored.
				foreach (DrawingStatesEnum rec in ThisDeleteList)
				{
					DrawingStatesEnum ddd = (DrawingStatesEnum)rec;
					ddd.MarkAsDeleted();
				}
			}

			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				foreach (DrawingStatesEnum rec in ThatDeleteList)
				{
					DrawingStatesEnum ddd = (DrawingStatesEnum)rec;
					ddd.MarkAsDeleted();
				}
			}

			x = 0;

			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				foreach (DrawingStatesEnum rec in AddToThisList)
				{
					DrawingStatesEnum ddd = (DrawingStatesEnum)rec;
					if (this.dx != null)
					{
						this.dx(this, new DALProgressEventArgs(AddToThisList.Count, x++, "Adding Items in This"));
					}

					// Every column is copied, Id included, so the new row keeps the same primary
					// key on both sides.
					DrawingStatesEnum newRec = this.AddNew();
				
					foreach (esColumnMetadata cd in ddd.es.Meta.Columns)
					{
						newRec.SetColumn(cd.PropertyName, ddd.GetColumn(cd.PropertyName));
					}
				}
			}

			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				x = 0;

				foreach (DrawingStatesEnum rec in AddToThatList)
				{
					DrawingStatesEnum ddd = (DrawingStatesEnum)rec;
					if (this.dx != null)
					{
						this.dx(this, new DALProgressEventArgs(AddToThatList.Count, x++, "Adding Items in That"));
					}

					DrawingStatesEnum newRec = IncomingCollection.AddNew();
				
					foreach (esColumnMetadata cd in ddd.es.Meta.Columns)
					{
						newRec.SetColumn(cd.PropertyName, ddd.GetColumn(cd.PropertyName));
					}
				}
			}

			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				x = 0;

				foreach (DrawingStatesEnum rec in ReplaceInThisList)
				{
					DrawingStatesEnum ddd = (DrawingStatesEnum)rec;
					if (this.dx != null)
					{
						this.dx(this, new DALProgressEventArgs(ReplaceInThisList.Count, x++, "Replacing Items in This"));
					}

					// Only non-key columns are copied onto the matching row, and ModifiedOn is
					// among them, so both sides end with the same time and the next scan sees no
					// difference.
					DrawingStatesEnum newRec = this.FindByPrimaryKey(ddd.Id.Value);
				
					foreach (esColumnMetadata cd in ddd.es.Meta.Columns)
					{
						if (!cd.IsInPrimaryKey)
						  newRec.SetColumn(cd.PropertyName, ddd.GetColumn(cd.PropertyName));
					}
				}
			}

			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				x = 0;

				foreach (DrawingStatesEnum rec in ReplaceInThatList)
				{
					DrawingStatesEnum ddd = (DrawingStatesEnum)rec;
					if (this.dx != null)
					{
						this.dx(this, new DALProgressEventArgs(ReplaceInThatList.Count, x++, "Replacing Items in That"));
					}

					DrawingStatesEnum newRec = IncomingCollection.FindByPrimaryKey(ddd.Id.Value);
				
					foreach (esColumnMetadata cd in ddd.es.Meta.Columns)
					{
						if (!cd.IsInPrimaryKey)
						  newRec.SetColumn(cd.PropertyName, ddd.GetColumn(cd.PropertyName));
					}
				}
			}

		   
			x = 0;

			// Conflicts are copied whenever a conflict collection is given, whatever the
			// directive. A row already marked deleted gives its original values, and each conflict
			// collection is saved at once, before the main saves.
			if (conflictHereCollection != null)
			{
			   foreach (DrawingStatesEnum rec in ConflictsThis)
			   {
				   DrawingStatesEnum ddd = (DrawingStatesEnum)rec;
				   if (this.dx != null)
				   {
						this.dx(this, new DALProgressEventArgs(ConflictsThis.Count, x++, "Updating Conflicts Tables"));
				   }

				   DrawingStatesEnum newRec = conflictHereCollection.AddNew();
			   
				   foreach (esColumnMetadata cd in ddd.es.Meta.Columns)
				   {
				   				newRec.SetColumn(cd.PropertyName, ddd.es.IsDeleted ? ddd.GetOriginalColumnValue(cd.PropertyName) : ddd.GetColumn(cd.PropertyName));
							}
						}
				
						conflictHereCollection.Save();
			   }

			   x = 0;

			   if (conflictThereCollection != null)
			   {
							foreach (DrawingStatesEnum rec in ConflictsThat)
				   {
								DrawingStatesEnum ddd = (DrawingStatesEnum)rec;
								if (this.dx != null)
								{
										this.dx(this, new DALProgressEventArgs(ConflictsThat.Count, x++, "Updating Conflicts Tables"));
								}

								DrawingStatesEnum newRec = conflictThereCollection.AddNew();
							
								foreach (esColumnMetadata cd in ddd.es.Meta.Columns)
								{
										newRec.SetColumn(cd.PropertyName, ddd.es.IsDeleted ? ddd.GetOriginalColumnValue(cd.PropertyName) : ddd.GetColumn(cd.PropertyName));
								}
						}
				
						conflictThereCollection.Save();
			   }

						// Both flags are set so neither Save restamps the copied rows, and each
						// side is saved only when dirty.
						this.isSyncSave = true;
						IncomingCollection.isSyncSave = true;

						if(this.IsDirty) this.Save();
						if(IncomingCollection.IsDirty) IncomingCollection.Save();

						this.isSyncSave = false;
						IncomingCollection.isSyncSave = false;

						w.Stop();

						Console.WriteLine("Elapsed Time = " + w.Elapsed.ToString());

			if (this.dx != null)
			{
				this.dx(this, new DALProgressEventArgs(10, 0, "Done"));
			}

						// Clears both cached queries so the next load does not reuse the sync's
						// queries.
						this.QueryReset();
						IncomingCollection.QueryReset();

						// Reports this side's count, or the incoming count when this side is
						// empty.
						stats.FinalRecordCount = this.Count > 0 ? this.Count : IncomingCollection.Count;
						stats.ElapsedTime = w.Elapsed;

			return stats;
		}

		/// <summary>
		/// Tombstones are saved before the rows, and any error there is passed on, so row changes
		/// are not saved when tombstones fail.
		/// </summary>
		public override void Save()
		{
			try
			{
				this.GetTombstonesCollection().Save();
			}
			catch (Exception)
			{
				// problem updating the deleted records
				throw;
			}

			// Outside a sync save, modified or dirty rows get ModifiedOn set to the local time,
			// and added rows get CreatedOn.
			if (!this.isSyncSave)
			{
				foreach (DrawingStatesEnum rec in (IEnumerable<DrawingStatesEnum>)this)
				{
					if (rec.es.IsModified) rec.ModifiedOn = DateTime.Now;
							if (rec.es.IsDirty) rec.ModifiedOn = DateTime.Now;
							if (rec.es.IsAdded)
					{
						rec.CreatedOn = DateTime.Now;
								    }
				}
			}

			base.Save();
		}

		public override bool LoadAll()
		{
			// Unsaved tombstones, including those added by MarkAsDeleted, are discarded before the
			// rows are loaded.
			this.GetTombstonesCollection().RejectChanges();

			return base.LoadAll();
		}

		public override void RejectChanges()
		{
			// Tombstone changes are rejected together with row changes so the two stay in step.
			this.GetTombstonesCollection().RejectChanges();

			base.RejectChanges();
		}

		public Dictionary<Guid, DrawingStatesEnum> GetDictionary()
		{
			// LoadAll runs first, and it also discards unsaved tombstones; the map is then built
			// by Id, where a null Id throws at Value and a repeated Id throws from Add.
			this.LoadAll();

			Dictionary<Guid, DrawingStatesEnum> dictionary = new Dictionary<Guid, DrawingStatesEnum>();

			foreach (DrawingStatesEnum Obj in (IEnumerable<DrawingStatesEnum>)this)
			{
				dictionary.Add(Obj.Id.Value, Obj);
			}

			return dictionary;
		}
	}
}
