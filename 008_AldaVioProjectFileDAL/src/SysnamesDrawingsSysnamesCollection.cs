/*
 * Keeps this table, whose rows are keyed by SysDrawSysGUID, in step with a second copy of the same
 * table. Deletions are tracked through a companion tombstone collection. Sync loads both sides and
 * both sets of tombstones, marks every row named by a tombstone for deletion, then compares the
 * remaining rows by key and ModifiedOn to decide what to add or overwrite on each side. It applies
 * only the moves the sync direction allows, then saves. Save writes the tombstones before the rows
 * and, outside a sync, stamps ModifiedOn and CreatedOn; the isSyncSave flag turns that stamping
 * off so synced rows keep their source times.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Data;
using System.Diagnostics;
using System.ComponentModel;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("SysnamesDrawingsSysnamesCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class SysnamesDrawingsSysnamesCollection : esSysnamesDrawingsSysnamesCollection, IEnumerable<SysnamesDrawingsSysnames>
	{

		/// <summary>
		/// Created on first use by GetTombstonesCollection; Sync, Save, LoadAll and RejectChanges
		/// all reach it through that method.
		/// </summary>
		SysnamesDrawingsSysnamesTombstonesCollection tombstonesCollection;
		SysnamesDrawingsSysnamesQuery query;
		/// <summary>
		/// Raised during Sync with a total, a current index and a stage label; every raise checks
		/// for null, so a sync runs with no subscriber.
		/// </summary>
		public event DALSyncProgressHandler SyncProgress;

		/// <summary>
		/// The tombstone collection is built once and takes this collection's connection as it is
		/// at that moment; a connection assigned later is not copied across.
		/// </summary>
		public SysnamesDrawingsSysnamesTombstonesCollection GetTombstonesCollection()
		{
			if(tombstonesCollection == null)
			{
				tombstonesCollection = new SysnamesDrawingsSysnamesTombstonesCollection();
				tombstonesCollection.es.Connection = this.es.Connection;
			}
			return tombstonesCollection;
		}

		/// <summary>
		/// Sync sets this to true around its own saves so Save leaves ModifiedOn and CreatedOn as
		/// they were copied from the other side.
		/// </summary>
		bool isSyncSave = false;

		public bool IsSyncSave
		{
			get { return isSyncSave; }
			set { isSyncSave = value; }
		}

		/// <summary>
		/// Returns counts of what the scan found. With ConflictDirective.CopyToCoflictdb both
		/// conflict collections are required, and if either is null the call returns empty stats
		/// before the scan starts.
		/// </summary>
		public SyncStats Sync(SysnamesDrawingsSysnamesCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective, SysnamesDrawingsSysnamesCollection conflictHereCollection, SysnamesDrawingsSysnamesCollection conflictThereCollection)
		{

			Stopwatch sw = new Stopwatch();
			sw.Start();

			SyncStats stats = new SyncStats();
			stats.CollectionName = this.es.Destination;

			if(IncomingCollection == null)
				throw new NullReferenceException("IncomingCollection cannot be null");

			// When importing from an empty source there is nothing to bring in, and the empty stats
			// are returned before this side is touched.
			if(syncDirection == SyncDirection.Import && !IncomingCollection.LoadAll()) // No data to import so done
				return stats; // Special Case

			if(conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
				return stats;

			if(conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
				return stats;

			if(this.SyncProgress != null)
				this.SyncProgress(this,new DALProgressEventArgs(this.Count, 0, "Beginning Sync Scan"));

			List<SysnamesDrawingsSysnames> ThisDeleteList = new List<SysnamesDrawingsSysnames>();
			List<SysnamesDrawingsSysnames> ThatDeleteList = new List<SysnamesDrawingsSysnames>();
			List<SysnamesDrawingsSysnames> AddToThisList = new List<SysnamesDrawingsSysnames>();
			List<SysnamesDrawingsSysnames> AddToThatList = new List<SysnamesDrawingsSysnames>();
			List<SysnamesDrawingsSysnames> ReplaceInThisList = new List<SysnamesDrawingsSysnames>();
			List<SysnamesDrawingsSysnames> ReplaceInThatList = new List<SysnamesDrawingsSysnames>();
			List<SysnamesDrawingsSysnames> ConflictsThis = new List<SysnamesDrawingsSysnames>();
			List<SysnamesDrawingsSysnames> ConflictsThat = new List<SysnamesDrawingsSysnames>();

			// Both dictionaries are keyed by SysDrawSysGUID alone, and GetDictionary loads each
			// collection in full. Rows are removed from these dictionaries as tombstones claim
			// them, so the later comparison sees only surviving rows.
			Dictionary<Guid,SysnamesDrawingsSysnames> ThisDictionary = this.GetDictionary();
			Dictionary<Guid,SysnamesDrawingsSysnames> ThatDictionary = IncomingCollection.GetDictionary();

			SysnamesDrawingsSysnamesTombstonesCollection objAllThisTombs = this.GetTombstonesCollection();
			SysnamesDrawingsSysnamesTombstonesCollection objAllThatTombs = IncomingCollection.GetTombstonesCollection();
		
			objAllThisTombs.QueryReset();
			objAllThatTombs.QueryReset();

			objAllThisTombs.LoadAll();
			objAllThatTombs.LoadAll();

			// A tombstone from this side deletes the row on both sides. A row whose ModifiedOn is
			// later than the tombstone's DeletedDate was edited after the deletion; it is recorded
			// as a conflict but still deleted. Example: deleted at 09:00 and modified on the other
			// side at 09:05, so the row lands in both ConflictsThat and ThatDeleteList.
			foreach(SysnamesDrawingsSysnamesTombstones objThisTomb in objAllThisTombs)
			{
				// A tombstone without a key matches no row and is skipped.
				if(objThisTomb.DeletedPK == null)
					continue;
			
				if(ThisDictionary.ContainsKey((Guid)objThisTomb.DeletedPK))
				{
					if( ThisDictionary[(Guid)objThisTomb.DeletedPK].ModifiedOn > objThisTomb.DeletedDate)
					{
						ConflictsThis.Add(ThisDictionary[(Guid)objThisTomb.DeletedPK]);
					}
					ThisDeleteList.Add(ThisDictionary[(Guid)objThisTomb.DeletedPK]);
					// Removing the row means a second tombstone for the same key, from either
					// side, finds nothing, so a row is listed for deletion at most once.
					ThisDictionary.Remove((Guid)objThisTomb.DeletedPK);
				}

				if(ThatDictionary.ContainsKey((Guid)objThisTomb.DeletedPK))
				{
					if( ThatDictionary[(Guid)objThisTomb.DeletedPK].ModifiedOn > objThisTomb.DeletedDate)
					{
						ConflictsThat.Add(ThatDictionary[(Guid)objThisTomb.DeletedPK]);
					}
					ThatDeleteList.Add(ThatDictionary[(Guid)objThisTomb.DeletedPK]);
					ThatDictionary.Remove((Guid)objThisTomb.DeletedPK);
				}
			}

			// Incoming tombstones are applied the same way to both sides.
			foreach(SysnamesDrawingsSysnamesTombstones objThatTomb in objAllThatTombs)
			{
				if(objThatTomb.DeletedPK == null)
					continue;
			
				if(ThisDictionary.ContainsKey((Guid)objThatTomb.DeletedPK))
				{
					if( ThisDictionary[(Guid)objThatTomb.DeletedPK].ModifiedOn > objThatTomb.DeletedDate)
					{
						ConflictsThis.Add(ThisDictionary[(Guid)objThatTomb.DeletedPK]);
					}
					ThisDeleteList.Add(ThisDictionary[(Guid)objThatTomb.DeletedPK]);
					ThisDictionary.Remove((Guid)objThatTomb.DeletedPK);
				}

				if(ThatDictionary.ContainsKey((Guid)objThatTomb.DeletedPK))
				{
					if( ThatDictionary[(Guid)objThatTomb.DeletedPK].ModifiedOn > objThatTomb.DeletedDate)
					{
						ConflictsThat.Add(ThatDictionary[(Guid)objThatTomb.DeletedPK]);
					}
					ThatDeleteList.Add(ThatDictionary[(Guid)objThatTomb.DeletedPK]);
					ThatDictionary.Remove((Guid)objThatTomb.DeletedPK);
				}
			}


			// A row found only here goes to the other side. A row on both sides is copied across
			// only when this copy is newer by more than one second. For example, 10:00:03 against
			// 10:00:01.5 is 1.5 seconds and is copied, while 10:00:01.8 against 10:00:01 is 0.8
			// seconds and is left alone. A null ModifiedOn on either copy makes the comparison
			// false, so that row is not replaced.
			foreach(KeyValuePair<Guid,SysnamesDrawingsSysnames> kvpThis in ThisDictionary)
			{
				if(!ThatDictionary.ContainsKey(kvpThis.Key))
				{
					AddToThatList.Add(kvpThis.Value);
				}
				if(ThatDictionary.ContainsKey(kvpThis.Key))
				{
					if(kvpThis.Value.ModifiedOn > ThatDictionary[kvpThis.Key].ModifiedOn)
					{
						TimeSpan ts = (DateTime)kvpThis.Value.ModifiedOn - (DateTime)ThatDictionary[kvpThis.Key].ModifiedOn;
						if(ts.TotalSeconds > 1)
							ReplaceInThatList.Add(ThisDictionary[kvpThis.Key]);
					}
				}
			}
			
			// Mirrors the previous loop: rows only in the incoming collection are added here, and
			// incoming copies newer by more than a second replace this side's.
			foreach(KeyValuePair<Guid,SysnamesDrawingsSysnames> kvpThat in ThatDictionary)
			{
				if(!ThisDictionary.ContainsKey(kvpThat.Key))
				{
					AddToThisList.Add(kvpThat.Value);
				}
				if(ThisDictionary.ContainsKey(kvpThat.Key))
				{
					if(kvpThat.Value.ModifiedOn > ThisDictionary[kvpThat.Key].ModifiedOn)
					{
						TimeSpan ts = (DateTime)kvpThat.Value.ModifiedOn - (DateTime)ThisDictionary[kvpThat.Key].ModifiedOn;
						if(ts.TotalSeconds > 1)
							ReplaceInThisList.Add(ThatDictionary[kvpThat.Key]);
					}
				}
			}

			// The counts come from the scan before the direction is applied, so an Import still
			// reports what would have been added or updated on the incoming side.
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
			Console.WriteLine("Elapsed Time to scan for changes = " + sw.Elapsed.ToString());

			int RecCount = 0;

			// Import and Bidirectional change this side, and Export and Bidirectional change the
			// incoming side. Rows are only marked here; they leave the store through the saves at
			// the end.
			if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				foreach(SysnamesDrawingsSysnames objItem in ThisDeleteList)
				{
					SysnamesDrawingsSysnames objAdd = objItem;
					objAdd.MarkAsDeleted();
				}
			}

			if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				foreach(SysnamesDrawingsSysnames objItem in ThatDeleteList)
				{
					SysnamesDrawingsSysnames objAdd = objItem;
					objAdd.MarkAsDeleted();
				}
			}

			RecCount = 0;
			if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				foreach(SysnamesDrawingsSysnames objItem in AddToThisList)
				{
					SysnamesDrawingsSysnames objItemCopy = objItem;

					if(this.SyncProgress != null)
						this.SyncProgress(this,new DALProgressEventArgs(AddToThisList.Count, RecCount++, "Adding Items in This"));

					// The column loop copies every column, keys included, so the new row carries
					// the source's SysDrawSysGUID and both sides keep one key for it.
					SysnamesDrawingsSysnames objAdd = this.AddNew();
					objAdd.DrawingID = objItemCopy.DrawingID;
					objAdd.SysNameID = objItemCopy.SysNameID;
					foreach(esColumnMetadata col in objItemCopy.es.Meta.Columns)
						objAdd.SetColumn(col.PropertyName, objItemCopy.GetColumn(col.PropertyName));
				}
			}

			if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				RecCount = 0;
				foreach(SysnamesDrawingsSysnames objItem in AddToThatList)
				{
					SysnamesDrawingsSysnames objItemCopy = objItem;

					if(this.SyncProgress != null)
						this.SyncProgress(this,new DALProgressEventArgs(AddToThatList.Count, RecCount++, "Adding Items in That"));

					SysnamesDrawingsSysnames objAdd = IncomingCollection.AddNew();
					objAdd.DrawingID = objItemCopy.DrawingID;
					objAdd.SysNameID = objItemCopy.SysNameID;
					foreach(esColumnMetadata col in objItemCopy.es.Meta.Columns)
						objAdd.SetColumn(col.PropertyName, objItemCopy.GetColumn(col.PropertyName));
				}
			}

			RecCount = 0;
			if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				foreach(SysnamesDrawingsSysnames objItem in ReplaceInThisList)
				{
					SysnamesDrawingsSysnames objItemCopy = objItem;

					if(this.SyncProgress != null)
						this.SyncProgress(this,new DALProgressEventArgs(ReplaceInThisList.Count, RecCount++, "Replacing Items in This"));

					// The row is located by all four key parts, and only the non-key columns are
					// overwritten.
					SysnamesDrawingsSysnames objAdd = this.FindByPrimaryKey(objItemCopy.SysDrawSysGUID.Value, objItemCopy.FigureHandle, objItemCopy.DrawingID.Value, objItemCopy.SysNameID.Value);
					foreach(esColumnMetadata col in objItemCopy.es.Meta.Columns)
					{
						if(!col.IsInPrimaryKey)
							objAdd.SetColumn(col.PropertyName, objItemCopy.GetColumn(col.PropertyName));
					}
				}
			}

			if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				RecCount = 0;
				foreach(SysnamesDrawingsSysnames objItem in ReplaceInThatList)
				{
					SysnamesDrawingsSysnames objItemCopy = objItem;

					if(this.SyncProgress != null)
						this.SyncProgress(this,new DALProgressEventArgs(ReplaceInThatList.Count, RecCount++, "Replacing Items in That"));

					// Every key part except FigureHandle is read with .Value, so a null in any of
					// them throws before the lookup.
					SysnamesDrawingsSysnames objAdd = IncomingCollection.FindByPrimaryKey(objItemCopy.SysDrawSysGUID.Value, objItemCopy.FigureHandle, objItemCopy.DrawingID.Value, objItemCopy.SysNameID.Value);
					foreach(esColumnMetadata col in objItemCopy.es.Meta.Columns)
					{
						if(!col.IsInPrimaryKey)
							objAdd.SetColumn(col.PropertyName, objItemCopy.GetColumn(col.PropertyName));
					}
				}
			}

			RecCount = 0;
			// Conflict rows are written whenever a conflict collection is supplied, whatever the
			// directive, and each conflict collection is saved at once, before either side is
			// saved.
			if(conflictHereCollection != null)
			{
				foreach(SysnamesDrawingsSysnames objItem in ConflictsThis)
				{
					SysnamesDrawingsSysnames objItemCopy = objItem;

					if(this.SyncProgress != null)
						this.SyncProgress(this,new DALProgressEventArgs(ConflictsThis.Count, RecCount++, "Updating Conflicts Tables"));

					SysnamesDrawingsSysnames newConflictHere = conflictHereCollection.AddNew();
					// A row marked deleted earlier in this call is copied from its original
					// values. A row left unmarked, because the direction did not allow changing
					// its side, is copied from its current values.
					foreach(esColumnMetadata col in objItemCopy.es.Meta.Columns)
						newConflictHere.SetColumn(col.PropertyName, objItemCopy.es.IsDeleted ? objItemCopy.GetOriginalColumnValue(col.PropertyName) : objItemCopy.GetColumn(col.PropertyName));
				}
				conflictHereCollection.Save();
			}

			RecCount = 0;
			if(conflictThereCollection != null)
			{
				foreach(SysnamesDrawingsSysnames objItem in ConflictsThat)
				{
					SysnamesDrawingsSysnames objItemCopy = objItem;

					if(this.SyncProgress != null)
						this.SyncProgress(this,new DALProgressEventArgs(ConflictsThat.Count, RecCount++, "Updating Conflicts Tables"));

					SysnamesDrawingsSysnames newConflictThere = conflictThereCollection.AddNew();
					foreach(esColumnMetadata col in objItemCopy.es.Meta.Columns)
						newConflictThere.SetColumn(col.PropertyName, objItemCopy.es.IsDeleted ? objItemCopy.GetOriginalColumnValue(col.PropertyName) : objItemCopy.GetColumn(col.PropertyName));
				}
				conflictThereCollection.Save();
			}

			// SAVE EVERYTHING
			this.isSyncSave = true;
			// The flag is set on both collections before either saves, so Save keeps the
			// ModifiedOn times the scan compared. Stamping them with the current time would make
			// copied rows look newer than their sources on the next sync.
			IncomingCollection.isSyncSave = true;

			if(this.IsDirty)
				this.Save();

			if(IncomingCollection.IsDirty)
				IncomingCollection.Save();

			// Cleared afterwards so later ordinary saves stamp times again.
			this.isSyncSave = false;
			IncomingCollection.isSyncSave = false;

			sw.Stop();
			Console.WriteLine("Elapsed Time = " + sw.Elapsed.ToString());

			if(this.SyncProgress != null)
				this.SyncProgress(this,new DALProgressEventArgs(10, 0, "Done"));

			
			// Dropping the stored queries makes the next Query access on either collection build a
			// fresh one.
			this.QueryReset();
			IncomingCollection.QueryReset();

			// Reports this side's count unless it is zero, in which case the incoming count is
			// used; for example, 0 here and 12 there gives 12.
			stats.FinalRecordCount = this.Count > 0 ? this.Count : IncomingCollection.Count;
			stats.ElapsedTime = sw.Elapsed;

			return stats; // We are done!
		}
	
		/// <summary>
		/// The deletion records are saved first. Any error from that save is passed on, so the rows
		/// are not saved when the deletion records are not.
		/// </summary>
		public override void Save()
		{
			try
			{
				this.GetTombstonesCollection().Save();
			}
			catch(Exception)
			{
				throw;
			}
			
			// Outside a sync, rows that are modified or dirty get ModifiedOn set to now, and added
			// rows also get CreatedOn, so the times Sync compares reflect local edits.
			if(!this.isSyncSave)
			{
				foreach(SysnamesDrawingsSysnames objItem in this)
				{
					if(objItem.es.IsModified)
						objItem.ModifiedOn = DateTime.Now;

					if(objItem.es.IsDirty)
						objItem.ModifiedOn = DateTime.Now;

					if(objItem.es.IsAdded)
					{
						objItem.CreatedOn = DateTime.Now;
					}
				}
			}
			base.Save();
		}
		
		/// <summary>
		/// Pending tombstone changes are discarded before the rows load, so unsaved deletion
		/// records do not sit beside freshly loaded rows.
		/// </summary>
		public override bool LoadAll()
		{
			this.GetTombstonesCollection().RejectChanges();
			return base.LoadAll();
		}
		
		/// <summary>
		/// Tombstone changes are undone together with the row changes.
		/// </summary>
		public override void RejectChanges()
		{
			this.GetTombstonesCollection().RejectChanges();
			base.RejectChanges();
		}
		
		/// <summary>
		/// Loads every row, then keys each one by SysDrawSysGUID. The cast throws on a null key,
		/// and Dictionary.Add throws ArgumentException if two rows share one; in Sync either error
		/// stops the run before anything is changed.
		/// </summary>
		public Dictionary<Guid,SysnamesDrawingsSysnames> GetDictionary()
		{
			this.LoadAll();
			Dictionary<Guid,SysnamesDrawingsSysnames> nDictionary = new Dictionary<Guid, SysnamesDrawingsSysnames>();
			foreach(SysnamesDrawingsSysnames obj in this)
			{
				nDictionary.Add((Guid)obj.SysDrawSysGUID, obj);
			}
			return nDictionary;
		}

		public SysnamesDrawingsSysnamesCollection()
		{
		}

		/// <summary>
		/// Copies the entity references into a new list, so rows added to the collection afterwards
		/// do not appear in it.
		/// </summary>
		public static implicit operator List<SysnamesDrawingsSysnames>(SysnamesDrawingsSysnamesCollection coll)
		{
			List<SysnamesDrawingsSysnames> list = new List<SysnamesDrawingsSysnames>();

			foreach (SysnamesDrawingsSysnames emp in coll)
			{
				list.Add(emp);
			}

			return list;
		}
		
	
		///////////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// 	Used internally by the entity, do not call.
		/// </summary>
		///////////////////////////////////////////////////////////////////////////////////////////////////
		protected override IMetadata Meta
		{
			get { return SysnamesDrawingsSysnamesMetadata.Meta(); }
		}
		
	
		///////////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// 	Used internally by the entity collection, do not call.
		/// </summary>
		///////////////////////////////////////////////////////////////////////////////////////////////////
		protected override esDynamicQuery GetDynamicQuery()
		{
			// Shares the lazily built query with the Query property; after QueryReset clears it,
			// the next call builds and initialises a new one.
			if(this.query == null)
			{
				this.query = new SysnamesDrawingsSysnamesQuery();
				this.InitQuery(query);
			}

			return this.query;
		}		

		///////////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// 	Used internally by the entity collection, do not call.
		/// </summary>
		///////////////////////////////////////////////////////////////////////////////////////////////////
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new SysnamesDrawingsSysnames(row);
		}
		
	
		///////////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// 	Used internally by the entity collection, do not call.
		/// </summary>
		///////////////////////////////////////////////////////////////////////////////////////////////////
		protected override esEntity CreateEntity()
		{
			return new SysnamesDrawingsSysnames();
		}		
			
		
	
		///////////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// 	Returns the related dynamic query object. Users can then execute Query.Load() to query the collection. 
		/// </summary>
		/// <returns>
		/// 	Returns the dynamic query
		/// </returns>
		///////////////////////////////////////////////////////////////////////////////////////////////////
		[Browsable(false)]
		public SysnamesDrawingsSysnamesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new SysnamesDrawingsSysnamesQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}
		
		///////////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// 	Removes query data including the "WHERE" parameters. Does not change data in database
		/// </summary>
		///////////////////////////////////////////////////////////////////////////////////////////////////
		public void QueryReset()
		{
			this.query = null;
		}
		

		///////////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// 	Loads the collection which are specified in the Where clause. 
		/// </summary>
		///////////////////////////////////////////////////////////////////////////////////////////////////
		public bool Load(SysnamesDrawingsSysnamesQuery query)
		{
			// The given query replaces the stored one and is initialised for this collection
			// before Query.Load runs it.
			this.query = query;
			this.InitQuery(this.query);
			return Query.Load();
		}
		
		///////////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// 	Adds a new object to the collection. 
		/// </summary>
		///////////////////////////////////////////////////////////////////////////////////////////////////
		public SysnamesDrawingsSysnames AddNew()
		{
			SysnamesDrawingsSysnames entity = this.AddNewEntity() as SysnamesDrawingsSysnames;
			return entity;
		}

		///////////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// 	Find By primary key. 
		/// </summary>
		/// <returns>
		/// 	Returns an SysnamesDrawingsSysnames object
		/// </returns>
		/// <remarks>
		///		Primary Key Fields
		/// 	<list> 
		///			<item>
		///				<term>SysDrawSysGUID</term> 
		/// 		</item>
		/// 		<item>
		///			<term>FigureHandle</term> 
		/// 		</item>
		/// 		<item>
		///			<term>DrawingID</term> 
		/// 		</item>
		/// 		<item>
		///			<term>SysNameID</term> 
		/// 		</item>
		///		</list>
		/// </remarks>
		///////////////////////////////////////////////////////////////////////////////////////////////////
		public SysnamesDrawingsSysnames FindByPrimaryKey(System.Guid sysDrawSysGUID, System.String figureHandle, System.Guid drawingID, System.Guid sysNameID)
		{
			// The key values go in the order SysDrawSysGUID, FigureHandle, DrawingID, SysNameID,
			// matching the four-part key listed above.
			object[] _pkItems = new object[4];
			_pkItems[0] = sysDrawSysGUID;
			_pkItems[1] = figureHandle;
			_pkItems[2] = drawingID;
			_pkItems[3] = sysNameID;
			return (base.FindByPrimaryKey(_pkItems) as SysnamesDrawingsSysnames);
		}
				
		/// <summary>
		/// Because of the as cast, any element that is not a SysnamesDrawingsSysnames is yielded as
		/// null.
		/// </summary>
		IEnumerator<SysnamesDrawingsSysnames> IEnumerable<SysnamesDrawingsSysnames>.GetEnumerator()
		{
			foreach (object obj in (IEnumerable)this)
			{
				yield return obj as SysnamesDrawingsSysnames;
			}
		}
	}
}
