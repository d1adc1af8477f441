/*
 * Represents one row of the unassigned-systems table as an entity, with a lazily loaded parent
 * Drawings row reached through FKDrawing. Queries made here go through InitQuery, so loaded data
 * lands in this entity via OnQueryLoaded. The cached parent and the FKDrawing column are kept in
 * step: the setter writes the key, and ApplyPreSaveKeys copies the parent's DrawingGUID back
 * before a save. Marking the entity deleted also records a tombstone for its key in the owning
 * collection.
 */
using System;
using System.Data;
using System.ComponentModel;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("UnassignedSystems ({SysNameGUID})")]
	public class UnassignedSystems : esUnassignedSystems
	{
		/// <summary>
		/// Cached query: GetDynamicQuery and QueryReset discard it, Query recreates it on demand,
		/// and Load replaces it with the caller's query.
		/// </summary>
		private UnassignedSystemsQuery query;

		[System.Xml.Serialization.XmlIgnore]
		public Drawings UpToDrawingsByFKDrawing
		{
			get
			{
				// Loads only on first access and only when a key is set. With FKDrawing null the
				// getter returns null, and a cached parent is not reloaded until the FKDrawing
				// setter clears it.
				if(_UpToDrawingsByFKDrawing == null
					&& FKDrawing != null					)
				{
					_UpToDrawingsByFKDrawing = new Drawings();
					_UpToDrawingsByFKDrawing.es.Connection.Name = base.es.Connection.Name;
					// Registered as a pre-save dependency so ApplyPreSaveKeys can copy its
					// DrawingGUID into FKDrawing before this row is saved.
					this.SetPreSave("UpToDrawingsByFKDrawing", _UpToDrawingsByFKDrawing);
					_UpToDrawingsByFKDrawing.Query.Where(_UpToDrawingsByFKDrawing.Query.DrawingGUID == this.FKDrawing);
					_UpToDrawingsByFKDrawing.Query.Load();
				}
				
				return _UpToDrawingsByFKDrawing;
			}
			
			set
			{
				this.RemovePreSave("UpToDrawingsByFKDrawing");

				bool changed = _UpToDrawingsByFKDrawing != value;
				
				if(value == null)
				{
					this.FKDrawing = null;
					_UpToDrawingsByFKDrawing = null;
				}
				else
				{
					// The key is written before the cache field because the FKDrawing setter
					// clears _UpToDrawingsByFKDrawing whenever the key changes. Swapping these two
					// lines would leave the cache null.
					this.FKDrawing = value.DrawingGUID;
					_UpToDrawingsByFKDrawing = value;
					this.SetPreSave("UpToDrawingsByFKDrawing", _UpToDrawingsByFKDrawing);
				}
				
				if(changed)
					this.OnPropertyChanged("UpToDrawingsByFKDrawing");
			}
		}
		
		protected override System.Collections.Generic.List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			System.Collections.Generic.List<esPropertyDescriptor> props = new System.Collections.Generic.List<esPropertyDescriptor>();
			return props;
		}
		
		protected override void ApplyPreSaveKeys()
		{
			// Skipped for deleted rows. Otherwise a parent whose DrawingGUID was assigned only
			// during its own save still ends up in FKDrawing.
			if(!this.es.IsDeleted && _UpToDrawingsByFKDrawing != null)
			{
				this.FKDrawing = _UpToDrawingsByFKDrawing.DrawingGUID;
			}
		}

		protected override void ApplyPostSaveKeys()
		{
		}

		protected override void ApplyPostOneSaveKeys()
		{
		}
			
		public UnassignedSystems()
		{
		}
				
		public UnassignedSystems(System.Data.DataRow row)
			: base(row)
		{
		}
		
		protected override IMetadata Meta
		{
			get
			{
				return UnassignedSystemsMetadata.Meta();
			}
		}
		
		#region Query Logic

		/// <summary>
		/// Starts a fresh query on each call and caches it as the entity's query, so no old
		/// conditions carry over.
		/// </summary>
		protected override esUnassignedSystemsQuery GetDynamicQuery()
		{
			this.QueryReset();
			if (this.query == null)
			{
				this.query = new UnassignedSystemsQuery();
				base.InitQuery(this.query);
			}

			return this.query;
		}
		
		[BrowsableAttribute(false)]
		public UnassignedSystemsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new UnassignedSystemsQuery();
					base.InitQuery(this.query);
				}
				
				return this.query;
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}
		

		public bool Load(UnassignedSystemsQuery query)
		{
			this.query = query;
			base.InitQuery(query);
			return this.Query.Load();
		}
		#endregion
		
		#region Fetch Logic
				
		override public void MarkAsDeleted()
		{
            // Tombstones are recorded only when the entity belongs to a collection; a standalone
            // entity is just marked deleted.
            UnassignedSystemsCollection coll = (UnassignedSystemsCollection)this.Collection;
            if (coll != null)
            {
                var tombstones = coll.GetTombstonesCollection();
                var addTomstone = new UnassignedSystemsTombstonesCollection();
                addTomstone.es.Connection = tombstones.es.Connection;
                addTomstone.Query.Where(addTomstone.Query.DeletedPK == this.SysNameGUID);
                // Checks the tombstone table for this key first, so deleting the same key again
                // adds no second tombstone. The new tombstone is stamped with local time.
                if (!addTomstone.Query.Load())
                {
                    var tomb = tombstones.AddNew();
                    tomb.DeletedDate = DateTime.Now;
                    tomb.DeletedPK = this.SysNameGUID;
                    Console.WriteLine("Added Tombstone");
                }
            }

		    base.MarkAsDeleted();
        }
        
		#endregion
	}
}
