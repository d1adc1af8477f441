/*
 * Base class for the tblDefaultDisplaySettings entity, whose typed properties read and write the
 * current row through the EntitySpaces getters and setters. The nested esStrings class exposes the
 * same columns as strings. SetProperty routes name and value pairs to the string setters, to the
 * typed setter or straight into the row. LoadByPrimaryKey runs either a dynamic query from the
 * subclass's GetDynamicQuery or a stored procedure. InitQuery ties a query's load callback to
 * OnQueryLoaded, which lets the entity hold at most one row.
 */
#pragma warning disable 1591

using System;
using System.Data;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblDefaultDisplaySettings : esEntity
	{
		/// <summary>
		/// Excluded from serialisation; the str getter recreates the helper whenever this field is
		/// null, including after deserialisation.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		
		/// <summary>
		/// Returns null here, so LoadByPrimaryKeyDynamic needs a subclass to override this with a
		/// real query.
		/// </summary>
		virtual protected esTblDefaultDisplaySettingsQuery GetDynamicQuery()
		{
			return null;
		}
		public esTblDefaultDisplaySettings()
		{
		}
		
		public esTblDefaultDisplaySettings(DataRow row) : base(row)
		{}
		
		public virtual bool LoadByPrimaryKey()
		{
			// Picks dynamic SQL or the stored procedure from the connection's SqlAccessType, while
			// the overload below takes the choice from the caller.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic();
			else
				return this.LoadByPrimaryKeyStoredProcedure();
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic();
			else
				return this.LoadByPrimaryKeyStoredProcedure();
		}

		private bool LoadByPrimaryKeyDynamic()
		{

			// No conditions are passed to Where, so the load is not narrowed by any column;
			// OnQueryLoaded then throws if more than one row comes back.
			esTblDefaultDisplaySettingsQuery query = this.GetDynamicQuery();
			query.Where();
			return query.Load();
		}
		
		private bool LoadByPrimaryKeyStoredProcedure()
		{
			// The parameter set is empty, so no key values are sent to the stored procedure.
			esParameters parms = new esParameters();

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}

		public override void SetProperty(string name, object value)
		{
			// Adds a row first so that a fresh entity can take values before any load.
			if (this.Row == null) this.AddNew();

			#region Property Setter Quick Access Helpers  
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null and string values go through the esStrings setters, which turn empty text
				// into null and parse UseProjectDisplaySettings with Convert.ToBoolean. For
				// example, "True" gives true, "" gives null, and text other than True or False
				// throws FormatException.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						case "DescriptorIndexes": str.DescriptorIndexes = (string)value; break; 
						case "DescriptorVSpacing": str.DescriptorVSpacing = (string)value; break; 
						case "DescriptorHOffset": str.DescriptorHOffset = (string)value; break; 
						case "UseProjectDisplaySettings": str.UseProjectDisplaySettings = (string)value; break; 
						case "ProjectDisplaySettings": str.ProjectDisplaySettings = (string)value; break; 
						default: break;
					}
				}
				else
				{
					// A non-string value is applied only to UseProjectDisplaySettings and only
					// when it is a Boolean; other known columns given non-string values are left
					// unchanged.
					switch (name)
					{
						case "UseProjectDisplaySettings":
						
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.UseProjectDisplaySettings = (System.Boolean?)value;
							break;
						
						default: break;
					}
				}
			}
			else
			{
				// Run-Time from esDataSource
				if (this.Row.Table.Columns.Contains(name))
				{
					// A name the metadata does not know is written straight into the row when the
					// row's DataTable has such a column; otherwise the exception below is thrown.
					this.Row[name] = value;
				}
				else
				{
					throw new Exception("SetProperty Error: '" + name + "' not found");
				}
			}
			#endregion
		}
		
		/// <summary>
		/// Maps to tblDefaultDisplaySettings.DescriptorIndexes
		/// </summary>
		virtual public System.String DescriptorIndexes
		{
			get
			{
				return base.GetSystemString(TblDefaultDisplaySettingsMetadata.ColumnNames.DescriptorIndexes);
			}
			
			set
			{
				base.SetSystemString(TblDefaultDisplaySettingsMetadata.ColumnNames.DescriptorIndexes, value);
			}
		}
		
		/// <summary>
		/// Maps to tblDefaultDisplaySettings.DescriptorVSpacing
		/// </summary>
		virtual public System.String DescriptorVSpacing
		{
			get
			{
				return base.GetSystemString(TblDefaultDisplaySettingsMetadata.ColumnNames.DescriptorVSpacing);
			}
			
			set
			{
				base.SetSystemString(TblDefaultDisplaySettingsMetadata.ColumnNames.DescriptorVSpacing, value);
			}
		}
		
		/// <summary>
		/// Maps to tblDefaultDisplaySettings.DescriptorHOffset
		/// </summary>
		virtual public System.String DescriptorHOffset
		{
			get
			{
				return base.GetSystemString(TblDefaultDisplaySettingsMetadata.ColumnNames.DescriptorHOffset);
			}
			
			set
			{
				base.SetSystemString(TblDefaultDisplaySettingsMetadata.ColumnNames.DescriptorHOffset, value);
			}
		}
		
		/// <summary>
		/// Maps to tblDefaultDisplaySettings.UseProjectDisplaySettings
		/// </summary>
		virtual public System.Boolean? UseProjectDisplaySettings
		{
			get
			{
				return base.GetSystemBoolean(TblDefaultDisplaySettingsMetadata.ColumnNames.UseProjectDisplaySettings);
			}
			
			set
			{
				base.SetSystemBoolean(TblDefaultDisplaySettingsMetadata.ColumnNames.UseProjectDisplaySettings, value);
			}
		}
		
		/// <summary>
		/// Maps to tblDefaultDisplaySettings.ProjectDisplaySettings
		/// </summary>
		virtual public System.String ProjectDisplaySettings
		{
			get
			{
				return base.GetSystemString(TblDefaultDisplaySettingsMetadata.ColumnNames.ProjectDisplaySettings);
			}
			
			set
			{
				base.SetSystemString(TblDefaultDisplaySettingsMetadata.ColumnNames.ProjectDisplaySettings, value);
			}
		}

		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// The helper is created once and reused, and it holds a reference back to this
				// entity.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esTblDefaultDisplaySettings entity)
			{
				this.entity = entity;
			}
			
			private esTblDefaultDisplaySettings entity;
			
			
			public System.String DescriptorIndexes
			{
				get
				{
					// Getters return an empty string for null and setters turn null or empty text
					// back into null, so str cannot tell null and empty apart.
					System.String data = entity.DescriptorIndexes;
					if (data == null)
						return String.Empty;
					return data.ToString();
				}
				set
				{
					// Use the strongly typed property
					if (value == null || value.Length == 0)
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
					if (data == null)
						return String.Empty;
					return data.ToString();
				}
				set
				{
					// Use the strongly typed property
					if (value == null || value.Length == 0)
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
					if (data == null)
						return String.Empty;
					return data.ToString();
				}
				set
				{
					// Use the strongly typed property
					if (value == null || value.Length == 0)
						entity.DescriptorHOffset = null;
					else
							entity.DescriptorHOffset = Convert.ToString(value);
					
				}
			}
			
			public System.String UseProjectDisplaySettings
			{
				get
				{
					// The nullable Boolean reads as "True", "False" or an empty string.
					System.Boolean? data = entity.UseProjectDisplaySettings;
					if (data == null)
						return String.Empty;
					return data.Value.ToString();
				}
				set
				{
					// Use the strongly typed property
					if (value == null || value.Length == 0)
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
					if (data == null)
						return String.Empty;
					return data.ToString();
				}
				set
				{
					// Use the strongly typed property
					if (value == null || value.Length == 0)
						entity.ProjectDisplaySettings = null;
					else
							entity.ProjectDisplaySettings = Convert.ToString(value);
					
				}
			}
			

			
		}

		
		#region " Query Logic "
		
		protected void InitQuery(esTblDefaultDisplaySettingsQuery query)
		{
			// Sends loaded tables to OnQueryLoaded and runs the query on this entity's connection.
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
        protected bool OnQueryLoaded(DataTable table)
		{
		    // Populates first and checks afterwards, so when more than one row arrives the entity
		    // already holds them as the exception is thrown.
		    bool val = this.PopulateEntity(table); 
		    if (this.RowCount > 1)
		    {
		        throw new Exception("esTblDefaultDisplaySettings can only hold one record of data");
		    }
		    
		    return val; 
		}
		#endregion
	}
}
