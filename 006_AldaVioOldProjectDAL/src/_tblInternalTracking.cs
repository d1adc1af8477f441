/*
 * Maps one row of a tracking table with seven string columns (ProjectNumber, Owner, Status and
 * User1 to User4) onto an EntitySpaces entity. The abstract esTblInternalTracking holds the typed
 * properties, the esStrings wrapper that converts between null and empty text, name-based
 * SetProperty routing, and the load hook that rejects more than one row. TblInternalTracking
 * supplies the metadata and caches one TblInternalTrackingQuery. Loading by key goes either
 * through that query or through the stored procedure named in the metadata, depending on the SQL
 * access type, and query results arrive through OnQueryLoaded.
 */
using System;
using System.Data;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblInternalTracking : esEntity
	{
		public esTblInternalTracking()
		{

		}
	
		public esTblInternalTracking(DataRow row)
			: base(row)
		{

		}
		
		#region LoadByPrimaryKey
		public virtual bool LoadByPrimaryKey()
		{
			// Uses the access type configured on the connection; the overload below lets the
			// caller choose dynamic SQL or the stored procedure path directly.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic();
			else
				return LoadByPrimaryKeyStoredProcedure();
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic();
			else
				return LoadByPrimaryKeyStoredProcedure();
		}

		private bool LoadByPrimaryKeyDynamic()
        {
            // GetDynamicQuery returns null in this class; TblInternalTracking overrides it with a
            // cached, initialised query, so this path relies on that subclass.
            esTblInternalTrackingQuery query = this.GetDynamicQuery();
            query.Where();
            return query.Load();
        }

		private bool LoadByPrimaryKeyStoredProcedure()
        {
            esParameters parms = new esParameters();
            return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
		#endregion
			

		#region SetProperties
		public override void SetProperties(IDictionary values)
		{
			foreach(string propertyName in values.Keys) 
				this.SetProperty(propertyName, values[propertyName]);
		}
		
		public override void SetProperty(string name, object value)
		{
            // Creates a row first so there is always a DataRow to write into, even on a fresh
            // entity.
            if (this.Row == null) this.AddNew();

			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);

			if (col != null)
			{
				// The value is matched by its type name. A null or string value for a known column
				// goes through str, so an empty string is stored as null.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					switch (name)
					{
								case "ProjectNumber": this.str.ProjectNumber = (string)value; break; 							
								case "Owner": this.str.Owner = (string)value; break; 							
								case "Status": this.str.Status = (string)value; break; 							
								case "User1": this.str.User1 = (string)value; break; 							
								case "User2": this.str.User2 = (string)value; break; 							
								case "User3": this.str.User3 = (string)value; break; 							
								case "User4": this.str.User4 = (string)value; break; 							
						default: break;
					}
				}
			}
			else if(this.Row.Table.Columns.Contains(name))
			{
				// A name that is not in the metadata but exists in the row's table is written
				// straight into the row.
				this.Row[name] = value;
			}
			else
			{
				// A name found in neither the metadata nor the row's table throws.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion
		
		#region Column Properties
		
			public virtual System.String ProjectNumber
			{
				get
				{
					// Each property reads and writes the row column of the same name through the
					// base string helpers.
					return base.GetSystemString("ProjectNumber");
				}
				
				set
				{
					base.SetSystemString("ProjectNumber", value);
				}
			}
			
			public virtual System.String Owner
			{
				get
				{
					return base.GetSystemString("Owner");
				}
				
				set
				{
					base.SetSystemString("Owner", value);
				}
			}
			
			public virtual System.String Status
			{
				get
				{
					return base.GetSystemString("Status");
				}
				
				set
				{
					base.SetSystemString("Status", value);
				}
			}
			
			public virtual System.String User1
			{
				get
				{
					return base.GetSystemString("User1");
				}
				
				set
				{
					base.SetSystemString("User1", value);
				}
			}
			
			public virtual System.String User2
			{
				get
				{
					return base.GetSystemString("User2");
				}
				
				set
				{
					base.SetSystemString("User2", value);
				}
			}
			
			public virtual System.String User3
			{
				get
				{
					return base.GetSystemString("User3");
				}
				
				set
				{
					base.SetSystemString("User3", value);
				}
			}
			
			public virtual System.String User4
			{
				get
				{
					return base.GetSystemString("User4");
				}
				
				set
				{
					base.SetSystemString("User4", value);
				}
			}
			
		#endregion	
		
		#region Dynamic Query Methods
		protected virtual esTblInternalTrackingQuery GetDynamicQuery()
		{
			return null;
		}
		#endregion
			
		#region String Properties
		
			/// <summary>
			/// Created on first access and not serialized, so after deserialization it is rebuilt
			/// lazily from this entity.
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
		
			[Serializable]
			public sealed class esStrings
			{
				public esStrings(esTblInternalTracking entity)
				{
					this.entity = entity;
				}
				
			
				public System.String ProjectNumber
				{
					get
					{
						System.String data = entity.ProjectNumber;
						// Getters turn a null column into String.Empty, and setters turn null or
						// empty back into null. Example: str.Owner = "" sets Owner to null, and
						// reading str.Owner then returns "".
						return data == null ? String.Empty : Convert.ToString(data);
					}
					
					set
					{
						entity.ProjectNumber = (value==null||value==String.Empty)?(System.String)null:Convert.ToString(value);
					}
				}
					
				public System.String Owner
				{
					get
					{
						System.String data = entity.Owner;
						return data == null ? String.Empty : Convert.ToString(data);
					}
					
					set
					{
						entity.Owner = (value==null||value==String.Empty)?(System.String)null:Convert.ToString(value);
					}
				}
					
				public System.String Status
				{
					get
					{
						System.String data = entity.Status;
						return data == null ? String.Empty : Convert.ToString(data);
					}
					
					set
					{
						entity.Status = (value==null||value==String.Empty)?(System.String)null:Convert.ToString(value);
					}
				}
					
				public System.String User1
				{
					get
					{
						System.String data = entity.User1;
						return data == null ? String.Empty : Convert.ToString(data);
					}
					
					set
					{
						entity.User1 = (value==null||value==String.Empty)?(System.String)null:Convert.ToString(value);
					}
				}
					
				public System.String User2
				{
					get
					{
						System.String data = entity.User2;
						return data == null ? String.Empty : Convert.ToString(data);
					}
					
					set
					{
						entity.User2 = (value==null||value==String.Empty)?(System.String)null:Convert.ToString(value);
					}
				}
					
				public System.String User3
				{
					get
					{
						System.String data = entity.User3;
						return data == null ? String.Empty : Convert.ToString(data);
					}
					
					set
					{
						entity.User3 = (value==null||value==String.Empty)?(System.String)null:Convert.ToString(value);
					}
				}
					
				public System.String User4
				{
					get
					{
						System.String data = entity.User4;
						return data == null ? String.Empty : Convert.ToString(data);
					}
					
					set
					{
						entity.User4 = (value==null||value==String.Empty)?(System.String)null:Convert.ToString(value);
					}
				}
					

				private esTblInternalTracking entity;
			}
		#endregion
		
		#region Query Logic
		protected void InitQuery(esTblInternalTrackingQuery query)
		{
			// Routes the query's loaded table to this entity's OnQueryLoaded and gives the query
			// this entity's connection.
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}

		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The rows are copied in before the count check, so a result of two or more rows still
			// throws, after PopulateEntity has run.
			bool val = this.PopulateEntity(table);

			if (this.RowCount > 1)
			{
				throw new Exception("esTblInternalTracking can only hold one record of data");
			}

			return val;
		}
		#endregion
		
		[NonSerialized]
		private esStrings esstrings;
	}

	[Serializable]
	[System.Diagnostics.DebuggerDisplay("TblInternalTracking ()")]
	public class TblInternalTracking : esTblInternalTracking
	{
		public TblInternalTracking()
		{
		}
		public TblInternalTracking(DataRow row)
			: base(row)
		{
		}
		
	
		/// <returns>List<esPropertyDescriptor></returns>
		override protected List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			// No related entities are exposed, so the hierarchical property list is always empty.
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			return props;
		}
		
		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PreSave.
		/// </summary>
		override protected void ApplyPreSaveKeys()
		{
		}
		
		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PostSave.
		/// </summary>
		override protected void ApplyPostSaveKeys()
		{
		}
		
		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PostOneSave.
		/// </summary>
		override protected void ApplyPostOneSaveKeys()
		{
		}
		
		#region Query Logic
		/// <summary>
		/// Shared by GetDynamicQuery and Query; it is null until first use or after QueryReset.
		/// </summary>
		private TblInternalTrackingQuery query;
		#endregion
		#region IDynamicListProperties Members

		override protected IMetadata Meta
		{
			get { return TblInternalTrackingMetadata.Meta(); }
		}
		#endregion
		
		#region Query Logic
		protected override esTblInternalTrackingQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new TblInternalTrackingQuery();
				this.InitQuery(this.query as esTblInternalTrackingQuery);
			}
			return this.query;
		}

		[BrowsableAttribute( false )]
		public TblInternalTrackingQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new TblInternalTrackingQuery();
					InitQuery(this.query);
				}

				return this.query;
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}

		public bool Load(TblInternalTrackingQuery query)
		{
			// The supplied query replaces the cached one and is initialised, so Query returns it
			// and its results fill this entity.
			this.query = query;
			InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion
	}
}
