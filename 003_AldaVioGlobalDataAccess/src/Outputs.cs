/*
 * Outputs is the entity for one row of the Outputs table. It adds in-memory UI fields, deletion
 * tombstones and a lazily loaded parent Equipment to the esOutputs base. When an entity that
 * belongs to an OutputsCollection is marked deleted, MarkAsDeleted looks up the tombstone table
 * for its OutputGUID and adds a tombstone only if none is found. UpToEquipmentByFkEquipment loads
 * the Equipment on first read, and ApplyPreSaveKeys copies its EquipmentGUID back into FkEquipment
 * before a save. The Query property creates and initializes one OutputsQuery, which is reused
 * until QueryReset clears it.
 */
using System;
using System.Data;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	/// <summary>
	/// Encapsulates the 'Outputs' table
	/// </summary>

	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Outputs ({OutputGUID})")]
	public class Outputs : esOutputs
	{
		// UI related properties
		private string tagString;
		/// <summary>
		/// These UI fields are plain members rather than row columns, so they exist only in this
		/// object's memory.
		/// </summary>
		private bool isSelected;
		private int order = 0;
		private string cableNumber;
		private string destination;
		private bool isAssigned = false;
		
		// Base class override to permit deletion tracking

		#region Base Class Override

		public override void MarkAsDeleted()
		{
			// Collection is null for an entity outside a collection; in that case no tombstone is
			// written and only the base delete runs.
			OutputsCollection collection = (OutputsCollection)base.Collection;
			if (collection != null)
			{
				OutputsTombstonesCollection tombCol =
					collection.GetTombstonesCollection();
				// A second, separate collection runs the lookup, so the lookup's results stay out
				// of tombCol, which receives any new tombstone.
				OutputsTombstonesCollection tombCol2 =
					new OutputsTombstonesCollection();
				// Sharing the connection makes the lookup run against the same database as the
				// collection that will hold the tombstone.
				tombCol2.es.Connection = tombCol.es.Connection;
				tombCol2.Query.Where(
					tombCol2.Query.DeletedPK.Equal(OutputGUID));

				// Load returns false when no tombstone with this OutputGUID is found, and only
				// then is one added.
				if (!tombCol2.Query.Load())
				{	// If it wasn't already deleted...
					OutputsTombstones tomb = tombCol.AddNew();
					// The tombstone is only added to tombCol here; it is stored when that
					// collection is saved.
					tomb.DeletedDate = System.DateTime.Now;
					tomb.DeletedPK = OutputGUID;
					Console.WriteLine("Added Tombstone");
				}
			}

			// The base call runs after the tombstone step in every case, so the entity is marked
			// deleted whether or not a tombstone was added.
			base.MarkAsDeleted();
		}

		#endregion		
		
		// UI Accessible Properties
		public string TagString { get { return tagString; } set { tagString = value; } }
		public bool IsSelected { get { return isSelected; } set { isSelected = value; } }
		public int Order { get { return order; } set { order = value; } }
		public string CableNumber { get { return cableNumber; } set { cableNumber = value; } }
		public string Destination { get { return destination; } set { destination = value; } }
		public bool IsAssigned { get { return isAssigned; } set { isAssigned = value; } }
		
		/// <summary>
		/// Exposes the six UI fields as bindable properties, so bound controls can show and edit
		/// them alongside the column properties.
		/// </summary>
		protected override System.Collections.Generic.List<EntitySpaces.Core.esPropertyDescriptor> GetLocalBindingProperties()
		{
			System.Collections.Generic.List<EntitySpaces.Core.esPropertyDescriptor> props =
				new System.Collections.Generic.List<EntitySpaces.Core.esPropertyDescriptor>();
			
			props.Add(new EntitySpaces.Core.esPropertyDescriptor(this, "IsSelected", typeof(System.Boolean)));
			props.Add(new EntitySpaces.Core.esPropertyDescriptor(this, "Order", typeof(System.Int32)));
			props.Add(new EntitySpaces.Core.esPropertyDescriptor(this, "TagString", typeof(System.String)));
			props.Add(new EntitySpaces.Core.esPropertyDescriptor(this, "CableNumber", typeof(System.String)));
			props.Add(new EntitySpaces.Core.esPropertyDescriptor(this, "Destination", typeof(System.String)));
			props.Add(new EntitySpaces.Core.esPropertyDescriptor(this, "IsAssigned", typeof(System.Boolean)));
			
			return props;
		}
		
		override public string ToString()
		{
			// Shows the Name column; a null Name gives an empty string because String.Format
			// formats null as empty.
			return String.Format("{0}", this.Name);
		}	
		
		[System.Xml.Serialization.XmlIgnore]		
		public Equipment UpToEquipmentByFkEquipment
		{
			get
			{
				// The Equipment is loaded only on a read while nothing is cached and FkEquipment
				// has a value. Later reads return the cached object until the setter or a change
				// to FkEquipment clears it.
				if(_UpToEquipmentByFkEquipment == null && FkEquipment != null)
				{
					_UpToEquipmentByFkEquipment = new Equipment();
					// Only the connection name is copied, so the Equipment loads through the same
					// named connection as this entity.
					_UpToEquipmentByFkEquipment.es.Connection.Name = this.es.Connection.Name;
					// Registers the Equipment in the pre-save list under this key; the setter
					// removes the same key before replacing it.
					this.SetPreSave("UpToEquipmentByFkEquipment", _UpToEquipmentByFkEquipment);
					_UpToEquipmentByFkEquipment.Query.Where(_UpToEquipmentByFkEquipment.Query.EquipmentGUID == this.FkEquipment);
					// If no Equipment matches, the empty Equipment object is still cached and
					// returned, not null.
					_UpToEquipmentByFkEquipment.Query.Load();
				}
				
				return _UpToEquipmentByFkEquipment;
			}
			
			set
			{
				// The old registration is removed first, so assigning null leaves nothing
				// registered for pre-save.
				this.RemovePreSave("UpToEquipmentByFkEquipment");
				
				// The comparison is by reference and is taken before any field changes, so
				// assigning the same object again raises no event from this setter.
				bool   changed = _UpToEquipmentByFkEquipment != value;

				if(value == null)
				{
					this.FkEquipment = null;
					this._UpToEquipmentByFkEquipment = null;
				}
				else
				{
					// FkEquipment is set first because its setter clears the cached Equipment; the
					// next line then stores value in its place.
					this.FkEquipment = value.EquipmentGUID;
					this._UpToEquipmentByFkEquipment = value;
					this.SetPreSave("UpToEquipmentByFkEquipment", _UpToEquipmentByFkEquipment);
				}
				
				if(changed)
					this.OnPropertyChanged("UpToEquipmentByFkEquipment");			
			}
		}		
		
		/// <summary>
		/// Returns an empty list, so no child collections are offered as hierarchical binding
		/// properties.
		/// </summary>
		protected override System.Collections.Generic.List<EntitySpaces.Core.esPropertyDescriptor> GetHierarchicalProperties()
		{
			System.Collections.Generic.List<EntitySpaces.Core.esPropertyDescriptor> props = new System.Collections.Generic.List<EntitySpaces.Core.esPropertyDescriptor>();
			return props;
		}
		
		protected override void ApplyPreSaveKeys()
		{
			// For an entity that is being deleted, the foreign key is left as it is.
			if(!this.es.IsDeleted)
			{
				if(_UpToEquipmentByFkEquipment != null)
				{
					// The parent's key is copied at save time, so an Equipment whose EquipmentGUID
					// was set after assignment still gives the right FkEquipment.
					this.FkEquipment = _UpToEquipmentByFkEquipment.EquipmentGUID;
				}
			}
		}
		
		protected override void ApplyPostSaveKeys()
		{
		}
		
		protected override void ApplyPostOneSaveKeys()
		{
		}

	#region Housekeeping methods

		public Outputs()
		{
		}

		public Outputs(DataRow row) : base(row)
		{
		}

		#region Query Logic
		protected override IMetadata Meta
		{
			get { return OutputsMetadata.Meta(); }
		}

		/// <summary>
		/// GetDynamicQuery and Query both create and initialize the same field on first use, so
		/// LoadByPrimaryKey in the base and callers of Query share one query object.
		/// </summary>
		protected override esOutputsQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new OutputsQuery();
				InitQuery(this.query);
			}

			return this.query;
		}

		[System.ComponentModel.Browsable(false)]		
		public OutputsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new OutputsQuery();
					InitQuery(this.query);
				}

				return this.query;
			}
		}

		public void QueryReset()
		{
			// The next use of Query or GetDynamicQuery builds a fresh query, and any conditions on
			// the old one are dropped.
			this.query = null;
		}		

		public bool Load(OutputsQuery query)
		{
			// The given query replaces the stored one and is wired to this entity by InitQuery, so
			// its results populate this object.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion
		
		private OutputsQuery query;
	#endregion
		
	}
}
