/*
 * Abstract base for a single TblLocalProject record that loads by ProjectKey, exposes typed column
 * properties over the underlying row, and sets properties by name. LoadByPrimaryKey picks dynamic
 * SQL or a stored procedure. The dynamic path gets its query from a subclass through
 * GetDynamicQuery, and InitQuery links that query to OnQueryLoaded so the loaded table fills this
 * entity. SetProperty sends string and null values through the nested esStrings converters and
 * other values through the typed properties after an exact type check.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblLocalProject : esEntity
	{
		/// <summary>
		/// Not serialized; the str getter recreates it on demand, so it is rebuilt after
		/// deserialization.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		/// <summary>
		/// Returns null here, so the dynamic-SQL load path needs a subclass override that returns a
		/// wired query.
		/// </summary>
		protected virtual esTblLocalProjectQuery GetDynamicQuery()
		{
			return null;
		}
		
		public esTblLocalProject()
		{
		}
			
		public esTblLocalProject(DataRow row)
			: base(row)
		{
		}

		/// <summary>
		/// Chooses the load path from the entity's connection setting; the overload below takes
		/// that choice from the caller instead.
		/// </summary>
		virtual public bool LoadByPrimaryKey(int projectKey)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(projectKey);
			else
				return this.LoadByPrimaryKeyStoredProcedure(projectKey);
		}
		
		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, int projectKey)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(projectKey);
			else
				return this.LoadByPrimaryKeyStoredProcedure(projectKey);
		}

		private bool LoadByPrimaryKeyDynamic(int projectKey)
		{
			esTblLocalProjectQuery query = this.GetDynamicQuery();
			
			// Adds a ProjectKey equality condition; Load runs the query, and the result reaches
			// this entity through OnQueryLoaded.
			query.Where(query.ProjectKey == projectKey);

			return query.Load();
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(int projectKey)
		{
            esParameters parms = new esParameters();
			// Passes the key as the single ProjectKey parameter to the procedure named in
			// es.spLoadByPrimaryKey.
			parms.Add("ProjectKey", projectKey);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		/// <summary>
		/// Applies each entry through SetProperty. Each key is cast to string, so a non-string key
		/// throws InvalidCastException.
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
			// Creates a row first so a property can be set on an entity that was never loaded.
			if (this.Row == null) this.AddNew();

			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);

			if (col != null)
			{
				// Null and string values go through the esStrings converters, for example "42" for
				// ProjectKey becomes the int 42. Only the five names below have a converter, so a
				// string or null for SColLineage or SLineage is ignored.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						
		            	case "ProjectKey":	this.str.ProjectKey = (string)value; break;							
		            	case "ProjectName":	this.str.ProjectName = (string)value; break;							
		            	case "ProjectDescription":	this.str.ProjectDescription = (string)value; break;							
		            	case "SGeneration":	this.str.SGeneration = (string)value; break;							
		            	case "SGUID":	this.str.SGUID = (string)value; break;							
						
						default:
							break;
					}
				}


				else
				{
					// Other values must match the property type exactly by name. A long for
					// ProjectKey is ignored rather than converted, and ProjectName and
					// ProjectDescription have no case here, so non-string values for them are
					// dropped.
					switch (name)
					{		
						
						case "ProjectKey":			
							
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.ProjectKey = (System.Nullable<int>)value;
							break;
						
						case "SColLineage":			
							
							if (value == null || value.GetType().ToString() == "System.Byte[]")
								this.SColLineage = (System.Byte[])value;
							break;
						
						case "SGeneration":			
							
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.SGeneration = (System.Nullable<int>)value;
							break;
						
						case "SGUID":			
							
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.SGUID = (System.Nullable<System.Guid>)value;
							break;
						
						case "SLineage":			
							
							if (value == null || value.GetType().ToString() == "System.Byte[]")
								this.SLineage = (System.Byte[])value;
							break;
							
						default:
							break;
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// A name missing from the metadata but present as a column of the row's table is
				// written raw, with no conversion.
				this.Row[name] = value;
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		
		/// <summary>
		/// Maps to TblLocalProject.ProjectKey
		/// </summary>
		virtual public System.Nullable<int> ProjectKey
		{
			get
			{
				return base.GetSystemInt32(TblLocalProjectMetadata.ColumnNames.ProjectKey);
			}
			
			set
			{
				base.SetSystemInt32(TblLocalProjectMetadata.ColumnNames.ProjectKey, value);
			}
		}
		
		/// <summary>
		/// Maps to TblLocalProject.ProjectName
		/// </summary>
		virtual public System.String ProjectName
		{
			get
			{
				return base.GetSystemString(TblLocalProjectMetadata.ColumnNames.ProjectName);
			}
			
			set
			{
				base.SetSystemString(TblLocalProjectMetadata.ColumnNames.ProjectName, value);
			}
		}
		
		/// <summary>
		/// Maps to TblLocalProject.ProjectDescription
		/// </summary>
		virtual public System.String ProjectDescription
		{
			get
			{
				return base.GetSystemString(TblLocalProjectMetadata.ColumnNames.ProjectDescription);
			}
			
			set
			{
				base.SetSystemString(TblLocalProjectMetadata.ColumnNames.ProjectDescription, value);
			}
		}
		
		/// <summary>
		/// Maps to TblLocalProject.s_ColLineage
		/// </summary>
		virtual public System.Byte[] SColLineage
		{
			get
			{
				return base.GetSystemByteArray(TblLocalProjectMetadata.ColumnNames.SColLineage);
			}
			
			set
			{
				base.SetSystemByteArray(TblLocalProjectMetadata.ColumnNames.SColLineage, value);
			}
		}
		
		/// <summary>
		/// Maps to TblLocalProject.s_Generation
		/// </summary>
		virtual public System.Nullable<int> SGeneration
		{
			get
			{
				return base.GetSystemInt32(TblLocalProjectMetadata.ColumnNames.SGeneration);
			}
			
			set
			{
				base.SetSystemInt32(TblLocalProjectMetadata.ColumnNames.SGeneration, value);
			}
		}
		
		/// <summary>
		/// Maps to TblLocalProject.s_GUID
		/// </summary>
		virtual public System.Nullable<System.Guid> SGUID
		{
			get
			{
				return base.GetSystemGuid(TblLocalProjectMetadata.ColumnNames.SGUID);
			}
			
			set
			{
				base.SetSystemGuid(TblLocalProjectMetadata.ColumnNames.SGUID, value);
			}
		}
		
		/// <summary>
		/// Maps to TblLocalProject.s_Lineage
		/// </summary>
		virtual public System.Byte[] SLineage
		{
			get
			{
				return base.GetSystemByteArray(TblLocalProjectMetadata.ColumnNames.SLineage);
			}
			
			set
			{
				base.SetSystemByteArray(TblLocalProjectMetadata.ColumnNames.SLineage, value);
			}
		}
		

		/// <summary>
		/// Lazily created string view of this entity, used by SetProperty for string and null
		/// input.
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

		#region String Properties

		/// <summary>
		/// Presents the columns as strings. Getters return String.Empty for null; setters store
		/// null for a null or empty string and convert any other text.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esTblLocalProject entity)
			{
				this.entity = entity;
			}

			private esTblLocalProject entity;

			
			public System.String ProjectKey
			{
				get
				{
					System.Nullable<int> data = entity.ProjectKey;
	 				return data == null ? String.Empty : Convert.ToString(data);
		        }
				
				set
				{
					// Convert.ToInt32 throws FormatException for text that is not a whole number
					// and OverflowException outside the Int32 range. For example, "7" stores 7 and
					// "" stores null.
					if (value == null || value.Length == 0)
					    entity.ProjectKey = null;
				    else
						entity.ProjectKey = Convert.ToInt32(value);
				}
			}
			
			public System.String ProjectName
			{
				get
				{
					System.String data = entity.ProjectName;
	 				return data == null ? String.Empty : Convert.ToString(data);
		        }
				
				set
				{
					if (value == null || value.Length == 0)
					    entity.ProjectName = null;
				    else
						entity.ProjectName = Convert.ToString(value);
				}
			}
			
			public System.String ProjectDescription
			{
				get
				{
					System.String data = entity.ProjectDescription;
	 				return data == null ? String.Empty : Convert.ToString(data);
		        }
				
				set
				{
					if (value == null || value.Length == 0)
					    entity.ProjectDescription = null;
				    else
						entity.ProjectDescription = Convert.ToString(value);
				}
			}
			
			public System.String SGeneration
			{
				get
				{
					System.Nullable<int> data = entity.SGeneration;
	 				return data == null ? String.Empty : Convert.ToString(data);
		        }
				
				set
				{
					if (value == null || value.Length == 0)
					    entity.SGeneration = null;
				    else
						entity.SGeneration = Convert.ToInt32(value);
				}
			}
			
			public System.String SGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.SGUID;
	 				return data == null ? String.Empty : Convert.ToString(data);
		        }
				
				set
				{
					// new Guid throws FormatException when the text is not in a recognised GUID
					// format.
					if (value == null || value.Length == 0)
					    entity.SGUID = null;
				    else
						entity.SGUID = new Guid(value);
				}
			}
		}

		#endregion	

		#region Protected Query Methods
		
		/// <summary>
		/// Must run before the query loads: it routes the loaded table to OnQueryLoaded and makes
		/// the query use this entity's connection.
		/// </summary>
		protected void InitQuery(esTblLocalProjectQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
            query.es.Connection = ((IEntity)this).Connection;
		}
		
		[DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The table is copied into the entity before the row count is checked, so with two or
			// more rows the exception comes after the entity has already been populated.
			bool retVal = this.PopulateEntity(table);
			
			if (this.RowCount > 1)
			{
				throw new Exception("esTblLocalProject can only hold one record of data");
			}
			
			return retVal;
		}
		#endregion
	}
}
