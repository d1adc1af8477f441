/*
 * Keeps an in-memory set of ColorCodes rows and can sync it two ways with a second collection of
 * the same type. Sync reloads both sides and their tombstone collections, indexes each side's
 * entities by ColorCodeGUID, and uses the tombstones to plan deletes. It compares ModifiedOn
 * values to plan adds and replacements, applies only the steps allowed by the sync direction, and
 * copies conflicting rows into the conflict collections. It then saves both sides with isSyncSave
 * set, so Save keeps the copied timestamps instead of stamping the current time. One lazily built
 * query object is shared by Query, GetDynamicQuery and Load, and QueryReset drops it. The
 * tombstone collection is also built lazily and is saved, reloaded and rolled back along with this
 * collection.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	/// <summary>
	/// Encapsulates a collection of <see cref="AldaVio.GlobalDataAccess.ColorCodes"/> objects.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("ColorCodesCollection")]
	public class ColorCodesCollection : esColorCodesCollection, IEnumerable<ColorCodes>
	{
		/// <summary>
		/// Built on first use by Query or GetDynamicQuery, or replaced by Load; it is always passed
		/// through InitQuery first, so its results fill this collection over this collection's
		/// connection.
		/// </summary>
		private AldaVio.GlobalDataAccess.ColorCodesQuery query;
		/// <summary>
		/// Created by GetTombstonesCollection; Save, LoadAll and RejectChanges act on it before
		/// acting on this collection.
		/// </summary>
		private AldaVio.GlobalDataAccess.ColorCodesTombstonesCollection tombstonesCollection;
		/// <summary>
		/// Delegate chain behind the SyncProgress event; every raise in Sync checks it for null
		/// first.
		/// </summary>
		private DALSyncProgressHandler cb;
		/// <summary>
		/// When true, Save writes rows without setting ModifiedOn or CreatedOn; Sync sets it on
		/// both collections only around its own saves.
		/// </summary>
		private bool isSyncSave;
		
		#region Collection Cast Stuff
		/// <summary>
		/// Builds a new List holding the same entity objects, so adding to or removing from the
		/// list does not change the collection.
		/// </summary>
		public static implicit operator List<ColorCodes>(ColorCodesCollection coll)
		{
			List<ColorCodes> list = new List<ColorCodes>();
			 
			// The cast selects the typed enumerator declared below, which as-casts each item to
			// ColorCodes.
			foreach (ColorCodes entity in (IEnumerable<ColorCodes>)coll)
				list.Add(entity);
				
			return list;
		}
		#endregion
		
		#region Query Logic
		protected override IMetadata Meta
		{
			get
			{
				return ColorCodesMetadata.Meta();
			}
		}
		
		/// <summary>
		/// Lazily creates and hooks up the same query instance that the Query property returns.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new ColorCodesQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		#endregion
		

		#region Overrides
		
		/// <summary>
		/// Creates a <see cref="ColorCodes"/> instance.
		/// </summary>
		/// <returns>An <see cref="IEntity"/> object.</returns>
		/// <seealso cref="IEntity"/>
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new ColorCodes(row);
		}
		
		/// <summary>
		/// Creates an <see cref="ColorCodes"/> instance.
		/// </summary>
		/// <returns>An <see cref="IEntity"/> object.</returns>
		/// <seealso cref="IEntity"/>
		protected override esEntity CreateEntity()
		{
			return new ColorCodes();
		}
		#endregion
			
		[BrowsableAttribute( false )]
		public ColorCodesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ColorCodesQuery();
					this.InitQuery(query);
				}
				return this.query;			
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		
		/// <summary>
		/// Replaces any stored query with the one given and hooks it to this collection, so its
		/// loaded rows fill this collection; Query then returns this same instance.
		/// </summary>
		public bool Load(ColorCodesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		public ColorCodes AddNew()
		{
			ColorCodes entity = base.AddNewEntity() as ColorCodes;
			
			return entity;		
		}
		
		
		/// <summary>
		/// Sync uses this to find the row whose non-key columns it overwrites.
		/// </summary>
		public ColorCodes FindByPrimaryKey(System.Guid colorCodeGUID)
		{
			return base.FindByPrimaryKey(colorCodeGUID) as ColorCodes;
		}
		
		
		#region IEnumerable<ColorCodes> Members

		/// <summary>
		/// Walks the non-generic enumeration and as-casts each item, so an item that is not a
		/// ColorCodes comes out as null.
		/// </summary>
		IEnumerator<ColorCodes> IEnumerable<ColorCodes>.GetEnumerator()
		{
			foreach (object entity in (IEnumerable)this)
				yield return entity as ColorCodes;
		}

		#endregion
		
		
		/// <summary>
		/// 	Event fires as the sync progresses, including when it is done.
		/// </summary>
		public event DALSyncProgressHandler SyncProgress
		{
			// Handlers go straight into cb, which Sync invokes during each phase.
			add
			{
				this.cb += value;
			}
			remove
			{
				this.cb -= value;
			}
		}
		
		/// <summary>
		/// The connection is copied only at creation, so a later change to this collection's
		/// connection does not reach an existing tombstone collection.
		/// </summary>
		public ColorCodesTombstonesCollection GetTombstonesCollection()
		{
			if (this.tombstonesCollection == null)
			{
				this.tombstonesCollection = new ColorCodesTombstonesCollection();
				this.tombstonesCollection.es.Connection = this.es.Connection;
				
			}	
			
			return this.tombstonesCollection;
		}
		
		public bool IsSyncSave
		{
			get
			{
				return this.isSyncSave;
			}
			set
			{
				this.isSyncSave = value;
			}
		}
		/// <summary>
		/// 	Syncs this collection with the passed IncomingCollection
		/// </summary>
		/// <param name="IncomingCollection">
		///     Collection of type <see cref="ColorCodesCollection"/> that represents the collection you are syncing to.
		/// </param>
		/// <param name="syncDirection">
		/// SyncDirection enum member e.g. SyncDirection.Bidirectional.
		/// </param>
		/// <param name="conflictDirective">
		/// ConflictDirective enum member e.g. ConflictDirective.CopyToCoflictdb.
		/// </param>
		/// <param name="conflictHereCollection">		
		///     Collection of type <see cref="ColorCodesCollection"/> that represents the conflicts table
		///     for your local collection.  An empty collection is usually passed in.
		/// </param>
		/// <param name="conflictThereCollection">		
		///     Collection of type <see cref="ColorCodesCollection"/> that represents the conflicts table
		///     for your remote collection.  An empty collection is usually passed in.
		/// </param>
		/// <returns>Returns a <see cref="SyncStats"/> object.</returns>
		public SyncStats Sync(ColorCodesCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective,
			ColorCodesCollection conflictHereCollection, ColorCodesCollection conflictThereCollection)
		{
			// Times the whole sync; the time is printed after the scan and at the end, and is
			// stored in the returned stats.
			Stopwatch sw = new Stopwatch();
			
			sw.Start();
			
			SyncStats s = new SyncStats();
			
			// Set before any early return, so even an empty result carries the collection name.
			s.CollectionName = this.es.Destination;
			
			if (IncomingCollection == null)
			{
				throw new NullReferenceException("IncomingCollection cannot be null");
			}
			
			// For an import, if the incoming side loads no rows and no tombstones there is nothing
			// to bring in. Because of short-circuiting, the tombstones are loaded only when the
			// row load returns false.
			if (syncDirection == SyncDirection.Import && IncomingCollection.LoadAll() == false
				&& IncomingCollection.GetTombstonesCollection().LoadAll() == false)
			{
				return s;
			}
			
			// CopyToCoflictdb needs both conflict collections; if either one is null, the stats
			// are returned before anything is changed.
			if (conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
			{
				return s;
			}
			
			if (conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
			{
				return s;
			}
			
			if (this.cb != null)
			{	
			this.cb(this, new DALProgressEventArgs(this.Count, 0, "Beginning Sync Scan"));}
			
			// "This" is this collection and "That" is IncomingCollection; each list holds the work
			// planned for one side.
			List<ColorCodes> ThisDeleteList = new List<ColorCodes>();
			List<ColorCodes> ThatDeleteList = new List<ColorCodes>();
			List<ColorCodes> AddToThisList = new List<ColorCodes>();
			List<ColorCodes> AddToThatList = new List<ColorCodes>();
			
			List<ColorCodes> ReplaceinThisList = new List<ColorCodes>();
			List<ColorCodes> ReplaceInThatList = new List<ColorCodes>();
			
			List<ColorCodes> ConflictsThis = new List<ColorCodes>();
			List<ColorCodes> ConflictsThat = new List<ColorCodes>();
			
			// GetDictionary calls LoadAll on each collection, so both sides are reloaded, and a
			// duplicate ColorCodeGUID makes Dictionary.Add throw.
			Dictionary<Guid, ColorCodes> ThisDict = this.GetDictionary();
			Dictionary<Guid, ColorCodes> ThatDict = IncomingCollection.GetDictionary();
			
			ColorCodesTombstonesCollection ThisTombstonesCollection = this.GetTombstonesCollection();
			ColorCodesTombstonesCollection ThatTombstonesCollection = IncomingCollection.GetTombstonesCollection();
			
			// Each tombstone collection drops its stored query before LoadAll.
			ThisTombstonesCollection.QueryReset();
			ThatTombstonesCollection.QueryReset();
			
			ThisTombstonesCollection.LoadAll();
			ThatTombstonesCollection.LoadAll();
			
			//delete here and there entities
			foreach(ColorCodesTombstones ThisTombstone in ThisTombstonesCollection)
			{
				if (ThisTombstone.DeletedPK != null)
				{	
					if (ThisDict.ContainsKey((Guid)ThisTombstone.DeletedPK))
					{
						if(ThisDict[(Guid)ThisTombstone.DeletedPK].ModifiedOn > ThisTombstone.DeletedDate)
						{
							ConflictsThis.Add(ThisDict[(Guid)ThisTombstone.DeletedPK]);
						}
						ThisDeleteList.Add(ThisDict[(Guid)ThisTombstone.DeletedPK]);
						// Removing the key also means a later tombstone for the same key finds
						// nothing, so no entity is queued twice.
						ThisDict.Remove((Guid)ThisTombstone.DeletedPK);
					}
					
					if (ThatDict.ContainsKey((Guid)ThisTombstone.DeletedPK))
					{
						if(ThatDict[(Guid)ThisTombstone.DeletedPK].ModifiedOn > ThisTombstone.DeletedDate)
						{
							ConflictsThat.Add(ThatDict[(Guid)ThisTombstone.DeletedPK]);
						}
						ThatDeleteList.Add(ThatDict[(Guid)ThisTombstone.DeletedPK]); 		
						ThatDict.Remove((Guid)ThisTombstone.DeletedPK);
								
					}
				}
			}
			
			// Same handling for the incoming side's tombstones; keys already removed by the loop
			// above are not matched again.
			foreach(ColorCodesTombstones ThatTombstone in ThatTombstonesCollection)
			{
				if (ThatTombstone.DeletedPK != null)
				{	
					if (ThisDict.ContainsKey((Guid)ThatTombstone.DeletedPK))
					{
						if(ThisDict[(Guid)ThatTombstone.DeletedPK].ModifiedOn > ThatTombstone.DeletedDate)
						{
							ConflictsThis.Add(ThisDict[(Guid)ThatTombstone.DeletedPK]);
						}
						ThisDeleteList.Add(ThisDict[(Guid)ThatTombstone.DeletedPK]);
						ThisDict.Remove((Guid)ThatTombstone.DeletedPK);
					}
					
					if (ThatDict.ContainsKey((Guid)ThatTombstone.DeletedPK))
					{
						if(ThatDict[(Guid)ThatTombstone.DeletedPK].ModifiedOn > ThatTombstone.DeletedDate)
						{
							ConflictsThat.Add(ThatDict[(Guid)ThatTombstone.DeletedPK]);
						}
						ThatDeleteList.Add(ThatDict[(Guid)ThatTombstone.DeletedPK]); 		
						ThatDict.Remove((Guid)ThatTombstone.DeletedPK);
					}
				}
			}
			
			//add to here
			foreach (KeyValuePair<Guid, ColorCodes> kvp in ThatDict)
			{	
				// A key found only on the incoming side becomes an add here.
				if (!ThisDict.ContainsKey(kvp.Key))
				{
					AddToThisList.Add(kvp.Value); 						
				}

				if (ThisDict.ContainsKey(kvp.Key))
				{				
					// Replaces here only when the incoming row is newer by more than one second.
					// For example, 10:00:00.0 here and 10:00:00.8 there is left alone, while
					// 10:00:02 there is copied here; a gap of exactly one second is not copied.
					if (ThatDict[kvp.Key].ModifiedOn > ThisDict[kvp.Key].ModifiedOn)
					{
						if (((DateTime)ThatDict[kvp.Key].ModifiedOn - (DateTime)ThisDict[kvp.Key].ModifiedOn).TotalSeconds > 1)
						{
							ReplaceinThisList.Add(ThatDict[kvp.Key]);
						}
					}
				}
			}
			
			foreach (KeyValuePair<Guid, ColorCodes> kvp in ThisDict)
			{	
				// Mirror of the pass above: keys found only here are added there, and rows here
				// that are newer by more than one second replace the incoming copies.
				if (!ThatDict.ContainsKey(kvp.Key))
				{
					AddToThatList.Add(kvp.Value);
				}
				
				if (ThatDict.ContainsKey(kvp.Key))
				{				
					if (ThisDict[kvp.Key].ModifiedOn > ThatDict[kvp.Key].ModifiedOn)
					{
						if (((DateTime)ThisDict[kvp.Key].ModifiedOn - (DateTime)ThatDict[kvp.Key].ModifiedOn).TotalSeconds > 1)
						{
							ReplaceInThatList.Add(ThisDict[kvp.Key]);
						}
					}
				}
			}
			
			// These are the planned counts, filled whatever the direction, so an Import still
			// reports RecordsAddedThere even though nothing is added there.
			s.CollectionName = this.es.Destination;
			s.RecordsAddedHere = AddToThisList.Count;
			s.RecordsAddedThere = AddToThatList.Count;
			s.RecordsConflictingHere = ConflictsThis.Count;
			s.RecordsConflictingThere = ConflictsThat.Count;
			s.RecordsDeletedHere = ThisDeleteList.Count;
			s.RecordsDeletedThere = ThatDeleteList.Count;
			s.RecordsUpdatedHere = ReplaceinThisList.Count;
			s.RecordsUpdatedThere = ReplaceInThatList.Count;
			s.SyncDirection = syncDirection;
			
			Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count);
			Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);
		 	Console.WriteLine("AddToThisList = " + AddToThisList.Count);
			Console.WriteLine("AddToThatList = " + AddToThatList.Count);
			Console.WriteLine("ReplaceinThisList = " + ReplaceinThisList.Count);
			Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);
			Console.WriteLine("ConflictsThis = " + ConflictsThis.Count);
			Console.WriteLine("ConflictsThat = " + ConflictsThat.Count);
			
			Console.WriteLine("Elapsed Time to scan for changes = " + sw.Elapsed);
			
			// The counter is reset before each phase so that each progress event gives the
			// position within that phase's list.
			int ProgressCounter = 0;
			
			// MarkAsDeleted only flags the row; it is removed from the store by the Save calls
			// further down.
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				foreach (ColorCodes entity in ThisDeleteList)
				{
					entity.MarkAsDeleted();
				}
			}
			
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				foreach (ColorCodes entity in ThatDeleteList)
				{
					entity.MarkAsDeleted();
				}
			}
			
			ProgressCounter = 0;
			
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{		
				// Every column is copied, including the primary key, so the new row keeps the same
				// ColorCodeGUID and matches its source on the next sync.
				foreach (ColorCodes entity in AddToThisList)
				{
					if (this.cb != null)
					{	
					this.cb(this, new DALProgressEventArgs(AddToThisList.Count, ProgressCounter++,"Adding Items in This"));}
					
					ColorCodes c = this.AddNew();

					foreach (esColumnMetadata colMeta in entity.es.Meta.Columns)
					{
						c.SetColumn(colMeta.PropertyName, entity.GetColumn(colMeta.PropertyName));
					}
				}
			}
			
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{			
				ProgressCounter = 0;
				
				foreach (ColorCodes entity in AddToThatList)
				{
					if (this.cb != null)
					{
						this.cb(this, new DALProgressEventArgs(AddToThatList.Count, ProgressCounter++,"Adding Items in That"));
					}
					
					ColorCodes c = IncomingCollection.AddNew();

					foreach (esColumnMetadata colMeta in entity.es.Meta.Columns)
					{
						c.SetColumn(colMeta.PropertyName, entity.GetColumn(colMeta.PropertyName));
					}
				}
			}
			
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
			{
				ProgressCounter = 0;
					
				// Overwrites every non-key column of the existing row found by its key; the key is
				// skipped because it already matches and is what found the row.
				foreach (ColorCodes entity in ReplaceinThisList)
				{
					if (this.cb != null)
					{	
						this.cb(this, new DALProgressEventArgs(ReplaceinThisList.Count, ProgressCounter++, "Replacing Items in This"));
					}
						
					Guid key = (Guid)entity.ColorCodeGUID;
					ColorCodes c = this.FindByPrimaryKey(key);

					foreach (esColumnMetadata colMeta in entity.es.Meta.Columns)
					{
						if (colMeta.IsInPrimaryKey)
						{
							continue;
						}
						c.SetColumn(colMeta.PropertyName, entity.GetColumn(colMeta.PropertyName));
					}
				}
			}
			
			if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
			{
				ProgressCounter = 0;
				
				foreach (ColorCodes entity in ReplaceInThatList)
				{
					if (this.cb != null)
					{	
						this.cb(this, new DALProgressEventArgs(ReplaceInThatList.Count, ProgressCounter++,"Replacing Items in That"));
					}
					
					Guid key = (Guid)entity.ColorCodeGUID;
					ColorCodes c = IncomingCollection.FindByPrimaryKey(key);

					foreach (esColumnMetadata colMeta in entity.es.Meta.Columns)
					{
						if (colMeta.IsInPrimaryKey)
						{
							continue;
						}
						c.SetColumn(colMeta.PropertyName, entity.GetColumn(colMeta.PropertyName));
					}
				}
			}
			
			ProgressCounter = 0;
			
			// Conflicts are copied whenever a conflict collection is given, whatever the directive
			// or direction. For rows already marked deleted, the values as first loaded are
			// copied, since a deleted row's current values are not available.
			if (conflictHereCollection != null)
			{			
			
				foreach (ColorCodes entity in ConflictsThis)
				{
					if (this.cb != null)
					{	
					this.cb(this, new DALProgressEventArgs(ConflictsThis.Count, ProgressCounter++, "Updating Conflicts Tables"));}
					
					ColorCodes c = conflictHereCollection.AddNew();

					foreach (esColumnMetadata colMeta in entity.es.Meta.Columns)
					{
						c.SetColumn(colMeta.PropertyName, entity.es.IsDeleted ? entity.GetOriginalColumnValue(colMeta.PropertyName) : entity.GetColumn(colMeta.PropertyName));
					}
				}
	
				// The conflict rows are saved right away, before either main collection.
				conflictHereCollection.Save();
			}
			
			
			ProgressCounter = 0;
			
			if (conflictThereCollection != null)
			{			
			
				foreach (ColorCodes entity in ConflictsThat)
				{
					if (this.cb != null)
					{	
						this.cb(this, new DALProgressEventArgs(ConflictsThat.Count, ProgressCounter++, "Updating Conflicts Tables"));
					}
					
					ColorCodes c = conflictThereCollection.AddNew();

					foreach (esColumnMetadata colMeta in entity.es.Meta.Columns)
					{
						c.SetColumn(colMeta.PropertyName, entity.es.IsDeleted ? entity.GetOriginalColumnValue(colMeta.PropertyName) : entity.GetColumn(colMeta.PropertyName));
					}
				}
		
				conflictThereCollection.Save();
			}
				
			// With the flag set, Save keeps the copied ModifiedOn. If Save stamped the current
			// time instead, each updated copy would look newer than its source and be copied back
			// on the next sync.
			this.isSyncSave = true;
			IncomingCollection.isSyncSave = true;
			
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

			sw.Stop();
			
			Console.WriteLine("Elapsed Time = " + sw.Elapsed);
			
			if (this.cb != null)
			{	
			this.cb(this, new DALProgressEventArgs(10, 0, "Done"));}
			
			// Drops the stored queries so the next load on either collection starts from a new
			// query.
			this.QueryReset();
			IncomingCollection.QueryReset();
			
			// Uses this side's count unless it is zero; for example, 0 here and 12 incoming gives
			// 12.
			s.FinalRecordCount = this.Count != 0 ? this.Count : IncomingCollection.Count;
			s.ElapsedTime = sw.Elapsed;
			
			return s;
		}

		
		/// <summary>
		/// The tombstone collection is saved first. Outside a sync, every entity that is modified
		/// or dirty gets ModifiedOn set to the local DateTime.Now, and every added entity gets
		/// CreatedOn set, before the base save runs.
		/// </summary>
		public override void Save()
		{
			try
			{
				GetTombstonesCollection().Save();
			}
			catch(Exception)
			{
				throw;
			}
			
			if (!this.isSyncSave)
			{
				foreach(ColorCodes entity in this)
				{
					if (entity.es.IsModified)
					{
						entity.ModifiedOn =DateTime.Now;
					}
				
					if (entity.es.IsDirty)
					{
						entity.ModifiedOn = DateTime.Now;
					}
				
					if (entity.es.IsAdded)
					{
						entity.CreatedOn = DateTime.Now;
					}
				}
			}
			
			base.Save();
		}
		
		/// <summary>
		/// Pending tombstone changes are rejected before the rows are reloaded.
		/// </summary>
		public override bool LoadAll()
		{
			this.GetTombstonesCollection().RejectChanges();
			return base.LoadAll();
		}
		
		/// <summary>
		/// Rolls back the tombstone collection and then this collection's own rows.
		/// </summary>
		public override void RejectChanges()
		{
			this.GetTombstonesCollection().RejectChanges();
			base.RejectChanges();
		}
		
		// returns a dictionary of all the entities in the collection for use with Sync method
		public Dictionary<Guid, ColorCodes> GetDictionary()
		{
			// Reloads first so the dictionary holds the stored rows. Each key is the entity's
			// ColorCodeGUID cast to Guid, and a duplicate key throws.
			this.LoadAll();
			
			Dictionary<Guid, ColorCodes> dict = new Dictionary<Guid, ColorCodes>();
			
			foreach (ColorCodes entity in this)
			{
				dict.Add((Guid)entity.ColorCodeGUID, entity);
			}
			
			return dict;
		}
	}
}
