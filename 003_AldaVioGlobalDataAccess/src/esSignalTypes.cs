/*
 * Holds one row of signal-type data as a data-bound entity, reading and writing each column
 * through typed properties that call the esEntity getters and setters. A setter raises
 * PropertyChanged only when its base setter returns true, so bound views hear of actual changes
 * only. The nested esStrings class offers a text view of every column, and SetProperty routes a
 * property name and value either through that text view or through the typed properties. Loading
 * by primary key uses either a dynamic query or a stored procedure. A query prepared by InitQuery
 * sends its result table to OnQueryLoaded, which fills this entity and rejects results of more
 * than one row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	public abstract class esSignalTypes : esEntity, INotifyPropertyChanged
	{
		/// <summary>
		/// The attribute targets the event's backing field, so subscribed handlers are left out
		/// when the entity is serialized and the event starts with no subscribers after
		/// deserialization.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// LoadByPrimaryKeyDynamic calls Where on whatever this returns, so a derived class must
		/// override it to return a query already wired by InitQuery before dynamic loading can
		/// work; SignalTypes does this.
		/// </summary>
		protected virtual esSignalTypesQuery GetDynamicQuery()
		{
			return null;
		}

		public esSignalTypes()
		{
		}

		public esSignalTypes(DataRow row) : base(row)
		{
		}

		/// <summary>
		/// The path is chosen from the entity's own connection: DynamicSQL builds a query, and
		/// every other access type goes to the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid sigGUID)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByPrimaryKeyDynamic( sigGUID);				
			}
			else
			{
				return LoadByPrimaryKeyStoredProcedure( sigGUID);
			}			
		}

		/// <summary>
		/// Same choice as the overload above, but the caller's access type wins over the connection
		/// setting.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid sigGUID)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
			{	
				return LoadByPrimaryKeyDynamic( sigGUID);
			}
			else
			{
				return LoadByPrimaryKeyStoredProcedure( sigGUID);
			}
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid sigGUID)
		{
			// The query comes back wired by InitQuery, so a successful Load fills this entity
			// through OnQueryLoaded, and its result is returned to the caller.
			esSignalTypesQuery query = this.GetDynamicQuery();
			query.Where(query.SigGUID == sigGUID );
			return query.Load();
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid sigGUID)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the stored procedure's parameter; the procedure name
			// comes from es.spLoadByPrimaryKey.
			parms.Add("SigGUID", sigGUID);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		protected void OnPropertyChanged(string propertyName)
		{
			if(this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

        /// <summary>
        /// Applies the entries one at a time through SetProperty; each key is cast to string by the
        /// foreach, so a non-string key throws InvalidCastException.
        /// </summary>
        public override void SetProperties(IDictionary values)
        {
            foreach (string propertyName in values.Keys)
            {
                this.SetProperty(propertyName, values[propertyName]);
            }
        }

		public override void SetProperty(string name, object value)
		{
			// Creates a row first, so the setters and the Row.Table lookup below always have a row
			// to work on.
			if (this.Row == null) this.AddNew();

			// Looks up metadata by property name; names without metadata fall back to raw table
			// columns below.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);

			if (col != null)
			{
				// Null and string values go through the esStrings wrappers, which parse text into
				// the column type. For example, SetProperty("Pk", "42") runs str.Pk = "42",
				// Convert.ToInt32 yields 42, and Pk is set to 42. A null value clears the column.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{						
						case "SigGUID":					
							this.str.SigGUID = (string)value;
							break;						
						case "Pk":					
							this.str.Pk = (string)value;
							break;						
						case "Type":					
							this.str.Type = (string)value;
							break;						
						case "Color":					
							this.str.Color = (string)value;
							break;						
						case "LineType":					
							this.str.LineType = (string)value;
							break;						
						case "SignalType":					
							this.str.SignalType = (string)value;
							break;						
						case "OnLayer":					
							this.str.OnLayer = (string)value;
							break;						
						case "CableManu":					
							this.str.CableManu = (string)value;
							break;						
						case "CableType":					
							this.str.CableType = (string)value;
							break;						
						case "CableNoPrefix":					
							this.str.CableNoPrefix = (string)value;
							break;						
						case "CableNoRange":					
							this.str.CableNoRange = (string)value;
							break;						
						case "ModifiedBy":					
							this.str.ModifiedBy = (string)value;
							break;						
						case "ModifiedOn":					
							this.str.ModifiedOn = (string)value;
							break;						
						case "CreatedOn":					
							this.str.CreatedOn = (string)value;
							break;						
						case "MaxLength":					
							this.str.MaxLength = (string)value;
							break;						
						case "MinLength":					
							this.str.MinLength = (string)value;
							break;						
						case "ConnectionName":					
							this.str.ConnectionName = (string)value;
							break;						
						// A name that has metadata but no case here is ignored without error.
						default:
							break;
					}
				}
				else
				{
					// Non-string values are assigned only when the runtime type name matches
					// exactly. For example, a long 42 for "Pk" reports System.Int64, so nothing is
					// set and no error is raised. The string columns such as Type and Color have
					// no case here, so non-string values for them are dropped.
					switch (name)
					{
						
						case "SigGUID":
							
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.SigGUID = (System.Nullable<System.Guid>)value;
							break;
						
						case "Pk":
							
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.Pk = (System.Nullable<System.Int32>)value;
							break;
						
						case "ModifiedBy":
							
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.ModifiedBy = (System.Nullable<System.Int32>)value;
							break;
						
						case "ModifiedOn":
							
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.ModifiedOn = (System.Nullable<System.DateTime>)value;
							break;
						
						case "CreatedOn":
							
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.CreatedOn = (System.Nullable<System.DateTime>)value;
							break;
						
						case "MaxLength":
							
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.MaxLength = (System.Nullable<System.Int32>)value;
							break;
						
						case "MinLength":
							
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.MinLength = (System.Nullable<System.Int32>)value;
							break;
						
						default:
							break;
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// The column exists in the table but not in the metadata, so the value is written
				// to the row unconverted.
				this.Row[name] = value;
			}
			else
			{
				// Neither the metadata nor the table knows the name, so the call fails instead of
				// dropping the value.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		public virtual System.Nullable<System.Guid> SigGUID
		{
			get
			{
				return base.GetSystemGuid("SigGUID");
			}
			
			set 
			{ 
				// PropertyChanged fires only when SetSystemGuid returns true; every typed setter
				// below follows the same pattern with its own column name.
				if(base.SetSystemGuid("SigGUID", value))
					this.OnPropertyChanged("SigGUID");
			}
		}
		
		public virtual System.Nullable<System.Int32> Pk
		{
			get
			{
				// The column is named "PK", while the property and its change event use "Pk"; the
				// getter and setter must both keep the column spelling.
				return base.GetSystemInt32("PK");
			}
			
			set 
			{ 
				if(base.SetSystemInt32("PK", value))
					this.OnPropertyChanged("Pk");
			}
		}
		
		public virtual System.String Type
		{
			get
			{
				// SignalTypes.ToString returns this value, or an empty string when it is null or
				// empty.
				return base.GetSystemString("Type");
			}
			
			set 
			{ 
				if(base.SetSystemString("Type", value))
					this.OnPropertyChanged("Type");
			}
		}
		
		public virtual System.String Color
		{
			get
			{
				return base.GetSystemString("Color");
			}
			
			set 
			{ 
				if(base.SetSystemString("Color", value))
					this.OnPropertyChanged("Color");
			}
		}
		
		public virtual System.String LineType
		{
			get
			{
				return base.GetSystemString("LineType");
			}
			
			set 
			{ 
				if(base.SetSystemString("LineType", value))
					this.OnPropertyChanged("LineType");
			}
		}
		
		public virtual System.String SignalType
		{
			get
			{
				return base.GetSystemString("SignalType");
			}
			
			set 
			{ 
				if(base.SetSystemString("SignalType", value))
					this.OnPropertyChanged("SignalType");
			}
		}
		
		public virtual System.String OnLayer
		{
			get
			{
				return base.GetSystemString("OnLayer");
			}
			
			set 
			{ 
				if(base.SetSystemString("OnLayer", value))
					this.OnPropertyChanged("OnLayer");
			}
		}
		
		public virtual System.String CableManu
		{
			get
			{
				return base.GetSystemString("CableManu");
			}
			
			set 
			{ 
				if(base.SetSystemString("CableManu", value))
					this.OnPropertyChanged("CableManu");
			}
		}
		
		public virtual System.String CableType
		{
			get
			{
				return base.GetSystemString("CableType");
			}
			
			set 
			{ 
				if(base.SetSystemString("CableType", value))
					this.OnPropertyChanged("CableType");
			}
		}
		
		public virtual System.String CableNoPrefix
		{
			get
			{
				return base.GetSystemString("CableNoPrefix");
			}
			
			set 
			{ 
				if(base.SetSystemString("CableNoPrefix", value))
					this.OnPropertyChanged("CableNoPrefix");
			}
		}
		
		public virtual System.String CableNoRange
		{
			get
			{
				return base.GetSystemString("CableNoRange");
			}
			
			set 
			{ 
				if(base.SetSystemString("CableNoRange", value))
					this.OnPropertyChanged("CableNoRange");
			}
		}
		
		public virtual System.Nullable<System.Int32> ModifiedBy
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
		
		public virtual System.Nullable<System.DateTime> ModifiedOn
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
		
		public virtual System.Nullable<System.DateTime> CreatedOn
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
		
		public virtual System.Nullable<System.Int32> MaxLength
		{
			get
			{
				return base.GetSystemInt32("MaxLength");
			}
			
			set 
			{ 
				if(base.SetSystemInt32("MaxLength", value))
					this.OnPropertyChanged("MaxLength");
			}
		}
		
		public virtual System.Nullable<System.Int32> MinLength
		{
			get
			{
				return base.GetSystemInt32("MinLength");
			}
			
			set 
			{ 
				if(base.SetSystemInt32("MinLength", value))
					this.OnPropertyChanged("MinLength");
			}
		}
		
		public virtual System.String ConnectionName
		{
			get
			{
				return base.GetSystemString("ConnectionName");
			}
			
			set 
			{ 
				if(base.SetSystemString("ConnectionName", value))
					this.OnPropertyChanged("ConnectionName");
			}
		}

		/// <summary>
		/// Created on first access and cached in esstrings; that field is not serialized, so a
		/// deserialized entity builds a new wrapper on demand.
		/// </summary>
		[BrowsableAttribute(false)]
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
		
		#region String Properties (Nullable)

		/// <summary>
		/// A text view of each column. Getters turn null into an empty string, and setters turn
		/// null or empty text back into null. Any other text is parsed, so bad input throws from
		/// the parse call.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			#region Constructors
			public esStrings(esSignalTypes entity)
			{
				this.entity = entity;
			}
			
		
			#endregion Constructors
			
			#region Properties
			public System.String SigGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.SigGUID;
					// A null GUID reads as an empty string, so reading and then writing the text
					// back keeps the column null.
					return (data == null) ?  String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
					{
						this.entity.SigGUID = null;
					}
					else
					{					
						// Text that the Guid constructor does not recognise throws
						// FormatException, and the column keeps its old value.
						this.entity.SigGUID = new Guid(value);
					}
				}
			}
				
			public System.String Pk
			{
				get
				{
					System.Nullable<System.Int32> data = entity.Pk;
					return (data == null) ?  String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
					{
						this.entity.Pk = null;
					}
					else
					{					
						// Convert.ToInt32 parses with the current culture. For example, "abc"
						// throws FormatException and "3000000000" throws OverflowException, and in
						// both cases Pk is left unchanged.
						this.entity.Pk = System.Convert.ToInt32(value);
					}
				}
			}
				
			public System.String Type
			{
				get
				{
					System.String data = entity.Type;
					// For string columns, null and empty text are not told apart: writing ""
					// stores null, and reading null gives "" back.
					return (data == null) ?  String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
					{
						this.entity.Type = null;
					}
					else
					{					
						this.entity.Type = System.Convert.ToString(value);
					}
				}
			}
				
			public System.String Color
			{
				get
				{
					System.String data = entity.Color;
					return (data == null) ?  String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
					{
						this.entity.Color = null;
					}
					else
					{					
						this.entity.Color = System.Convert.ToString(value);
					}
				}
			}
				
			public System.String LineType
			{
				get
				{
					System.String data = entity.LineType;
					return (data == null) ?  String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
					{
						this.entity.LineType = null;
					}
					else
					{					
						this.entity.LineType = System.Convert.ToString(value);
					}
				}
			}
				
			public System.String SignalType
			{
				get
				{
					System.String data = entity.SignalType;
					return (data == null) ?  String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
					{
						this.entity.SignalType = null;
					}
					else
					{					
						this.entity.SignalType = System.Convert.ToString(value);
					}
				}
			}
				
			public System.String OnLayer
			{
				get
				{
					System.String data = entity.OnLayer;
					return (data == null) ?  String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
					{
						this.entity.OnLayer = null;
					}
					else
					{					
						this.entity.OnLayer = System.Convert.ToString(value);
					}
				}
			}
				
			public System.String CableManu
			{
				get
				{
					System.String data = entity.CableManu;
					return (data == null) ?  String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
					{
						this.entity.CableManu = null;
					}
					else
					{					
						this.entity.CableManu = System.Convert.ToString(value);
					}
				}
			}
				
			public System.String CableType
			{
				get
				{
					System.String data = entity.CableType;
					return (data == null) ?  String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
					{
						this.entity.CableType = null;
					}
					else
					{					
						this.entity.CableType = System.Convert.ToString(value);
					}
				}
			}
				
			public System.String CableNoPrefix
			{
				get
				{
					System.String data = entity.CableNoPrefix;
					return (data == null) ?  String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
					{
						this.entity.CableNoPrefix = null;
					}
					else
					{					
						this.entity.CableNoPrefix = System.Convert.ToString(value);
					}
				}
			}
				
			public System.String CableNoRange
			{
				get
				{
					System.String data = entity.CableNoRange;
					return (data == null) ?  String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
					{
						this.entity.CableNoRange = null;
					}
					else
					{					
						this.entity.CableNoRange = System.Convert.ToString(value);
					}
				}
			}
				
			public System.String ModifiedBy
			{
				get
				{
					System.Nullable<System.Int32> data = entity.ModifiedBy;
					return (data == null) ?  String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
					{
						this.entity.ModifiedBy = null;
					}
					else
					{					
						this.entity.ModifiedBy = System.Convert.ToInt32(value);
					}
				}
			}
				
			public System.String ModifiedOn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.ModifiedOn;
					// The date is formatted with the current culture, and the setter below parses
					// with the current culture too. Text written under one culture may therefore
					// fail to parse or parse differently under another.
					return (data == null) ?  String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
					{
						this.entity.ModifiedOn = null;
					}
					else
					{					
						// Convert.ToDateTime throws FormatException for text it cannot read as a
						// date.
						this.entity.ModifiedOn = System.Convert.ToDateTime(value);
					}
				}
			}
				
			public System.String CreatedOn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.CreatedOn;
					return (data == null) ?  String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
					{
						this.entity.CreatedOn = null;
					}
					else
					{					
						this.entity.CreatedOn = System.Convert.ToDateTime(value);
					}
				}
			}
				
			public System.String MaxLength
			{
				get
				{
					System.Nullable<System.Int32> data = entity.MaxLength;
					return (data == null) ?  String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
					{
						this.entity.MaxLength = null;
					}
					else
					{					
						// Same parsing rules as Pk: non-numeric text throws FormatException and
						// out-of-range text throws OverflowException.
						this.entity.MaxLength = System.Convert.ToInt32(value);
					}
				}
			}
				
			public System.String MinLength
			{
				get
				{
					System.Nullable<System.Int32> data = entity.MinLength;
					return (data == null) ?  String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
					{
						this.entity.MinLength = null;
					}
					else
					{					
						this.entity.MinLength = System.Convert.ToInt32(value);
					}
				}
			}
				
			public System.String ConnectionName
			{
				get
				{
					System.String data = entity.ConnectionName;
					return (data == null) ?  String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
					{
						this.entity.ConnectionName = null;
					}
					else
					{					
						this.entity.ConnectionName = System.Convert.ToString(value);
					}
				}
			}			
			
			/// <summary>
			/// The entity whose typed properties every wrapper property reads and writes, so change
			/// events still fire through it.
			/// </summary>
			private esSignalTypes entity;
			#endregion Properties
		}
		#endregion String Properties (Nullable)
		

		/// <summary>
		/// The cache behind the str property, kept out of serialization along with the event
		/// handlers.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		/// <summary>
		/// Must run on every query before it loads. It routes the result table into this entity and
		/// makes the query use the entity's own connection; SignalTypes calls it from Query,
		/// GetDynamicQuery and Load.
		/// </summary>
		protected void InitQuery(esSignalTypesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}

		[DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The entity is filled before the row count is checked, so a result of two or more
			// rows throws only after the data has been loaded.
			bool val = this.PopulateEntity(table);
			if(this.RowCount > 1)
			{
				throw new Exception("esSignalTypes can only hold one record of data");
			}
			return val;
		}
	}
}
