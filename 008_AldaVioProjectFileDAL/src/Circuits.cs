/*
 * Data access for circuit records, built on EntitySpaces: a query type with one typed item per
 * column, a collection that loads, finds and enumerates Circuits entities, and serializable proxy
 * stubs that carry one entity or a whole collection. The second part of CircuitsCollection adds
 * tombstone-based synchronization between two collections. Sync loads both sides and their
 * tombstones and removes deleted keys from both. It then sorts the remaining rows into adds and
 * updates by ModifiedOn, applies them according to the sync direction, copies conflicting rows to
 * conflict collections, and saves. Save stamps ModifiedOn and CreatedOn except while isSyncSave is
 * set, so timestamps copied during Sync are kept.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;


namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Every property returns a new esQueryItem bound to this query, carrying the column name
	/// string and its esSystemType; the string must match the column names of the metadata returned
	/// by Meta.
	/// </summary>
	[Serializable]
	abstract public class esCircuitsQuery : esDynamicQuery
	{
		/// <summary>
		/// Metadata comes from CircuitsMetadata, the same source the collection's Meta uses, so
		/// queries and collections describe the same columns.
		/// </summary>
		override protected IMetadata Meta
		{
			get { return CircuitsMetadata.Meta(); }
		}
		
		#region QueryItems

		public esQueryItem CktGUID
		{
			get { return new esQueryItem(this, "CktGUID", esSystemType.Guid); }
		} 
		
		public esQueryItem CktNO
		{
			get { return new esQueryItem(this, "CktNO", esSystemType.String); }
		} 
		
		public esQueryItem CktSrc
		{
			get { return new esQueryItem(this, "CktSrc", esSystemType.String); }
		} 
		
		public esQueryItem CktDst
		{
			get { return new esQueryItem(this, "CktDst", esSystemType.String); }
		} 
		
		public esQueryItem CktDescription
		{
			get { return new esQueryItem(this, "CktDescription", esSystemType.String); }
		} 
		
		public esQueryItem IPAddress
		{
			get { return new esQueryItem(this, "IPAddress", esSystemType.String); }
		} 
		
		public esQueryItem SubNetMask
		{
			get { return new esQueryItem(this, "SubNetMask", esSystemType.String); }
		} 
		
		public esQueryItem CktSrcLocation
		{
			get { return new esQueryItem(this, "CktSrcLocation", esSystemType.String); }
		} 
		
		public esQueryItem CktDstLocation
		{
			get { return new esQueryItem(this, "CktDstLocation", esSystemType.String); }
		} 
		
		public esQueryItem CreatedOn
		{
			get { return new esQueryItem(this, "CreatedOn", esSystemType.DateTime); }
		} 
		
		public esQueryItem ModifiedOn
		{
			get { return new esQueryItem(this, "ModifiedOn", esSystemType.DateTime); }
		} 
		
		public esQueryItem RepGUID
		{
			get { return new esQueryItem(this, "RepGUID", esSystemType.Guid); }
		} 
		
		#endregion
		
	}


	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[XmlType("CircuitsCollection")]
	public partial class CircuitsCollection : esCircuitsCollection, IEnumerable<Circuits>
	{
		public CircuitsCollection()
		{

		}

		/// <summary>
		/// Builds a new list holding the same entity references in enumeration order; the entities
		/// are not cloned, so changing an item in the list changes it in the collection. An empty
		/// collection gives an empty list.
		/// </summary>
		public static implicit operator List<Circuits>(CircuitsCollection coll)
		{
			List<Circuits> list = new List<Circuits>();
			
			foreach (Circuits emp in coll)
				list.Add(emp);
				
			return list;
		}

		#region Protected Properties

		override protected IMetadata Meta
		{
			get { return CircuitsMetadata.Meta(); }
		}
		
		#endregion

		#region Protected Overrides

		/// <summary>
		/// Creates and initializes the query lazily in the same field the Query property uses, so
		/// both return one shared instance until QueryReset clears it.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (null == query)
			{
				query = new CircuitsQuery();
				this.InitQuery(query);
			}
			return query;
		}
		
		/// <summary>
		/// Wraps an existing DataRow in an entity when the collection is filled from loaded data,
		/// while CreateEntity below makes an entity with no row.
		/// </summary>
		override protected esEntity CreateEntityForCollection(DataRow row)
		{
			return new Circuits(row);
		}
		
		override protected esEntity CreateEntity()
		{
			return new Circuits();
		}
		#endregion
		
		#region IEnumerable<CircuitsCollection> Members
		
		/// <summary>
		/// Shared by GetDynamicQuery, Query, Load and QueryReset; null means the next access builds
		/// and initializes a fresh query.
		/// </summary>
		private CircuitsQuery query;
		
		/// <summary>
		/// Gets the current CircuitsQuery instance that was used to populate the collection. Useful for paging.
		/// </summary>
		[Browsable(false)]
		public CircuitsQuery Query
		{
			get
			{
				if (null == query)
				{
					query = new CircuitsQuery();
					this.InitQuery(query);
				}
					
				return query;
			}
		}
		
		/// <summary>
		///		Reset the CircuitsQuery so you can issue another Load(); 
		/// </summary>
		public void QueryReset()
		{
			// After this, the next read of Query or GetDynamicQuery builds a new query with no
			// leftover conditions.
			this.query = null;
		}
		
		/// <summary>
		/// 	Loads the collection using query.
		/// </summary>
		/// <param name="query">The CircuitsQuery object used to load the collection.</param>
		/// <returns>true if successful, false if it failed.</returns>
		public bool Load(CircuitsQuery query)
		{
			// The caller's query replaces the stored one and is bound to this collection with
			// InitQuery before Load runs through the Query property, which now returns this same
			// instance.
			this.query = query;
			this.InitQuery(this.query);
			return Query.Load();
		}
		
		/// <summary>
		/// Adds a new entity to the collection.
		/// </summary>
		public Circuits AddNew()
		{
			// The as cast yields null if the base ever returns an entity that is not a Circuits.
			Circuits entity = base.AddNewEntity() as Circuits;
			
			return entity;
		}

		/// <summary>
		/// Returns null when no row has this key, since the as cast of a missing result stays null.
		/// </summary>
		public Circuits FindByPrimaryKey(System.Guid cktGUID)
		{
			return base.FindByPrimaryKey(cktGUID) as Circuits;
		}

		#endregion
		
		#region IEnumerable<Circuits> Members

		/// <summary>
		/// Walks the non-generic enumeration and casts each item with as, so an item that is not a
		/// Circuits comes out as null instead of throwing.
		/// </summary>
		IEnumerator<Circuits> IEnumerable<Circuits>.GetEnumerator()
		{
			foreach (object obj in (IEnumerable)this)
				yield return obj as Circuits;
		}

		#endregion
	}

	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public partial class CircuitsQuery : esCircuitsQuery
	{
		public CircuitsQuery()
		{

		}
		
		/// <summary>
		/// Sets the alias under which this query's columns are referred to when it takes part in a
		/// join.
		/// </summary>
		public CircuitsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
	}

	[Serializable]
	[XmlType(TypeName="CircuitsProxyStub")]
	public partial class CircuitsProxyStub : esEntityProxyStub
	{
		/// <summary>
		/// Kept out of binary and XML serialization; the column properties below carry the data,
		/// and Entity rebuilds an object when this field is null.
		/// </summary>
		[NonSerialized]
		[CLSCompliant(false)]
		[XmlIgnore]
		public Circuits entity;

		public CircuitsProxyStub()
		{
			// The base field theEntity and this typed field always point at the same object, as in
			// every constructor and in the Entity setter.
			this.theEntity = this.entity = new Circuits();
		}
		
		public CircuitsProxyStub(Circuits obj)
		{
			this.theEntity = this.entity = obj;
		}
		
		public CircuitsProxyStub(Circuits obj, bool dirtyColumnsOnly) 
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		public override Type GetEntityType()
		{
			return typeof(Circuits);
		}

		#region CktGUID
		
		public Guid? CktGUID
		{
			get
			{
		        // For a deleted entity the key is read from the original column values, so a
		        // deleted row still carries its key. Unlike the other columns, the key is not
		        // filtered through IncludeColumn.
		        if (this.Entity.es.IsDeleted)
        		{
					return (Guid?)this.Entity.GetOriginalColumnValue("CktGUID");
				}
				else
				{
					return this.Entity.CktGUID;
				}
			}
			set
			{
				this.Entity.CktGUID = value;
			}
		}		
		
		#endregion

		#region CktNO
		
		public String CktNO
		{
			get
			{
				// When IncludeColumn rejects the column the getter returns null, so a null here
				// may mean "not included" as well as a real null value.
				if (this.IncludeColumn("CktNO"))
					return this.Entity.CktNO;
				else
					return null;
			}
			set
			{
				this.Entity.CktNO = value;
			}
		}		
		
		#endregion						
	
		#region CktSrc
		
		public String CktSrc
		{
			get
			{
				if (this.IncludeColumn("CktSrc"))
					return this.Entity.CktSrc;
				else
					return null;
			}
			set
			{
				this.Entity.CktSrc = value;
			}
		}		
		
		#endregion						
	
		#region CktDst
		
		public String CktDst
		{
			get
			{
				if (this.IncludeColumn("CktDst"))
					return this.Entity.CktDst;
				else
					return null;
			}
			set
			{
				this.Entity.CktDst = value;
			}
		}		
		
		#endregion						
	
		#region CktDescription
		
		public String CktDescription
		{
			get
			{
				if (this.IncludeColumn("CktDescription"))
					return this.Entity.CktDescription;
				else
					return null;
			}
			set
			{
				this.Entity.CktDescription = value;
			}
		}		
		
		#endregion						
	
		#region IPAddress
		
		public String IPAddress
		{
			get
			{
				if (this.IncludeColumn("IPAddress"))
					return this.Entity.IPAddress;
				else
					return null;
			}
			set
			{
				this.Entity.IPAddress = value;
			}
		}		
		
		#endregion						
	
		#region SubNetMask
		
		public String SubNetMask
		{
			get
			{
				if (this.IncludeColumn("SubNetMask"))
					return this.Entity.SubNetMask;
				else
					return null;
			}
			set
			{
				this.Entity.SubNetMask = value;
			}
		}		
		
		#endregion						
	
		#region CktSrcLocation
		
		public String CktSrcLocation
		{
			get
			{
				if (this.IncludeColumn("CktSrcLocation"))
					return this.Entity.CktSrcLocation;
				else
					return null;
			}
			set
			{
				this.Entity.CktSrcLocation = value;
			}
		}		
		
		#endregion						
	
		#region CktDstLocation
		
		public String CktDstLocation
		{
			get
			{
				if (this.IncludeColumn("CktDstLocation"))
					return this.Entity.CktDstLocation;
				else
					return null;
			}
			set
			{
				this.Entity.CktDstLocation = value;
			}
		}		
		
		#endregion						
	
		#region CreatedOn
		
		public DateTime? CreatedOn
		{
			get
			{
				if(this.IncludeColumn("CreatedOn"))
					return this.Entity.CreatedOn;
				else
					return null;
			}
			set
			{
				this.Entity.CreatedOn = value;
			}
		}		
		
		#endregion						
	
		#region ModifiedOn
		
		public DateTime? ModifiedOn
		{
			get
			{
				if(this.IncludeColumn("ModifiedOn"))
					return this.Entity.ModifiedOn;
				else
					return null;
			}
			set
			{
				this.Entity.ModifiedOn = value;
			}
		}		
		
		#endregion						
	
		#region RepGUID
		
		public Guid? RepGUID
		{
			get
			{
				if(this.IncludeColumn("RepGUID"))
					return this.Entity.RepGUID;
				else
					return null;
			}
			set
			{
				this.Entity.RepGUID = value;
			}
		}		
		
		#endregion						
	
		/// <summary>
		/// Passes the row state through the stub so it travels with the serialized data.
		/// </summary>
		public string esRowState
		{
			get
			{
				return this.TheRowState;
			}
			set
			{
				this.TheRowState = value;
			}
		}
		
		[XmlIgnore]
		public Circuits Entity
		{
			// Creates an empty Circuits on first access when none is attached, such as after
			// binary deserialization skipped the entity field. Every column setter writes through
			// this property, so it also fills the new entity.
			get 
			{ 
		        if(null == this.entity)
        		{
					this.theEntity = this.entity = new Circuits();
				}

				return this.entity;
			}
			
			set{ this.theEntity = this.entity = value; }
		}
	}
	
	[Serializable]
	[XmlType(TypeName="CircuitsCollectionProxyStub")]
	public partial class CircuitsCollectionProxyStub : esEntityCollectionProxyStub
	{
		/// <summary>
		/// The serialized payload: one stub per row that the constructor admitted.
		/// </summary>
		public List<CircuitsProxyStub> Collection = new List<CircuitsProxyStub>();

		/// <summary>
		/// Cache for GetCollection; not serialized, so it is rebuilt after deserialization.
		/// </summary>
		[NonSerialized]
		private CircuitsCollection _coll;

		/// <summary>
		/// Parameterless constructor for serializers, which then fill Collection.
		/// </summary>
		protected CircuitsCollectionProxyStub() { }

		public CircuitsCollectionProxyStub(esEntityCollection coll) : this(coll, false, false) 
		{ }
		
		public CircuitsCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false) 
		{ }

		public override Type GetEntityType()
		{
			return typeof(Circuits);
		}
		
		//
		//	This constructor lets you specify dirty rows only or all rows
		//	AND dirty columns only or all columns

		public CircuitsCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly) 
		{
			// Adds Deleted to the row filter so deleted rows are also enumerated and sent, letting
			// the receiver learn of deletions.
			coll.RowStateFilter |= DataViewRowState.Deleted;

			if(dirtyRowsOnly)
			{
				// XOR flips the Unchanged bit; when the filter held it, this leaves only added,
				// modified and deleted rows.
				coll.RowStateFilter ^= DataViewRowState.Unchanged;			
			}
						
			foreach (Circuits entity in coll)
			{
				this.Collection.Add(new CircuitsProxyStub(entity, dirtyColumnsOnly));
			}

			// Flips Deleted back after the loop, and the block below flips Unchanged back,
			// returning the filter to its earlier setting.
			coll.RowStateFilter ^= DataViewRowState.Deleted;
			
			if(dirtyRowsOnly)
			{
				coll.RowStateFilter |= DataViewRowState.Unchanged;			
			}
		}
		
		/// <summary>
		/// Builds the collection once and caches it; stubs added to Collection after the first call
		/// are not picked up.
		/// </summary>
		public CircuitsCollection GetCollection()
		{
			if (null == _coll)
			{
				_coll = new CircuitsCollection();
			
				foreach (CircuitsProxyStub stub in this.Collection)
				{
					// Each stub's Entity property supplies an object even if the stub was
					// deserialized without one.
					_coll.AttachEntity(stub.Entity);
				}
			}
		
			return _coll;
		}
	}
	
	public partial class CircuitsCollection : esCircuitsCollection
	{	
		/// <summary>
		/// Created lazily by GetTombstonesCollection and reused by Sync, Save, LoadAll and
		/// RejectChanges.
		/// </summary>
		CircuitsTombstonesCollection tombstonesCollection;
		DALSyncProgressHandler syncProgressHandler;
		/// <summary>
		/// While true, Save leaves CreatedOn and ModifiedOn as they are, so values copied from the
		/// other side during Sync survive the save.
		/// </summary>
		bool isSyncSave = false;
		
		/// <summary>
		/// Both accessors are synchronized on the instance, so concurrent subscribe and unsubscribe
		/// calls cannot lose a handler.
		/// </summary>
		public event DALSyncProgressHandler SyncProgress
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				syncProgressHandler += value;
			}
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				syncProgressHandler -= value;
			}
		}

		/// <summary>
		/// The connection is copied only when the tombstone collection is first created; a later
		/// change to this collection's connection does not reach it.
		/// </summary>
		public CircuitsTombstonesCollection GetTombstonesCollection()
		{
			if (tombstonesCollection == null)
			{
				tombstonesCollection = new CircuitsTombstonesCollection();
				tombstonesCollection.es.Connection = this.es.Connection;
			}
			return tombstonesCollection;
		}
		
		public bool IsSyncSave
		{
			get
			{
				return (this.isSyncSave);
			}
			set
			{
				this.isSyncSave = value;
			}
		}
		
		/// <summary>
		/// Returns statistics for the pass. "This" is the current collection and "that" is
		/// IncomingCollection; rows are planned into eight lists first and applied afterward
		/// according to syncDirection.
		/// </summary>
		public SyncStats Sync(CircuitsCollection IncomingCollection, SyncDirection syncDirection, ConflictDirective conflictDirective, CircuitsCollection conflictHereCollection, CircuitsCollection conflictThereCollection)
			{
		    System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();

		    stopwatch.Start();

		    SyncStats stats = new SyncStats();
		    stats.CollectionName = this.es.Destination;

		    // Beyond the null check, an import with nothing loaded returns empty stats, and so
		    // does CopyToCoflictdb when either conflict collection is missing.
		    if (IncomingCollection == null)
			throw new NullReferenceException("IncomingCollection cannot be null");

		    // if there is no data in the syncDirection specified, return 0 immediately

		    if (syncDirection == SyncDirection.Import)
			if (!IncomingCollection.LoadAll())
			    return stats;

		    // if conflicts are supposed to be copied, but target collection
		    // does not exist, just return 0, 0

		    if (conflictHereCollection == null)
			if (conflictDirective == ConflictDirective.CopyToCoflictdb)
			    return stats;

		    if(conflictThereCollection == null)
				if (conflictDirective == ConflictDirective.CopyToCoflictdb)
				    return stats;

		    if (syncProgressHandler != null) syncProgressHandler(this, new DALProgressEventArgs(this.Count, 0, "Beginning Sync Scan"));

		    // Deletes, adds, replacements and conflicts, one list of each per side.
		    List<Circuits> thisDeleteList = new List<Circuits>();
		    List<Circuits> thatDeleteList = new List<Circuits>();
		    List<Circuits> addToThisList = new List<Circuits>();
		    List<Circuits> addToThatList = new List<Circuits>();
		    List<Circuits> replaceInThisList = new List<Circuits>();
		    List<Circuits> replaceInThatList = new List<Circuits>();
		    List<Circuits> thisConflictsList = new List<Circuits>();
		    List<Circuits> thatConflictsList = new List<Circuits>();

		    // GetDictionary reloads each collection from its store through LoadAll, so unsaved
		    // in-memory changes on either side are not the basis of the comparison.
		    Dictionary<Guid, Circuits> thisDct = this.GetDictionary();
		    Dictionary<Guid, Circuits> thatDct = IncomingCollection.GetDictionary();

		    CircuitsTombstonesCollection thisTomb = this.GetTombstonesCollection();
		    CircuitsTombstonesCollection thatTomb = IncomingCollection.GetTombstonesCollection();

		    // Reset before loading so each tombstone collection loads all rows, not the result of
		    // an earlier query.
		    thisTomb.QueryReset();
		    thatTomb.QueryReset();

		    thisTomb.LoadAll();
		    thatTomb.LoadAll();

		    // Each local tombstone removes its key from both dictionaries, so the add and update
		    // passes below never see that row, and queues the row for deletion on whichever side
		    // still has it. If the row was modified after the deletion, say deleted 10:00 and
		    // modified 10:05, it is also listed as a conflict but is deleted anyway.
		    foreach (CircuitsTombstones tomb in thisTomb)
		    {
			CircuitsTombstones ct = tomb;

			// A tombstone without a deleted key cannot match any row and is skipped.
			if(!ct.DeletedPK.HasValue)
			    continue;

			if (thisDct.ContainsKey(ct.DeletedPK.Value))
			{
			    if (thisDct[ct.DeletedPK.Value].ModifiedOn > ct.DeletedDate)
			    {
				thisConflictsList.Add(thisDct[ct.DeletedPK.Value]);
			    }

			    thisDeleteList.Add(thisDct[ct.DeletedPK.Value]);
			    thisDct.Remove(ct.DeletedPK.Value);
			}
			if (thatDct.ContainsKey(ct.DeletedPK.Value))
			{
			    if (thatDct[ct.DeletedPK.Value].ModifiedOn > ct.DeletedDate)
			    {
				thatConflictsList.Add(thatDct[ct.DeletedPK.Value]);
			    }
			    thatDeleteList.Add(thatDct[ct.DeletedPK.Value]);
			    thatDct.Remove(ct.DeletedPK.Value);
			}
		    }

		    // Incoming tombstones get the same treatment; a key already removed by the loop above
		    // is no longer in either dictionary, so it is not queued twice.
		    foreach (CircuitsTombstones tomb in thatTomb)
		    {
			CircuitsTombstones ct = tomb;

			if(!ct.DeletedPK.HasValue)
			    continue;

			if (thisDct.ContainsKey(ct.DeletedPK.Value))
			{
			    if (thisDct[ct.DeletedPK.Value].ModifiedOn > ct.DeletedDate)
			    {
				thisConflictsList.Add(thisDct[ct.DeletedPK.Value]);
			    }
			    thisDeleteList.Add(thisDct[ct.DeletedPK.Value]);
			    thisDct.Remove(ct.DeletedPK.Value);
			}
			if (thatDct.ContainsKey(ct.DeletedPK.Value))
			{
			    if (thatDct[ct.DeletedPK.Value].ModifiedOn > ct.DeletedDate)
			    {
				thatConflictsList.Add(thatDct[ct.DeletedPK.Value]);
			    }
			    thatDeleteList.Add(thatDct[ct.DeletedPK.Value]);
			    thatDct.Remove(ct.DeletedPK.Value);
			}
		    }

		    // A key found only here is queued to be added there. A key on both sides is replaced
		    // there only if this copy is newer by more than one second: 10:00:02 against
		    // 10:00:00.5 replaces, 10:00:01 against 10:00:00.5 does not. A null ModifiedOn makes
		    // the comparison false, so that row is never replaced.
		    foreach (KeyValuePair<Guid, Circuits> thisKvp in thisDct)
		    {
			if(!thatDct.ContainsKey(thisKvp.Key))
			    addToThatList.Add(thisKvp.Value);

			if (thatDct.ContainsKey(thisKvp.Key))
			{
			    if (thisKvp.Value.ModifiedOn > thatDct[thisKvp.Key].ModifiedOn)
			    {
				// The cast cannot meet a null, because the comparison above is true only when both
				// values are present.
				TimeSpan diff = (TimeSpan)(thisKvp.Value.ModifiedOn - thatDct[thisKvp.Key].ModifiedOn);
				if (diff.TotalSeconds > 1.0)
				    replaceInThatList.Add(thisDct[thisKvp.Key]);
			    }
			}
		    }

		    // The same rules in the other direction: keys only in the incoming collection are
		    // added here, and clearly newer incoming rows replace local ones.
		    foreach (KeyValuePair<Guid, Circuits> thatKvp in thatDct)
		    {
			if(!thisDct.ContainsKey(thatKvp.Key))
			    addToThisList.Add(thatKvp.Value);

			if (thisDct.ContainsKey(thatKvp.Key))
			{
			    if (thatKvp.Value.ModifiedOn > thisDct[thatKvp.Key].ModifiedOn)
			    {
				TimeSpan diff = (TimeSpan)(thatKvp.Value.ModifiedOn - thisDct[thatKvp.Key].ModifiedOn);
				if(diff.TotalSeconds > 1.0)
				    replaceInThisList.Add(thatDct[thatKvp.Key]);
			    }
			}
		    }

		    // Counts come from the planned lists before direction is applied, so an Import still
		    // reports RecordsAddedThere even though nothing is added there.
		    stats.CollectionName = this.es.Destination;
		    stats.RecordsAddedHere = addToThisList.Count;
		    stats.RecordsAddedThere = addToThatList.Count;
		    stats.RecordsConflictingHere = thisConflictsList.Count;
		    stats.RecordsConflictingThere = thatConflictsList.Count;
		    stats.RecordsDeletedHere = thisDeleteList.Count;
		    stats.RecordsDeletedThere = thatDeleteList.Count;
		    stats.RecordsUpdatedHere = replaceInThisList.Count;
		    stats.RecordsUpdatedThere = replaceInThatList.Count;
		    stats.SyncDirection = syncDirection;

		    Console.WriteLine("ThisDeleteList = " + thisDeleteList.Count);
		    Console.WriteLine("ThatDeleteList = " + thatDeleteList.Count);
		    Console.WriteLine("AddToThisList = " + addToThisList.Count);
		    Console.WriteLine("AddToThatList = " + addToThatList.Count);
		    Console.WriteLine("ReplaceinThisList = " + replaceInThisList.Count);
		    Console.WriteLine("ReplaceInThatList = " + replaceInThatList.Count);
		    Console.WriteLine("ConflictsThis = " + thisConflictsList.Count);
		    Console.WriteLine("ConflictsThat = " + thatConflictsList.Count);

		    Console.WriteLine("Elapsed Time to scan for changes = " + stopwatch.Elapsed.ToString());

		    int i = 0;

		    // Deletes

		    if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
		    {
			// Import and Bidirectional apply deletions to this collection; MarkAsDeleted only
			// marks the rows, and the removal is committed by the Save near the end.
			foreach (Circuits del in thisDeleteList)
			{
			    Circuits emp = del as Circuits;
			    emp.MarkAsDeleted();
			}
		    }
		    
		    if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
		    {
			// These rows belong to IncomingCollection, so Export and Bidirectional mark them
			// deleted there.
			foreach (Circuits del in thatDeleteList)
			{
			    Circuits emp = del as Circuits;
			    emp.MarkAsDeleted();
			}
		    }

		    i = 0;
		    
		    // Inserts

		    if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
		    {
			foreach (Circuits add in addToThisList)
			{
			    Circuits original = add as Circuits;

			    if(syncProgressHandler != null) syncProgressHandler(this, new DALProgressEventArgs(addToThisList.Count, i++, "Adding Items in This"));

			    // Every column is copied, the primary key included, so the new row keeps the same
			    // CktGUID and later syncs match it to its source.
			    Circuits newRow = AddNew();
			    foreach(var col in original.es.Meta.Columns)
				newRow.SetColumn(col.PropertyName, original.GetColumn(col.PropertyName));
			}
		    }
		    
		    if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
		    {
			i = 0;
			foreach (Circuits add in addToThatList)
			{
			    Circuits original = add as Circuits;

			    if(syncProgressHandler != null) syncProgressHandler(this, new DALProgressEventArgs(addToThatList.Count, i++, "Adding Items in That"));

			    // Same copy into the incoming collection, keeping the key.
			    Circuits newRow = IncomingCollection.AddNew();
			    foreach(var col in original.es.Meta.Columns)
				newRow.SetColumn(col.PropertyName, original.GetColumn(col.PropertyName));
			}
		    }

		    // Updates

		    if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
		    {
			i = 0;
			foreach (Circuits update in replaceInThisList)
			{
			    Circuits original = update;

			    if(syncProgressHandler != null) syncProgressHandler(this, new DALProgressEventArgs(replaceInThisList.Count, i++, "Replacing Items in This"));

			    // The row exists here because its key came from this collection's dictionary; key
			    // columns are skipped since they already match.
			    Circuits newRow = this.FindByPrimaryKey(original.CktGUID.Value);
			    foreach(var col in original.es.Meta.Columns)
			    {
				if(!col.IsInPrimaryKey)
				    newRow.SetColumn(col.PropertyName, original.GetColumn(col.PropertyName));
			    }
			}
		    }
		    
		    if (syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
		    {
			i = 0;
			foreach (Circuits update in replaceInThatList)
			{
			    Circuits original = update;

			    if(syncProgressHandler != null) syncProgressHandler(this, new DALProgressEventArgs(replaceInThatList.Count, i++, "Replacing Items in That"));

			    // Mirror of the local update: the incoming row with the same key receives all
			    // non-key columns.
			    Circuits newRow = IncomingCollection.FindByPrimaryKey(original.CktGUID.Value);
			    foreach(var col in original.es.Meta.Columns)
			    {
				if(!col.IsInPrimaryKey)
				    newRow.SetColumn(col.PropertyName, original.GetColumn(col.PropertyName));
			    }
			}
		    }

		    // conflicts

		    i = 0;

		    // Conflicts are copied whenever a conflict collection is supplied, whatever the
		    // directive. Rows already marked deleted above give their original values, since their
		    // current values are no longer the ones to keep. Each conflict collection is saved
		    // right away, before the two main collections.
		    if (conflictHereCollection != null)
		    {
			foreach (Circuits conflict in thisConflictsList)
			{
			    Circuits original = conflict;

			    if(syncProgressHandler != null) syncProgressHandler(this, new DALProgressEventArgs(thisConflictsList.Count, i++, "Updating Conflicts Tables"));

			    Circuits newRow = conflictHereCollection.AddNew();
			    foreach(var col in original.es.Meta.Columns)
				newRow.SetColumn(col.PropertyName, original.es.IsDeleted ? original.GetOriginalColumnValue(col.PropertyName) : original.GetColumn(col.PropertyName));
			}

			conflictHereCollection.Save();
		    }

		    i = 0;

		    if (conflictThereCollection != null)
		    {
			foreach (Circuits conflict in thatConflictsList)
			{
			    Circuits original = conflict;

			    if(syncProgressHandler != null) syncProgressHandler(this, new DALProgressEventArgs(thatConflictsList.Count, i++, "Updating Conflicts Tables"));

			    Circuits newRow = conflictThereCollection.AddNew();
			    foreach(var col in original.es.Meta.Columns)
				newRow.SetColumn(col.PropertyName, original.es.IsDeleted ? original.GetOriginalColumnValue(col.PropertyName) : original.GetColumn(col.PropertyName));
			}

			conflictThereCollection.Save();
		    }

		    // Set on both sides so the overridden Save keeps the copied timestamps; cleared again
		    // once both saves have finished.
		    this.isSyncSave = true;
		    IncomingCollection.isSyncSave = true;

		    // Only a collection with pending changes is saved; each Save also saves its tombstones
		    // first.
		    if (this.IsDirty )
			this.Save();

		    if (IncomingCollection.IsDirty )
			IncomingCollection.Save();

		    this.isSyncSave = false;
		    IncomingCollection.isSyncSave = false;

		    stopwatch.Stop();
		    Console.WriteLine("Elapsed Time = " + stopwatch.Elapsed.ToString());

		    // The final progress event uses fixed totals rather than any list count.
		    if (syncProgressHandler != null) syncProgressHandler(this, new DALProgressEventArgs(10, 0, "Done"));
		    // Clears the stored queries so the next load on either collection starts from a fresh
		    // query.
		    this.QueryReset();
		    IncomingCollection.QueryReset();

		    // Reports this collection's count, or the incoming count when this one is empty.
		    stats.FinalRecordCount = this.Count != 0 ? this.Count : IncomingCollection.Count;
		    stats.ElapsedTime = stopwatch.Elapsed;
		    return stats;
		}
		
		
	    /// <summary>
	    /// Tombstones are saved first. Any failure while saving them is passed on, so the main save
	    /// does not go ahead.
	    /// </summary>
	    public override void Save()
	    {
		// Tombstones are saved before the rows; the catch rethrows unchanged, so a failure here
		// stops the method before any row is saved.
		try
		{
		    this.GetTombstonesCollection().Save();
		}
		catch(Exception)
		{ throw; }

		// Outside a sync pass, every modified or dirty row gets a new ModifiedOn and every added
		// row gets CreatedOn; each DateTime.Now is read separately, so the two stamps on one row
		// can differ slightly.
		if (!this.isSyncSave)
		{
		    foreach (Circuits item in this)
		    {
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

	    /// <summary>
	    /// Pending tombstone changes are discarded before reloading, so tombstones and reloaded
	    /// rows do not disagree.
	    /// </summary>
	    public override bool LoadAll()
	    {
		this.GetTombstonesCollection().RejectChanges();
		return base.LoadAll();
	    }

	    /// <summary>
	    /// Tombstone changes are rolled back together with the row changes.
	    /// </summary>
	    public override void RejectChanges()
	    {
		this.GetTombstonesCollection().RejectChanges();
		base.RejectChanges();
	    }
	    
	    /// <summary>
	    /// Reloads the collection, then maps each CktGUID to its entity. A row with a null key
	    /// makes Value throw, and a duplicate key makes Add throw.
	    /// </summary>
	    public Dictionary<Guid, Circuits> GetDictionary()
	    {
		this.LoadAll();

		Dictionary<Guid, Circuits> dct = new Dictionary<Guid, Circuits>();

		foreach (Circuits item in this)
		{
		    dct.Add(item.CktGUID.Value, item);
		}

		return dct;
	    }
    }
	
}
