/*
 * Two-way synchronisation for a collection of display-setting records keyed by GUID, plus the
 * persistence hooks it relies on. Sync loads both sides into GUID dictionaries and applies
 * deletions from the tombstone tables of both sides. It then sorts the remaining records into adds
 * and replacements by comparing ModifiedOn, applies the lists that the sync direction allows,
 * copies conflicts out and saves both collections. Save stamps ModifiedOn and CreatedOn from the
 * local clock unless the isSyncSave flag is set, and Sync sets that flag around its own saves so
 * that copied timestamps survive. Each collection keeps one lazily built tombstone collection and
 * one cached query object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable, XmlType("DefaultDisplaySettingsCollection"), DebuggerDisplay("Count = {Count}")]
	public class DefaultDisplaySettingsCollection : esDefaultDisplaySettingsCollection, IEnumerable<DefaultDisplaySettings>
	{
		/// <summary>
		/// Created lazily by GetTombstonesCollection and reused for the collection's lifetime;
		/// Save, LoadAll and RejectChanges all act on it as well as on the entities.
		/// </summary>
		DefaultDisplaySettingsTombstonesCollection tombstonesCollection;

		/// <summary>
		/// Builds the tombstone collection on first use and gives it this collection's connection,
		/// so deletion records are read from and saved to the same database as the entities.
		/// </summary>
		public DefaultDisplaySettingsTombstonesCollection GetTombstonesCollection()
		{
			if (tombstonesCollection == null)
			{
				tombstonesCollection = new DefaultDisplaySettingsTombstonesCollection();
				tombstonesCollection.es.Connection = es.Connection;
			}

			return tombstonesCollection;
		}

		public event DALSyncProgressHandler SyncProgress;
		/// <summary>
		/// When true, Save leaves ModifiedOn and CreatedOn as they are; Sync sets it on both
		/// collections only for the duration of its final saves.
		/// </summary>
		private bool isSyncSave = false;

		public bool IsSyncSave
		{
			get { return isSyncSave; }
			set { isSyncSave = value; }
		}

		/// <summary>
		/// Merges this collection ("here") with IncomingCollection ("there") and returns the counts
		/// of what was planned. The conflict collections receive copies of records that were edited
		/// after their tombstone was written.
		/// </summary>
		public SyncStats Sync(DefaultDisplaySettingsCollection IncomingCollection, SyncDirection syncDirection,
			ConflictDirective conflictDirective, DefaultDisplaySettingsCollection conflictHereCollection, DefaultDisplaySettingsCollection conflictThereCollection)
		{
			System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();
			stopwatch.Start();


			SyncStats stats = new SyncStats();
			stats.CollectionName = es.Destination;

			if (IncomingCollection == null) throw new NullReferenceException("IncomingCollection cannot be null");
			// An import from an empty incoming collection returns zeroed stats and changes
			// nothing.
			if (syncDirection == SyncDirection.Import && !IncomingCollection.LoadAll()) return stats;
			// With the CopyToCoflictdb directive both conflict collections are required; if either
			// is null the method returns the stats before scanning and changes nothing.
			if (conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb) return stats;
			if (conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb) return stats;

			if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(this.Count, 0, "Beginning Sync Scan"));

			List<DefaultDisplaySettings> ThisDeleteList = new List<DefaultDisplaySettings>();
			List<DefaultDisplaySettings> ThatDeleteList = new List<DefaultDisplaySettings>();
			List<DefaultDisplaySettings> AddToThisList = new List<DefaultDisplaySettings>();
			List<DefaultDisplaySettings> AddToThatList = new List<DefaultDisplaySettings>();
			List<DefaultDisplaySettings> ReplaceinThisList = new List<DefaultDisplaySettings>();
			List<DefaultDisplaySettings> ReplaceInThatList = new List<DefaultDisplaySettings>();
			List<DefaultDisplaySettings> ConflictsThis = new List<DefaultDisplaySettings>();
			List<DefaultDisplaySettings> ConflictsThat = new List<DefaultDisplaySettings>();

			//Build Dictionarys 
			Dictionary<Guid, DefaultDisplaySettings> ThisDictionary = this.GetDictionary();
			// GetDictionary calls LoadAll, so both sides are reloaded before the scan starts.
			Dictionary<Guid, DefaultDisplaySettings> ThatDictionary = IncomingCollection.GetDictionary();

			DefaultDisplaySettingsTombstonesCollection thisTombstoneCollection = this.GetTombstonesCollection();
			DefaultDisplaySettingsTombstonesCollection thatTombstoneCollection = IncomingCollection.GetTombstonesCollection();
			// Both tombstone collections get a fresh query before all their rows are loaded.
			thisTombstoneCollection.QueryReset();
			thatTombstoneCollection.QueryReset();
			thisTombstoneCollection.LoadAll();
			thatTombstoneCollection.LoadAll();



			// Each tombstone from this side removes the record it names from both dictionaries and
			// queues that record for deletion on its side. If the record's ModifiedOn is later
			// than DeletedDate, it is also recorded as a conflict; for example, a record modified
			// at 12:05 with a tombstone dated 12:00 is both a conflict and a deletion. Because the
			// key is removed, the loop over the other side's tombstones skips a record already
			// handled, so no record is queued twice.
			foreach (DefaultDisplaySettingsTombstones tombstone in thisTombstoneCollection)
			{
				DefaultDisplaySettingsTombstones item = tombstone;
				if (!item.DeletedPK.HasValue) continue;
				if (ThisDictionary.ContainsKey(item.DeletedPK.Value))
				{

					// A null ModifiedOn or DeletedDate makes the lifted comparison false, so no
					// conflict is recorded for it.
					if (ThisDictionary[item.DeletedPK.Value].ModifiedOn > item.DeletedDate) ConflictsThis.Add(ThisDictionary[item.DeletedPK.Value]);
					ThisDeleteList.Add(ThisDictionary[item.DeletedPK.Value]);
					ThisDictionary.Remove(item.DeletedPK.Value);

				}
				if (ThatDictionary.ContainsKey(item.DeletedPK.Value))
				{

					if (ThatDictionary[item.DeletedPK.Value].ModifiedOn > item.DeletedDate) ConflictsThat.Add(ThatDictionary[item.DeletedPK.Value]);
					ThatDeleteList.Add(ThatDictionary[item.DeletedPK.Value]);
					ThatDictionary.Remove(item.DeletedPK.Value);
				}

			}

			// Same handling for the incoming side's tombstones, applied to both dictionaries.
			foreach (DefaultDisplaySettingsTombstones tombstone in thatTombstoneCollection)
			{
				DefaultDisplaySettingsTombstones item = tombstone;
				if (!item.DeletedPK.HasValue) continue;
				if (ThisDictionary.ContainsKey(item.DeletedPK.Value))
				{

					if (ThisDictionary[item.DeletedPK.Value].ModifiedOn > item.DeletedDate) ConflictsThis.Add(ThisDictionary[item.DeletedPK.Value]);
					ThisDeleteList.Add(ThisDictionary[item.DeletedPK.Value]);
					ThisDictionary.Remove(item.DeletedPK.Value);

				}
				if (ThatDictionary.ContainsKey(item.DeletedPK.Value))
				{

					if (ThatDictionary[item.DeletedPK.Value].ModifiedOn > item.DeletedDate) ConflictsThat.Add(ThatDictionary[item.DeletedPK.Value]);
					ThatDeleteList.Add(ThatDictionary[item.DeletedPK.Value]);
					ThatDictionary.Remove(item.DeletedPK.Value);
				}

			}

			// After deletions, keys found only here are queued to be added there, and keys present
			// on both sides are compared by ModifiedOn.
			foreach (KeyValuePair<Guid, DefaultDisplaySettings> pair in ThisDictionary)
			{
				if (!ThatDictionary.ContainsKey(pair.Key))
				{
					AddToThatList.Add(pair.Value);
				}

				if (ThatDictionary.ContainsKey(pair.Key))
				{
					if (pair.Value.ModifiedOn > ThatDictionary[pair.Key].ModifiedOn)
					{

						TimeSpan difference = pair.Value.ModifiedOn.Value - ThatDictionary[pair.Key].ModifiedOn.Value;
						// Only a lead of more than one second triggers a replacement. For example,
						// 10:00:05.0 here against 10:00:04.5 there is a 0.5 s difference, and
						// nothing is copied. A null ModifiedOn on either side makes the comparison
						// above false, so such pairs are never replaced.
						if (difference.TotalSeconds > 1.0)
							ReplaceInThatList.Add(ThisDictionary[pair.Key]);

					}
				}
			}

			// Mirror of the previous loop: keys found only there are queued to be added here, and
			// records there that are newer by more than one second are queued to replace this
			// side's copy.
			foreach (KeyValuePair<Guid, DefaultDisplaySettings> pair in ThatDictionary)
			{
				if (!ThisDictionary.ContainsKey(pair.Key))
				{
					AddToThisList.Add(pair.Value);
				}

				if (ThisDictionary.ContainsKey(pair.Key))
				{
					if (pair.Value.ModifiedOn > ThisDictionary[pair.Key].ModifiedOn)
					{

						TimeSpan difference = pair.Value.ModifiedOn.Value - ThisDictionary[pair.Key].ModifiedOn.Value;
						if (difference.TotalSeconds > 1.0)
							ReplaceinThisList.Add(ThatDictionary[pair.Key] );
						
					}
				}

			}

			// The counts reflect the planned lists for both sides whatever the direction, so an
			// Export still reports RecordsAddedHere even though nothing is added here.
			stats.CollectionName = es.Destination;
			stats.RecordsAddedHere = AddToThisList.Count;
			stats.RecordsAddedThere = AddToThatList.Count;
			stats.RecordsConflictingHere = ConflictsThis.Count;
			stats.RecordsConflictingThere = ConflictsThat.Count;
			stats.RecordsDeletedHere = ThisDeleteList.Count;
			stats.RecordsDeletedThere = ThatDeleteList.Count;
			stats.RecordsUpdatedHere = ReplaceinThisList.Count;
			stats.RecordsUpdatedThere = ReplaceInThatList.Count;
			stats.SyncDirection = syncDirection;

			Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count);
			Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);
			Console.WriteLine("AddToThisList = " + AddToThisList.Count);
			Console.WriteLine("AddToThatList = " + AddToThatList.Count);
			Console.WriteLine("ReplaceinThisList = " + ReplaceinThisList.Count);
			Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);
			Console.WriteLine("ConflictsThis = " + ConflictsThis.Count);
			Console.WriteLine("ConflictsThat = " + ConflictsThat.Count);

			Console.WriteLine("Elapsed Time to scan for changes = " + stopwatch.Elapsed.ToString());

			int count = 0;
			// Import and Bidirectional change this collection, while Export and Bidirectional
			// change the incoming one. Deletions are only marked here and reach the database in
			// the saves at the end.
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				foreach (DefaultDisplaySettings record in ThisDeleteList)
				{
					DefaultDisplaySettings item = record;
					item.MarkAsDeleted();
				}
			}

			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				foreach (DefaultDisplaySettings record in ThatDeleteList)
				{
					DefaultDisplaySettings item = record;
					item.MarkAsDeleted();
				}
			}

			count = 0;
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				foreach (DefaultDisplaySettings record in AddToThisList)
				{
					DefaultDisplaySettings item = record;
					if (SyncProgress != null)
						SyncProgress(this, new DALProgressEventArgs(AddToThisList.Count, count++, "Adding Items in This"));


					// Every column is copied, the primary key included, so the new record keeps
					// its GUID and matches its source on the next sync.
					DefaultDisplaySettings newRecord = this.AddNew();
					foreach (esColumnMetadata column in item.es.Meta.Columns)
					{
						newRecord.SetColumn(column.PropertyName, item.GetColumn(column.PropertyName));
					}
				}
			}

			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				count = 0;
				foreach (DefaultDisplaySettings record in AddToThatList)
				{
					DefaultDisplaySettings item = record;
					if (SyncProgress != null)
						SyncProgress(this, new DALProgressEventArgs(AddToThatList.Count, count++, "Adding Items in That"));

					DefaultDisplaySettings newRecord = IncomingCollection.AddNew();
					foreach (esColumnMetadata column in item.es.Meta.Columns)
					{
						newRecord.SetColumn(column.PropertyName, item.GetColumn(column.PropertyName));
					}
				}
			}

			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				count = 0;
				foreach (DefaultDisplaySettings record in ReplaceinThisList)
				{
					DefaultDisplaySettings item = record;
					if (SyncProgress != null)
						SyncProgress(this, new DALProgressEventArgs(ReplaceinThisList.Count, count++, "Replacing Items in This"));

					// The key was present in both dictionaries, so the lookup finds the record on
					// this side. Primary key columns are skipped because records are matched by
					// key. ModifiedOn is copied along with the other columns, so the target takes
					// the source's timestamp.
					DefaultDisplaySettings updateRecord = this.FindByPrimaryKey(item.DefaultDisplaySettingsGUID.Value);
					foreach (esColumnMetadata column in item.es.Meta.Columns)
					{
						if (!column.IsInPrimaryKey)
							updateRecord.SetColumn(column.PropertyName, item.GetColumn(column.PropertyName));
					}
				}
			}

			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				count = 0;
				foreach (DefaultDisplaySettings record in ReplaceInThatList)
				{
					DefaultDisplaySettings item = record;
					if (SyncProgress != null)
						SyncProgress(this, new DALProgressEventArgs(ReplaceInThatList.Count, count++, "Replacing Items in That"));

					DefaultDisplaySettings updateRecord = IncomingCollection.FindByPrimaryKey(item.DefaultDisplaySettingsGUID.Value);
					foreach (esColumnMetadata column in item.es.Meta.Columns)
					{
						if (!column.IsInPrimaryKey)
							updateRecord.SetColumn(column.PropertyName, item.GetColumn(column.PropertyName));
					}
				}
			}

			count = 0;
			// Conflicts are copied whenever a conflict collection is given, regardless of the sync
			// direction, and are saved right away, before the main collections.
			if (conflictHereCollection != null)
			{
				foreach (DefaultDisplaySettings record in ConflictsThis)
				{
					DefaultDisplaySettings item = record;
					if (SyncProgress != null)
						SyncProgress(this, new DALProgressEventArgs(ConflictsThis.Count, count++, "Updating Conflicts Tables"));


					DefaultDisplaySettings newRecord = conflictHereCollection.AddNew();
					foreach (esColumnMetadata column in item.es.Meta.Columns)
					{
						// A conflict record that was marked deleted above is read through its
						// original column values. In Export mode the records on this side are not
						// marked deleted, so their current values are used.
						newRecord.SetColumn(column.PropertyName, item.es.IsDeleted ? item.GetOriginalColumnValue(column.PropertyName) : item.GetColumn(column.PropertyName));
					}
				}
				conflictHereCollection.Save();
			}

			count = 0;
			if (conflictThereCollection != null)
			{
				foreach (DefaultDisplaySettings record in ConflictsThat)
				{
					DefaultDisplaySettings item = record;
					if (SyncProgress != null)
						SyncProgress(this, new DALProgressEventArgs(ConflictsThat.Count, count++, "Updating Conflicts Tables"));


					DefaultDisplaySettings newRecord = conflictThereCollection.AddNew();
					foreach (esColumnMetadata column in item.es.Meta.Columns)
					{
						newRecord.SetColumn(column.PropertyName, item.es.IsDeleted ? item.GetOriginalColumnValue(column.PropertyName) : item.GetColumn(column.PropertyName));
					}
				}
				conflictThereCollection.Save();
			}

			// The flag stops Save from overwriting the copied ModifiedOn and CreatedOn with the
			// local clock; otherwise every copied record would look newer than its source and be
			// sent back on the next sync.
			isSyncSave = true;
			IncomingCollection.isSyncSave = true;

			// Each Save writes its tombstones first and then the entities.
			if (this.IsDirty) this.Save();
			if (IncomingCollection.IsDirty) IncomingCollection.Save();

			isSyncSave = false;
			IncomingCollection.isSyncSave = false;
			stopwatch.Stop();
			Console.WriteLine("Elapsed Time = " + stopwatch.Elapsed.ToString());

			if (SyncProgress != null) SyncProgress(this, new DALProgressEventArgs(10, 0, "Done"));

			// Both cached queries are dropped after saving so that later loads start from a new
			// query.
			this.QueryReset();
			IncomingCollection.QueryReset();

			// If this side ends up empty, the incoming side's count is reported; for example, 0
			// here and 12 there gives 12.
			stats.FinalRecordCount = this.Count != 0 ? this.Count : IncomingCollection.Count;
			stats.ElapsedTime = stopwatch.Elapsed;
			return stats;
		}

		/// <summary>
		/// Saves tombstones first; a failure there is passed on and the entity save does not run.
		/// Outside a sync, timestamps are set from the local clock.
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

			// Inside a sync these stamps are skipped, which keeps the timestamps copied from the
			// other side.
			if (!isSyncSave)
			{

				foreach (DefaultDisplaySettings item in this)
				{
					// DateTime.Now stores local time rather than UTC; added records get CreatedOn
					// as well as ModifiedOn.
					if (item.es.IsModified) item.ModifiedOn = DateTime.Now;
					if (item.es.IsDirty) item.ModifiedOn = DateTime.Now;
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
			// Pending tombstone changes are discarded before reloading, so unsaved deletion
			// records do not outlive a reload.
			this.GetTombstonesCollection().RejectChanges();
			return base.LoadAll();
		}

		public override void RejectChanges()
		{
			this.GetTombstonesCollection().RejectChanges();
			base.RejectChanges();
		}

		/// <summary>
		/// Reloads the collection and indexes every record by DefaultDisplaySettingsGUID.
		/// Dictionary.Add throws ArgumentException on a duplicate GUID, and a record with a null
		/// GUID throws InvalidOperationException from Value.
		/// </summary>
		public Dictionary<Guid, DefaultDisplaySettings> GetDictionary()
		{
			this.LoadAll();

			Dictionary<Guid, DefaultDisplaySettings> dict = new Dictionary<Guid, DefaultDisplaySettings>();
			foreach (DefaultDisplaySettings record in this)
			{
				dict.Add(record.DefaultDisplaySettingsGUID.Value, record);
			}
			return dict;
		}

		public DefaultDisplaySettingsCollection()
		{

		}

	    /// <summary>
	    /// Copies the entity references into a new list, so adding to or removing from the list
	    /// does not change the collection.
	    /// </summary>
	    public static implicit operator List<DefaultDisplaySettings>(DefaultDisplaySettingsCollection coll)
		{
			List<DefaultDisplaySettings> list = new List<DefaultDisplaySettings>();

			foreach (DefaultDisplaySettings rec in coll)
			{
				list.Add(rec);
			}

			return list;
		}

		#region FCCTool generated code - DO NOT MODIFY - 5/16/2010 9:45:14 AM

		///<summary>
		/// Gets current Meta Data for the associated esEntity.
		///</summary>
		///<remarks>
		/// You access the columns collection like this:
		/// <code>
		/// 
		/// YourCollection.Meta.Columns["ColumnName"]
		/// 
		/// </code>
		///
		/// Where <i>ColumnName</i> is the table column name (not the property name)
		/// 
		/// Each column has the following settable properties:
		/// 
		/// - Alias (string)
		/// - Description (string)
		/// - IsReadOnly (bool)
		/// </remarks>
		protected override IMetadata Meta
		{
			get
			{
				return DefaultDisplaySettingsMetadata.Meta();
			}
		}

		///<summary>
		/// Gets an instance of <see cref="esDynamicQuery"/> used internally 
		///	by <see cref="esEntityCollection.Query"/>
		///</summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			// GetDynamicQuery and the Query property share the query field, so both return the
			// same object until QueryReset clears it.
			if (null == query)
			{
				query = new DefaultDisplaySettingsQuery();
				this.InitQuery(query);
			}
			return query;
		}
		
		///<summary>
		/// Used internally by esEntityCollection. Do not call or override.
		///</summary>
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new DefaultDisplaySettings(row);
		}
		
		///<summary>
		/// Used internally by our entity framework. Do not call or override.
		///</summary>
		protected override esEntity CreateEntity()
		{
			return new DefaultDisplaySettings();
		}
		#endregion
		
			
		#region IEnumerable<DefaultDisplaySettings> Members

		IEnumerator<DefaultDisplaySettings> IEnumerable<DefaultDisplaySettings>.GetEnumerator()
		{
			foreach (object obj in (IEnumerable)this)
			{
				// The as cast yields null for any item that is not a DefaultDisplaySettings.
				yield return obj as DefaultDisplaySettings;
			}
		}

		#endregion
		
		DefaultDisplaySettingsQuery query;
		
		/// <summary>
		/// Gets the associated DefaultDisplaySettingsQuery object to the collection.
		/// </summary>
		[Browsable(false)]
		public DefaultDisplaySettingsQuery Query
		{
			get
			{
				if (null == this.query)
				{
					this.query = new DefaultDisplaySettingsQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}

		/// <summary>
		/// Resets the underlying query object for subsequent fetch methods.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}
		
		/// <summary>
		/// Loads a collection using a DynamicQuery object.
		/// </summary>
		/// <param name="query">DefaultDisplaySettingsQuery accessed via a call to the Query property</param>
		/// <returns>True on success, false on failure or no rows loaded.</returns>
		public bool Load(DefaultDisplaySettingsQuery query)
		{
			// The given query replaces the cached one and is wired to this collection before it
			// loads.
			this.query = query;
			this.InitQuery(this.query);
		    return this.Query.Load();
		}

		/// <summary>
		/// Adds a new entity to the collection.
		/// </summary>
		/// <returns></returns>
		public DefaultDisplaySettings AddNew()
		{
			DefaultDisplaySettings entity = base.AddNewEntity() as DefaultDisplaySettings;
			
			return entity;
		}

		/// <summary>
		/// Looks up a record by its GUID key and casts the base result with as.
		/// </summary>
		public DefaultDisplaySettings FindByPrimaryKey(System.Guid defaultDisplaySettingsGUID)
		{
			return base.FindByPrimaryKey(defaultDisplaySettingsGUID) as DefaultDisplaySettings;
		}

	}
}
