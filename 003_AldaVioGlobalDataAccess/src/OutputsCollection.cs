using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;


namespace AldaVio.GlobalDataAccess
{
	/// <summary>
	/// Encapsulates a collection of <see cref="Outputs" /> objects.
	/// </summary>
	[Serializable]
	[XmlType("OutputsCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class OutputsCollection : esOutputsCollection, 
									IEnumerable<Outputs>
	{
		private OutputsQuery query;

		/// <summary>
		/// Initializes a new instance of the <see cref="OutputsCollection"/> class.
		/// </summary>
		public OutputsCollection()
		{
		}

        public static implicit operator List<Outputs>(OutputsCollection coll)
        {
            List<Outputs> list = new List<Outputs>();
            
            foreach (Outputs emp in coll)
                list.Add(emp);
            
            return list;
        }	
		
		
	
		/// <summary>
		/// Gets a <see cref="EntitySpaces.Interfaces.IMetadata" /> object containing metadata about this collection.
		/// </summary>
		/// <value>
		/// A type safe <see cref="EntitySpaces.Interfaces.IMetadata" /> instance
		/// containing useful metadata about this collection.
		/// </value>
		protected override EntitySpaces.Interfaces.IMetadata Meta 
		{ 
			get
			{
				return OutputsMetadata.Meta();
			}
		}
		
		
		
		#region Dynamic Query Methods
		
		/// <summary>
		/// Gets a <see cref="EntitySpaces.Interfaces.esDynamicQuery" /> object that you can use to customize ad-hoc queries.
		/// </summary>
		/// <returns>
		/// An instance of the <see cref="OutputsQuery " /> class
		/// </returns>
		/// <seealso cref="OutputsQuery "/>
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{ 
			if(this.query == null)
			{	
				this.query = new OutputsQuery();
				this.InitQuery(query);
			}
			return this.query;
		}		
		
		#endregion
		
		override protected esEntity CreateEntityForCollection(DataRow row)
		{									 
			return new Outputs(row);
		}

		/// <summary>
		/// Creates an `eSEntity` instance based on mapping. Called by the Query Engine.
		/// </summary>
		/// <returns>An instance of an `eSEntity`</returns>
		override protected esEntity CreateEntity()
		{									 
			return new Outputs();
		}
		
		#region Query Logic

		/// <summary>
		/// Gets the query object that can be customized and used to fetch this collection from the database.
		/// </summary>
		/// <value>A <see cref="OutputsQuery" /> object that has the raw SQL that will be used to fetch data.</value>
		/// <seealso cref="OutputsQuery "/>
        [BrowsableAttribute( false )]
        public OutputsQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new OutputsQuery();
					InitQuery(query);
				}

				return query;
			}
		}

        /// <summary>
        /// (Re)Sets the Outputs.Query property so that new database requeries can be performed.
		///   Normally not required.
        /// </summary>
        public void QueryReset()
        {
            this.query = null;
		}
		
		/// <summary>
		/// Loads this collection using the given query.
		/// </summary>
		/// <param name="query">A OutputsQuery object that has been initialized with the necessary query parameters.</param>
		/// <returns>true if the Load was successful.</returns>
		public  bool Load(OutputsQuery query)
		{
			this.query = query;
		
			// InitQuery runs on the caller's query so it is bound to this collection before Load;
			// Query then returns that same object.
			InitQuery(this.query);
			return Query.Load();
		}	
		#endregion			

        /// <summary>
        /// Adds a new entity to the collection.
        /// </summary>
        /// <returns>An instance of the added <see cref="Outputs" />.</returns>
        public new Outputs AddNew()
        {
            return base.AddNewEntity() as Outputs;
        }				
		
		#region Find By Primary Key

        /// <returns>An instance of <see cref="Outputs"/>.</returns>
	    public new Outputs FindByPrimaryKey(System.Guid outputGUID)
        {
            return base.FindByPrimaryKey(outputGUID) as Outputs;
        }
        
        #endregion
        
        

		#region IEnumerable<Outputs> Members

		IEnumerator<Outputs> IEnumerable<Outputs>.GetEnumerator()
		{
			foreach(object obj in (System.Collections.IEnumerable)this)
			{
				// The as cast yields null for any element that is not an Outputs rather than
				// throwing.
				yield return obj as Outputs;
			}
		}
	
		#endregion
		
		public event DALSyncProgressHandler SyncProgress;	
		
		OutputsTombstonesCollection tombstonesCollection;
		public OutputsTombstonesCollection GetTombstonesCollection()
		{
            if(this.tombstonesCollection == null)
            {
				// i want the tombstones on the same connection
				this.tombstonesCollection = new OutputsTombstonesCollection();
				// The tombstones share this collection's connection, so tombstone and record
				// changes go to the same database.
				this.tombstonesCollection.es.Connection = this.es.Connection;
            }

            return this.tombstonesCollection;
		}
		bool isSyncSave = false;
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
		/// Compares this collection ("here") with IncomingCollection ("there") using tombstones and
		/// ModifiedOn, applies the changes allowed by syncDirection, records conflicts, saves both
		/// sides and returns counts. Both collections and their tombstones are fully reloaded
		/// first.
		/// </summary>
		public SyncStats Sync(OutputsCollection IncomingCollection,
		                      SyncDirection syncDirection,
		                      ConflictDirective conflictDirective,
		                      OutputsCollection conflictHereCollection,
		                      OutputsCollection conflictThereCollection)
		{
			Stopwatch sw = new Stopwatch();
			sw.Start();
			
			SyncStats stats = new SyncStats();
			
			stats.CollectionName = this.es.Destination;
			
			//incoming collection needs to be passed in
			if(IncomingCollection == null)
				throw new NullReferenceException("IncomingCollection cannot be null");
			
			//if we are moving data there was no incoming data NoForward
			if(syncDirection == SyncDirection.Import && !IncomingCollection.LoadAll()
				&& !IncomingCollection.GetTombstonesCollection().LoadAll())
				return stats;
			
			//if we got no conflict this and no differences then there is no sync needed NoForward
			if(conflictHereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
				return stats;
			
			//if we got no conflict collection there and no differences then there is no sync needed NoBackward
			if(conflictThereCollection == null && conflictDirective == ConflictDirective.CopyToCoflictdb)
				return stats;
			
			//first raise progress event -> beginning scan of collection
			if(this.SyncProgress != null)
				SyncProgress(this, new DALProgressEventArgs(this.Count,  0, "Beginning Sync Scan"));
			
			
			
			//start by getting the collection of rows that need to be deleted FromThis
            List<Outputs> ThisDeleteList = new List<Outputs>();
            
            //next by getting the collection of rows that need to be deleted FromThat
            List<Outputs> ThatDeleteList = new List<Outputs>();
            
            //next by getting the collection of rows that need to be added ToThis
            List<Outputs> AddToThisList = new List<Outputs>();
            
            //next by getting the collection of rows that need to be added ToThat
            List<Outputs> AddToThatList = new List<Outputs>();
            
            //next by getting the collection of rows that need to be updated FromThis
            List<Outputs> ReplaceInThisList = new List<Outputs>();
            
            //next by getting the collection of rows that need to be updated FromThat
            List<Outputs> ReplaceInThatList = new List<Outputs>();
            
            //next by getting the collection of rows that need in conflict within This
            List<Outputs> ConflictsHere = new List<Outputs>();
            
            //next by getting the collection of rows that need in conflict within That
            List<Outputs> ConflictsThere = new List<Outputs>();
            
            // GetDictionary calls LoadAll, so any unsaved edits in either collection are discarded
            // by the reload before comparison.
            Dictionary<Guid, Outputs> dictionaryOfThis	= this.GetDictionary();
            Dictionary<Guid, Outputs> dictionaryOfThat	= IncomingCollection.GetDictionary();
            
            OutputsTombstonesCollection tombThis = this.GetTombstonesCollection();
            OutputsTombstonesCollection tombThat = IncomingCollection.GetTombstonesCollection();
            
            // Resetting the cached queries makes LoadAll read every tombstone instead of reusing
            // an earlier filtered query.
            tombThis.QueryReset();
            tombThat.QueryReset();
            
            tombThis.LoadAll();
            tombThat.LoadAll();
            
            // Tombstones from both sides are applied to both sides, so a record deleted in either
            // database is deleted in both.
            foreach(OutputsTombstones tomb in tombThis)
            {
				if(tomb.DeletedPK != null)
            	{
					if(dictionaryOfThis.ContainsKey(tomb.DeletedPK.Value))
					{
						//if timestamp that is greater then timestamp this -> conflict
						if(dictionaryOfThis[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate)
						{
							ConflictsHere.Add(dictionaryOfThis[tomb.DeletedPK.Value]);
						}
						//delete this from this
						ThisDeleteList.Add(dictionaryOfThis[tomb.DeletedPK.Value]);
						// Removing the key keeps deleted records out of the add and replace passes
						// below, and stops a second tombstone for the same key from listing it
						// again.
						dictionaryOfThis.Remove(tomb.DeletedPK.Value);
					}
					
					if(dictionaryOfThat.ContainsKey(tomb.DeletedPK.Value))
					{
						//if timestamp that is greater then timestamp this -> conflict
						if(dictionaryOfThat[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate)
						{
							ConflictsThere.Add(dictionaryOfThat[tomb.DeletedPK.Value]);
						}
						//delete this from thaat
						ThatDeleteList.Add(dictionaryOfThat[tomb.DeletedPK.Value]);
						dictionaryOfThat.Remove(tomb.DeletedPK.Value);
					}
            	}

            }
            
            
            foreach(OutputsTombstones tomb in tombThat)
            {
				if(tomb.DeletedPK != null)
            	{
					if(dictionaryOfThis.ContainsKey(tomb.DeletedPK.Value))
					{
						//if timestamp that is greater then timestamp this
						if(dictionaryOfThis[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate)
						{
							ConflictsHere.Add(dictionaryOfThis[tomb.DeletedPK.Value]);
						}
						//delete this from this
						ThisDeleteList.Add(dictionaryOfThis[tomb.DeletedPK.Value]);
						dictionaryOfThis.Remove(tomb.DeletedPK.Value);
					}
					
					if(dictionaryOfThat.ContainsKey(tomb.DeletedPK.Value))
					{
						//if timestamp that is greater then timestamp this
						if(dictionaryOfThat[tomb.DeletedPK.Value].ModifiedOn > tomb.DeletedDate)
						{
							ConflictsThere.Add(dictionaryOfThat[tomb.DeletedPK.Value]);
						}
						//delete this from thaat
						ThatDeleteList.Add(dictionaryOfThat[tomb.DeletedPK.Value]);
						dictionaryOfThat.Remove(tomb.DeletedPK.Value);
					}
            	}
            }


			foreach(KeyValuePair<Guid, Outputs> kvp in dictionaryOfThis)
			{
				// A key present only here is added there; because deleted keys were removed above,
				// this only covers records created since the last sync.
				if(!(dictionaryOfThat.ContainsKey(kvp.Key)))
					AddToThatList.Add(kvp.Value);

				if(dictionaryOfThat.ContainsKey(kvp.Key))
				{
					if(dictionaryOfThis[kvp.Key].ModifiedOn > dictionaryOfThat[kvp.Key].ModifiedOn)
						if(((DateTime)dictionaryOfThis[kvp.Key].ModifiedOn - (DateTime)dictionaryOfThat[kvp.Key].ModifiedOn).TotalSeconds > 1)
							ReplaceInThatList.Add(dictionaryOfThis[kvp.Key]);
				}
			}

			foreach(KeyValuePair<Guid, Outputs> kvp in dictionaryOfThat)
			{
				if(!(dictionaryOfThis.ContainsKey(kvp.Key)))
					AddToThisList.Add(kvp.Value);

				if(dictionaryOfThis.ContainsKey(kvp.Key))
				{
					if(dictionaryOfThat[kvp.Key].ModifiedOn > dictionaryOfThis[kvp.Key].ModifiedOn)
						if(((DateTime)dictionaryOfThat[kvp.Key].ModifiedOn - (DateTime)dictionaryOfThis[kvp.Key].ModifiedOn).TotalSeconds > 1)
							ReplaceInThisList.Add(dictionaryOfThat[kvp.Key]);
				}
			}

			stats.CollectionName = this.es.Destination;
			
			stats.RecordsAddedHere		= AddToThisList.Count;
			stats.RecordsAddedThere		= AddToThatList.Count;
			stats.RecordsConflictingHere	= ConflictsHere.Count;
			stats.RecordsConflictingThere	= ConflictsThere.Count;
			stats.RecordsDeletedHere		= ThisDeleteList.Count;
			stats.RecordsDeletedThere		= ThatDeleteList.Count;
			stats.RecordsUpdatedHere		= ReplaceInThisList.Count;
			stats.RecordsUpdatedThere	= ReplaceInThatList.Count;
			
			stats.SyncDirection = syncDirection;

			Console.WriteLine("ThisDeleteList = " + ThisDeleteList.Count);
			Console.WriteLine("ThatDeleteList = " + ThatDeleteList.Count);
			Console.WriteLine("AddToThisList = " + AddToThisList.Count);
			Console.WriteLine("AddToThatList = " + AddToThatList.Count);
			Console.WriteLine("ReplaceinThisList = " + ReplaceInThisList.Count);
			Console.WriteLine("ReplaceInThatList = " + ReplaceInThatList.Count);
			Console.WriteLine("ConflictsThis = " + ConflictsHere.Count);
			Console.WriteLine("ConflictsThat = " + ConflictsThere.Count);
			
			  Console.WriteLine("Elapsed Time to scan for changes = " + sw.Elapsed.ToString());
				
				int counter = 0;
				// Deletions are only marked here and go to the database in the Save calls at the
				// end.
				if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
				{
					foreach(Outputs obj in ThisDeleteList)
					{
                        obj.MarkAsDeleted();
					}
				}
				
				if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
				{
					foreach(Outputs obj in ThatDeleteList)
					{
						 obj.MarkAsDeleted();
					}
				}
				
				counter = 0;
				if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
				{
					foreach(Outputs recToAddToThis in AddToThisList)
					{
						
						if(this.SyncProgress != null)
							SyncProgress(this, new DALProgressEventArgs(AddToThisList.Count, counter++, "Adding Items in This"));	
						
						Outputs emp = this.AddNew();
						
						foreach(esColumnMetadata colMd in recToAddToThis.es.Meta.Columns)
						{
							// Every column is copied, the key included, so the new row keeps the
							// same OutputGUID on both sides.
							emp.SetColumn(colMd.PropertyName, recToAddToThis.GetColumn(colMd.PropertyName));
						}
					}
				}
				
				if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
				{
					counter = 0;
					foreach(Outputs recToAddToThat in AddToThatList)
					{
						if(this.SyncProgress != null)
							SyncProgress(this, new DALProgressEventArgs(AddToThatList.Count, counter++, "Adding Items in That"));	
						
						// A record is only exported when its equipment row exists in the target
						// database; otherwise it is skipped silently, still counted in
						// RecordsAddedThere.
						EquipmentCollection ec = new EquipmentCollection();
						ec.es.Connection.Name = IncomingCollection.es.Connection.Name;
						ec.Query.Where(ec.Query.EquipmentGUID == recToAddToThat.FkEquipment);
						if(ec.Query.Load())
						{
							Outputs emp = IncomingCollection.AddNew();
							
							foreach(esColumnMetadata colMd in recToAddToThat.es.Meta.Columns)
							{
								emp.SetColumn(colMd.PropertyName, recToAddToThat.GetColumn(colMd.PropertyName));
							}
						}
					}
				}
				
				if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Import)
				{
					counter = 0;
					foreach(Outputs recToReplaceInThis in ReplaceInThisList)
					{
						if(this.SyncProgress != null)
							SyncProgress(this, new DALProgressEventArgs(ReplaceInThisList.Count, counter++, "Replacing Items in This"));	
						
						Outputs emp = this.FindByPrimaryKey(recToReplaceInThis.OutputGUID.Value);
						foreach(esColumnMetadata colMd in recToReplaceInThis.es.Meta.Columns)
						{
							// The key is skipped because the row was found by that key and must
							// keep it.
							if(colMd.IsInPrimaryKey == false)
								emp.SetColumn(colMd.PropertyName, recToReplaceInThis.GetColumn(colMd.PropertyName));
						}
					}
				}
				
				if(syncDirection == SyncDirection.Bidirectional || syncDirection == SyncDirection.Export)
				{
					counter = 0;
					foreach(Outputs recToReplaceInThat in ReplaceInThatList)
					{
						if(this.SyncProgress != null)
							SyncProgress(this, new DALProgressEventArgs(ReplaceInThatList.Count, counter++, "Replacing Items in That"));	
						
						Outputs emp = IncomingCollection.FindByPrimaryKey(recToReplaceInThat.OutputGUID.Value);
						foreach(esColumnMetadata colMd in recToReplaceInThat.es.Meta.Columns)
						{
							if(colMd.IsInPrimaryKey == false)
								emp.SetColumn(colMd.PropertyName, recToReplaceInThat.GetColumn(colMd.PropertyName));
						}
					}
				}
				counter = 0;
				if(conflictHereCollection != null)
				{
					foreach(Outputs recInConflictHere in ConflictsHere)
					{
						
						if(this.SyncProgress != null)
							SyncProgress(this, new DALProgressEventArgs(ConflictsHere.Count, counter++, "Updating Conflicts Tables"));	
						
						
						Outputs emp = conflictHereCollection.AddNew();
						
						foreach(esColumnMetadata colMd in recInConflictHere.es.Meta.Columns)
						{
							emp.SetColumn(colMd.PropertyName, recInConflictHere.es.IsDeleted ? recInConflictHere.GetOriginalColumnValue(colMd.PropertyName) : recInConflictHere.GetColumn(colMd.PropertyName));
						}
					}
					
					conflictHereCollection.Save();
				}
				
				counter = 0;
				if(conflictThereCollection != null)
				{
					foreach(Outputs recInConflictThere in ConflictsThere)
					{
						if(this.SyncProgress != null)
							SyncProgress(this, new DALProgressEventArgs(ConflictsThere.Count, counter++, "Updating Conflicts Tables"));	

						Outputs emp = conflictThereCollection.AddNew();

						foreach(esColumnMetadata colMd in recInConflictThere.es.Meta.Columns)
						{
							emp.SetColumn(colMd.PropertyName, recInConflictThere.es.IsDeleted ? recInConflictThere.GetOriginalColumnValue(colMd.PropertyName) : recInConflictThere.GetColumn(colMd.PropertyName));
						}
					}
					conflictThereCollection.Save();
				}
				
				// The flag makes Save keep the copied ModifiedOn and CreatedOn values; restamping
				// them with the current time would make the rows look newer and send them back on
				// the next sync.
				this.isSyncSave = true;
				IncomingCollection.isSyncSave = true;
				if(this.IsDirty)
					this.Save();
				
				if(IncomingCollection.IsDirty)
					IncomingCollection.Save();
				
				// The flag is not reset if a Save throws, so later saves would then skip
				// timestamping.
				this.isSyncSave = false;
				IncomingCollection.isSyncSave = false;

				sw.Stop();

				Console.WriteLine("Elapsed Time = " + sw.Elapsed.ToString());
				if(this.SyncProgress != null)
					SyncProgress(this, new DALProgressEventArgs(10,  0, "Done"));
				
				this.QueryReset();
			IncomingCollection.QueryReset();
			
			// The count falls back to the incoming side when this collection is empty, e.g. an
			// export from a side with no rows.
			stats.FinalRecordCount		= this.Count != 0 ? this.Count : IncomingCollection.Count;
			
			stats.ElapsedTime = sw.Elapsed;
			
			return stats;
		}
		
		public override void Save ()
		{
			try
			{
			// Tombstones are saved first and a failure is rethrown, so records are not saved
			// without them.
			this.GetTombstonesCollection().Save();
			}
			catch(System.Exception)
			{
				throw;
			}
			
			if(!this.isSyncSave)
			{
				foreach(Outputs rec in this)				
				{
					// Any change sets ModifiedOn to local time, which is what Sync compares;
					// CreatedOn is set only for new rows.
					if(rec.es.IsModified)
						rec.ModifiedOn = DateTime.Now;
					
					if(rec.es.IsDirty)
						rec.ModifiedOn = DateTime.Now;
					
					if(rec.es.IsAdded)
						rec.CreatedOn = DateTime.Now;
				}
			}
			base.Save();
		}
		
		public override bool LoadAll ()
		{
			// Pending tombstone changes are discarded on reload so they cannot be saved against
			// rows no longer shown.
			this.GetTombstonesCollection().RejectChanges();
			return base.LoadAll();
		}
		
		public override void RejectChanges ()
		{
			this.GetTombstonesCollection().RejectChanges();
			base.RejectChanges();
		}
		
		public Dictionary<Guid, Outputs> GetDictionary()
		{
			this.LoadAll();
			Dictionary<Guid, Outputs> d = new Dictionary<Guid, Outputs>();
			
			foreach(Outputs emp in this)
			{
				// Rows with a null OutputGUID throw here, as do duplicate keys; the collection is
				// reloaded first, so the dictionary reflects the database, not unsaved edits.
				d.Add(emp.OutputGUID.Value, emp);
			}

			return d;
			
		}
	}
}
