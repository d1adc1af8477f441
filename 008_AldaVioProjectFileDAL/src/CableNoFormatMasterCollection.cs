/*
 * Wraps CableNoFormatMaster rows in a typed collection, and adds a two-way sync between two such
 * collections keyed by FormatGUID. Sync loads both sides and their tombstone rows, and sorts each
 * record into delete, add, replace or conflict lists by comparing ModifiedOn and DeletedDate
 * values. It then applies those lists to the side chosen by SyncDirection, writes conflict copies,
 * and saves both collections with isSyncSave raised. Save stamps CreatedOn and ModifiedOn only
 * when isSyncSave is false, and it saves pending tombstones first. The proxy stub classes wrap
 * single entities and whole collections in serializable form and rebuild a collection from them.
 */
#region Using directives

using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using System.ComponentModel;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

#endregion

namespace AldaVio.ProjectFile.DAL
{ 
	/// <summary>
	/// Typed collection over CableNoFormatMaster entities. It adds lazy query handling, typed
	/// AddNew and lookup, and the tombstone-based sync with its save and reload overrides.
	/// </summary>
	[Serializable()]
	[XmlType("CableNoFormatMasterCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class CableNoFormatMasterCollection : esCableNoFormatMasterCollection, IEnumerable<CableNoFormatMaster> 
	{
		/// <summary>
		/// Shared by GetDynamicQuery, Query and Load; it stays null until first use or after
		/// QueryReset.
		/// </summary>
		private CableNoFormatMasterQuery query;

		public  CableNoFormatMasterCollection()
		{
		}
		
		/// <summary>
		/// Builds a new list holding the same entity references in the order the collection
		/// enumerates them; an empty collection gives an empty list.
		/// </summary>
		public static implicit operator List<CableNoFormatMaster>(CableNoFormatMasterCollection coll)
		{		
			List<CableNoFormatMaster> list = new List<CableNoFormatMaster>();			
			foreach (CableNoFormatMaster emp in coll)
			{
				list.Add(emp);
			}			
			return list;	
		}
	
		protected override IMetadata Meta{get{return CableNoFormatMasterMetadata.Meta();}}				
		/// <summary>
		/// Lazily creates and initialises the query, the same way the Query property does, so both
		/// paths return the one shared instance.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (query == null)
			{
				query = new CableNoFormatMasterQuery();
				InitQuery(query);
			}
			return query;
		}	

		/// <summary>
		/// Factory hooks that let the base collection build typed entities, either from a loaded
		/// DataRow or empty for AddNew.
		/// </summary>
		protected override esEntity CreateEntityForCollection(System.Data.DataRow row) 
		{
			return new CableNoFormatMaster(row);
		}
		
		protected override esEntity CreateEntity() 
		{
			return new CableNoFormatMaster();
		}
		
		#region Query Logic

		/// <summary>
		/// Hidden from designers; the first read creates and initialises the query, and later reads
		/// return that same instance until QueryReset clears it.
		/// </summary>
		[BrowsableAttribute( false )]
		public CableNoFormatMasterQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new CableNoFormatMasterQuery();
					InitQuery(query);
				}
			
				return query;
			}
		}
		
		/// <summary>
		/// Dropping the stored query makes the next Query or GetDynamicQuery call build a fresh
		/// one, so earlier filters do not carry over.
		/// </summary>
		public void QueryReset()
		{
			query = null;
		}
		
		/// <summary>
		/// The passed query replaces the stored one and is initialised against this collection; the
		/// Query property then returns it, so Query.Load() runs exactly that query.
		/// </summary>
		public bool Load(CableNoFormatMasterQuery query)
		{
			this.query = query;
			InitQuery(this.query);
			return Query.Load();
		}

		#endregion

    /// <summary>
    /// The base entity is cast with as, so the result is null if the base returns another type.
    /// </summary>
    new public CableNoFormatMaster AddNew()
    {
			CableNoFormatMaster entity = base.AddNewEntity() as CableNoFormatMaster;
	    return entity;    
    }
    
		/// <summary>
		/// Looks the row up by its Guid key and casts the result with as; it is null when the base
		/// returns nothing or another type.
		/// </summary>
		new public CableNoFormatMaster FindByPrimaryKey(System.Guid formatGUID)
		{
			return base.FindByPrimaryKey(formatGUID) as CableNoFormatMaster;
		}

	#region IEnumerable<CableNoFormatMaster> Members

	/// <summary>
	/// Walks the non-generic enumerator and casts each item, so foreach over the typed interface
	/// yields CableNoFormatMaster entities.
	/// </summary>
	IEnumerator<CableNoFormatMaster> IEnumerable<CableNoFormatMaster>.GetEnumerator()
	{
		foreach (CableNoFormatMaster obj in (System.Collections.IEnumerable)this)
		{
			yield return obj; 
		}
	}

	#endregion

	#region Sync stuff - Poor Mans Sync

	/// <summary>
	/// Raised during Sync; null while no listener is attached.
	/// </summary>
	private DALSyncProgressHandler syncProgressHandler = null;

	/// <summary>
	/// The add and remove accessors are Synchronized, so subscribing from several threads cannot
	/// lose a handler; raising the event reads the field without that lock.
	/// </summary>
	public event DALSyncProgressHandler SyncProgress
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add {this.syncProgressHandler += value;}

		[MethodImpl(MethodImplOptions.Synchronized)]
		remove {this.syncProgressHandler -= value;}

	}

	/// <summary>
	/// Lazily creates the tombstone collection and gives it this collection's connection, so
	/// tombstones are read and saved through the same connection as the rows.
	/// </summary>
	public CableNoFormatMasterTombstonesCollection GetTombstonesCollection()
	{
		if (this.tombstonesCollection == null)
		{
			this.tombstonesCollection = new CableNoFormatMasterTombstonesCollection();
			this.tombstonesCollection.es.Connection = this.es.Connection;
		}
		return this.tombstonesCollection;
	}

	CableNoFormatMasterTombstonesCollection tombstonesCollection;

	/// <summary>
	/// While true, Save keeps the CreatedOn and ModifiedOn values already on the rows instead of
	/// stamping the current time.
	/// </summary>
	private bool isSyncSave = false;
	public bool IsSyncSave
	{
		get { return this.isSyncSave; }
		set { this.isSyncSave = value; }
	}

	/// <summary>
	/// This the guts of the sync algorithm.
	/// </summary>
	public SyncStats Sync
	(
		CableNoFormatMasterCollection IncomingCollection, 
		SyncDirection syncDirection, 
		ConflictDirective conflictDirective,
		CableNoFormatMasterCollection conflictHereCollection,
		CableNoFormatMasterCollection conflictThereCollection
	)
	{
		Stopwatch sw = new Stopwatch();
		sw.Start();

		SyncStats stats = new SyncStats();
		// The stats name comes from the collection's destination, and every early return below
		// hands back stats that carry only this name.
		stats.CollectionName = this.es.Destination;

		if (IncomingCollection == null)
			throw new System.NullReferenceException("IncomingCollection cannot be null");

		// An import with nothing incoming ends early and returns empty stats.
		if (syncDirection == SyncDirection.Import && !IncomingCollection.LoadAll())
			return stats;

		// Copying to the conflict store needs both conflict collections; a missing one ends the
		// sync before any change.
		if (conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
			return stats;

		if (conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
			return stats;

		if (this.syncProgressHandler != null)
			this.syncProgressHandler(this, new DALProgressEventArgs(base.Count, 0, "Beginning Sync Scan"));

		List<CableNoFormatMaster> ThisDeleteList = new List<CableNoFormatMaster>();
		List<CableNoFormatMaster> ThatDeleteList = new List<CableNoFormatMaster>();
		List<CableNoFormatMaster> AddToThisList = new List<CableNoFormatMaster>();
		List<CableNoFormatMaster> AddToThatList = new List<CableNoFormatMaster>();
		List<CableNoFormatMaster> ReplaceinThisList = new List<CableNoFormatMaster>();
		List<CableNoFormatMaster> ReplaceInThatList = new List<CableNoFormatMaster>();
		List<CableNoFormatMaster> ConflictsThisList = new List<CableNoFormatMaster>();
		List<CableNoFormatMaster> ConflictsThatList = new List<CableNoFormatMaster>();

		// Both sides are reloaded and keyed by FormatGUID, so the later steps work on fresh data;
		// see GetDictionary for the key preconditions.
		Dictionary<System.Guid, CableNoFormatMaster> ThisDict = this.GetDictionary();

		Dictionary<System.Guid, CableNoFormatMaster> IncomingDict = 
			IncomingCollection.GetDictionary();

		CableNoFormatMasterTombstones ts;

		CableNoFormatMasterTombstonesCollection ThisTombstones = this.GetTombstonesCollection();
		CableNoFormatMasterTombstonesCollection ThatTombstones = IncomingCollection.GetTombstonesCollection();

		// Clearing the queries makes LoadAll read every tombstone rather than a leftover filtered
		// query.
		ThisTombstones.QueryReset();
		ThatTombstones.QueryReset();

		ThisTombstones.LoadAll();
		ThatTombstones.LoadAll();

		// Local tombstones come first. A deleted key is dropped from both sides, even if only one
		// side holds the row.
		foreach (CableNoFormatMasterTombstones t in ThisTombstones)
		{
			ts = t;

			// A tombstone without a key cannot match a row and is ignored.
			if (ts.DeletedPK == null)
				continue;

			if (ThisDict.ContainsKey((System.Guid)ts.DeletedPK))
			{
				// A row changed after its deletion is recorded as a conflict yet still deleted.
				// For example, DeletedDate 09:00 and ModifiedOn 09:30 put the row in both lists.
				// If either date is null, the lifted comparison is false and no conflict is
				// recorded.
				if (ThisDict[((System.Guid)ts.DeletedPK)].ModifiedOn > ts.DeletedDate)
				{
     					ConflictsThisList.Add(ThisDict[((System.Guid)ts.DeletedPK)]);
				}

				ThisDeleteList.Add(ThisDict[((System.Guid)ts.DeletedPK)]);
				// Removing the key keeps the add and replace scans below from touching a deleted
				// row; it also stops the second tombstone loop from listing the same row twice.
				ThisDict.Remove((System.Guid)ts.DeletedPK);
			}

			if (IncomingDict.ContainsKey((System.Guid)ts.DeletedPK))
			{
				if (IncomingDict[((System.Guid)ts.DeletedPK)].ModifiedOn > ts.DeletedDate)
				{
					ConflictsThatList.Add(IncomingDict[(System.Guid)ts.DeletedPK]);
				}

				ThatDeleteList.Add(IncomingDict[(System.Guid)ts.DeletedPK]);
				IncomingDict.Remove((System.Guid)ts.DeletedPK);
			}
		}

		// Incoming tombstones get the same treatment, so a deletion made on either side removes
		// the row on both.
		foreach (CableNoFormatMasterTombstones t in ThatTombstones)
		{
			ts = t;

			if (ts.DeletedPK == null)
				continue;

			if (ThisDict.ContainsKey((System.Guid)ts.DeletedPK))
			{
				if (ThisDict[((System.Guid)ts.DeletedPK)].ModifiedOn > ts.DeletedDate)
				{
     					ConflictsThisList.Add(ThisDict[((System.Guid)ts.DeletedPK)]);
				}

				ThisDeleteList.Add(ThisDict[((System.Guid)ts.DeletedPK)]);
				ThisDict.Remove((System.Guid)ts.DeletedPK);
			}

			if (IncomingDict.ContainsKey((System.Guid)ts.DeletedPK))
			{
				if (IncomingDict[((System.Guid)ts.DeletedPK)].ModifiedOn > ts.DeletedDate)
				{
					ConflictsThatList.Add(IncomingDict[(System.Guid)ts.DeletedPK]);
				}

				ThatDeleteList.Add(IncomingDict[(System.Guid)ts.DeletedPK]);
				IncomingDict.Remove((System.Guid)ts.DeletedPK);
			}
		}

		// Local rows missing from the incoming side are queued to be added there. Rows present on
		// both sides are queued to replace the incoming copy only when the local row is newer.
		foreach (System.Collections.Generic.KeyValuePair<System.Guid, CableNoFormatMaster> kvp in ThisDict)
		{
			if (!IncomingDict.ContainsKey(kvp.Key))
			{
				AddToThatList.Add(kvp.Value);
			}

			if (IncomingDict.ContainsKey(kvp.Key))
			{
				// The gap must exceed one second. For example, 10:00:02.5 against 10:00:01 gives
				// 1.5 s and the incoming row is replaced, while a 0.8 s gap changes neither side.
				// A null ModifiedOn on either side makes the comparison false.
				if (kvp.Value.ModifiedOn > IncomingDict[kvp.Key].ModifiedOn)
				{
					TimeSpan ts3 = (TimeSpan)(kvp.Value.ModifiedOn - IncomingDict[kvp.Key].ModifiedOn);
					if (ts3.TotalSeconds > 1.0)
						ReplaceInThatList.Add(ThisDict[kvp.Key]);
				}
			}
		}

		// Mirror of the scan above: incoming rows missing here are queued to be added here, and
		// incoming rows newer by more than a second replace the local copy.
		foreach (System.Collections.Generic.KeyValuePair<System.Guid, CableNoFormatMaster> kvp in IncomingDict)
		{
			if (!ThisDict.ContainsKey(kvp.Key))
			{
				AddToThisList.Add(kvp.Value);
			}

			if (ThisDict.ContainsKey(kvp.Key))
			{
				if (kvp.Value.ModifiedOn > ThisDict[kvp.Key].ModifiedOn)
				{
					TimeSpan ts3 = (TimeSpan)(kvp.Value.ModifiedOn - ThisDict[kvp.Key].ModifiedOn);
					if (ts3.TotalSeconds > 1.0)
						ReplaceinThisList.Add(IncomingDict[kvp.Key]);
				}
			}
		}

		// Counts are taken from the lists before they are applied, so they describe the planned
		// changes whatever SyncDirection later allows.
		stats.CollectionName = this.es.Destination;
		stats.RecordsAddedHere = AddToThisList.Count;
		stats.RecordsAddedThere = AddToThatList.Count;
		stats.RecordsConflictingHere = ConflictsThisList.Count;
		stats.RecordsConflictingThere = ConflictsThatList.Count;
		stats.RecordsDeletedHere = ThisDeleteList.Count;
		stats.RecordsDeletedThere = ThatDeleteList.Count;
		stats.RecordsUpdatedHere =  ReplaceinThisList.Count;
		stats.RecordsUpdatedThere = ReplaceInThatList.Count;
		stats.SyncDirection = syncDirection;

		System.Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count);
		System.Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);

		System.Console.WriteLine("AddToThisList = " + AddToThisList.Count);
		System.Console.WriteLine("AddToThatList = " + AddToThatList.Count);

		System.Console.WriteLine("ReplaceinThisList = " + ReplaceinThisList.Count);
		System.Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);

		System.Console.WriteLine("ConflictsThis = " + ConflictsThisList.Count);
		System.Console.WriteLine("ConflictsThat = " + ConflictsThatList.Count);


		System.Console.WriteLine("Elapsed Time to scan for changes = " + sw.Elapsed );




		int i = 0;
		// Import and Bidirectional change this collection; Export and Bidirectional change the
		// incoming one. Deletions are only marked here, and they reach the store in the Save calls
		// at the end.
		if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
		{
			foreach (CableNoFormatMaster c in ThisDeleteList)
			{
				c.MarkAsDeleted();
			}
		}
	
		if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
		{	
			foreach (CableNoFormatMaster c in ThatDeleteList)
			{
				c.MarkAsDeleted();
			}
		}

		i = 0;
		if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
		{
			foreach (CableNoFormatMaster c in AddToThisList)
			{
				if (this.syncProgressHandler != null)
					this.syncProgressHandler(this, new DALProgressEventArgs(AddToThisList.Count, i++, "Adding Items in This"));
	
				// A new row takes every column from its source, including the FormatGUID key, so
				// both sides end up with the same key.
				CableNoFormatMaster c2 = AddNew();
	
				foreach (esColumnMetadata col in c.es.Meta.Columns)
				{
					c2.SetColumn(col.PropertyName, c.GetColumn(col.PropertyName));
				}
			}
		}

		if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
		{	
			i = 0;
			foreach (CableNoFormatMaster c in AddToThatList)
			{
				if (this.syncProgressHandler != null)
					this.syncProgressHandler(this, new DALProgressEventArgs(AddToThatList.Count, i++, "Adding Items in That"));
	
				CableNoFormatMaster c2 = IncomingCollection.AddNew();
	
				foreach (esColumnMetadata col in c.es.Meta.Columns)
				{
					c2.SetColumn(col.PropertyName, c.GetColumn(col.PropertyName));
				}
			}
		}

		if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
		{
			i = 0;
			foreach (CableNoFormatMaster c in ReplaceinThisList)
			{
				if (this.syncProgressHandler != null)
					this.syncProgressHandler(this, new DALProgressEventArgs(ReplaceinThisList.Count, i++, "Replacing Items in This"));
	
				// The row is looked up by key on the side being changed, and every column except
				// the primary key is overwritten with the newer values.
				CableNoFormatMaster c2 = this.FindByPrimaryKey(c.FormatGUID.Value);
	
				foreach (esColumnMetadata col in c.es.Meta.Columns)
				{
					if (!col.IsInPrimaryKey)
        					c2.SetColumn(col.PropertyName, c.GetColumn(col.PropertyName));
				}
			}
		}

		if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
		{		
			i = 0;
			foreach (CableNoFormatMaster c in ReplaceInThatList)
			{
				if (this.syncProgressHandler != null)
					this.syncProgressHandler(this, new DALProgressEventArgs(ReplaceInThatList.Count, i++, "Replacing Items in That"));
	
				CableNoFormatMaster c2 = IncomingCollection.FindByPrimaryKey(c.FormatGUID.Value);

				foreach (esColumnMetadata col in c.es.Meta.Columns)
				{
					if (!col.IsInPrimaryKey)
        					c2.SetColumn(col.PropertyName, c.GetColumn(col.PropertyName));
				}
			}
		}

 		i = 0;
 
		// Each conflicting row is copied into the matching conflict collection, which is saved at
		// once.
		if (conflictHereCollection != null)
		{
			foreach (CableNoFormatMaster c in ConflictsThisList)
			{
				if (this.syncProgressHandler != null)
					this.syncProgressHandler(this, new DALProgressEventArgs(ConflictsThisList.Count, i++, "Updating Conflicts Tables"));
	
				CableNoFormatMaster c2 = conflictHereCollection.AddNew();
	
				foreach (esColumnMetadata col in c.es.Meta.Columns)
				{
					// Conflicting rows are also in the delete lists and may already be marked
					// deleted, so their values are read from the original version.
					c2.SetColumn(col.PropertyName, c.es.IsDeleted ? c.GetOriginalColumnValue(col.PropertyName) : c.GetColumn(col.PropertyName));
				}
			}
			conflictHereCollection.Save();
		}

		i = 0;

		if (conflictThereCollection != null)
		{
			foreach (CableNoFormatMaster c in ConflictsThatList)
			{
				if (this.syncProgressHandler != null)
					this.syncProgressHandler(this, new DALProgressEventArgs(ConflictsThatList.Count, i++, "Updating Conflicts Tables"));
	
				CableNoFormatMaster c2 = conflictThereCollection.AddNew();
	
				foreach (esColumnMetadata col in c.es.Meta.Columns)
				{
					c2.SetColumn(col.PropertyName, c.es.IsDeleted ? c.GetOriginalColumnValue(col.PropertyName) : c.GetColumn(col.PropertyName));
				}
			}
			conflictThereCollection.Save();
		}

		// Both sides are flagged before saving so the dates copied from the other side are kept.
		// If Save stamped the current time instead, synced rows would look newer than their
		// source.
		this.isSyncSave = true;
		IncomingCollection.isSyncSave = true;

		if (this.IsDirty)
       			this.Save();
		if (IncomingCollection.IsDirty)
       			IncomingCollection.Save();

		this.isSyncSave = false;
		IncomingCollection.isSyncSave = false;

		sw.Stop();

		System.Console.WriteLine("Elapsed Time = " + sw.Elapsed );
		
		if (this.syncProgressHandler != null)
			this.syncProgressHandler(this, new DALProgressEventArgs(10, 0, "Done"));

		// Queries are reset so later loads on either collection start from an unfiltered query.
		this.QueryReset();
		IncomingCollection.QueryReset();

		// Reports this collection's count, or the incoming count when this side is empty, for
		// example after an export into an empty local store.
		stats.FinalRecordCount = this.Count > 0 ? this.Count : IncomingCollection.Count;
		stats.ElapsedTime = sw.Elapsed;

		return stats;
	}

	/// <summary>
	/// This override sets the created on and modified on dates before saving,
	/// unless the save is part of a sync.
	/// </summary>
	public override void Save()
	{
		try
		{
			// Pending tombstones are saved first; a failure there is passed on, so the main save
			// does not run.
			this.GetTombstonesCollection().Save();
		}
		catch(Exception)
		{
			throw;
		}

		// Outside a sync, every row is stamped before the base save: changed or dirty rows get a
		// new ModifiedOn, and added rows get a CreatedOn.
		if (!this.isSyncSave)
		{
			foreach (CableNoFormatMaster c in this)
			{

				if (c.es.IsModified) 
					c.ModifiedOn = System.DateTime.Now;

				if (c.es.IsDirty) 
					c.ModifiedOn = System.DateTime.Now;

				if (c.es.IsAdded) 
				{
					c.CreatedOn = System.DateTime.Now;
				}
			}
		}
	
		base.Save();
	}

	/// <summary>
	/// This override deals with Tombstone removal
	/// </summary>
	public override bool LoadAll()
	{
		// Pending tombstone changes are discarded before reloading, so a later Save does not write
		// deletions for rows that were just reloaded.
		this.GetTombstonesCollection().RejectChanges();
		return base.LoadAll ();
	}

	/// <summary>
	/// This override deals with Tombstone removal
	/// </summary>
	public override void RejectChanges()
	{
		// Tombstone changes are rolled back together with the row changes, so the two stay
		// consistent.
		this.GetTombstonesCollection().RejectChanges();
		base.RejectChanges();
	}

	/// <summary>
	/// Helper method for sync, makes life simple
	/// </summary>
	/// <returns>CableNoFormatMaster Dictionary</returns>
	public Dictionary<System.Guid, CableNoFormatMaster> GetDictionary()
	{
		// Reloads the collection before building the map. Each row must have a non-null
		// FormatGUID, and keys must be unique, because Value throws on null and Dictionary.Add
		// throws on a duplicate key.
		this.LoadAll();
		Dictionary<System.Guid, CableNoFormatMaster> d = new Dictionary<System.Guid, CableNoFormatMaster>();
		
		foreach (CableNoFormatMaster c in this)
		{
			d.Add(c.FormatGUID.Value, c);
		}
		
		return d;
	}
	
	#endregion
}


/// <summary>
/// Typed query for this entity. The second constructor sets the alias used when the query takes
/// part in a join.
/// </summary>
[Serializable]
[DebuggerDisplay("LastQuery = {es.LastQuery}")]
public class CableNoFormatMasterQuery : esCableNoFormatMasterQuery
{
	public CableNoFormatMasterQuery()
	{

	}
	
	public CableNoFormatMasterQuery(string joinAlias)
	{
		this.es.JoinAlias = joinAlias;
	}
	
}


/// <summary>
/// Serializable wrapper around one entity. The entity field and the base's theEntity always point
/// at the same object.
/// </summary>
[Serializable]
[XmlType(TypeName="CableNoFormatMasterProxyStub")]
public class CableNoFormatMasterProxyStub : esEntityProxyStub
{
	#region Constructors and Entity Property for XML Serialization

	public CableNoFormatMasterProxyStub()
	{
		base.theEntity = this.entity = new CableNoFormatMaster();
	}

	public CableNoFormatMasterProxyStub(CableNoFormatMaster obj)
	{
		base.theEntity = this.entity = obj;
	}

	public CableNoFormatMasterProxyStub(CableNoFormatMaster obj, bool dirtyColumnsOnly)
	{
		base.theEntity = this.entity = obj;
		// When dirtyColumnsOnly is set, it is stored for the base class, whose IncludeColumn check
		// decides which values the property getters return.
		this.dirtyColumnsOnly = dirtyColumnsOnly;
	}
	
	public override System.Type GetEntityType() 
    { 
		return typeof(CableNoFormatMaster);
    }

	[NonSerialized]
	[CLSCompliant(false)]
	[XmlIgnore]
	public CableNoFormatMaster entity;

	#endregion
	
	#region CableNoFormatMaster Properties

	/// <summary>
	/// The key is never filtered by IncludeColumn. For a deleted entity it is read from the
	/// original version.
	/// </summary>
	public  System.Nullable<System.Guid> FormatGUID
	{
		get
		{
			if (this.Entity.es.IsDeleted)
				return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue("FormatGUID");
			return this.Entity.FormatGUID;
		}
		
		set	{ this.Entity.FormatGUID = value; }
	}
	
	public  System.String FormatName
	{
		get
		{
			// Returns null when IncludeColumn excludes the column; the other column properties
			// follow the same pattern.
			if(this.IncludeColumn("FormatName"))
				return this.Entity.FormatName;
			else
				return null;
		}
		
		set { this.Entity.FormatName = value; }
	}
	
	public  System.String FormatDescription
	{
		get
		{
			if(this.IncludeColumn("FormatDescription"))
				return this.Entity.FormatDescription;
			else
				return null;
		}
		
		set { this.Entity.FormatDescription = value; }
	}
	
	public  System.String FormatMaskSimple
	{
		get
		{
			if(this.IncludeColumn("FormatMaskSimple"))
				return this.Entity.FormatMaskSimple;
			else
				return null;
		}
		
		set { this.Entity.FormatMaskSimple = value; }
	}
	
	public  System.String FormatMaskComplex
	{
		get
		{
			if(this.IncludeColumn("FormatMaskComplex"))
				return this.Entity.FormatMaskComplex;
			else
				return null;
		}
		
		set { this.Entity.FormatMaskComplex = value; }
	}
	
	public  System.Nullable<System.Boolean> SelectedFormat
	{
		get
		{
			if(this.IncludeColumn("SelectedFormat"))
				return this.Entity.SelectedFormat;
			else
				return null;
		}
		
		set { this.Entity.SelectedFormat = value; }
	}
	
	public  System.Nullable<System.DateTime> CreatedOn
	{
		get
		{
			if(this.IncludeColumn("CreatedOn"))
				return this.Entity.CreatedOn;
			else
				return null;
		}
		
		set { this.Entity.CreatedOn = value; }
	}
	
	public  System.Nullable<System.DateTime> ModifiedOn
	{
		get
		{
			if(this.IncludeColumn("ModifiedOn"))
				return this.Entity.ModifiedOn;
			else
				return null;
		}
		
		set { this.Entity.ModifiedOn = value; }
	}

	public  System.Nullable<System.Guid> RepGUID
	{
		get
		{
			if(this.IncludeColumn("RepGUID"))
				return this.Entity.RepGUID;
			else
				return null;
		}
		
		set { this.Entity.RepGUID = value; }
	}
	
	/// <summary>
	/// Exposes the base row state so it can be read and restored alongside the column values.
	/// </summary>
	public string esRowState
	{
		get
		{
			return base.TheRowState;
		}
		
		set
		{
			base.TheRowState = value;
		}
	}
	[XmlIgnore]
	public CableNoFormatMaster Entity
	{
		// Re-creates an empty entity if the field is null, for instance after binary
		// deserialization skips the NonSerialized field.
		get
		{
			if (this.entity == null)
			{
				base.theEntity = this.entity = new CableNoFormatMaster();
			}
			return this.entity;
		}
		
		set
		{
			this.theEntity = this.entity = value;
		}
	}

	#endregion
}

/// <summary>
/// Serializable wrapper for a whole collection, holding one entity stub per row.
/// </summary>
[Serializable]
[XmlType(TypeName="CableNoFormatMasterCollectionProxyStub")]
public class CableNoFormatMasterCollectionProxyStub : esEntityCollectionProxyStub
{
	#region Collection Constructors

	protected CableNoFormatMasterCollectionProxyStub() {}

	public CableNoFormatMasterCollectionProxyStub(esEntityCollection coll) : this(coll, false, false) {}

	public CableNoFormatMasterCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false) {}

	public override System.Type GetEntityType()
	{
		return typeof(CableNoFormatMaster);
	}
	#endregion

	#region Collection Constructors

	public CableNoFormatMasterCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
	{	
		// Deleted rows are added to the filter so they are wrapped too. With dirtyRowsOnly,
		// Unchanged is toggled off, so only added, modified and deleted rows are enumerated.
		coll.RowStateFilter |= System.Data.DataViewRowState.Deleted;
		
		if(dirtyRowsOnly)
		{
			coll.RowStateFilter ^= System.Data.DataViewRowState.Unchanged;
		}
		
		foreach (CableNoFormatMaster entity in coll)
		{
			this.Collection.Add(new CableNoFormatMasterProxyStub(entity, dirtyColumnsOnly));
		}
			
		// The same flags are toggled back, returning the collection to the filter it had before
		// the stubs were built.
		coll.RowStateFilter ^= System.Data.DataViewRowState.Deleted;
		
		if(dirtyRowsOnly)
		{
			coll.RowStateFilter |= System.Data.DataViewRowState.Unchanged;
		}
	}
	#endregion
	
	#region Collection Property

	[NonSerialized]
	private CableNoFormatMasterCollection _coll;
	
	public List<CableNoFormatMasterProxyStub> Collection = new List<CableNoFormatMasterProxyStub>();
	
	public CableNoFormatMasterCollection GetCollection()
	{
		// The collection is built once from the stubs by attaching each stub's entity. Stubs added
		// to Collection after the first call are not included.
		if(this._coll == null)
		{
			this._coll = new CableNoFormatMasterCollection();
			
			foreach (CableNoFormatMasterProxyStub proxyStub in this.Collection)
			{
				this._coll.AttachEntity(proxyStub.Entity);
			}
		}
		
		return this._coll;
	}
	#endregion
}
}
