/*
 * Base entity for one row of the Inputs table. Typed nullable properties read and write the row's
 * columns through base-class getters and setters, and raise PropertyChanged when a setter reports
 * true. The nested esStrings class exposes the same values as text: it parses on set and returns
 * an empty string for null. SetProperty routes a name and an untyped value either to that string
 * view or to the typed property, and falls back to the raw DataRow for names the metadata lacks.
 * Loading by key uses either a dynamic query from a derived class's GetDynamicQuery or the
 * configured stored procedure, and a query result with more than one row is rejected.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esInputs : esEntity, INotifyPropertyChanged
	{
		/// <summary>
		/// Returns null here. A derived class has to override it and return a query set up with
		/// InitQuery, because LoadByPrimaryKeyDynamic calls Where on the result without checking
		/// for null.
		/// </summary>
		protected virtual esInputsQuery GetDynamicQuery()
		{
			return null;
		}
		
		public esInputs()
		{
		}
		
		public esInputs(DataRow row) : base(row)
		{
		}
		
		#region LoadByPrimaryKey
        /// <summary>
        /// Picks the load path from the entity's connection: DynamicSQL builds a query, and any
        /// other access type calls the procedure named in spLoadByPrimaryKey.
        /// </summary>
        public virtual bool LoadByPrimaryKey(Guid inputGUID)
        {
            if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(inputGUID); 
            else
                return LoadByPrimaryKeyStoredProcedure(inputGUID);
        }

        /// <summary>
        /// Same as above, but the caller picks the access type for this call instead of the
        /// connection setting.
        /// </summary>
        public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, Guid inputGUID)
        {
            if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(inputGUID);
            else
                return LoadByPrimaryKeyStoredProcedure(inputGUID);
        }

		private bool LoadByPrimaryKeyDynamic(Guid inputGUID)
		{
            esInputsQuery query = this.GetDynamicQuery();
            // Filters on the key column. When the query was set up by InitQuery, loading runs
            // OnQueryLoaded, which fills this entity and throws if more than one row returns.
            query.Where(query.InputGUID == inputGUID);
            return query.Load();
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(Guid inputGUID)
		{
            esParameters parms = new esParameters();
            // This parameter name has to match the stored procedure's key parameter.
            parms.Add("InputGUID", inputGUID);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region INotifyPropertyChanged Members
		/// <summary>
		/// Keeps the event's backing delegate out of serialization, so subscribers are not carried
		/// over and must subscribe again after deserialization.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected void OnPropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}		
		#endregion	
				
		#region SetProperties
		/// <summary>
		/// Applies each pair through SetProperty in the dictionary's enumeration order. An unknown
		/// key throws partway through, and pairs applied before it stay applied.
		/// </summary>
		override public void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		#endregion		
		
		#region SetProperty
		override public void SetProperty(string name, object value)
		{
			// Creates a row first so the setters have a row to write to and the fallback branch
			// can read Row.Table.
			if (this.Row == null) this.AddNew();
			
			// Only names known to the metadata take the typed paths; other names go to direct row
			// access below.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);

			if (col != null)
			{
				// Null and string values go through the string view, which parses them. For
				// example, "7" for DisplayOrder becomes Convert.ToInt16("7") = 7, and null or ""
				// stores null.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						case "InputGUID": this.str.InputGUID = (string)value; break;
						case "FKEquip": this.str.FKEquip = (string)value; break;
						case "EquipmentID": this.str.EquipmentID = (string)value; break;
						case "Name": this.str.Name = (string)value; break;
						case "Grouping": this.str.Grouping = (string)value; break;
						case "Type": this.str.Type = (string)value; break;
						case "Conn": this.str.Conn = (string)value; break;
						case "InputID": this.str.InputID = (string)value; break;
						case "DisplayOrder": this.str.DisplayOrder = (string)value; break;
						case "PinType": this.str.PinType = (string)value; break;
						case "ModifiedBy": this.str.ModifiedBy = (string)value; break;
						case "ModifiedOn": this.str.ModifiedOn = (string)value; break;
						case "CreatedOn": this.str.CreatedOn = (string)value; break;
						case "Visible": this.str.Visible = (System.String)value; break;
						case "Preview": this.str.Preview = (string)value; break;
					}
	
				}
				else
				{
					// Non-string values are stored only when their runtime type matches exactly. A
					// boxed Int32 7 for DisplayOrder fails the "System.Int16" check and is ignored
					// without error, as is any name this switch lacks, such as Name given a
					// non-string value.
					switch (name)
					{
						case "InputGUID":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.InputGUID = (Guid?)value;
							break;
						
						case "FKEquip":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.FKEquip = (Guid?)value;
							break;
							
						case "EquipmentID":
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.EquipmentID = (int?)value;
							break;
						
						case "InputID":
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.InputID = (int?)value;
							break;
						
						case "DisplayOrder":
							if (value == null || value.GetType().ToString() == "System.Int16")
								this.DisplayOrder = (Int16?)value;
							break;
						
						case "ModifiedBy":
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.ModifiedBy = (int?)value;
							break;
						
						case "ModifiedOn":
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.ModifiedOn = (DateTime?)value;
							break;
						
						case "CreatedOn":
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.CreatedOn = (DateTime?)value;
							break;
							// value cannot be null here, because nulls took the string branch
							// above.
							case "Visible":
								if (value.GetType().ToString() == "System.Boolean")
									this.Visible = (System.Boolean?)value;
								break;
						
						default:
							break;
					}
				}
				
			}
			else
			{
				// A name missing from the metadata but present in the row's table is written
				// directly, without change notification; any other name is an error.
				if (this.Row.Table.Columns.Contains(name))
				{
					this.Row[name] = value;
				}
				else
				{
					throw new Exception("SetProperty Error: '" + name + "' not found");
				}
			}
		}		
		#endregion
		
		
		#region Properties	
	
		/// <summary>
		/// Each typed property reads its column through a base getter, and its setter raises
		/// PropertyChanged only when the base setter returns true.
		/// </summary>
		public virtual Guid? InputGUID
		{
			get
			{
				return base.GetSystemGuid(InputsMetadata.ColumnNames.InputGUID);
			}
			
			set
			{
				if(base.SetSystemGuid(InputsMetadata.ColumnNames.InputGUID, value))
					this.OnPropertyChanged("InputGUID");
			}
		}

        /// <summary>
        /// Cached related Equipment for the FK_Equip column. The FKEquip setter clears it when the
        /// key changes, so an object for the old key is not kept.
        /// </summary>
        [CLSCompliant(false)]
        internal protected Equipment _UpToEquipmentByFKEquip;

		public virtual Guid? FKEquip
		{
			get
			{
				// Reads the column "FK_Equip" by literal name, while the other properties use
				// InputsMetadata.ColumnNames.
				return base.GetSystemGuid("FK_Equip");
			}
			
			set
			{
				if(base.SetSystemGuid("FK_Equip", value))
				{
					// The cached object and the key change together, so two notifications are
					// raised: one for the related object and one for the key.
					_UpToEquipmentByFKEquip = null;
					this.OnPropertyChanged("UpToEquipmentByFKEquip");
					this.OnPropertyChanged("FKEquip");
				}
			}
		}
		
		public virtual int? EquipmentID
		{
			get
			{
				return base.GetSystemInt32(InputsMetadata.ColumnNames.EquipmentID);
			}
			
			set
			{
				if(base.SetSystemInt32(InputsMetadata.ColumnNames.EquipmentID, value))
					this.OnPropertyChanged("EquipmentID");
			}
		}
		
		public virtual string Name
		{
			get
			{
				return base.GetSystemString(InputsMetadata.ColumnNames.Name);
			}
			
			set
			{
				if(base.SetSystemString(InputsMetadata.ColumnNames.Name, value))
					this.OnPropertyChanged("Name");
			}
		}
		
		public virtual string Grouping
		{
			get
			{
				return base.GetSystemString(InputsMetadata.ColumnNames.Grouping);
			}
			
			set
			{
				if(base.SetSystemString(InputsMetadata.ColumnNames.Grouping, value))
					this.OnPropertyChanged("Grouping");
			}
		}
		
		public virtual string Type
		{
			get
			{
				return base.GetSystemString(InputsMetadata.ColumnNames.Type);
			}
			
			set
			{
				if(base.SetSystemString(InputsMetadata.ColumnNames.Type, value))
					this.OnPropertyChanged("Type");
			}
		}
		
		public virtual string Conn
		{
			get
			{
				return base.GetSystemString(InputsMetadata.ColumnNames.Conn);
			}
			
			set
			{
				if(base.SetSystemString(InputsMetadata.ColumnNames.Conn, value))
					this.OnPropertyChanged("Conn");
			}
		}
		
		public virtual int? InputID
		{
			get
			{
				return base.GetSystemInt32(InputsMetadata.ColumnNames.InputID);
			}
			
			set
			{
				if(base.SetSystemInt32(InputsMetadata.ColumnNames.InputID, value))
					this.OnPropertyChanged("InputID");
			}
		}
		
		public virtual Int16? DisplayOrder
		{
			get
			{
				return base.GetSystemInt16(InputsMetadata.ColumnNames.DisplayOrder);
			}
			
			set
			{
				if(base.SetSystemInt16(InputsMetadata.ColumnNames.DisplayOrder, value))
					this.OnPropertyChanged("DisplayOrder");
			}
		}
		
		public virtual string PinType
		{
			get
			{
				return base.GetSystemString(InputsMetadata.ColumnNames.PinType);
			}
			
			set
			{
				if(base.SetSystemString(InputsMetadata.ColumnNames.PinType, value))
					this.OnPropertyChanged("PinType");
			}
		}
		
		public virtual int? ModifiedBy
		{
			get
			{
				return base.GetSystemInt32(InputsMetadata.ColumnNames.ModifiedBy);
			}
			
			set
			{
				if(base.SetSystemInt32(InputsMetadata.ColumnNames.ModifiedBy, value))
					this.OnPropertyChanged("ModifiedBy");
			}
		}
		
		public virtual DateTime? ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime(InputsMetadata.ColumnNames.ModifiedOn);
			}
			
			set
			{
				if(base.SetSystemDateTime(InputsMetadata.ColumnNames.ModifiedOn, value))
					this.OnPropertyChanged("ModifiedOn");
			}
		}
		
		public virtual DateTime? CreatedOn
		{
			get
			{
				return base.GetSystemDateTime(InputsMetadata.ColumnNames.CreatedOn);
			}
			
			set
			{
				if(base.SetSystemDateTime(InputsMetadata.ColumnNames.CreatedOn, value))
					this.OnPropertyChanged("CreatedOn");
			}
		}

		/// <summary>
		/// Passes InputsMetadata.PropertyNames.Visible as the event name, while the other setters
		/// pass literal names.
		/// </summary>
		virtual public System.Boolean? Visible
		{
			get
			{
				return base.GetSystemBoolean(InputsMetadata.ColumnNames.Visible);
			}
			
			set
			{
				if(base.SetSystemBoolean(InputsMetadata.ColumnNames.Visible, value))
					OnPropertyChanged(InputsMetadata.PropertyNames.Visible);
			}
		}

		
		public virtual string Preview
		{
			get
			{
				return base.GetSystemString(InputsMetadata.ColumnNames.Preview);
			}
			
			set
			{
				if(base.SetSystemString(InputsMetadata.ColumnNames.Preview, value))
					this.OnPropertyChanged("Preview");
			}
		}
		

		#endregion
		
		#region String Properties

		
		/// <summary>
		/// Hidden from designers and property grids; the wrapper is created on first access.
		/// </summary>
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				
				return esstrings;
			}
		}
		
		/// <summary>
		/// Text view over an esInputs. Each getter returns string.Empty for null and ToString
		/// otherwise. Each setter maps null or "" to null and otherwise converts the text, so
		/// conversion errors surface as exceptions from the setter.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esInputs entity)
			{
				this.entity = entity;
			}
			
			
			public System.String InputGUID
			{
				get
				{
					System.Guid? data = entity.InputGUID;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// new Guid(value) throws FormatException for text that is not a GUID, so null
					// or empty text is the only way to clear the key through this view.
					if (value == null || value.Length == 0)
						entity.InputGUID = null;
					else
						entity.InputGUID = new System.Nullable<System.Guid>(new System.Guid(value));
				}
			}
				
			public System.String FKEquip
			{
				get
				{
					System.Guid? data = entity.FKEquip;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.FKEquip = null;
					else
						entity.FKEquip = new System.Nullable<System.Guid>(new System.Guid(value));
				}
			}
				
			public System.String EquipmentID
			{
				get
				{
					System.Int32? data = entity.EquipmentID;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.EquipmentID = null;
					else
						entity.EquipmentID = Convert.ToInt32(value);
				}
			}
				
			public System.String Name
			{
				get
				{
					System.String data = entity.Name;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.Name = null;
					else
						entity.Name = Convert.ToString(value);
				}
			}
				
			public System.String Grouping
			{
				get
				{
					System.String data = entity.Grouping;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.Grouping = null;
					else
						entity.Grouping = Convert.ToString(value);
				}
			}
				
			public System.String Type
			{
				get
				{
					System.String data = entity.Type;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.Type = null;
					else
						entity.Type = Convert.ToString(value);
				}
			}
				
			public System.String Conn
			{
				get
				{
					System.String data = entity.Conn;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.Conn = null;
					else
						entity.Conn = Convert.ToString(value);
				}
			}
				
			public System.String InputID
			{
				get
				{
					System.Int32? data = entity.InputID;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.InputID = null;
					else
						entity.InputID = Convert.ToInt32(value);
				}
			}
				
			public System.String DisplayOrder
			{
				get
				{
					System.Int16? data = entity.DisplayOrder;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// Convert.ToInt16 throws OverflowException outside -32768..32767 (for example
					// "40000") and FormatException for non-numeric text.
					if (value == null || value.Length == 0)
						entity.DisplayOrder = null;
					else
						entity.DisplayOrder = Convert.ToInt16(value);
				}
			}
				
			public System.String PinType
			{
				get
				{
					System.String data = entity.PinType;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.PinType = null;
					else
						entity.PinType = Convert.ToString(value);
				}
			}
				
			public System.String ModifiedBy
			{
				get
				{
					System.Int32? data = entity.ModifiedBy;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ModifiedBy = null;
					else
						entity.ModifiedBy = Convert.ToInt32(value);
				}
			}
				
			public System.String ModifiedOn
			{
				get
				{
					System.DateTime? data = entity.ModifiedOn;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// Convert.ToDateTime parses with the current culture, so the same text can
					// yield different dates under different regional settings.
					if (value == null || value.Length == 0)
						entity.ModifiedOn = null;
					else
						entity.ModifiedOn = Convert.ToDateTime(value);
				}
			}
				
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.CreatedOn = null;
					else
						entity.CreatedOn = Convert.ToDateTime(value);
				}
			}

				
			public System.String Visible
			{
				get
				{
					System.Boolean? data = entity.Visible;
					// Convert.ToString on a Boolean gives "True" or "False", which
					// Convert.ToBoolean in the setter reads back case-insensitively; text such as
					// "1" or "yes" throws FormatException there.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Visible = null;
					else
						entity.Visible = Convert.ToBoolean(value);
				}
			}

				
			public System.String Preview
			{
				get
				{
					System.String data = entity.Preview;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.Preview = null;
					else
						entity.Preview = Convert.ToString(value);
				}
			}
			

			/// <summary>
			/// The entity whose typed properties every getter and setter goes through; assigned
			/// once in the constructor.
			/// </summary>
			private esInputs entity;
		}
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Wires a query to this entity: loaded results flow into OnQueryLoaded, and the query uses
		/// the entity's own connection.
		/// </summary>
		protected void InitQuery(esInputsQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
	
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// Populates first and then checks the count, so a multi-row result is already in the
			// entity when the exception is thrown.
			bool val = this.PopulateEntity(table);

			if (this.RowCount > 1)
			{
				throw new Exception("esInputs can only hold one record of data");
			}
			
			return val;						
		}
		#endregion
		
		/// <summary>
		/// Backing field for str. It is not serialized, so it is null after deserialization and the
		/// str getter creates a new wrapper on the next access.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
	}
}
