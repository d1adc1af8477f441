/*
 * Extends the generated esChases base with a lazily loaded link to the parent Circuits row, the
 * query plumbing, and tombstone recording on delete. The parent is found by matching
 * Circuits.CktGUID to CircuitID. It is registered with SetPreSave so that ApplyPreSaveKeys can
 * copy its key back into CircuitID before saving. MarkAsDeleted adds a ChasesTombstones row to the
 * owning collection's tombstone collection, at most once per ChaseGUID, before running the base
 * deletion.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Chases ({ChaseGUID})")]
	public class Chases : esChases
	{
		#region Parent ManyToOne

		/// <summary>
		/// The parent is loaded on first read, and only when nothing is cached and CircuitID is
		/// set; with no CircuitID this returns null. The loader uses this entity's connection name,
		/// and setting CircuitID on the base clears the cache so the next read reloads.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public Circuits UpToCircuitsByCircuitID
		{
			get
			{
				if(this._UpToCircuitsByCircuitID == null && CircuitID != null )
				{
					this._UpToCircuitsByCircuitID = new Circuits();
					this._UpToCircuitsByCircuitID.es.Connection.Name = this.es.Connection.Name;
					this.SetPreSave("UpToCircuitsByCircuitID", this._UpToCircuitsByCircuitID);
					this._UpToCircuitsByCircuitID.Query.Where(this._UpToCircuitsByCircuitID.Query.CktGUID == this.CircuitID);
					this._UpToCircuitsByCircuitID.Query.Load();
				}

				return this._UpToCircuitsByCircuitID;
			}
			
			// Setting null clears both the key and the cache. Setting a value copies its CktGUID
			// into CircuitID first, because the base CircuitID setter wipes the cache when the key
			// changes; the cache is only assigned after that.
			set
			{
				this.RemovePreSave("UpToCircuitsByCircuitID");
				
				bool changed = this._UpToCircuitsByCircuitID != value;

				if(value == null)
				{
					this.CircuitID = null;
					this._UpToCircuitsByCircuitID = null;
				}
				else
				{
					this.CircuitID = value.CktGUID;
					this._UpToCircuitsByCircuitID = value;
					this.SetPreSave("UpToCircuitsByCircuitID", this._UpToCircuitsByCircuitID);
				}
				
				if(changed)
				{
					this.OnPropertyChanged("UpToCircuitsByCircuitID");
				}
			}
		}		
		#endregion
		
		#region Hierarchical properties

		/// <summary>
		/// There are no child collections, so the list is empty.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();

			return props;
		}

		/// <summary>
		/// Before a save, CircuitID is refreshed from the cached parent so the key the parent holds
		/// at that moment ends up in this row. Deleted rows are left untouched.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			if (!this.es.IsDeleted && this._UpToCircuitsByCircuitID != null)
			{
				this.CircuitID = this._UpToCircuitsByCircuitID.CktGUID;
			}
		}

		protected override void ApplyPostSaveKeys()
		{
		}

		protected override void ApplyPostOneSaveKeys()
		{
		}

		#endregion
		
		#region Constructors

		public Chases()
		{
		}

		public Chases(DataRow row)
			: base(row)
		{
		}
		#endregion
		
		#region Quick Access Methods
	
		protected override IMetadata Meta
		{
			get
			{
				return ChasesMetadata.Meta();
			}
		}
		
		#endregion	
		
		#region Dynamic Query/ADO.NET Methods
		
		/// <summary>
		/// The query is reset first, so every call returns a fresh query. Because of this,
		/// LoadByPrimaryKeyDynamic never inherits Where clauses from earlier use.
		/// </summary>
		protected override esChasesQuery GetDynamicQuery()
		{
			this.QueryReset();
			if(this.query == null)
			{
				this.query = new ChasesQuery();
				this.InitQuery(this.query);
			}
			
			return this.query;
		}
		private ChasesQuery query = null;
		
		/// <summary>
		/// Unlike GetDynamicQuery, this keeps one query instance, so conditions added through it
		/// accumulate until QueryReset or Load(query) replaces it.
		/// </summary>
		[BrowsableAttribute( false )]
		public ChasesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new ChasesQuery();
					this.InitQuery(this.query);
				}
				
				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		
		/// <summary>
		/// Hooks the caller's query to this entity, so the rows it loads pass through
		/// OnQueryLoaded, which rejects more than one row.
		/// </summary>
		public bool Load(ChasesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return Query.Load();
		}
			
		
		#endregion
		
		/// <summary>
		/// Tombstones are written only when the entity belongs to a collection. A separate query on
		/// the tombstone connection checks for an existing DeletedPK, and a new row is added only
		/// if none is found.
		/// </summary>
		public override void MarkAsDeleted()
		{
			ChasesCollection parentCollection = (ChasesCollection)this.Collection;
			if (parentCollection != null)
			{
				ChasesTombstonesCollection tombstone = parentCollection.GetTombstonesCollection();

				ChasesTombstonesCollection checkTombstone = new ChasesTombstonesCollection();
				checkTombstone.es.Connection = tombstone.es.Connection;
				checkTombstone.Query.Where(checkTombstone.Query.DeletedPK.Equal(this.ChaseGUID));
				if (!checkTombstone.Query.Load())
				{
					ChasesTombstones t = tombstone.AddNew();
					t.DeletedDate = DateTime.Now;
					t.DeletedPK = this.ChaseGUID;
					Console.WriteLine("Added Tombstone");
				}
			}
			
			base.MarkAsDeleted();
		}
	}
}
