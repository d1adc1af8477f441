/*
 * Abstract generated base for a single ProjectSettings row. It maps each column to a nullable
 * typed property that raises PropertyChanged only when the base setter reports a change. It loads
 * by primary key through either dynamic SQL or a stored procedure, chosen by access type.
 * SetProperty and the nested esStrings wrapper let callers set columns from text, which is parsed
 * into the typed properties. The dynamic path depends on a subclass overriding GetDynamicQuery,
 * since this class returns null.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;


namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'ProjectSettings' table
	/// </summary>

	[Serializable]
	abstract public class esProjectSettings : esEntity, INotifyPropertyChanged
	{       
        /// <summary>
        /// The backing delegate is excluded from serialization, so subscribers are not carried
        /// along with the entity.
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

		/// <summary>
		/// Returns null here, and LoadByPrimaryKeyDynamic dereferences the result, so a subclass
		/// must override this before dynamic loading can work.
		/// </summary>
		virtual protected esProjectSettingsQuery GetDynamicQuery()
		{
			return null;
		}

		public esProjectSettings()
		{
		}

		public esProjectSettings(DataRow row) : base(row)
		{
		}		

		public virtual bool LoadByPrimaryKey(System.Guid settingD)
		{
            // Any access type other than DynamicSQL, including the default, falls to the
            // stored-procedure path.
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(settingD);
            else
                return LoadByPrimaryKeyStoredProcedure(settingD);
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid settingD)
		{
            if (sqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(settingD);
            else
                return LoadByPrimaryKeyStoredProcedure(settingD);
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid settingD)
		{
			esProjectSettingsQuery query = this.GetDynamicQuery();
			// Load runs the query and hands the rows to OnQueryLoaded through the delegate that
			// InitQuery set.
			query.Where(query.SettingD == settingD);
			return query.Load();
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid settingD)
		{
			esParameters parms = new esParameters();
			parms.Add("SettingD", settingD);

            // The parameter name SettingD must match the procedure's parameter; the procedure name
            // comes from es.spLoadByPrimaryKey.
            return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		public override void SetProperties(IDictionary values)
		{
			// Keys are applied one by one, so an unknown key throws midway and leaves the earlier
			// keys already set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		public override void SetProperty(string name, object value)
		{
           // Creates a row first so that the str setters and raw column writes below have a row to
           // write into.
           if (this.Row == null) this.AddNew();

			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);

			if (col != null)
			{
				// Null and string values go through str, which parses the text. For example,
				// "SettingD" with a string value is turned into a Guid there, while a Guid value
				// takes the else branch.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						case "SettingD": this.str.SettingD = (string) value; break;							
						case "SettingName": this.str.SettingName = (string) value; break;							
						case "SettingValue": this.str.SettingValue = (string) value; break;							
						case "AllowedValues": this.str.AllowedValues = (string) value; break;							
						case "DefaultValue": this.str.DefaultValue = (string) value; break;							
						case "CreatedOn": this.str.CreatedOn = (string) value; break;							
						case "ModifiedOn": this.str.ModifiedOn = (string) value; break;							
						case "RepGUID": this.str.RepGUID = (string) value; break;							
					}
				}
				else
				{
					// Only the Guid and DateTime columns accept non-string values. A non-string
					// value for a string column, or a value of a mismatched type, matches nothing
					// and is ignored.
					switch (name)
					{
						case "SettingD":

							if (value == null || value.GetType().ToString() == "System.Guid")
								this.SettingD = (System.Guid?)value;
							break;
						
						case "CreatedOn":

							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.CreatedOn = (System.DateTime?)value;
							break;
						
						case "ModifiedOn":

							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.ModifiedOn = (System.DateTime?)value;
							break;
						
						case "RepGUID":

							if (value == null || value.GetType().ToString() == "System.Guid")
								this.RepGUID = (System.Guid?)value;
							break;
						
						default:
							break; 
					}
				}
			}
            else if (this.Row.Table.Columns.Contains(name))
            {
                // A column present in the row but not in the metadata is written raw, without
                // PropertyChanged.
                this.Row[name] = value;
            }
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}		
		
		/// <summary>
		/// Maps to 'ProjectSettings' table field.
		/// </summary>
		/// <remarks>
		/// * Primary Key.
		/// </remarks>
		virtual public System.Guid? SettingD
		{
			get
			{
				return base.GetSystemGuid("SettingD");
			}
			
			// PropertyChanged fires only when SetSystemGuid returns true; the other properties
			// below follow the same pattern.
			set
			{
				if(base.SetSystemGuid("SettingD", value))
					this.OnPropertyChanged("SettingD");
			}
		}
		
		/// <summary>
		/// Maps to 'ProjectSettings' table field.
		/// </summary>
		virtual public System.String SettingName
		{
			get
			{
				return base.GetSystemString("SettingName");
			}
			
			set
			{
				if(base.SetSystemString("SettingName", value))
					this.OnPropertyChanged("SettingName");
			}
		}
		
		/// <summary>
		/// Maps to 'ProjectSettings' table field.
		/// </summary>
		virtual public System.String SettingValue
		{
			get
			{
				return base.GetSystemString("SettingValue");
			}
			
			set
			{
				if(base.SetSystemString("SettingValue", value))
					this.OnPropertyChanged("SettingValue");
			}
		}
		
		/// <summary>
		/// Maps to 'ProjectSettings' table field.
		/// </summary>
		virtual public System.String AllowedValues
		{
			get
			{
				return base.GetSystemString("AllowedValues");
			}
			
			set
			{
				if(base.SetSystemString("AllowedValues", value))
					this.OnPropertyChanged("AllowedValues");
			}
		}
		
		/// <summary>
		/// Maps to 'ProjectSettings' table field.
		/// </summary>
		virtual public System.String DefaultValue
		{
			get
			{
				return base.GetSystemString("DefaultValue");
			}
			
			set
			{
				if(base.SetSystemString("DefaultValue", value))
					this.OnPropertyChanged("DefaultValue");
			}
		}
		
		/// <summary>
		/// Maps to 'ProjectSettings' table field.
		/// </summary>
		virtual public System.DateTime? CreatedOn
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
		
		/// <summary>
		/// Maps to 'ProjectSettings' table field.
		/// </summary>
		virtual public System.DateTime? ModifiedOn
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
		
		/// <summary>
		/// Maps to 'ProjectSettings' table field.
		/// </summary>
		virtual public System.Guid? RepGUID
		{
			get
			{
				return base.GetSystemGuid("RepGUID");
			}
			
			set
			{
				if(base.SetSystemGuid("RepGUID", value))
					this.OnPropertyChanged("RepGUID");
			}
		}
		
		[BrowsableAttribute( false )]
		public esStrings str
		{
			// Created lazily, once per entity. Because the field is not serialized, a deserialized
			// entity builds a new wrapper on first access.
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
		/// Must run before a query loads, so that its rows reach this entity's OnQueryLoaded and it
		/// uses this entity's connection.
		/// </summary>
		protected void InitQuery(esProjectSettingsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			query.es.Connection = ((IEntity)this).Connection;
		}

        [System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			bool val = this.PopulateEntity(table);

			// The entity is populated first, so a query matching two rows fills the entity and
			// then throws.
			if (this.RowCount > 1)
			{
				throw new Exception("esProjectSettings can only hold one record of data");
			}
			
			return val;
		}				
		
		#region esStrings
		/// <summary>
		/// Text view of the entity's columns. Null and "" both clear a column, and getters return
		/// "" for null, so a cleared column reads back as "" rather than null.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esProjectSettings entity)
			{
				this.entity = entity;
			}
			
			public System.String SettingD
			{
				get
				{
					System.Guid? data = entity.SettingD;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.SettingD = null;
					else
						entity.SettingD = new System.Guid(value);
				}
			}
			
			public System.String SettingName
			{
				get
				{
					System.String data = entity.SettingName;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.SettingName = null;
					else
						entity.SettingName = Convert.ToString(value);
				}
			}
			
			public System.String SettingValue
			{
				get
				{
					System.String data = entity.SettingValue;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.SettingValue = null;
					else
						entity.SettingValue = Convert.ToString(value);
				}
			}
			
			public System.String AllowedValues
			{
				get
				{
					System.String data = entity.AllowedValues;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.AllowedValues = null;
					else
						entity.AllowedValues = Convert.ToString(value);
				}
			}
			
			public System.String DefaultValue
			{
				get
				{
					System.String data = entity.DefaultValue;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DefaultValue = null;
					else
						entity.DefaultValue = Convert.ToString(value);
				}
			}
			
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					// Convert.ToString formats the DateTime with the current culture.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.CreatedOn = null;
					else
						entity.CreatedOn = Convert.ToDateTime(value);
				}
			}
			
			public System.String ModifiedOn
			{
				get
				{
					System.DateTime? data = entity.ModifiedOn;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ModifiedOn = null;
					else
						entity.ModifiedOn = Convert.ToDateTime(value);
				}
			}
			
			public System.String RepGUID
			{
				get
				{
					System.Guid? data = entity.RepGUID;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.RepGUID = null;
					else
						entity.RepGUID = new System.Guid(value);
				}
			}
			
			/// <summary>
			/// Every read and write goes straight to this entity's typed properties, so change
			/// notification still applies.
			/// </summary>
			private esProjectSettings entity;
		}
		#endregion
		
		/// <summary>
		/// Excluded from serialization and rebuilt by str on demand.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings = null;
	}
}
