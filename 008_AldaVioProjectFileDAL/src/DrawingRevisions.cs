/*
 * Represents one drawing revision row and adds delete tracking and parent navigation to the
 * generated base class. When an entity that belongs to a DrawingRevisionsCollection is marked
 * deleted, it first checks the database for a tombstone with the same key and, if none exists,
 * adds one to the collection's tombstone collection. UpToDrawingsByDrawingID lazily loads the
 * parent Drawings record from DrawingID and registers it for pre-save, so ApplyPreSaveKeys can
 * copy the parent's key back into DrawingID. The query object is cached in a field that
 * GetDynamicQuery clears and the Query property lazily rebuilds.
 */
#region Using directives

using System;using System.Data;

using EntitySpaces.Core;

using System.Data.SqlClient;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;


using EntitySpaces.Interfaces;
using AldaVio.ProjectFile;
using AldaVio.ProjectFile.DAL;
#endregion

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("DrawingRevisions ({DwgRevGUID})")]	
	public class DrawingRevisions : esDrawingRevisions
	{


        #region MarkAsDeleted

        /// <summary>
        /// Tombstone handling runs only when the entity sits in a collection; a standalone entity
        /// is just marked deleted.
        /// </summary>
        override public void MarkAsDeleted()
        {
            DrawingRevisionsCollection thisCol = (DrawingRevisionsCollection)this.Collection;
            if (thisCol != null)
            {
                DrawingRevisionsTombstonesCollection myTombstoneCollection = thisCol.GetTombstonesCollection();

                // A separate collection is used for the existence check so that the lookup rows
                // never land in the tombstone collection that gets new rows.
                DrawingRevisionsTombstonesCollection checker = new DrawingRevisionsTombstonesCollection();
                checker.es.Connection = myTombstoneCollection.es.Connection;
                checker.Query.Where(checker.Query.DeletedPK.Equal(this.DwgRevGUID));
                // Load returns false when no tombstone matches this key, so deleting the same key
                // twice adds only one tombstone.
                if (!checker.Query.Load())
                {
                    DrawingRevisionsTombstones myTombstoneRow = myTombstoneCollection.AddNew();
                    myTombstoneRow.DeletedDate = DateTime.Now;
                    myTombstoneRow.DeletedPK = this.DwgRevGUID;
                    System.Console.WriteLine("Added Tombstone");
                }
            }
            // Runs on every path, after any tombstone has been queued.
            base.MarkAsDeleted();
        }

        #endregion
		
	#region UpToDrawingsByDrawingID - FK_DrawingRevisions_Drawings
	
	[XmlIgnore]
	public Drawings UpToDrawingsByDrawingID 
	{
		// Loads at most once while the cache is set; a lookup that finds no row still caches the
		// empty Drawings object until DrawingID changes and clears it.
		get
		{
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
			

			// Reference comparison taken before assignment, so the change event fires only when a
			// different object (or null) is assigned.
			bool changed = this._UpToDrawingsByDrawingID != value;

			if(value == null)
			{
				this.DrawingID = null;
				this._UpToDrawingsByDrawingID = null;
			}
			else
			{
				// DrawingID must be set before the cache field, because the DrawingID setter
				// clears the cache whenever the key actually changes; reversing these lines would
				// drop the assigned object.
				this.DrawingID = value.DrawingGUID;
				this._UpToDrawingsByDrawingID = value;
				// Registering for pre-save lets ApplyPreSaveKeys copy the parent's key into
				// DrawingID just before saving.
				this.SetPreSave("UpToDrawingsByDrawingID", this._UpToDrawingsByDrawingID);
			}
			
			if(changed)
			{
				this.OnPropertyChanged("UpToDrawingsByDrawingID");
			}
		}
	}
	#endregion
		

	
	
	
	
	/// <summary>
	/// Returns an empty list, so no child collections are exposed as hierarchical properties.
	/// </summary>
	protected override List<esPropertyDescriptor> GetHierarchicalProperties()
	{
		List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
		

		return props;
	}
	
	/// <summary>
	/// Used internally for retrieving AutoIncrementing keys
	/// during hierarchical PreSave.
	/// </summary>
	protected override void ApplyPreSaveKeys()
	{
	
		// Skipped for deleted rows; if the parent's key differs from DrawingID, the DrawingID
		// setter also clears the cached parent.
		if(!this.es.IsDeleted && this._UpToDrawingsByDrawingID != null)
		{
			this.DrawingID = this._UpToDrawingsByDrawingID.DrawingGUID;
		}


	}

	/// <summary>
	/// Used internally for retrieving AutoIncrementing keys
	/// during hierarchical PostSave.
	/// </summary>	
	protected override void ApplyPostSaveKeys()
	{
	
	
	}	
	
	/// <summary>
	/// Used internally for retrieving AutoIncrementing keys
	/// during hierarchical PostOneSave. Only called when the entity
	/// is new and not deleted. Useful for encapsulated hierarchical
	/// saves.
	/// </summary>
	protected override void ApplyPostOneSaveKeys()
	{
	

	}
		
		#region Constructors
		public DrawingRevisions() : base() {}
        public DrawingRevisions(DataRow row) : base(row) { }
		
		#endregion


		#region Meta Data
		protected override IMetadata Meta
        {
			get{ return DrawingRevisionsMetadata.Meta(); }
		}
		#endregion	
			
		

		#region Query Logic
		/// <summary>
		/// Shared by GetDynamicQuery, Query, QueryReset and Load; null means the next access builds
		/// a new query.
		/// </summary>
		private DrawingRevisionsQuery query;	
		
		/// <summary>
		/// Starts a fresh query on each call and caches it as the entity's query, so no old
		/// conditions carry over.
		/// </summary>
		protected override esDrawingRevisionsQuery GetDynamicQuery()
		{
            this.QueryReset();
            if (this.query == null)
            {
                this.query = new DrawingRevisionsQuery();
				// Wires the query's load callback and connection to this entity.
				base.InitQuery(this.query);
            }

			return this.query;
		}		
		
		

		[BrowsableAttribute(false)]
		public DrawingRevisionsQuery Query
		{
			// Unlike GetDynamicQuery, this keeps the cached query, so conditions added through
			// Query.Where accumulate until QueryReset or a dynamic load replaces it.
			get
			{
				if (this.query == null)
				{
					this.query = new DrawingRevisionsQuery();
					base.InitQuery(this.query);
				}
			
				return this.query;
			}
		}

		public void QueryReset()
        {
        	this.query = null;
        }

		/// <summary>
		/// Adopts the caller's query, wires it to this entity, then loads through the Query getter,
		/// which returns that same object because the field is no longer null.
		/// </summary>
		public bool Load(DrawingRevisionsQuery query)
        {
			this.query = query;
			base.InitQuery(this.query);
			return this.Query.Load();
		}
		
		#endregion 
	}
}
