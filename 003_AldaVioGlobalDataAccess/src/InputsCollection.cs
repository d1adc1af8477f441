/*
 * Holds Inputs rows as an EntitySpaces collection keyed by the Guid InputGUID and reconciles them
 * with a second InputsCollection through Sync. Sync loads both sides and both tombstone
 * collections, then turns each tombstoned key into a delete on the side that still holds it, and
 * into a conflict too when the row changed after the deletion. It then compares the remaining rows
 * by ModifiedOn to build add and replace lists, and applies them according to SyncDirection. It
 * copies conflicts into the conflict collections and saves both sides with isSyncSave set, so Save
 * keeps the copied timestamps. Save writes tombstones before rows, and LoadAll and RejectChanges
 * first discard pending tombstone changes.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("InputsCollection")]
	public class InputsCollection : esInputsCollection, System.Collections.Generic.IEnumerable<Inputs>
	{
		/// <summary>
		/// Cached query shared by GetDynamicQuery, Query and Load; it stays null until first use,
		/// and QueryReset clears it so the next access builds and initializes a fresh InputsQuery.
		/// </summary>
		private InputsQuery query;

		public InputsCollection()
		{
		}

		/// <summary>
		/// Copies the entity references into a new List through the typed enumerator, which yields
		/// null for any item that is not an Inputs.
		/// </summary>
		public static implicit operator System.Collections.Generic.List<Inputs>(InputsCollection coll)
		{
			System.Collections.Generic.List<Inputs> list = new System.Collections.Generic.List<Inputs>();

			foreach (Inputs entity in (System.Collections.Generic.IEnumerable<Inputs>)coll)
				list.Add(entity);

			return list;
		}

		/// <summary>
		/// Builds the query lazily in the same way as the Query property, so both hand EntitySpaces
		/// the same instance.
		/// </summary>
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new InputsQuery();
				this.InitQuery(query);
			}

			return query;
		}

		#region Dynamic Query Accessor

		[System.ComponentModel.Browsable(false)]
		public InputsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new InputsQuery();
					base.InitQuery(this.query);
				}

				return query;
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}

		/// <summary>
		/// Replaces any cached query with the caller's and initializes it against this collection.
		/// Query then returns that same instance because the field is no longer null, and the
		/// result is that query's Load result.
		/// </summary>
		public bool Load(InputsQuery query)
		{
			this.query = query;
			base.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion

		/// <summary>
		/// Wraps a loaded DataRow in a typed Inputs entity when the base collection materializes
		/// rows.
		/// </summary>
		protected override EntitySpaces.Core.esEntity CreateEntityForCollection(System.Data.DataRow row)
		{
			return new Inputs(row);
		}

		protected override EntitySpaces.Core.esEntity CreateEntity()
		{
			return new Inputs();
		}

		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return InputsMetadata.Meta();
			}
		}

		#region Find By Primary Key
		/// <summary>
		/// The as cast gives null if the base does not return an Inputs.
		/// </summary>
		public Inputs AddNew()
		{
			Inputs entity = base.AddNewEntity() as Inputs;
			return entity;
		}

		/// <summary>
		/// Looks up by the Guid key through the base collection; the as cast gives null whenever
		/// that lookup result is not an Inputs.
		/// </summary>
		public Inputs FindByPrimaryKey(System.Guid inputGUID)
		{
			return base.FindByPrimaryKey(inputGUID) as Inputs;
		}
		#endregion		

		#region IEnumerable<Inputs> Members

		/// <summary>
		/// Walks the base collection's non-generic enumeration and casts each item with as, so a
		/// non-Inputs item comes out as null instead of throwing.
		/// </summary>
		System.Collections.Generic.IEnumerator<Inputs> System.Collections.Generic.IEnumerable<Inputs>.GetEnumerator()
		{
			System.Collections.IEnumerable enumerable = this;
			foreach (object obj in enumerable)
				yield return obj as Inputs;
		}

		#endregion

		#region IsSyncSave

		/// <summary>
		/// When true, Save skips stamping ModifiedOn and CreatedOn, so the timestamps Sync copies
		/// between sides are kept. Sync sets it on both collections just around their saves.
		/// </summary>
		private bool isSyncSave = false;

		public bool IsSyncSave
		{
			get { return isSyncSave; }
			set { isSyncSave = value; }
		}
		#endregion		

		/// <summary>
		/// Event is raised during long running Sync operations
		/// </summary>
	    public event AldaVio.GlobalDataAccess.DALSyncProgressHandler SyncProgress; 

		/// <summary>
		/// Created on first request and given this collection's es.Connection at that moment, so
		/// tombstones are read and saved over the same connection.
		/// </summary>
		private InputsTombstonesCollection tombstonesCollection = null;

        public InputsTombstonesCollection GetTombstonesCollection()
        {
			if (tombstonesCollection == null)
			{
				tombstonesCollection = new InputsTombstonesCollection();
				tombstonesCollection.es.Connection = this.es.Connection;
			}

			return tombstonesCollection;
        }

        /// <summary>
        /// Reconciles this collection ("This") with IncomingCollection ("That"). It works on two
        /// Guid-keyed dictionaries, fills eight work lists, applies the lists allowed by
        /// syncDirection, writes conflicts and saves. The returned SyncStats counts come from the
        /// work lists before anything is applied, so they are filled the same way for every
        /// direction.
        /// </summary>
        public SyncStats Sync (
            InputsCollection IncomingCollection,
            SyncDirection syncDirection,
            ConflictDirective conflictDirective,
            InputsCollection conflictHereCollection,
            InputsCollection conflictThereCollection)
		{
			System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();
			stopWatch.Start();

			SyncStats syncStats = new SyncStats();
			// Set before validation so the early returns below still carry the collection name.
			syncStats.CollectionName = this.es.Destination;

			#region Validation

			if (IncomingCollection == null)
			{
				throw new NullReferenceException("IncomingCollection cannot be null");
			}

			// An import from a source with no rows and no tombstones returns empty stats without
			// touching either side.
			if (syncDirection == SyncDirection.Import && !IncomingCollection.LoadAll()
				&& !IncomingCollection.GetTombstonesCollection().LoadAll())
			{
				return syncStats;
			}

			// With CopyToCoflictdb, a missing conflict collection on either side means nothing is
			// synced at all.
			if (conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
			{
				return syncStats;
			}

			// Under any other directive a null conflict collection is allowed; the matching
			// conflicts are still found and counted but not written.
			if (conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
			{
				return syncStats;
			}

			#endregion

			if (SyncProgress != null)
			{
				// The total reported here is this.Count from before GetDictionary reloads the
				// rows.
				SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Sync Scan"));
			}

			// Deletes, adds, replaces and conflicts are kept separately for each side; "This"
			// lists act on this collection and "That" lists act on IncomingCollection.
			System.Collections.Generic.List<Inputs> ThisDeleteList = new System.Collections.Generic.List<Inputs>();
			System.Collections.Generic.List<Inputs> ThatDeleteList = new System.Collections.Generic.List<Inputs>();
			System.Collections.Generic.List<Inputs> AddToThisList = new System.Collections.Generic.List<Inputs>();
			System.Collections.Generic.List<Inputs> AddToThatList = new System.Collections.Generic.List<Inputs>();
			System.Collections.Generic.List<Inputs> ReplaceinThisList = new System.Collections.Generic.List<Inputs>();
			System.Collections.Generic.List<Inputs> ReplaceInThatList = new System.Collections.Generic.List<Inputs>();
			System.Collections.Generic.List<Inputs> ConflictsThis = new System.Collections.Generic.List<Inputs>();
			System.Collections.Generic.List<Inputs> ConflictsThat = new System.Collections.Generic.List<Inputs>();

			// GetDictionary runs LoadAll on each side first, so both sides are reloaded and any
			// pending tombstone changes are discarded before the scan.
			System.Collections.Generic.Dictionary<System.Guid, Inputs> thisDictionary = this.GetDictionary();
			System.Collections.Generic.Dictionary<System.Guid, Inputs> thatDictionary = IncomingCollection.GetDictionary();

			var thisTombstonesCollection = this.GetTombstonesCollection();
			var thatTombstonesCollection = IncomingCollection.GetTombstonesCollection();

			// Dropping the cached tombstone queries makes LoadAll below start from a fresh query
			// rather than a filtered one left over from earlier use.
			thisTombstonesCollection.QueryReset();
			thatTombstonesCollection.QueryReset();

			thisTombstonesCollection.LoadAll();
			thatTombstonesCollection.LoadAll();

			// Local tombstones delete the key on whichever side still has it, and that row is
			// removed from its dictionary so the add and replace scans never see it. A row changed
			// after the deletion is still deleted but also listed as a conflict; for example,
			// ModifiedOn 10:05 against DeletedDate 10:00 gives both.
			foreach (InputsTombstones tombstone in thisTombstonesCollection)
			{
				// Tombstones without a DeletedPK are skipped.
				if (tombstone.DeletedPK != null)
				{
					if (thisDictionary.ContainsKey((System.Guid)tombstone.DeletedPK))
					{
						if (thisDictionary[(System.Guid)tombstone.DeletedPK].ModifiedOn > tombstone.DeletedDate)
						{
							ConflictsThis.Add(thisDictionary[(System.Guid)tombstone.DeletedPK]);
						}

						ThisDeleteList.Add(thisDictionary[(System.Guid)tombstone.DeletedPK]);
						thisDictionary.Remove((System.Guid)tombstone.DeletedPK);

					}

					if (thatDictionary.ContainsKey((System.Guid)tombstone.DeletedPK))
					{
						if (thatDictionary[(System.Guid)tombstone.DeletedPK].ModifiedOn > tombstone.DeletedDate)
						{
							ConflictsThat.Add(thatDictionary[(System.Guid)tombstone.DeletedPK]);
						}

						ThatDeleteList.Add(thatDictionary[(System.Guid)tombstone.DeletedPK]);
						thatDictionary.Remove((System.Guid)tombstone.DeletedPK);
					}
				}
			}

			// Incoming tombstones get the same treatment. A key already removed by the first loop
			// no longer matches, so a key tombstoned on both sides is listed for deletion only
			// once per side.
			foreach (InputsTombstones tombstone in thatTombstonesCollection)
			{
				if (tombstone.DeletedPK != null)
				{
					if (thisDictionary.ContainsKey((System.Guid)tombstone.DeletedPK))
					{
						if (thisDictionary[(System.Guid)tombstone.DeletedPK].ModifiedOn > tombstone.DeletedDate)
						{
							ConflictsThis.Add(thisDictionary[(System.Guid)tombstone.DeletedPK]);
						}

						ThisDeleteList.Add(thisDictionary[(System.Guid)tombstone.DeletedPK]);
						thisDictionary.Remove((System.Guid)tombstone.DeletedPK);
					}

					if (thatDictionary.ContainsKey((System.Guid)tombstone.DeletedPK))
					{
						if (thatDictionary[(System.Guid)tombstone.DeletedPK].ModifiedOn > tombstone.DeletedDate)
						{
							ConflictsThat.Add(thatDictionary[(System.Guid)tombstone.DeletedPK]);
						}

						ThatDeleteList.Add(thatDictionary[(System.Guid)tombstone.DeletedPK]);
						thatDictionary.Remove((System.Guid)tombstone.DeletedPK);
					}
				}
			}

			#region Compute Missing and Changed Records

			// A local row missing on the other side is added there. A row on both sides is
			// replaced there only when the local ModifiedOn is more than one second newer:
			// 10:00:03 against 10:00:01.5 (1.5 s) replaces, while a gap of exactly 1 s does not.
			foreach (System.Collections.Generic.KeyValuePair<System.Guid, Inputs> pair in thisDictionary)
			{
                if (!thatDictionary.ContainsKey(pair.Key))
				{
					// Missing Record = Add
					AddToThatList.Add(pair.Value);
				}

                if (thatDictionary.ContainsKey(pair.Key))
				{
					if (pair.Value.ModifiedOn > thatDictionary[pair.Key].ModifiedOn)
					{
						// Changed Record = Replace/Update
						if (pair.Value.ModifiedOn - thatDictionary[pair.Key].ModifiedOn > TimeSpan.FromSeconds(1))
						{
							ReplaceInThatList.Add(thisDictionary[pair.Key]);
						}
					}
				}
			}

			// Mirror scan for incoming rows; equal keys are judged by the same one-second rule, so
			// at most one side of a pair can be listed for replacement.
			foreach (System.Collections.Generic.KeyValuePair<System.Guid, Inputs> pair in thatDictionary)
			{
                if (!thisDictionary.ContainsKey(pair.Key))
				{
					// Missing Record
					AddToThisList.Add(pair.Value);
				}

				if (thisDictionary.ContainsKey(pair.Key))
				{
					if (pair.Value.ModifiedOn > thisDictionary[pair.Key].ModifiedOn)
					{
						// Changed Record = Replace/Update
						if (pair.Value.ModifiedOn - thisDictionary[pair.Key].ModifiedOn > TimeSpan.FromSeconds(1))
						{
							ReplaceinThisList.Add(thatDictionary[pair.Key]);
						}
					}
				}
			}

			// Counts are taken from the candidate lists, so RecordsAddedThere includes records
			// that the equipment check below later leaves out.
			syncStats.CollectionName = this.es.Destination;
			syncStats.RecordsAddedHere = AddToThisList.Count;
			syncStats.RecordsAddedThere = AddToThatList.Count;
			syncStats.RecordsConflictingHere = ConflictsThis.Count;
			syncStats.RecordsConflictingThere = ConflictsThat.Count;
			syncStats.RecordsDeletedHere = ThisDeleteList.Count;
			syncStats.RecordsDeletedThere = ThatDeleteList.Count;
			syncStats.RecordsUpdatedHere = ReplaceinThisList.Count;
			syncStats.RecordsUpdatedThere = ReplaceInThatList.Count;
			syncStats.SyncDirection = syncDirection;

			#endregion

			System.Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count);
			System.Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);
			System.Console.WriteLine("AddToThisList = " + AddToThisList.Count);
			System.Console.WriteLine("AddToThatList = " + AddToThatList.Count);
			System.Console.WriteLine("ReplaceinThisList = " + ReplaceinThisList.Count);
			System.Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);
			System.Console.WriteLine("ConflictsThis = " + ConflictsThis.Count);
			System.Console.WriteLine("ConflictsThat = " + ConflictsThat.Count);
			System.Console.WriteLine("Elapsed Time to scan for changes = " + stopWatch.Elapsed.ToString());

			int i = 0;

			// Deletes here run only for Bidirectional or Import. MarkAsDeleted only flags the row,
			// and the delete reaches the database in the Save at the end.
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				foreach (Inputs deveq in ThisDeleteList)
				{
					deveq.MarkAsDeleted();
				}
			}

			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				foreach (Inputs deveq in ThatDeleteList)
				{
					deveq.MarkAsDeleted();
				}
			}
			
			#region Insert missing items

			// Every column except fkequip is copied through metadata, including InputGUID, so the
			// new row keeps the same key as its source. Column names are matched in lower case.
			i = 0;
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				foreach (Inputs devkp in AddToThisList)
				{
					if (SyncProgress != null)
					{
						SyncProgress(this, new DALProgressEventArgs(AddToThisList.Count, i++, "Adding Items in This"));
					}

					Inputs newDevKeyPath = this.AddNew();
					
					// We set the equipment foreign key before all other columns 
					newDevKeyPath.FKEquip = devkp.FKEquip;

					foreach (EntitySpaces.Interfaces.esColumnMetadata col in devkp.es.Meta.Columns)
					{
						if (col.Name.ToLower() != "fkequip")
						{
							newDevKeyPath.SetColumn(col.PropertyName, devkp.GetColumn(col.PropertyName));
						}
					}
				}
			}

			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				i = 0;
				foreach (Inputs devkp in AddToThatList)
				{
					if (SyncProgress != null)
					{
						SyncProgress(this, new DALProgressEventArgs(AddToThatList.Count, i++, "Adding Items in That"));
					}

					// An export add is made only if an Equipment row with EquipmentGUID equal to
					// FKEquip exists under the incoming connection name. Otherwise the record is
					// skipped without error. Each record runs its own Equipment query.
					EquipmentCollection coll = new EquipmentCollection();
					coll.es.Connection.Name = IncomingCollection.es.Connection.Name;
					coll.Query.Where(coll.Query.EquipmentGUID == devkp.FKEquip);
					
					if (coll.Query.Load())
					{
						Inputs newDevKeyPath = IncomingCollection.AddNew();
					
						// We set the equipment foreign key before all other columns 
						newDevKeyPath.FKEquip = devkp.FKEquip;
					
						foreach (EntitySpaces.Interfaces.esColumnMetadata col in devkp.es.Meta.Columns)
						{
							if (col.Name.ToLower() != "fkequip")
							{
								newDevKeyPath.SetColumn(col.PropertyName, devkp.GetColumn(col.PropertyName));
							}
						}
					}
				}
			}

			#endregion

			#region Replace Changed Item

			// Rows listed for replacement here came from keys present in thisDictionary, so
			// FindByPrimaryKey finds the local row. Every non-key column is overwritten, including
			// ModifiedOn, so both sides carry the same timestamp after the sync save.
			i = 0;
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				foreach (Inputs devkp in ReplaceinThisList)
				{
					if (SyncProgress != null)
					{
						SyncProgress(this, new DALProgressEventArgs(ReplaceinThisList.Count, i++, "Replacing Items in This"));
					}

					Inputs updateDevKeyPath = this.FindByPrimaryKey((System.Guid)devkp.InputGUID);

					foreach (EntitySpaces.Interfaces.esColumnMetadata col in devkp.es.Meta.Columns)
					{
						// Primary key pull is not needed
						if (!col.IsInPrimaryKey)
						{
							updateDevKeyPath.SetColumn(col.PropertyName, devkp.GetColumn(col.PropertyName));
						}
					}
				}
			}

			#endregion

			#region Replace Changed Item

			// Same overwrite in the incoming collection for rows where the local copy was newer,
			// applied only for Bidirectional or Export.
			i = 0;
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				foreach (Inputs devkp in ReplaceInThatList)
				{
					if (SyncProgress != null)
					{
						SyncProgress(this, new DALProgressEventArgs(ReplaceInThatList.Count, i++, "Replacing Items in That"));
					}

					Inputs updateDevKeyPath = IncomingCollection.FindByPrimaryKey((System.Guid)devkp.InputGUID);

					foreach (EntitySpaces.Interfaces.esColumnMetadata col in devkp.es.Meta.Columns)
					{
						// Primary key pull is not needed
						if (!col.IsInPrimaryKey)
						{
							updateDevKeyPath.SetColumn(col.PropertyName, devkp.GetColumn(col.PropertyName));
						}
					}
				}
			}

			#endregion
		
			#region Conflicts

			// Conflicts are written whenever a conflict collection is given, whatever the
			// direction. Every column, key included, is copied into a new row, and rows already
			// marked deleted in this call are read through their original values. Each conflict
			// collection is saved at once, before the main collections.
			i = 0;
			if (conflictHereCollection != null)
			{
				foreach (Inputs devkp in ConflictsThis)
				{
					if (SyncProgress != null)
					{
						SyncProgress(this, new DALProgressEventArgs(ConflictsThis.Count, i++, "Updating Conflicts Tables"));
					}

					Inputs updateDevKeyPath = conflictHereCollection.AddNew();

					foreach (EntitySpaces.Interfaces.esColumnMetadata col in devkp.es.Meta.Columns)
					{
						updateDevKeyPath.SetColumn(col.PropertyName, devkp.es.IsDeleted ? devkp.GetOriginalColumnValue(col.PropertyName) : devkp.GetColumn(col.PropertyName));
					}
				}

				conflictHereCollection.Save();
			}
				
			i = 0;
			if (conflictThereCollection != null)
			{
				foreach (Inputs devkp in ConflictsThat)
				{
					if (SyncProgress != null)
					{
						SyncProgress(this, new DALProgressEventArgs(ConflictsThat.Count, i++, "Updating Conflicts Tables"));
					}

					Inputs updateDevKeyPath = conflictThereCollection.AddNew();

					foreach (EntitySpaces.Interfaces.esColumnMetadata col in devkp.es.Meta.Columns)
					{
						updateDevKeyPath.SetColumn(col.PropertyName, devkp.es.IsDeleted ? devkp.GetOriginalColumnValue(col.PropertyName) : devkp.GetColumn(col.PropertyName));
					}
				}

				conflictThereCollection.Save();
			}

			#endregion

			#region Save the Collections to the Database

			// The flag is raised on both sides so neither Save restamps ModifiedOn or CreatedOn on
			// the copied rows, and it is lowered once both saves are done.
			this.isSyncSave = true;
			IncomingCollection.isSyncSave = true;

			// Each side is saved only when it has changes, and each Save writes that side's
			// tombstones before its rows.
			if (this.IsDirty)
			{
				this.Save();
			}

			if (IncomingCollection.IsDirty)
			{
				IncomingCollection.Save();
			}
			
			this.isSyncSave = false;
			IncomingCollection.isSyncSave = false;
			#endregion
			
			stopWatch.Stop();

			System.Console.WriteLine("Elapsed Time = " + stopWatch.Elapsed.ToString());			

			if (SyncProgress != null)
			{
				SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));
			}

			// Both cached queries are dropped so later loads on either collection start from a
			// fresh query.
			this.QueryReset();
			IncomingCollection.QueryReset();

			// Uses this side's count, or the incoming count when this side is empty; for example 0
			// here and 12 there gives 12.
			syncStats.FinalRecordCount = this.Count != 0 ? this.Count : IncomingCollection.Count;
			syncStats.ElapsedTime = stopWatch.Elapsed;

			return syncStats;
		}

		/// <summary>
		/// Writes tombstones first and rethrows any failure there, so the rows are not saved.
		/// Outside a sync save, every non-deleted entity that is modified or dirty gets ModifiedOn
		/// set to local DateTime.Now, and every added one also gets CreatedOn, before the base save
		/// runs.
		/// </summary>
		public override void Save()
		{
            try
            {
                // Tombstones are saved first; a failure there is rethrown so the record save does
                // not run.
                this.GetTombstonesCollection().Save();
            }
            catch (Exception) { throw; }

			if (!this.isSyncSave)
			{
                foreach (Inputs entity in (System.Collections.Generic.IEnumerable<Inputs>)this)
                {
                    if (!entity.es.IsDeleted)
                    {
                        if (entity.es.IsModified)
                        {
                            entity.ModifiedOn = System.DateTime.Now; 

                        }

                        if (entity.es.IsDirty)
                        {
                            entity.ModifiedOn = System.DateTime.Now; 
                        }

                        // Mark the item as created
                        if (entity.es.IsAdded)
                        {
                            entity.CreatedOn = System.DateTime.Now; 
                        }
                    }
                }
            }

			base.Save();
        }
        /// <summary>
        /// Pending tombstone changes are discarded before the rows reload, so the tombstones are
        /// not left out of step with freshly loaded data.
        /// </summary>
        public override bool LoadAll()
        {
			this.GetTombstonesCollection().RejectChanges();
			return base.LoadAll();
		}

		/// <summary>
		/// Rolls back tombstone changes together with the row changes.
		/// </summary>
		public override void RejectChanges()
        {
			this.GetTombstonesCollection().RejectChanges();
			base.RejectChanges();
		}

		/// <summary>
		/// Reloads through LoadAll and keys each row by InputGUID. The Guid cast throws for a null
		/// key, and Dictionary.Add throws on a duplicate key.
		/// </summary>
		public System.Collections.Generic.Dictionary<System.Guid, Inputs> GetDictionary()
		{
			this.LoadAll();
			System.Collections.Generic.Dictionary<System.Guid, Inputs> dict = new System.Collections.Generic.Dictionary<System.Guid, Inputs>();
			foreach (Inputs entity in (System.Collections.Generic.IEnumerable<Inputs>)this)
			{
				dict.Add((System.Guid)entity.InputGUID, entity);
			}

			return dict;
		}
	}
}
