using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("TodoList ({TodoGUID})")]
	public class TodoList : esTodoList
	{
		#region UpToProjectInfoByProjectID - Many To One
		/// <summary>
		/// Many To One
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public ProjectInfo UpToProjectInfoByProjectID
		{
			get
			{
				// Loads only on the first read with a ProjectID set. The new parent is cached even
				// when no row matches, so it is not queried again until the ProjectID setter
				// clears the cache.
				if(this._UpToProjectInfoByProjectID == null && ProjectID != null)
				{
					this._UpToProjectInfoByProjectID = new ProjectInfo();
					// Copies the connection name so the parent is read through the same named
					// connection as this entity.
					this._UpToProjectInfoByProjectID.es.Connection.Name = this.es.Connection.Name;
					this.SetPreSave("UpToProjectInfoByProjectID", this._UpToProjectInfoByProjectID);
					this._UpToProjectInfoByProjectID.Query.Where(this._UpToProjectInfoByProjectID.Query.ProejctInfoGUID == this.ProjectID);
					this._UpToProjectInfoByProjectID.Query.Load();
				}
				
				return this._UpToProjectInfoByProjectID;
			}
			
			set
			{
				// Unregisters the previous parent first, so a replaced or cleared parent is no
				// longer handled at save time.
				this.RemovePreSave("UpToProjectInfoByProjectID");
				
				// This is a reference comparison, so assigning the same ProjectInfo object again
				// raises no event here.
				bool changed = this._UpToProjectInfoByProjectID != value;

				if (value == null)
				{
					this.ProjectID = null;
					this._UpToProjectInfoByProjectID = null;
				}
				else
				{
					// ProjectID must be set before the field. The ProjectID setter clears the
					// cached parent when the key changes, so swapping these lines would lose the
					// value just assigned.
					this.ProjectID = value.ProejctInfoGUID;
					this._UpToProjectInfoByProjectID = value;
					this.SetPreSave("UpToProjectInfoByProjectID", this._UpToProjectInfoByProjectID);
				}
				
				if (changed)
				{
					this.OnPropertyChanged("UpToProjectInfoByProjectID");
				}
			}
		}
		#endregion

		
		#region esGetHierarchicalProperties
		
		/// <summary>
		/// No child collections are exposed, so the hierarchy list is empty.
		/// </summary>
		protected override System.Collections.Generic.List<esPropertyDescriptor> GetHierarchicalProperties() 
		{
			System.Collections.Generic.List<esPropertyDescriptor> props = new System.Collections.Generic.List<esPropertyDescriptor>();
			
			return props;
		}
		#endregion
	
		#region ApplyPreSaveKeys

		protected override void ApplyPreSaveKeys()
		{	
			// Skipped for deleted rows. Otherwise ProjectID is set to the parent's key as it
			// stands at save time.
			if (!this.es.IsDeleted && this._UpToProjectInfoByProjectID != null)
			{
				this.ProjectID = this._UpToProjectInfoByProjectID.ProejctInfoGUID;
			}

		}
		#endregion	
		#region ApplyPostSaveKeys

		protected override void ApplyPostSaveKeys()
		{	
		}
		#endregion	
			
		#region ApplyPostOneSaveKeys

		protected override void ApplyPostOneSaveKeys()
		{
		}
		#endregion	
		
		#region Constructors

		public TodoList() 
		{
		}

		public TodoList(DataRow row)
			: base(row)
		{
		}
		#endregion
		
		#region Meta
		protected override IMetadata Meta
		{
			get { return TodoListMetadata.Meta(); }
		}
		#endregion

		#region Query Logic
		/// <summary>
		/// Starts a fresh query on each call and caches it as the entity's query, so no old
		/// conditions carry over.
		/// </summary>
		protected override esTodoListQuery GetDynamicQuery()
		{
			this.QueryReset();
			// QueryReset has just cleared the field, so this branch runs on every call.
			if (this.query == null)
			{
				this.query = new TodoListQuery();
				this.InitQuery(this.query);
			}
			
			return this.query;
		}
        
		[System.ComponentModel.Browsable(false)]
		public TodoListQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new TodoListQuery();
					InitQuery(query);
				}
		
				return this.query;
			}
		}		
		
		public void QueryReset()
		{
			this.query = null;
		}

		/// <summary>
		/// Adopts the caller's query and wires its load callback and connection to this entity. It
		/// then loads through the Query getter, which returns this same object because the field is
		/// now set.
		/// </summary>
		public bool Load(TodoListQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
        #endregion
		
		#region MarkAsDeleted
		public override void MarkAsDeleted()
		{
			TodoListCollection coll = (TodoListCollection)this.Collection;
			
			// An entity outside a collection skips the tombstone step and goes straight to the
			// base deletion.
			if (coll != null)
			{
				TodoListTombstonesCollection tb = coll.GetTombstonesCollection();
				TodoListTombstonesCollection ts = new TodoListTombstonesCollection();
				ts.es.Connection = tb.es.Connection;
				
				TodoListTombstones t = null;
				// A separate collection looks up stored tombstones for this key, so an already
				// recorded key is not added twice. A new tombstone goes into tb, the owning
				// collection's tombstones collection.
				ts.Query.Where(ts.Query.DeletedPK == this.TodoGUID);
				bool wasFound = ts.Query.Load();
				if (!wasFound)
				{
					t = tb.AddNew();				
					t.DeletedDate = DateTime.Now;
					t.DeletedPK = this.TodoGUID;
					System.Console.WriteLine("Added Tombstone");
				}
			}
			
			
			base.MarkAsDeleted();
		}
		#endregion
		
		#region Public Properties
		
		/// <summary>
		/// Shared by Query, GetDynamicQuery, Load and QueryReset. QueryReset nulls it, and the next
		/// reader creates a new one.
		/// </summary>
		private TodoListQuery query;
		#endregion
	}
}
