/*
 * esOutputs is the abstract base entity for the Outputs table. It holds the typed column
 * properties, primary-key loading, property-change notification and a string view of every column.
 * Loading goes through a query that InitQuery binds to this entity, and that query hands its
 * results to OnQueryLoaded, which fills the row and throws when more than one row comes back.
 * LoadByPrimaryKey picks either a dynamic query from GetDynamicQuery, which subclasses override,
 * or a stored procedure, based on the connection's SQL access type or an explicit argument. Each
 * typed setter raises PropertyChanged only when the base setter reports a change, and SetProperty
 * assigns columns by name from strings or boxed values.
 */
using System;
using System.Data;
using System.Collections;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections.Generic;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.GlobalDataAccess
{
	[System.Serializable]
	abstract public class esOutputs : esEntity, INotifyPropertyChanged
	{
		/// <summary>
		/// Cached parent Equipment shared with Outputs; the FkEquipment setter below clears it
		/// whenever the key changes, so an old parent is not returned.
		/// </summary>
		[System.CLSCompliant(false)]
		protected internal Equipment _UpToEquipmentByFkEquipment;

		/// <summary>
		/// Marked not serialized so that subscribers are not carried along when the entity is
		/// serialized.
		/// </summary>
		[NonSerialized]
		private PropertyChangedEventHandler propertyChanged;
		/// <summary>
		/// Not serialized; str builds a new one on first use whenever this field is null, including
		/// after deserialization.
		/// </summary>
		[System.NonSerialized] 
		private esStrings esstrings;

		#region GetDynamicQuery
			
		/// <summary>
		/// Subclasses must override this to return a query, because LoadByPrimaryKeyDynamic calls
		/// Where on the result directly.
		/// </summary>
		protected virtual esOutputsQuery GetDynamicQuery()
		{
			return null;
		}
			
		#endregion		
		
		public esOutputs()
		{
		}
		
		public esOutputs(DataRow row) : base(row)
		{
		}
	
		#region LoadByPrimaryKey
		
		/// <summary>
		/// Loads a single row of via the primary key
        /// </summary>
		/// <remarks>
		/// Loads the Entity's current provider and Columns collection, one record max will be loaded.
		/// </remarks>
		/// <param name="outputGUID">PK value for Outputs that is being loaded.</param>
		/// <returns>Success or Failure</returns>	
        public virtual bool LoadByPrimaryKey(System.Guid outputGUID)
		{
			// Any access type other than DynamicSQL takes the stored procedure path.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
    		    return LoadByPrimaryKeyDynamic(outputGUID); 
			else
    			return LoadByPrimaryKeyStoredProcedure(outputGUID);
		}

		/// <summary>
		/// Loads a single row of via the primary key
        /// </summary>
		/// <remarks>
		/// Loads the Entity's current provider and Columns collection, one record max will be loaded.
		/// </remarks>
		/// <param name="sqlAccessType">An instance of esSqlAccessType enum.</param>
		/// <param name="outputGUID">PK value for Outputs that is being loaded.</param>
		/// <returns>Success or Failure</returns>	
        public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid outputGUID)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
    		    return LoadByPrimaryKeyDynamic(outputGUID); 
			else
    			return LoadByPrimaryKeyStoredProcedure(outputGUID);
		}
		
		
		/// <summary>
		/// Loads a single row of via the primary key with Dynamic SQL
        /// </summary>
		/// <param name="outputGUID">PK value for Outputs that is being loaded.</param>
		/// <returns>Success or Failure</returns>	
		private bool LoadByPrimaryKeyDynamic(System.Guid outputGUID) 
		{
			// Uses the subclass's stored query object, so this load goes through the same query
			// that Outputs exposes as Query.
			esOutputsQuery query = GetDynamicQuery();
			query.Where(query.OutputGUID == outputGUID);
			// Load passes the result to OnQueryLoaded through the delegate that InitQuery set.
			return query.Load();
		}	
		
		/// <summary>
		/// Loads a single row of via the primary key with Stored Procedure
		/// </summary>
		/// <param name="outputGUID">PK value for Outputs that is being loaded.</param>
		/// <returns>Success or Failure</returns>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid outputGUID)
		{   
			esParameters parms = new esParameters();
			parms.Add("OutputGUID",outputGUID);
			// Passes the key as the single parameter OutputGUID to the procedure named by
			// es.spLoadByPrimaryKey.
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
    		
		#endregion
		
		#region INotifyPropertyChanged Members
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized locks the add and remove accessors on this instance, so concurrent
			// subscribe and unsubscribe calls do not lose handlers.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.propertyChanged += value;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this.propertyChanged -= value;
			}
		}

		/// <summary>
		/// Called when [property changed].
		/// </summary>
		/// <param name="propertyName">Name of the property.</param>
		protected void OnPropertyChanged(string propertyName)
		{
			// With no subscribers, no event arguments are built.
			if (this.propertyChanged != null)
			{
				this.propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}		
		#endregion
    
		#region Query Logic
		protected void InitQuery(esOutputsQuery query)
		{
			// After this call, query results arrive in OnQueryLoaded and fill this entity rather
			// than being returned separately, and the query uses the entity's own connection.
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}

		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The row is populated before the count check, so a result that matched 3 rows still
			// fills the entity and then throws.
			bool val = this.PopulateEntity(table);

			if (this.RowCount > 1)
			{
				throw new Exception("esOutputs can only hold one record of data");
			}

			return val;
		}		
		#endregion
		
		#region Properties


		public override void SetProperties(IDictionary values)
		{
			// Keys are applied in the dictionary's order; an unknown key throws at that point and
			// leaves the earlier keys already set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// With no row yet, AddNew creates one so the value has somewhere to go.
			if (this.Row == null) this.AddNew();

    		// The name is matched against property names, not column names.
    		esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
    	    		
		    if (col != null)
		    {
				// A null or string value goes through the str conversions. For example, the text
				// "5" for OutputID becomes the integer 5, and null or empty text sets the column
				// to null.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						case "OutputGUID": this.str.OutputGUID = (string)value; break;							
						case "FkEquipment": this.str.FkEquipment = (string)value; break;							
						case "EquipmentID": this.str.EquipmentID = (string)value; break;							
						case "Name": this.str.Name = (string)value; break;							
						case "Grouping": this.str.Grouping = (string)value; break;							
						case "Type": this.str.Type = (string)value; break;							
						case "Conn": this.str.Conn = (string)value; break;							
						case "OutputID": this.str.OutputID = (string)value; break;							
						case "DisplayOrder": this.str.DisplayOrder = (string)value; break;							
						case "PinType": this.str.PinType = (string)value; break;							
						case "ModifiedBy": this.str.ModifiedBy = (string)value; break;							
						case "ModifiedOn": this.str.ModifiedOn = (string)value; break;							
						case "CreatedOn": this.str.CreatedOn = (string)value; break;							
						case "PartNumber": this.str.PartNumber = (string)value; break;							
						case "Preview": this.str.Preview = (string)value; break;							
						case "Visible": this.str.Visible = (System.String)value; break;
						default:
							break;
					}
				}
				else
				{
					// A non-string value is applied only when its runtime type matches the column
					// exactly; an Int32 given for DisplayOrder, which is Int16, is ignored without
					// error.
					switch (name)
					{
						case "OutputGUID":
						
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.OutputGUID = (System.Guid?)value;
							break;
						
						case "FkEquipment":
						
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.FkEquipment = (System.Guid?)value;
							break;
						
						case "EquipmentID":
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.EquipmentID = (System.Int32?)value;
							break;
						
						case "OutputID":
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.OutputID = (System.Int32?)value;
							break;
						
						case "DisplayOrder":
						
							if (value == null || value.GetType().ToString() == "System.Int16")
								this.DisplayOrder = (System.Int16?)value;
							break;
						
						case "ModifiedBy":
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.ModifiedBy = (System.Int32?)value;
							break;
						
						case "ModifiedOn":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.ModifiedOn = (System.DateTime?)value;
							break;
						
						case "CreatedOn":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.CreatedOn = (System.DateTime?)value;
							break;
							// Visible has no null check, but null never reaches this branch
							// because null values take the string path above.
							case "Visible":
								if (value.GetType().ToString() == "System.Boolean")
									this.Visible = (System.Boolean?)value;
								break;
						
						// A string column such as Name given a non-string value lands here and is
						// ignored.
						default:
							break;
					}
				}
		    }
		    else if (this.Row.Table.Columns.Contains(name))
		    {
			    this.Row[name] = value;
		    }
		    else
		    {
			    // Any other name throws, so a misspelt property name fails instead of being
			    // silently dropped.
			    throw new Exception("SetProperty Error: '" + name + "' not found");
		    }
		}
		
		public virtual System.Guid? OutputGUID
		{
			get
			{
				return base.GetSystemGuid("OutputGUID");
			}
			
			set
			{
				// The event is raised only when SetSystemGuid reports a change; every typed setter
				// below follows the same pattern.
				if(base.SetSystemGuid("OutputGUID", value))
					this.OnPropertyChanged("OutputGUID");
			}
		}
		
		public virtual System.Guid? FkEquipment
		{
			get
			{
				return base.GetSystemGuid("FkEquipment");
			}
			
			set
			{
				if(base.SetSystemGuid("FkEquipment", value))
				{
					// Dropping the cached Equipment makes the next read of
					// UpToEquipmentByFkEquipment in Outputs load the parent for the new key.
					this._UpToEquipmentByFkEquipment = null;
					this.OnPropertyChanged("UpToEquipmentByFkEquipment");
					this.OnPropertyChanged("FkEquipment");
				}
			}
		}
		
		public virtual System.Int32? EquipmentID
		{
			get
			{
				return base.GetSystemInt32("EquipmentID");
			}
			
			set
			{
				if(base.SetSystemInt32("EquipmentID", value))
					this.OnPropertyChanged("EquipmentID");
			}
		}
		
		public virtual System.String Name
		{
			get
			{
				return base.GetSystemString("Name");
			}
			
			set
			{
				if(base.SetSystemString("Name", value))
					this.OnPropertyChanged("Name");
			}
		}
		
		public virtual System.String Grouping
		{
			get
			{
				return base.GetSystemString("Grouping");
			}
			
			set
			{
				if(base.SetSystemString("Grouping", value))
					this.OnPropertyChanged("Grouping");
			}
		}
		
		public virtual System.String Type
		{
			get
			{
				return base.GetSystemString("Type");
			}
			
			set
			{
				if(base.SetSystemString("Type", value))
					this.OnPropertyChanged("Type");
			}
		}
		
		public virtual System.String Conn
		{
			get
			{
				return base.GetSystemString("Conn");
			}
			
			set
			{
				if(base.SetSystemString("Conn", value))
					this.OnPropertyChanged("Conn");
			}
		}
		
		public virtual System.Int32? OutputID
		{
			get
			{
				return base.GetSystemInt32("OutputID");
			}
			
			set
			{
				if(base.SetSystemInt32("OutputID", value))
					this.OnPropertyChanged("OutputID");
			}
		}
		
		public virtual System.Int16? DisplayOrder
		{
			get
			{
				return base.GetSystemInt16("DisplayOrder");
			}
			
			set
			{
				if(base.SetSystemInt16("DisplayOrder", value))
					this.OnPropertyChanged("DisplayOrder");
			}
		}
		
		public virtual System.String PinType
		{
			get
			{
				return base.GetSystemString("PinType");
			}
			
			set
			{
				if(base.SetSystemString("PinType", value))
					this.OnPropertyChanged("PinType");
			}
		}
		
		public virtual System.Int32? ModifiedBy
		{
			get
			{
				return base.GetSystemInt32("ModifiedBy");
			}
			
			set
			{
				if(base.SetSystemInt32("ModifiedBy", value))
					this.OnPropertyChanged("ModifiedBy");
			}
		}
		
		public virtual System.DateTime? ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime("ModifiedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("ModifiedOn", value))
					this.OnPropertyChanged("ModifiedOn");
			}
		}
		
		public virtual System.DateTime? CreatedOn
		{
			get
			{
				return base.GetSystemDateTime("CreatedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("CreatedOn", value))
					this.OnPropertyChanged("CreatedOn");
			}
		}
		
		public virtual System.String PartNumber
		{
			get
			{
				return base.GetSystemString("PartNumber");
			}
			
			set
			{
				if(base.SetSystemString("PartNumber", value))
					this.OnPropertyChanged("PartNumber");
			}
		}

		
		public virtual System.String Preview
		{
			get
			{
				return base.GetSystemString("Preview");
			}
			
			set
			{
				if(base.SetSystemString("Preview", value))
					this.OnPropertyChanged("Preview");
			}
		}


		virtual public System.Boolean? Visible
		{
			get
			{
				// Visible uses the metadata name constants, while the other properties use literal
				// column names.
				return base.GetSystemBoolean(OutputsMetadata.ColumnNames.Visible);
			}
			
			set
			{
				if(base.SetSystemBoolean(OutputsMetadata.ColumnNames.Visible, value))
					OnPropertyChanged(OutputsMetadata.PropertyNames.Visible);
			}
		}
		#endregion
		
		#region String Properties

		[System.ComponentModel.Browsable(false)]
		public esStrings str
		{
			get
			{
				// Created once per entity on first access and reused afterwards.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}

				return esstrings;
			}
		}
		

		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esOutputs entity)
			{
				this.entity = entity;
			}
			
	
			public System.String OutputGUID
			{
				get
				{
					System.Guid? data = entity.OutputGUID;
					// A null column reads as an empty string, so this view cannot tell null apart
					// from an empty value.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text clears the column; any other text must be in a valid GUID
					// format, or the Guid constructor throws.
					if(value == null || value.Length == 0) 
						entity.OutputGUID = null;
					else
						entity.OutputGUID = new System.Guid(value);
				}
			}
				
	
			public System.String FkEquipment
			{
				get
				{
					System.Guid? data = entity.FkEquipment;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.FkEquipment = null;
					else
						entity.FkEquipment = new System.Guid(value);
				}
			}
				
	
			public System.String EquipmentID
			{
				get
				{
					System.Int32? data = entity.EquipmentID;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				// Text that is not numeric makes Convert.ToInt32 throw a FormatException, and
				// nothing catches it here.
				set
				{
					if(value == null || value.Length == 0) 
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
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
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
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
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
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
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
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Conn = null;
					else
						entity.Conn = Convert.ToString(value);
				}
			}
				
	
			public System.String OutputID
			{
				get
				{
					System.Int32? data = entity.OutputID;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.OutputID = null;
					else
						entity.OutputID = Convert.ToInt32(value);
				}
			}
				
	
			public System.String DisplayOrder
			{
				get
				{
					System.Int16? data = entity.DisplayOrder;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToInt16 throws for numbers outside -32768 to 32767, such as "40000".
					if(value == null || value.Length == 0) 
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
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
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
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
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
					// Convert.ToString here and Convert.ToDateTime in the setter both use the
					// current culture, so the text form of dates depends on the machine's culture
					// settings.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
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
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.CreatedOn = null;
					else
						entity.CreatedOn = Convert.ToDateTime(value);
				}
			}
				
	
			public System.String PartNumber
			{
				get
				{
					System.String data = entity.PartNumber;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.PartNumber = null;
					else
						entity.PartNumber = Convert.ToString(value);
				}
			}

				
	
			public System.String Preview
			{
				get
				{
					System.String data = entity.Preview;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Preview = null;
					else
						entity.Preview = Convert.ToString(value);
				}
			}

				
			public System.String Visible
			{
				get
				{
					System.Boolean? data = entity.Visible;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToBoolean accepts "True" or "False" in any letter case and throws
					// for other text such as "1".
					if(value == null || value.Length == 0)
						entity.Visible = null;
					else
						entity.Visible = Convert.ToBoolean(value);
				}
			}
			

			/// <summary>
			/// The owning entity; every property reads and writes through its typed properties, so
			/// change events still fire.
			/// </summary>
			private esOutputs entity;
		}
		#endregion
    }
}
