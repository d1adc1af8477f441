/*
 * Wraps one sales master row as an entity and adds behaviour on top of the generated base class.
 * It records a tombstone when the entity is deleted, and it lazily loads its child SalesRowData
 * collection and its parent ProjectInfo. Around a save, it copies keys between this entity and
 * those related objects. The child collection is registered as a post-save object, so
 * ApplyPostSaveKeys can stamp this entity's GUID into newly added rows. The parent is registered
 * as a pre-save object, so ApplyPreSaveKeys can copy its key into ProjectID. Query state lives in
 * a private field that the dynamic loading path resets on each call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("SalesMasterData ({SalesMasterGUID})")]
	public class SalesMasterData : esSalesMasterData
	{
		#region Foreign Keys
		/// <summary>
		/// Queues a tombstone row for this GUID before base deletion, but only when the entity sits
		/// in a SalesMasterDataCollection; a standalone entity gets plain base deletion.
		/// </summary>
		public override void MarkAsDeleted()
		{
			SalesMasterDataCollection col = ((SalesMasterDataCollection)this.Collection);
			if(col != null)//if it has no collection then simply un-necessary to mark that the object is deleted
			{

				SalesMasterDataTombstonesCollection tomb = col.GetTombstonesCollection(); ;
				// A separate collection used only to probe the database, sharing the tombstone
				// collection's connection so the lookup hits the same database.
				SalesMasterDataTombstonesCollection tombMaster = new SalesMasterDataTombstonesCollection();
				tombMaster.es.Connection = tomb.es.Connection;
				//Check if there is already a record in database then no need to add
				//else add a record
				tombMaster.Query.Where(tombMaster.Query.DeletedPK == this.SalesMasterGUID);
				if (tombMaster.Query.Load()==false)//if there is a record in Tombstone table already, then no need to add one
				{
					// The new row goes into the collection returned by GetTombstonesCollection,
					// not the probe collection, and DeletedDate uses local time.
					SalesMasterDataTombstones tn = tomb.AddNew(); ;
					tn.DeletedDate = DateTime.Now;
					tn.DeletedPK = this.SalesMasterGUID;
					Console.WriteLine("Added Tombstone");
				}
			}

			// Runs whether or not a tombstone was added.
			base.MarkAsDeleted();
		}
		#endregion
		[System.Xml.Serialization.XmlIgnore]
		public SalesRowDataCollection SalesRowDataCollectionByFKMaster
		{
			// Built once per entity with the same connection name and registered as post-save, so
			// rows added to it later get FKMaster filled by ApplyPostSaveKeys.
			get
			{
				if(_SalesRowDataCollectionByFKMaster == null)
				{
					_SalesRowDataCollectionByFKMaster = new SalesRowDataCollection();
					_SalesRowDataCollectionByFKMaster.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("SalesRowDataCollectionByFKMaster", _SalesRowDataCollectionByFKMaster);
					
					// SalesMasterGUID is a Guid?, and Equals(null) is true when it has no value,
					// so a keyless entity gets an empty, unloaded collection.
					if(!this.SalesMasterGUID.Equals(null))
					{
						_SalesRowDataCollectionByFKMaster.Query.Where(_SalesRowDataCollectionByFKMaster.Query.FKMaster == this.SalesMasterGUID);
						_SalesRowDataCollectionByFKMaster.Query.Load();
					
						// Auto-hookup Foreign Keys
						_SalesRowDataCollectionByFKMaster.fks.Add("FK_Master", this.SalesMasterGUID);
					}
				}
				return _SalesRowDataCollectionByFKMaster;
			}
			
			set
			{
				// Only null is accepted; it drops the cached collection and its post-save
				// registration, so the next get reloads from the database.
				if (value != null) throw new Exception("'value' Must be null");
				if(_SalesRowDataCollectionByFKMaster != null)
				{
					this.RemovePostSave("SalesRowDataCollectionByFKMaster");
					_SalesRowDataCollectionByFKMaster = null;
					this.OnPropertyChanged("SalesRowDataCollectionByFKMaster");
				}
			} 
		}

		private SalesRowDataCollection _SalesRowDataCollectionByFKMaster;

		[System.Xml.Serialization.XmlIgnore]
		
		public ProjectInfo UpToProjectInfoByProjectID
		{
			get
			{
				// Returns null while ProjectID is unset; otherwise loads the parent once and
				// registers it as pre-save.
				if (_UpToProjectInfoByProjectID == null && ProjectID != null)
				{
					_UpToProjectInfoByProjectID = new ProjectInfo();
					_UpToProjectInfoByProjectID.es.Connection.Name = this.es.Connection.Name;
					this.SetPreSave("UpToProjectInfoByProjectID", _UpToProjectInfoByProjectID);
				
					_UpToProjectInfoByProjectID.Query.Where(_UpToProjectInfoByProjectID.Query.ProejctInfoGUID == this.ProjectID);
					_UpToProjectInfoByProjectID.Query.Load();
				}

				return _UpToProjectInfoByProjectID;
			}
			
			set
			{
				// Computing changed before ProjectID is assigned matters because the ProjectID
				// setter nulls the cached field. ProjectID must also be set before the field is
				// stored, or that setter would wipe the new parent.
				this.RemovePreSave("UpToProjectInfoByProjectID");

				bool changed = _UpToProjectInfoByProjectID != value;

				if(value == null)
				{
					this.ProjectID = null;
					_UpToProjectInfoByProjectID = null;
				}
				else
				{
					this.ProjectID = value.ProejctInfoGUID;
					_UpToProjectInfoByProjectID = value;
					this.SetPreSave("UpToProjectInfoByProjectID", _UpToProjectInfoByProjectID);
				}
				
				if(changed)
				{
					this.OnPropertyChanged("UpToProjectInfoByProjectID");
				}
			}
		}
		#region Cascades

		override protected List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> coll = new List<esPropertyDescriptor>();
			
			coll.Add(new esPropertyDescriptor(this, "SalesRowDataCollectionByFKMaster", typeof(SalesRowDataCollection), new SalesRowData()));


			return coll;

		}

		override protected void ApplyPreSaveKeys()
		{
			// Deleted entities keep their key, and live ones take whatever key the parent holds at
			// save time.
			if (!this.es.IsDeleted && this._UpToProjectInfoByProjectID != null)
			{
				this.ProjectID = this._UpToProjectInfoByProjectID.ProejctInfoGUID;
			}
		}

		/// <summary>
		/// Called after the Save method to ensure that any newly added entities
		/// have key properties that match the primary key of the newly added entity.
		/// </summary>
		override protected void ApplyPostSaveKeys()
		{
			if(this._SalesRowDataCollectionByFKMaster != null)
			{
				foreach(SalesRowData obj in this._SalesRowDataCollectionByFKMaster)
				{
					// Only rows added since load get the master GUID; already stored rows keep
					// their FKMaster.
					if(obj.es.IsAdded)
					{
						obj.FKMaster = this.SalesMasterGUID;
					}
				}
			}
		}

		override protected void ApplyPostOneSaveKeys()
		{
		}

		#endregion

		public SalesMasterData()
		{
		}

		public SalesMasterData(DataRow row)
			: base(row)
		{
		}


		#region Query Logic

		protected override IMetadata Meta
		{
			get
			{
				return SalesMasterDataMetadata.Meta();
			}
		}

		protected override esSalesMasterDataQuery GetDynamicQuery()
		{
			// A fresh query is started on each call, so conditions from an earlier load do not
			// carry over.
			this.QueryReset();
			// Always null after QueryReset, so each call builds and wires a new query.
			if (this.query == null)
			{
				this.query = new SalesMasterDataQuery();
				this.InitQuery(query);
			}
			return this.query;
		}

		[BrowsableAttribute( false )]
		public SalesMasterDataQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new SalesMasterDataQuery();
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
		/// Replaces the held query with the caller's one and wires its load delegate and
		/// connection. The Query property then returns that same object, so this returns its Load
		/// result.
		/// </summary>
		public bool Load(SalesMasterDataQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return Query.Load();
		}

		private SalesMasterDataQuery query;
		#endregion

	}
}
