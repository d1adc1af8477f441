/*
 * Represents one Inputs row as an EntitySpaces entity, adding a lazily loaded link to its parent
 * Equipment, in-memory fields for data binding, and tombstone rows recorded on deletion. Reading
 * UpToEquipmentByFKEquip loads the Equipment whose EquipmentGUID matches FKEquip and registers it
 * for pre-save. During a deep save, ApplyPreSaveKeys copies that parent's guid back into FKEquip.
 * Query, GetDynamicQuery and Load share one cached InputsQuery, which QueryReset clears.
 * esInputsQuery exposes each column as a typed esQueryItem for building queries.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Data.SqlTypes;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

#endregion

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Inputs ({InputGUID})")]
	public class Inputs : esInputs
	{
		/// <summary>
		/// Cached query shared by Query, GetDynamicQuery and Load. It is null until first use and
		/// again after QueryReset.
		/// </summary>
		private InputsQuery query;
		/// <summary>
		/// These fields are held only in memory by this class and reach data binding through
		/// GetLocalBindingProperties.
		/// </summary>
		private string tagString;
		private bool isSelected;
		private int order;
		private string cableNumber;
		private string source;
		private bool isAssigned;

		#region UpToEquipmentByFKEquip - Many To One
		/// <summary>
		/// Many to One
		/// </summary>
		[XmlIgnore]
		public Equipment UpToEquipmentByFKEquip
		{
			get
			{
				// The parent loads at most once and only while FKEquip is set. A null key returns
				// null, and changing FKEquip later does not reload a parent that is already
				// cached.
				if(this._UpToEquipmentByFKEquip == null && FKEquip != null)
				{
					this._UpToEquipmentByFKEquip = new Equipment();
					// The parent uses the same named connection, so it is read from the same
					// database as this row.
					this._UpToEquipmentByFKEquip.es.Connection.Name = this.es.Connection.Name;
					// Registering the parent as a pre-save object lets a deep save handle it
					// before this row.
					this.SetPreSave("UpToEquipmentByFKEquip", this._UpToEquipmentByFKEquip);
					this._UpToEquipmentByFKEquip.Query.Where(this._UpToEquipmentByFKEquip.Query.EquipmentGUID == this.FKEquip);
					this._UpToEquipmentByFKEquip.Query.Load();
				}
				return this._UpToEquipmentByFKEquip;
			}
			
			set
			{
				// Any earlier registration is dropped first, so a replaced parent is no longer
				// tied to this row's save.
				this.RemovePreSave("UpToEquipmentByFKEquip");
				
				// This is a reference comparison taken before assignment, so PropertyChanged fires
				// only when a different object, or null in place of an object, is set.
				bool changed = this._UpToEquipmentByFKEquip != value;

				// Assigning null clears both the foreign key and the cached parent.
				if(value == null)
				{
					this.FKEquip = null;
					this._UpToEquipmentByFKEquip = null;
				}
				else
				{
					this.FKEquip = value.EquipmentGUID;
					this._UpToEquipmentByFKEquip = value;
					this.SetPreSave("UpToEquipmentByFKEquip", this._UpToEquipmentByFKEquip);
				}
				
				if(changed)
				{
					this.OnPropertyChanged("UpToEquipmentByFKEquip");
				}
			}
		}
		#endregion
		
		#region Custom Esetails 
		/// <summary>
		/// Returning an empty list means no child collections are offered as hierarchical binding
		/// properties.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			return props;
		}
		#endregion
		
		#region ApplyPreSaveKeys - For Deep Saving, Do Not Modify
		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PreSave. Don't use this!
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			// For rows not being deleted, the parent's current guid is copied into FKEquip, so a
			// key the parent gets during its own save reaches this row.
			if (!this.es.IsDeleted && this._UpToEquipmentByFKEquip != null)
			{
				this.FKEquip = this._UpToEquipmentByFKEquip.EquipmentGUID;
			}
		}
		#endregion
		#region ApplyPostSaveKeys - For Deep Saving, Do Not Modify
		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PostSave. Don't use this!!!
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
		}
		#endregion
		
		#region ApplyPostOneSaveKeys - For Deep Saving, Do Not Modify
		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PostOneSave. Don't use this!!!
		/// </summary>
		protected override void ApplyPostOneSaveKeys()
		{
		}
		#endregion

		public Inputs()
		{
		}

		public Inputs(DataRow row) : base(row)
		{
		}

		override protected IMetadata Meta
		{
			get { return InputsMetadata.Meta(); }
		}

		override protected esInputsQuery GetDynamicQuery()
		{
			// The query is created lazily and initialised once. Later calls return the same
			// instance, with any conditions added to it.
			if (this.query == null)
			{
				this.query = new InputsQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}

		[Browsable(false)]
		public InputsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new InputsQuery();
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
		/// The caller's query replaces the cached one, so later Query accesses return it. The
		/// result comes from that query's Load.
		/// </summary>
		public bool Load(InputsQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		public override void MarkAsDeleted()
		{
			// A row outside any collection has a null Collection and records no tombstone.
			InputsCollection collection = (InputsCollection)this.Collection;
			if (collection != null)
			{
				InputsTombstonesCollection tombstones = collection.GetTombstonesCollection();
				InputsTombstonesCollection existing = new InputsTombstonesCollection();
				existing.es.Connection = tombstones.es.Connection;
				// The database is searched for a saved tombstone with this guid, so deleting the
				// same row again adds no duplicate there.
				existing.Query.Where(existing.Query.DeletedPK.Equal(this.InputGUID));
				if (!existing.Query.Load())
				{
					InputsTombstones tombstone = tombstones.AddNew();
					tombstone.DeletedDate = DateTime.Now;
					tombstone.DeletedPK = this.InputGUID;
					Console.WriteLine("Added Tombstone");
				}
			}
			// The base deletion runs whether or not a tombstone was added.
			base.MarkAsDeleted();
		}

		public string TagString
		{
			get { return this.tagString; }
			set { this.tagString = value; }
		}

		public bool IsSelected
		{
			get { return this.isSelected; }
			set { this.isSelected = value; }
		}

		public int Order
		{
			get { return this.order; }
			set { this.order = value; }
		}

		public string CableNumber
		{
			get { return this.cableNumber; }
			set { this.cableNumber = value; }
		}

		public string Source
		{
			get { return this.source; }
			set { this.source = value; }
		}

		public bool IsAssigned
		{
			get { return this.isAssigned; }
			set { this.isAssigned = value; }
		}

		/// <summary>
		/// The six in-memory properties are added, with their types, as extra bindable columns
		/// beside the mapped ones.
		/// </summary>
		protected override List<esPropertyDescriptor> GetLocalBindingProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			props.Add(new esPropertyDescriptor(this, "IsSelected", typeof(bool)));
			props.Add(new esPropertyDescriptor(this, "Order", typeof(int)));
			props.Add(new esPropertyDescriptor(this, "TagString", typeof(string)));
			props.Add(new esPropertyDescriptor(this, "CableNumber", typeof(string)));
			props.Add(new esPropertyDescriptor(this, "Source", typeof(string)));
			props.Add(new esPropertyDescriptor(this, "IsAssigned", typeof(bool)));
			return props;
		}

		/// <summary>
		/// Shows the Name column. A null Name formats as an empty string.
		/// </summary>
		public override string ToString()
		{
			return string.Format("{0}", this.Name);
		}
	}
	

	/// <summary>
	/// Abstract base for InputsQuery that names each Inputs column for use in where clauses and
	/// selects.
	/// </summary>
	[Serializable]
	abstract public class esInputsQuery : EntitySpaces.Interfaces.esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get { return InputsMetadata.Meta(); }
		}
		
		/// <summary>
		/// Each access builds a new item from the database column name and its type.
		/// </summary>
		public esQueryItem InputGUID
		{
			get
			{
				return new esQueryItem(this, "InputGUID", esSystemType.Guid);
			}
		} 
		
		public esQueryItem FKEquip
		{
			get
			{
				// The property name FKEquip differs from its column name FK_Equip.
				return new esQueryItem(this, "FK_Equip", esSystemType.Guid);
			}
		} 
		
		public esQueryItem EquipmentID
		{
			get
			{
				return new esQueryItem(this, "EquipmentID", esSystemType.Int32);
			}
		} 
		
		public esQueryItem Name
		{
			get
			{
				return new esQueryItem(this, "Name", esSystemType.String);
			}
		} 
		
		public esQueryItem Grouping
		{
			get
			{
				return new esQueryItem(this, "Grouping", esSystemType.String);
			}
		} 
		
		public esQueryItem Type
		{
			get
			{
				return new esQueryItem(this, "Type", esSystemType.String);
			}
		} 
		
		public esQueryItem Conn
		{
			get
			{
				return new esQueryItem(this, "Conn", esSystemType.String);
			}
		} 
		
		public esQueryItem InputID
		{
			get
			{
				return new esQueryItem(this, "InputID", esSystemType.Int32);
			}
		} 
		
		public esQueryItem DisplayOrder
		{
			get
			{
				return new esQueryItem(this, "DisplayOrder", esSystemType.Int16);
			}
		} 
		
		public esQueryItem PinType
		{
			get
			{
				return new esQueryItem(this, "PinType", esSystemType.String);
			}
		} 
		
		public esQueryItem ModifiedBy
		{
			get
			{
				return new esQueryItem(this, "ModifiedBy", esSystemType.Int32);
			}
		} 
		
		public esQueryItem ModifiedOn
		{
			get
			{
				return new esQueryItem(this, "ModifiedOn", esSystemType.DateTime);
			}
		} 
		
		public esQueryItem CreatedOn
		{
			get
			{
				return new esQueryItem(this, "CreatedOn", esSystemType.DateTime);
			}
		} 

        public esQueryItem Visible
        {
            // The column name comes from the metadata constant instead of a string literal.
            get { return new esQueryItem(this, InputsMetadata.ColumnNames.Visible, esSystemType.Boolean); }
        }
		
		public esQueryItem Preview
		{
			get
			{
				return new esQueryItem(this, "Preview", esSystemType.String);
			}
		} 

		/// <summary>
		/// The constructor is protected, so only concrete subclasses such as InputsQuery are
		/// created.
		/// </summary>
		protected esInputsQuery()
		{
		}
	}
}
