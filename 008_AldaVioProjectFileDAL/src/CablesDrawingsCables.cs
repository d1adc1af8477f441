using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;


namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Concrete entity. It adds a cached query, lazily loaded parents and tombstones on deletion.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("CablesDrawingsCables ({CableDrawCableGuid},{FigureHandle},{DrawingID},{CableID})")]
	public class CablesDrawingsCables : esCablesDrawingsCables
	{
		private CablesDrawingsCablesQuery query;
	
		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PreSave.
		/// </summary>
		override protected void ApplyPreSaveKeys()
		{
			// Before a save, the parents' current GUIDs are copied into the foreign keys, so a
			// parent created in the same save supplies its key. Deleted rows keep the keys they
			// already have.
			if(!this.es.IsDeleted && this._UpToCablesByCableID != null)
			{
				this.CableID = this._UpToCablesByCableID.CableGUID;
			}
			if(!this.es.IsDeleted && this._UpToDrawingsByDrawingID != null)
			{
				this.DrawingID = this._UpToDrawingsByDrawingID.DrawingGUID;
			}
		}
		
		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PostSave.
		/// </summary>
		override protected void ApplyPostSaveKeys()
		{
		}
		
		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PostOneSave. Only called if the entity 
		/// actually saved and is marked as dirty. Then once the entity 
		/// is saved any *OneToOne* properties are then asked to save.
		/// </summary>
		override protected void ApplyPostOneSaveKeys()
		{
		}

		/// <summary>
		/// This entity has no child collections to save hierarchically.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
						return props;
		}
		
		public CablesDrawingsCables()
		{
		
		}
	
		public CablesDrawingsCables(DataRow row)
			: base(row)
		{
		
		}
		#region Parent Properties
		
		/// <summary>
		/// Represents the parent Cables entity
		/// </summary>
		[XmlIgnore]
		public Cables UpToCablesByCableID
		{
			get
			{
				// The parent loads only when CableID is set. If no row matches, an empty Cables
				// object is cached and returned instead of null. It is also registered for
				// pre-save.
				if(this._UpToCablesByCableID == null && CableID != null)
				{
					this._UpToCablesByCableID = new Cables();
					this._UpToCablesByCableID.es.Connection.Name = this.es.Connection.Name;
					this.SetPreSave("UpToCablesByCableID", this._UpToCablesByCableID);
					this._UpToCablesByCableID.Query.Where(this._UpToCablesByCableID.Query.CableGUID == this.CableID);
					this._UpToCablesByCableID.Query.Load();
				}
				
				return this._UpToCablesByCableID;
			}
			
			set
			{
				// The old pre-save registration is removed first, so a replaced parent is not
				// saved along with this entity.
				this.RemovePreSave("UpToCablesByCableID");
				
				// This is a reference comparison. Assigning a different object for the same cable
				// still counts as a change.
				bool changed = this._UpToCablesByCableID != value;
			
				if(value == null)
				{
					this.CableID = null;
					this._UpToCablesByCableID = null;
				}
				else
				{
					this.CableID = value.CableGUID;
					this._UpToCablesByCableID = value;
					this.SetPreSave("UpToCablesByCableID", this._UpToCablesByCableID);
				}
				
				if(changed)
				{
					this.OnPropertyChanged("UpToCablesByCableID");
				}
			}
		}
		
		#endregion
		

		#region Parent Properties
		
		/// <summary>
		/// Represents the parent Drawings entity
		/// </summary>
		[XmlIgnore]
		public Drawings UpToDrawingsByDrawingID
		{
			get
			{
				// This works like UpToCablesByCableID, keyed by DrawingID.
				if(this._UpToDrawingsByDrawingID == null && DrawingID != null)
				{
					this._UpToDrawingsByDrawingID = new Drawings();
					this._UpToDrawingsByDrawingID.es.Connection.Name = this.es.Connection.Name;
					this.SetPreSave("UpToDrawingsByDrawingID", this._UpToDrawingsByDrawingID);
					this._UpToDrawingsByDrawingID.Query.Where(this._UpToDrawingsByDrawingID.Query.DrawingGUID == this.DrawingID);
					this._UpToDrawingsByDrawingID.Query.Load();
				}
				
				return this._UpToDrawingsByDrawingID;
			}
			
			set
			{
				this.RemovePreSave("UpToDrawingsByDrawingID");
				
				bool changed = this._UpToDrawingsByDrawingID != value;
			
				if(value == null)
				{
					this.DrawingID = null;
					this._UpToDrawingsByDrawingID = null;
				}
				else
				{
					this.DrawingID = value.DrawingGUID;
					this._UpToDrawingsByDrawingID = value;
					this.SetPreSave("UpToDrawingsByDrawingID", this._UpToDrawingsByDrawingID);
				}
				
				if(changed)
				{
					this.OnPropertyChanged("UpToDrawingsByDrawingID");
				}
			}
		}
		
		#endregion
		
		
		override protected IMetadata Meta
		{
			get
			{
				return CablesDrawingsCablesMetadata.Meta();
			}
		}		

		
		
		override protected esCablesDrawingsCablesQuery GetDynamicQuery()
		{
			// A fresh query is started on each call, so conditions from an earlier load do not
			// carry over.
			this.QueryReset();
			if(this.query == null)
			{
				this.query = new CablesDrawingsCablesQuery();
				this.InitQuery(this.query);
			}
			
			return this.query;
		}
		

		[Browsable(false)]
		public CablesDrawingsCablesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new CablesDrawingsCablesQuery();
					this.InitQuery(this.query);
				}
				
				return this.query;
			}
		}
		

		public void QueryReset()
		{
			query = null;
		}
		

		public bool Load(CablesDrawingsCablesQuery query)
		{
			// The supplied query replaces the cached one and is wired to this entity's connection.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		

		
		public override void MarkAsDeleted()
		{
			// A tombstone is written only when the entity belongs to a collection. The cast throws
			// if that collection is of another type.
			CablesDrawingsCablesCollection myCollection = (CablesDrawingsCablesCollection)this.Collection;
			if(myCollection != null)
			{
				CablesDrawingsCablesTombstonesCollection myTombstonesCollection =  myCollection.GetTombstonesCollection();
				CablesDrawingsCablesTombstonesCollection myTombstones = new CablesDrawingsCablesTombstonesCollection();
				myTombstones.es.Connection = myTombstonesCollection.es.Connection;
				// This looks for an existing tombstone with this row's key so a repeated delete does
				// not add a second one. The date is local time.
				myTombstones.Query.Where(myTombstones.Query.DeletedPK == this.CableDrawCableGuid);
				if(!myTombstones.Query.Load())
				{
					CablesDrawingsCablesTombstones myTombstone = myTombstonesCollection.AddNew();
					myTombstone.DeletedDate = DateTime.Now;
					myTombstone.DeletedPK = this.CableDrawCableGuid;
					System.Console.WriteLine("Added Tombstone");
				}
			}
			// The base deletion runs after the tombstone has been queued.
			base.MarkAsDeleted();
		}
	}
}
