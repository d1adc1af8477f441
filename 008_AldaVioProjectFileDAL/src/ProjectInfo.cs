/*
 * Defines the ProjectInfo entity over the 'ProjectInfo' table and gives it six lazily loaded child
 * collections: account info, drawings, revisions, sales master data, to-do lists and work orders.
 * Each child getter builds its collection once and hands it to SetPostSave so it is saved with
 * this entity. When ProejctInfoGUID is set, the getter also loads the rows whose foreign key
 * matches it. After a save, ApplyPostSaveKeys copies ProejctInfoGUID into every newly added child
 * row. MarkAsDeleted adds a tombstone row to the owning collection's tombstone list before
 * deferring to the base deletion.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'ProjectInfo' table
	/// </summary>
	
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("ProjectInfo ({ProejctInfoGUID})")]
	public class ProjectInfo : esProjectInfo
	{
		/// <summary>
		/// Backing caches for the child collections; each stays null until its property is first
		/// read, and ApplyPostSaveKeys skips any that are still null.
		/// </summary>
		private AldaVio.ProjectFile.DAL.AccountInfoCollection _AccountInfoCollectionByProjectID;
		private AldaVio.ProjectFile.DAL.DrawingsCollection _DrawingsCollectionByProjectID;
		private AldaVio.ProjectFile.DAL.ProjectRevisionsCollection _ProjectRevisionsCollectionByProjectID;
		private AldaVio.ProjectFile.DAL.SalesMasterDataCollection _SalesMasterDataCollectionByProjectID;
		private AldaVio.ProjectFile.DAL.TodoListCollection _TodoListCollectionByProjectID;
		private AldaVio.ProjectFile.DAL.WorkOrderCollection _WorkOrderCollectionByFKProjectGUID;
		/// <summary>
		/// Cached query shared by Query, GetDynamicQuery, Load and QueryReset; whichever of them
		/// runs last decides which query object is current.
		/// </summary>
		private ProjectInfoQuery query;

		/// <summary>
		/// Collection of AccountInfo
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public AldaVio.ProjectFile.DAL.AccountInfoCollection AccountInfoCollectionByProjectID
		{
			get
			{
				// The collection is built only once, so rows added to it stay in memory until the
				// setter clears it with null.
				if(_AccountInfoCollectionByProjectID == null)
				{
					_AccountInfoCollectionByProjectID = new AldaVio.ProjectFile.DAL.AccountInfoCollection();
					// The child uses the same named connection as this entity, so its load and
					// save go to the same database.
					_AccountInfoCollectionByProjectID.es.Connection.Name = this.es.Connection.Name;
					// Registers the collection under the property's name; the setter removes it by
					// that same name, so both strings must stay equal.
					this.SetPostSave("AccountInfoCollectionByProjectID", _AccountInfoCollectionByProjectID);
				
					// For an entity with no key yet, for example a new unsaved project, the
					// collection stays empty and is neither loaded nor given a foreign-key hookup.
					if (ProejctInfoGUID != null)
					{
						// Filters on the child's ProjectID column equal to this entity's key;
						// conditions accumulate on the collection's query before Load runs.
						_AccountInfoCollectionByProjectID.Query.Where(_AccountInfoCollectionByProjectID.Query.ProjectID == ProejctInfoGUID);
						_AccountInfoCollectionByProjectID.Query.Load();

						// Auto-hookup FKs
						_AccountInfoCollectionByProjectID.fks.Add("ProjectID", this.ProejctInfoGUID);
					}
				}

				return _AccountInfoCollectionByProjectID;
			}
			
			// Only null is accepted, and it discards the cached collection and its post-save
			// registration so the next get builds and reloads a new one; any other value throws.
			set
			{
				if(value != null) throw new Exception("'value' Must be null");
			
				// If nothing is cached, clearing does nothing and raises no property-changed
				// notification.
				if(_AccountInfoCollectionByProjectID != null) 
 				{ 
 					this.RemovePostSave("AccountInfoCollectionByProjectID"); 
					_AccountInfoCollectionByProjectID = null;
					
					this.OnPropertyChanged("AccountInfoCollectionByProjectID");
				}
			} 			
		}
		
		/// <summary>
		/// Collection of DrawingsCollectionByProjectID
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public AldaVio.ProjectFile.DAL.DrawingsCollection DrawingsCollectionByProjectID
		{
			get
			{
				// Same lazy load, save registration and key hookup as
				// AccountInfoCollectionByProjectID, against the Drawings ProjectID column.
				if(_DrawingsCollectionByProjectID == null)
				{
					_DrawingsCollectionByProjectID = new AldaVio.ProjectFile.DAL.DrawingsCollection();
					_DrawingsCollectionByProjectID.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("DrawingsCollectionByProjectID", _DrawingsCollectionByProjectID);
				
					if (ProejctInfoGUID != null)
					{
						_DrawingsCollectionByProjectID.Query.Where(_DrawingsCollectionByProjectID.Query.ProjectID == ProejctInfoGUID);
						_DrawingsCollectionByProjectID.Query.Load();

						// Auto-hookup FKs
						_DrawingsCollectionByProjectID.fks.Add("ProjectID", this.ProejctInfoGUID);
					}
				}

				return _DrawingsCollectionByProjectID;
			}
			
			set
			{
				if(value != null) throw new Exception("'value' Must be null");
			
				if(_DrawingsCollectionByProjectID != null) 
 				{ 
 					this.RemovePostSave("DrawingsCollectionByProjectID"); 
					_DrawingsCollectionByProjectID = null;
					
					this.OnPropertyChanged("DrawingsCollectionByProjectID");
				}
			} 			
		}
		
		/// <summary>
		/// Collection of ProjectRevisionsCollectionByProjectID
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public AldaVio.ProjectFile.DAL.ProjectRevisionsCollection ProjectRevisionsCollectionByProjectID
		{
			get
			{
				// Same pattern as the other children, filtering ProjectRevisions on ProjectID.
				if(_ProjectRevisionsCollectionByProjectID == null)
				{
					_ProjectRevisionsCollectionByProjectID = new AldaVio.ProjectFile.DAL.ProjectRevisionsCollection();
					_ProjectRevisionsCollectionByProjectID.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("ProjectRevisionsCollectionByProjectID", _ProjectRevisionsCollectionByProjectID);
				
					if (ProejctInfoGUID != null)
					{
						_ProjectRevisionsCollectionByProjectID.Query.Where(_ProjectRevisionsCollectionByProjectID.Query.ProjectID == ProejctInfoGUID);
						_ProjectRevisionsCollectionByProjectID.Query.Load();

						// Auto-hookup FKs
						_ProjectRevisionsCollectionByProjectID.fks.Add("ProjectID", this.ProejctInfoGUID);
					}
				}

				return _ProjectRevisionsCollectionByProjectID;
			}
			
			set
			{
				if(value != null) throw new Exception("'value' Must be null");
			
				if(_ProjectRevisionsCollectionByProjectID != null) 
 				{ 
 					this.RemovePostSave("ProjectRevisionsCollectionByProjectID"); 
					_ProjectRevisionsCollectionByProjectID = null;
					
					this.OnPropertyChanged("ProjectRevisionsCollectionByProjectID");
				}
			} 			
		}
		
		/// <summary>
		/// Collection of SalesMasterDataCollectionByProjectID
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public AldaVio.ProjectFile.DAL.SalesMasterDataCollection SalesMasterDataCollectionByProjectID
		{
			get
			{
				// Same pattern as the other children, filtering SalesMasterData on ProjectID.
				if(_SalesMasterDataCollectionByProjectID == null)
				{
					_SalesMasterDataCollectionByProjectID = new AldaVio.ProjectFile.DAL.SalesMasterDataCollection();
					_SalesMasterDataCollectionByProjectID.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("SalesMasterDataCollectionByProjectID", _SalesMasterDataCollectionByProjectID);
				
					if (ProejctInfoGUID != null)
					{
						_SalesMasterDataCollectionByProjectID.Query.Where(_SalesMasterDataCollectionByProjectID.Query.ProjectID == ProejctInfoGUID);
						_SalesMasterDataCollectionByProjectID.Query.Load();

						// Auto-hookup FKs
						_SalesMasterDataCollectionByProjectID.fks.Add("ProjectID", this.ProejctInfoGUID);
					}
				}

				return _SalesMasterDataCollectionByProjectID;
			}
			
			set
			{
				if(value != null) throw new Exception("'value' Must be null");
			
				if(_SalesMasterDataCollectionByProjectID != null) 
 				{ 
 					this.RemovePostSave("SalesMasterDataCollectionByProjectID"); 
					_SalesMasterDataCollectionByProjectID = null;
					
					this.OnPropertyChanged("SalesMasterDataCollectionByProjectID");
				}
			} 			
		}
		
		/// <summary>
		/// Collection of TodoList
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public AldaVio.ProjectFile.DAL.TodoListCollection TodoListCollectionByProjectID
		{
			get
			{
				if(_TodoListCollectionByProjectID == null)
				{
					_TodoListCollectionByProjectID = new AldaVio.ProjectFile.DAL.TodoListCollection();
					_TodoListCollectionByProjectID.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("TodoListCollectionByProjectID", _TodoListCollectionByProjectID);
				
					if (ProejctInfoGUID != null)
					{
						_TodoListCollectionByProjectID.Query.Where(_TodoListCollectionByProjectID.Query.ProjectID == ProejctInfoGUID);
						_TodoListCollectionByProjectID.Query.Load();

						// Auto-hookup FKs
						_TodoListCollectionByProjectID.fks.Add("ProjectID", this.ProejctInfoGUID);
					}
				}

				return _TodoListCollectionByProjectID;
			}
			
			set
			{
				if(value != null) throw new Exception("'value' Must be null");
			
				if(_TodoListCollectionByProjectID != null) 
 				{ 
 					this.RemovePostSave("TodoListCollectionByProjectID"); 
					_TodoListCollectionByProjectID = null;
					
					this.OnPropertyChanged("TodoListCollectionByProjectID");
				}
			} 			
		}
		
		/// <summary>
		/// Collection of WorkOrderCollectionByFKProjectGUID
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public AldaVio.ProjectFile.DAL.WorkOrderCollection WorkOrderCollectionByFKProjectGUID
		{
			get
			{
				// Same pattern as the other children, but work orders link through the
				// FKProjectGUID column instead of ProjectID.
				if(_WorkOrderCollectionByFKProjectGUID == null)
				{
					_WorkOrderCollectionByFKProjectGUID = new AldaVio.ProjectFile.DAL.WorkOrderCollection();
					_WorkOrderCollectionByFKProjectGUID.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("WorkOrderCollectionByFKProjectGUID", _WorkOrderCollectionByFKProjectGUID);
				
					if (ProejctInfoGUID != null)
					{
						_WorkOrderCollectionByFKProjectGUID.Query.Where(_WorkOrderCollectionByFKProjectGUID.Query.FKProjectGUID == ProejctInfoGUID);
						_WorkOrderCollectionByFKProjectGUID.Query.Load();

						// Auto-hookup FKs
						_WorkOrderCollectionByFKProjectGUID.fks.Add("FK_ProjectGUID", this.ProejctInfoGUID);
					}
				}

				return _WorkOrderCollectionByFKProjectGUID;
			}
			
			set
			{
				if(value != null) throw new Exception("'value' Must be null");
			
				if(_WorkOrderCollectionByFKProjectGUID != null) 
 				{ 
 					this.RemovePostSave("WorkOrderCollectionByFKProjectGUID"); 
					_WorkOrderCollectionByFKProjectGUID = null;
					
					this.OnPropertyChanged("WorkOrderCollectionByFKProjectGUID");
				}
			} 			
		}
		
		
		#region Protected/Internal methods. Internal for use in the business hierarchy.

		/// <summary>
		/// Returns one descriptor per child collection, each with a sample element instance, so
		/// hierarchical binding can list the children's columns even when a collection is empty.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			
			props.Add(new esPropertyDescriptor(this, "AccountInfoCollectionByProjectID", typeof(AldaVio.ProjectFile.DAL.AccountInfoCollection), new AccountInfo()));
			props.Add(new esPropertyDescriptor(this, "DrawingsCollectionByProjectID", typeof(AldaVio.ProjectFile.DAL.DrawingsCollection), new Drawings()));
			props.Add(new esPropertyDescriptor(this, "ProjectRevisionsCollectionByProjectID", typeof(AldaVio.ProjectFile.DAL.ProjectRevisionsCollection), new ProjectRevisions()));
			props.Add(new esPropertyDescriptor(this, "SalesMasterDataCollectionByProjectID", typeof(AldaVio.ProjectFile.DAL.SalesMasterDataCollection), new SalesMasterData()));
			props.Add(new esPropertyDescriptor(this, "TodoListCollectionByProjectID", typeof(AldaVio.ProjectFile.DAL.TodoListCollection), new TodoList()));
			props.Add(new esPropertyDescriptor(this, "WorkOrderCollectionByFKProjectGUID", typeof(AldaVio.ProjectFile.DAL.WorkOrderCollection), new WorkOrder()));
			return props;
		}
	
		/// <summary>
		/// Nothing to do before save: this table holds no foreign key pointing at a parent.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
		}
		
  		protected override void ApplyPostSaveKeys()
		{
			if(_AccountInfoCollectionByProjectID != null)
			{
				foreach(AccountInfo obj in _AccountInfoCollectionByProjectID)
				{
					// Only added rows get the key; rows that were loaded or modified keep the
					// foreign key they already have.
					if(obj.es.IsAdded)
					{
						obj.ProjectID = this.ProejctInfoGUID;
					}
				}
			}
			if(_DrawingsCollectionByProjectID != null)
			{
				foreach(Drawings obj in _DrawingsCollectionByProjectID)
				{
					if(obj.es.IsAdded)
					{
						obj.ProjectID = this.ProejctInfoGUID;
					}
				}
			}
			if(_ProjectRevisionsCollectionByProjectID != null)
			{
				foreach(ProjectRevisions obj in _ProjectRevisionsCollectionByProjectID)
				{
					if(obj.es.IsAdded)
					{
						obj.ProjectID = this.ProejctInfoGUID;
					}
				}
			}
			if(_SalesMasterDataCollectionByProjectID != null)
			{
				foreach(SalesMasterData obj in _SalesMasterDataCollectionByProjectID)
				{
					if(obj.es.IsAdded)
					{
						obj.ProjectID = this.ProejctInfoGUID;
					}
				}
			}
			if(_TodoListCollectionByProjectID != null)
			{
				foreach(TodoList obj in _TodoListCollectionByProjectID)
				{
					if(obj.es.IsAdded)
					{
						obj.ProjectID = this.ProejctInfoGUID;
					}
				}
			}
			if(_WorkOrderCollectionByFKProjectGUID != null)
			{
				foreach(WorkOrder obj in _WorkOrderCollectionByFKProjectGUID)
				{
					if(obj.es.IsAdded)
					{
						// Work orders take the key through FKProjectGUID, matching the column
						// their getter filters on.
						obj.FKProjectGUID = this.ProejctInfoGUID;
					}
				}
			}
		}
		
 		protected override void ApplyPostOneSaveKeys()
		{
		}
		
		#endregion
		
		#region Housekeeping methods
		/// <summary>
		/// Empty constructor for a new, unsaved entity; its child collections will not load until
		/// ProejctInfoGUID has a value.
		/// </summary>
		public ProjectInfo()
		{			
		}	
	
		/// <param name="row"></param>
		public ProjectInfo(System.Data.DataRow row) : base(row)
		{		
		}
				
		/// <summary>
		/// Returns the metadata of the 'ProjectInfo' table.
		/// </summary>
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				// Both this entity and its query read the same table metadata from
				// ProjectInfoMetadata.
				return ProjectInfoMetadata.Meta();
			}
		}
		
		/// <summary>
		/// Returns the query object for this esEntity,
		/// creating it when needed.
		/// </summary>
		/// <returns></returns>
		protected override esProjectInfoQuery GetDynamicQuery()
		{
			// A fresh query is started on each call, so conditions from an earlier load do not
			// carry over.
			this.QueryReset();
			// QueryReset has just set query to null, so this branch runs on every call.
			if(this.query == null)
			{
				this.query = new ProjectInfoQuery();				
				this.InitQuery(query);
			}

			return this.query;
		}
		
		/// <summary>
		/// Gets an instance of the 'ProjectInfoQuery' class that can be used as a strongly typed
		/// parameter to the Load method.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public ProjectInfoQuery Query 
		{
			get
			{
				// Unlike GetDynamicQuery, this getter keeps an existing query, so Where conditions
				// added on earlier accesses are still in effect.
				if(this.query == null)
				{
					this.query = new ProjectInfoQuery();
					InitQuery(this.query);
				}
				
				return this.query;
			}
		}

		/// <summary>
		/// Discards the current query object.
		/// </summary>
		public void QueryReset()
		{ 
			// The next read of Query or call to GetDynamicQuery creates and initialises a new
			// query.
			this.query = null;
		}
		
		/// <summary>
		/// Used to make a strongly typed call to the DynamicQuery Load.
		/// <seealso cref="AldaVio.ProjectFile.DAL.ProjectInfoQuery" />
		/// </summary>
		/// <param name="query">ProjectInfoQuery</param>
		public bool Load(ProjectInfoQuery query)
		{
			// The caller's query replaces the cached one and is initialised against this entity,
			// then loaded through the Query getter, which returns that same object.
			this.query = query;
			InitQuery(this.query);
			// The result is whatever the query's Load returns, which this class treats as whether
			// rows were found.
			return Query.Load();
		}
		#endregion
		
		/// <summary>
		/// Marks the ProjectInfo object to be deleted and records a
		/// tombstone for it when none exists yet.
		/// </summary>
		public override void MarkAsDeleted()
		{
		
			// Tombstones are only recorded when the entity belongs to a ProjectInfoCollection; a
			// standalone entity goes straight to the base deletion.
			ProjectInfoCollection collection = (ProjectInfoCollection)this.Collection;
			if (collection != null)
			{
				ProjectInfoTombstonesCollection t = collection.GetTombstonesCollection();
				// A separate collection on the tombstone list's connection checks whether a
				// tombstone for this key already exists, so the lookup does not add rows to the
				// tombstone list.
				ProjectInfoTombstonesCollection tc = new ProjectInfoTombstonesCollection();
				tc.es.Connection = t.es.Connection;
				tc.Query.Where(tc.Query.DeletedPK.Equal(this.ProejctInfoGUID));
				
				// A tombstone is added only when the lookup finds none; it is added to the owning
				// collection's list and is not saved here.
				if(!tc.Query.Load())				
				{
					ProjectInfoTombstones tombstone = t.AddNew();
					tombstone.DeletedDate = System.DateTime.Now;
					tombstone.DeletedPK = this.ProejctInfoGUID;
					System.Console.WriteLine("Added Tombstone");
					
				}
			}
			
			// The base deletion runs in every case, after any tombstone has been added.
			base.MarkAsDeleted();
		}
	}
}
