/*
 * Abstract base for the display-settings entity, holding one row whose columns are read and
 * written through typed properties over the EntitySpaces row accessors. A load by primary key goes
 * either through a dynamic query from the subclass's GetDynamicQuery or through the stored
 * procedure named by es.spLoadByPrimaryKey, chosen by the connection's SqlAccessType or by an
 * explicit override. Each setter raises PropertyChanged only when the base setter returns true.
 * The nested esStrings class converts every column to and from text, and SetProperty uses it for
 * null and string input while it type-checks all other values. InitQuery and OnQueryLoaded tie a
 * query to this entity, so loaded rows populate it and more than one row is rejected.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esDefaultDisplaySettings : esEntity, INotifyPropertyChanged
	{
		/// <summary>
		/// Returns null here, so LoadByPrimaryKeyDynamic depends on a subclass override;
		/// DefaultDisplaySettings supplies one.
		/// </summary>
		protected virtual esDefaultDisplaySettingsQuery GetDynamicQuery()
		{
			return null;
		}

		public esDefaultDisplaySettings()
		{
			
		}
		
		public esDefaultDisplaySettings(DataRow row) : base(row)
		{
			
		}
		
		/// <summary>
		/// Loads a single row of via the primary key
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid defaultDisplaySettingsGUID)
		{
		    // Any access type other than DynamicSQL takes the stored-procedure path.
		    if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
           		return LoadByPrimaryKeyDynamic(defaultDisplaySettingsGUID); 
		    else
           		return LoadByPrimaryKeyStoredProcedure(defaultDisplaySettingsGUID);
		}
		
		/// <summary>
		/// Loads a single row of via the primary key with SqlAccessType override
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid defaultDisplaySettingsGUID)
		{
		    if (sqlAccessType == esSqlAccessType.DynamicSQL)
           		return LoadByPrimaryKeyDynamic(defaultDisplaySettingsGUID); 
		    else
           		return LoadByPrimaryKeyStoredProcedure(defaultDisplaySettingsGUID);
		}
		
		/// <summary>
		/// Loads a single row of via the primary key using a Dynamic SQL statement
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid defaultDisplaySettingsGUID)
		{
			// Gets a query from the subclass; its load callback, set through InitQuery, copies the
			// matched row into this entity.
			esDefaultDisplaySettingsQuery query = this.GetDynamicQuery();
			query.Where(query.DefaultDisplaySettingsGUID == defaultDisplaySettingsGUID);
			return query.Load();
		}

		/// <summary>
		/// Loads a single row of via the primary key using a Stored Procedure
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid defaultDisplaySettingsGUID)
		{
			esParameters parms = new esParameters();
			parms.Add("DefaultDisplaySettingsGUID",defaultDisplaySettingsGUID);
			// The key is passed as a parameter named DefaultDisplaySettingsGUID to the procedure
			// named by es.spLoadByPrimaryKey.
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}


		#region Notify PropertyChanged
        [NonSerialized]
        private PropertyChangedEventHandler onpropertychanged;

        public event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized accessors lock on this instance, so subscribers added or removed at the
            // same time from different threads don't lose each other's delegates.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.onpropertychanged += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.onpropertychanged -= value; }
        }

        /// <summary>
        /// Does nothing when there are no subscribers.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            if (onpropertychanged != null)
            {
                this.onpropertychanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

		/// <summary>
		/// Applies each key as a property name through SetProperty. One unknown name throws and
		/// stops the loop, and any keys handled before it stay set.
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
			// Creates a row first, so a brand-new entity has somewhere to put the value.
			if (this.Row == null) this.AddNew();

			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);

			if (col != null)
			{
			    // Null and strings go through the esStrings converters: for example,
			    // ("UseProjectDisplaySettings", "true") parses to true, and null clears the
			    // column. SSMATimeStamp has no case here, so null or text for it changes nothing.
			    if (value == null || value.GetType().ToString() == "System.String")
                {
                    // Use the strongly typed property
                    switch (name)
                    {
						case "DefaultDisplaySettingsGUID": this.str.DefaultDisplaySettingsGUID = (string)value; break;
						case "DescriptorIndexes": this.str.DescriptorIndexes = (string)value; break;
						case "DescriptorVSpacing": this.str.DescriptorVSpacing = (string)value; break;
						case "DescriptorHOffset": this.str.DescriptorHOffset = (string)value; break;
						case "UseProjectDisplaySettings": this.str.UseProjectDisplaySettings = (string)value; break;
						case "ProjectDisplaySettings": this.str.ProjectDisplaySettings = (string)value; break;
						case "CreatedOn": this.str.CreatedOn = (string)value; break;
						case "ModifiedOn": this.str.ModifiedOn = (string)value; break;
						case "RepGUID": this.str.RepGUID = (string)value; break;
                    }
                }
                else
				{
				    // Other values are set only when their runtime type matches exactly. For
				    // example, an int for RepGUID, or any non-string value for a text column,
				    // falls through and is ignored without error.
				    switch (name)
				    {
						case "DefaultDisplaySettingsGUID":
							if (value.GetType().ToString() == "System.Guid")
								this.DefaultDisplaySettingsGUID = (System.Nullable<System.Guid>)value;
							break;
						case "UseProjectDisplaySettings":
							if (value.GetType().ToString() == "System.Boolean")
								this.UseProjectDisplaySettings = (System.Nullable<System.Boolean>)value;
							break;
						case "SSMATimeStamp":
							if (value.GetType().ToString() == "System.Byte[]")
								this.SSMATimeStamp = (System.Byte[])value;
							break;
						case "CreatedOn":
							if (value.GetType().ToString() == "System.DateTime")
								this.CreatedOn = (System.Nullable<System.DateTime>)value;
							break;
						case "ModifiedOn":
							if (value.GetType().ToString() == "System.DateTime")
								this.ModifiedOn = (System.Nullable<System.DateTime>)value;
							break;
						case "RepGUID":
							if (value.GetType().ToString() == "System.Guid")
								this.RepGUID = (System.Nullable<System.Guid>)value;
							break;
                        default:
                            break;
                    }
                }
			}
			else
			{
				// A name missing from the metadata may still match a raw DataTable column, which
				// is then written without conversion and without a PropertyChanged event.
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
		
		/// <summary>
		/// Maps to DefaultDisplaySettings.DefaultDisplaySettingsGUID
		/// </summary>
		virtual public System.Nullable<System.Guid> DefaultDisplaySettingsGUID
		{
			get
			{
				return base.GetSystemGuid("DefaultDisplaySettingsGUID");
			}
	
			set
			{
				// PropertyChanged is raised only when SetSystemGuid returns true; the other
				// setters follow the same rule with their own typed accessor.
				if(base.SetSystemGuid("DefaultDisplaySettingsGUID", value))
					OnPropertyChanged("DefaultDisplaySettingsGUID");
			}
		}		
		
		/// <summary>
		/// Maps to DefaultDisplaySettings.DescriptorIndexes
		/// </summary>
		virtual public System.String DescriptorIndexes
		{
			get
			{
				return base.GetSystemString("DescriptorIndexes");
			}
	
			set
			{
				if(base.SetSystemString("DescriptorIndexes", value))
					OnPropertyChanged("DescriptorIndexes");
			}
		}		
		
		/// <summary>
		/// Maps to DefaultDisplaySettings.DescriptorVSpacing
		/// </summary>
		virtual public System.String DescriptorVSpacing
		{
			get
			{
				return base.GetSystemString("DescriptorVSpacing");
			}
	
			set
			{
				if(base.SetSystemString("DescriptorVSpacing", value))
					OnPropertyChanged("DescriptorVSpacing");
			}
		}		
		
		/// <summary>
		/// Maps to DefaultDisplaySettings.DescriptorHOffset
		/// </summary>
		virtual public System.String DescriptorHOffset
		{
			get
			{
				return base.GetSystemString("DescriptorHOffset");
			}
	
			set
			{
				if(base.SetSystemString("DescriptorHOffset", value))
					OnPropertyChanged("DescriptorHOffset");
			}
		}		
		
		/// <summary>
		/// Maps to DefaultDisplaySettings.UseProjectDisplaySettings
		/// </summary>
		virtual public System.Nullable<System.Boolean> UseProjectDisplaySettings
		{
			get
			{
				return base.GetSystemBoolean("UseProjectDisplaySettings");
			}
	
			set
			{
				if(base.SetSystemBoolean("UseProjectDisplaySettings", value))
					OnPropertyChanged("UseProjectDisplaySettings");
			}
		}		
		
		/// <summary>
		/// Maps to DefaultDisplaySettings.ProjectDisplaySettings
		/// </summary>
		virtual public System.String ProjectDisplaySettings
		{
			get
			{
				return base.GetSystemString("ProjectDisplaySettings");
			}
	
			set
			{
				if(base.SetSystemString("ProjectDisplaySettings", value))
					OnPropertyChanged("ProjectDisplaySettings");
			}
		}		
		
		/// <summary>
		/// Maps to DefaultDisplaySettings.SSMA_TimeStamp
		/// </summary>
		virtual public System.Byte[] SSMATimeStamp
		{
			get
			{
				return base.GetSystemByteArray("SSMA_TimeStamp");
			}
	
			set
			{
				// The column is SSMA_TimeStamp, but the notification uses the property name
				// SSMATimeStamp.
				if(base.SetSystemByteArray("SSMA_TimeStamp", value))
					OnPropertyChanged("SSMATimeStamp");
			}
		}		
		
		/// <summary>
		/// Maps to DefaultDisplaySettings.CreatedOn
		/// </summary>
		virtual public System.Nullable<System.DateTime> CreatedOn
		{
			get
			{
				return base.GetSystemDateTime("CreatedOn");
			}
	
			set
			{
				if(base.SetSystemDateTime("CreatedOn", value))
					OnPropertyChanged("CreatedOn");
			}
		}		
		
		/// <summary>
		/// Maps to DefaultDisplaySettings.ModifiedOn
		/// </summary>
		virtual public System.Nullable<System.DateTime> ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime("ModifiedOn");
			}
	
			set
			{
				if(base.SetSystemDateTime("ModifiedOn", value))
					OnPropertyChanged("ModifiedOn");
			}
		}		
		
		/// <summary>
		/// Maps to DefaultDisplaySettings.RepGUID
		/// </summary>
		virtual public System.Nullable<System.Guid> RepGUID
		{
			get
			{
				return base.GetSystemGuid("RepGUID");
			}
	
			set
			{
				if(base.SetSystemGuid("RepGUID", value))
					OnPropertyChanged("RepGUID");
			}
		}


		#region String Properties

		/// <summary>
		/// Created on first use and then cached; the backing field is not serialized, so a
		/// deserialized entity builds a new one.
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
		/// Text view of every column except the timestamp. Getters return String.Empty for null,
		/// and setters treat null or empty text as null before any parsing.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{	
			public esStrings(esDefaultDisplaySettings entity)
			{
				this.entity = entity;
			}
			
	
			public System.String DefaultDisplaySettingsGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.DefaultDisplaySettingsGUID;
					// Convert.ToString on the boxed Guid gives the hyphenated D format, which new
					// Guid(value) below parses back.
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0)
						entity.DefaultDisplaySettingsGUID = null;
					else
						entity.DefaultDisplaySettingsGUID = new Guid(value);
				}
			}
			
	
			public System.String DescriptorIndexes
			{
				get
				{
					System.String data = entity.DescriptorIndexes;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0)
						entity.DescriptorIndexes = null;
					else
						entity.DescriptorIndexes = Convert.ToString(value);
				}
			}
			
	
			public System.String DescriptorVSpacing
			{
				get
				{
					System.String data = entity.DescriptorVSpacing;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0)
						entity.DescriptorVSpacing = null;
					else
						entity.DescriptorVSpacing = Convert.ToString(value);
				}
			}
			
	
			public System.String DescriptorHOffset
			{
				get
				{
					System.String data = entity.DescriptorHOffset;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0)
						entity.DescriptorHOffset = null;
					else
						entity.DescriptorHOffset = Convert.ToString(value);
				}
			}
			
	
			public System.String UseProjectDisplaySettings
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UseProjectDisplaySettings;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0)
						entity.UseProjectDisplaySettings = null;
					else
						entity.UseProjectDisplaySettings = Convert.ToBoolean(value);
				}
			}
			
	
			public System.String ProjectDisplaySettings
			{
				get
				{
					System.String data = entity.ProjectDisplaySettings;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0)
						entity.ProjectDisplaySettings = null;
					else
						entity.ProjectDisplaySettings = Convert.ToString(value);
				}
			}
			
	
			public System.String CreatedOn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.CreatedOn;
					// Dates are formatted and parsed with the current culture, so text written
					// under one culture may not parse under another.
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
			
	
			public System.String ModifiedOn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.ModifiedOn;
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
			
	
			public System.String RepGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.RepGUID;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0)
						entity.RepGUID = null;
					else
						entity.RepGUID = new Guid(value);
				}
			}
			

			private esDefaultDisplaySettings entity;
		}
		#endregion
		
		[NonSerialized]
		private esStrings esstrings = null;

		/// <summary>
		/// Must run before a query loads: it sets the callback that fills this entity and gives the
		/// query this entity's connection.
		/// </summary>
		protected void InitQuery(esDefaultDisplaySettingsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// Rows are copied into the entity before the count check, so with a multi-row result
			// the entity is already populated when the exception is thrown.
			bool retVal = this.PopulateEntity(table);
			
			if (this.RowCount > 1)
			{
				throw new Exception("esDefaultDisplaySettings can only hold one record of data");
			}

			return retVal;
		}	
	}
}
