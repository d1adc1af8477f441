/*
 * Represents one UnassignedCables row on top of esUnassignedCables. Deleting it while it sits in a
 * collection first queues a tombstone holding its CableGUID and the deletion time, unless the
 * store already has one for that key. The related Drawings row is loaded lazily from FKDrawing,
 * cached in the inherited field and registered as a pre-save object, and ApplyPreSaveKeys copies
 * its DrawingGUID back into FKDrawing before saving. One cached query field is shared by Query,
 * GetDynamicQuery, QueryReset and Load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("UnassignedCables ({CableGUID})")]
	public class UnassignedCables : esUnassignedCables
	{
		private UnassignedCablesQuery query;

		/// <summary>
		/// A separate tombstone collection on the same connection checks the store for a tombstone
		/// whose DeletedPK equals CableGUID. Only when that Load returns false is a new tombstone
		/// added to the collection's tombstones, so a key already recorded is not written again.
		/// Entities outside a collection get no tombstone.
		/// </summary>
		public override void MarkAsDeleted()
		{
			UnassignedCablesCollection coll = (UnassignedCablesCollection)Collection;
			if (coll != null)
			{
				UnassignedCablesTombstonesCollection tombs = coll.GetTombstonesCollection();
				UnassignedCablesTombstonesCollection tombDirectory = new UnassignedCablesTombstonesCollection();
				tombDirectory.es.Connection = tombs.es.Connection;
				tombDirectory.Query.Where(tombDirectory.Query.DeletedPK.Equal(this.CableGUID));
				if (tombDirectory.Query.Load() == false)
				{
					var tomb = tombs.AddNew();
					tomb.DeletedDate = DateTime.Now;
					tomb.DeletedPK = this.CableGUID;
					Console.WriteLine("Added Tombstone");
				}
			}
			base.MarkAsDeleted();
		}
		#region ParentDataRelations


		[System.Xml.Serialization.XmlIgnore]
		public Drawings UpToDrawingsByFKDrawing
		{
			get
			{
				// Queries only on the first read with FKDrawing set. The Drawings object is cached
				// even when no row matches, and it stays until a change to FKDrawing or ProjectID
				// clears it.
				if(_UpToDrawingsByFKDrawing == null && FKDrawing != null)
				{
					_UpToDrawingsByFKDrawing = new Drawings();
					_UpToDrawingsByFKDrawing.es.Connection.Name = this.es.Connection.Name; ;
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
					this._UpToDrawingsByFKDrawing = null;
				}
				else
				{
					// Assigning FKDrawing first matters: its setter nulls the cached field when
					// the key changes, so the field must be set afterwards to keep value.
					this.FKDrawing = value.DrawingGUID;
					this._UpToDrawingsByFKDrawing = value;
					this.SetPreSave("UpToDrawingsByFKDrawing", _UpToDrawingsByFKDrawing);
				}
				
				if (changed)
				{
					OnPropertyChanged("UpToDrawingsByFKDrawing");
				}
				
			}
		}
		#endregion
	
		#region Foreign Key Property Descriptions
		
		protected override System.Collections.Generic.List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			System.Collections.Generic.List<esPropertyDescriptor> props = new System.Collections.Generic.List<esPropertyDescriptor>();			
			return props;
		}
		
		#endregion
		
		
		#region Pre/Post Save Logic
		/// <summary>
		/// Deleted entities are skipped. Otherwise FKDrawing is refreshed from the cached parent's
		/// DrawingGUID as it stands at save time, so a key the parent received after assignment is
		/// picked up.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			// Update the FK Properties

			if (!this.es.IsDeleted && this._UpToDrawingsByFKDrawing != null)
			{
				this.FKDrawing = this._UpToDrawingsByFKDrawing.DrawingGUID;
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
		public UnassignedCables()
		{

		}
	
		public UnassignedCables(System.Data.DataRow row) : base(row) { }
		#endregion
		
		#region Overridden Properties
		
		protected override IMetadata Meta
		{
			get { return UnassignedCablesMetadata.Meta(); }
		}
		#endregion

		#region Query Logic
		/// <summary>
		/// Starts a fresh query on each call and caches it as the entity's query, so no old
		/// conditions carry over.
		/// </summary>
		protected override esUnassignedCablesQuery GetDynamicQuery()
		{
			this.QueryReset();
			if (this.query == null)
			{
				this.query = new UnassignedCablesQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}
		#endregion

		#region Dynamic Query Passthrough
		/// <summary>
		/// Shortcut to esUnassignedCables.Query.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public UnassignedCablesQuery Query
		{
			// Unlike GetDynamicQuery, this keeps the same query and its conditions until
			// QueryReset or Load replaces it.
			get
			{
				if (this.query == null)
				{
					this.query = new UnassignedCablesQuery();
					base.InitQuery(this.query);
				}
				return this.query;
			}
		}

		/// <summary>
		/// Called from a UnassignedCablesQuery directly. 
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}

		/// <summary>
		/// Called from a UnassignedCablesQuery directly.
		/// Loads this esUnassignedCables object with a passed in completed query by materilizing it.
		/// </summary>
		/// <returns>true if the query was successfull, false it not.</returns>
		public bool Load(UnassignedCablesQuery query)
		{
			// Adopts the caller's query and rewires its load delegate and connection to this
			// entity, so the loaded row fills this object.
			this.query = query;
			base.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion
	}

}
