/*
 * Base signal-type entity that holds one row. Typed properties read and write named columns
 * through the base getters and setters, and the nested esStrings view exposes each of them as text
 * for SetProperty. Loading by primary key uses either a dynamic query or a stored procedure,
 * depending on the access type. The dynamic path takes its query from GetDynamicQuery, which a
 * subclass must override because the base returns null. InitQuery wires a query to OnQueryLoaded
 * and to this entity's connection, so query results fill this entity, and a result with more than
 * one row raises an exception.
 */
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblSignalType : esEntity
	{
		virtual protected esTblSignalTypeQuery GetDynamicQuery()
		{
			return null;
		}

		public esTblSignalType()
		{

		}
	
		public esTblSignalType(DataRow row)
			: base(row)
		{
	
		}
	
		#region LoadByPrimaryKey
		
		public virtual bool LoadByPrimaryKey(int key)
		{
			// This overload uses the connection's configured access type; the overload below lets
			// the caller choose it instead.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(key);
			else
				return this.LoadByPrimaryKeyStoredProcedure(key);
		}
		
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, int key)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(key);
			else
				return this.LoadByPrimaryKeyStoredProcedure(key);
		}

		private bool LoadByPrimaryKeyDynamic(int key)
		{
			// The query is null in this base class; the concrete entity returns its cached,
			// initialised query, so the Where is added to that shared query.
			esTblSignalTypeQuery query = this.GetDynamicQuery();

			query.Where(query.Key == key);
			// The query was hooked up by InitQuery, so its rows reach OnQueryLoaded, and that
			// result decides the return value.
			return query.Load();
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(int key)
		{
			esParameters parms = new esParameters();
			// The stored procedure receives the key as a parameter named key.
			parms.Add("key", key);

			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
		

		
		#region SetProperties
		
		public override void SetProperties(IDictionary values)
		{
            // Entries are applied one at a time, so an unknown name throws partway through and
            // leaves the earlier entries applied.
            foreach(string propertyName in values.Keys)
            {
                this.SetProperty(propertyName, values[propertyName]);
            }
		}
		
		public override void SetProperty(string name, object value)
		{
            // An empty entity first gets a new row so the value has somewhere to go.
            if (this.Row == null) this.AddNew();

            // The lookup is by property name, such as SGUID, not by column name, such as s_GUID.
            esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
                // Null and string values go through the string view, which parses text:
                // SetProperty("Key", "7") stores 7 and SetProperty("Key", null) clears it.
                if (value == null || value.GetType().ToString() == "System.String")
                {
                    switch (name)
                    {
                        case "Key": this.str.Key = (string)value; break;                            
                        case "Type": this.str.Type = (string)value; break;                            
                        case "Color": this.str.Color = (string)value; break;                            
                        case "SignalType": this.str.SignalType = (string)value; break;                            
                        case "CableManu": this.str.CableManu = (string)value; break;                            
                        case "CableType": this.str.CableType = (string)value; break;                            
                        case "CableNoPrefix": this.str.CableNoPrefix = (string)value; break;                            
                        case "SGUID": this.str.SGUID = (string)value; break;                            
                        case "SGeneration": this.str.SGeneration = (string)value; break;                            
                        default: break;
                    }
                }
                else switch (name)
                {
                    
					// A typed value is assigned only when its runtime type matches exactly; for
					// example, a long 7 for Key fails the System.Int32 check and is skipped
					// without error.
					case "Key":
                            if (value == null || value.GetType().ToString() == "System.Int32")
							    this.Key = (System.Int32?)value;
							break;

                    case "SGUID":
                            if (value == null || value.GetType().ToString() == "System.Guid")
							    this.SGUID = (System.Guid?)value;
							break;																  
					case "SColLineage":
                            if (value == null || value.GetType().ToString() == "System.Byte[]")
							    this.SColLineage = (System.Byte[])value;
							break;

                    case "SGeneration":
                            if (value == null || value.GetType().ToString() == "System.Int32")
							    this.SGeneration = (System.Int32?)value;
							break;																  
					case "SLineage":
                            if (value == null || value.GetType().ToString() == "System.Byte[]")
							    this.SLineage = (System.Byte[])value;
							break;							        
                        
                    
                    default:
                        break;
                }
			}
			else if (this.Row.Table.Columns.Contains(name))			
			{					
				// A column that is in the row's table but not in the metadata is written raw, with
				// no type conversion.
				this.Row[name] = value;
			}
			else
			{
				// A name that is neither a metadata property nor a table column is an error.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		#endregion
		
		#region Key
		public virtual System.Int32? Key
		{
			get
			{
				// The column is named key in lower case, unlike the property.
				return base.GetSystemInt32("key");
			}
			
			set
			{
				base.SetSystemInt32("key", value);
			}
		}
		#endregion
		
		#region Type
		public virtual System.String Type
		{
			get
			{
				return base.GetSystemString("Type");
			}
			
			set
			{
				base.SetSystemString("Type", value);
			}
		}
		#endregion
		
		#region Color
		public virtual System.String Color
		{
			get
			{
				return base.GetSystemString("Color");
			}
			
			set
			{
				base.SetSystemString("Color", value);
			}
		}
		#endregion
		
		#region SignalType
		public virtual System.String SignalType
		{
			get
			{
				return base.GetSystemString("SignalType");
			}
			
			set
			{
				base.SetSystemString("SignalType", value);
			}
		}
		#endregion
		
		#region CableManu
		public virtual System.String CableManu
		{
			get
			{
				return base.GetSystemString("CableManu");
			}
			
			set
			{
				base.SetSystemString("CableManu", value);
			}
		}
		#endregion
		
		#region CableType
		public virtual System.String CableType
		{
			get
			{
				return base.GetSystemString("CableType");
			}
			
			set
			{
				base.SetSystemString("CableType", value);
			}
		}
		#endregion
		
		#region CableNoPrefix
		public virtual System.String CableNoPrefix
		{
			get
			{
				return base.GetSystemString("CableNoPrefix");
			}
			
			set
			{
				base.SetSystemString("CableNoPrefix", value);
			}
		}
		#endregion
		
	    #region SGUID		
		public virtual System.Guid? SGUID
		{
			get
			{
				// The Guid, lineage and generation properties map to columns with an s_ prefix.
				return base.GetSystemGuid("s_GUID");
			}
			
			set
			{
				base.SetSystemGuid("s_GUID", value);
			}
		}
		#endregion
		
		#region SColLineage		
		public virtual System.Byte[] SColLineage
		{
			get
			{
				return base.GetSystemByteArray("s_ColLineage");
			}
			
			set
			{
				base.SetSystemByteArray("s_ColLineage", value);
			}
		}
		#endregion
		
		#region SGeneration
		public virtual System.Int32? SGeneration
		{
			get
			{
				return base.GetSystemInt32("s_Generation");
			}
			
			set
			{
				base.SetSystemInt32("s_Generation", value);
			}
		}
		#endregion

		#region SLineage
		public virtual System.Byte[] SLineage
		{
			get
			{
				return base.GetSystemByteArray("s_Lineage");
			}
			
			set
			{
				base.SetSystemByteArray("s_Lineage", value);
			}
		}
		#endregion
		
		#region String Properties

		[BrowsableAttribute( false )]
		public esStrings str
		{
			get 
			{
				// The view is created on first use; the field is NonSerialized, so after
				// deserialisation it is rebuilt here.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				
				return esstrings;
			}
		}
		
		[NonSerialized]
		private esStrings esstrings;
		
		[Serializable]
		sealed public class esStrings
		{
		
			public esStrings(esTblSignalType entity)
			{
				this.entity = entity;
			}
			
				
			public System.String Key
			{
				get
				{
					System.Int32? data = entity.Key;
					// Null reads as an empty string, so this text view cannot tell null apart from
					// an empty value.
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Null or empty text clears the column; any other text must parse as an Int32,
					// so "12" gives 12 while "abc" throws FormatException.
					entity.Key = value == null || value == System.String.Empty ? (System.Int32?)null : System.Int32.Parse(value);
				}
			}
			
			public System.String Type
			{
				get
				{
					System.String data = entity.Type;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Empty text is stored as null, so an empty string cannot be written through
					// this view.
					entity.Type = value == null || value == System.String.Empty ? (System.String)null : value;
				}
			}
			
			public System.String Color
			{
				get
				{
					System.String data = entity.Color;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					entity.Color = value == null || value == System.String.Empty ? (System.String)null : value;
				}
			}
			
			public System.String SignalType
			{
				get
				{
					System.String data = entity.SignalType;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					entity.SignalType = value == null || value == System.String.Empty ? (System.String)null : value;
				}
			}
			
			public System.String CableManu
			{
				get
				{
					System.String data = entity.CableManu;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					entity.CableManu = value == null || value == System.String.Empty ? (System.String)null : value;
				}
			}
			
			public System.String CableType
			{
				get
				{
					System.String data = entity.CableType;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					entity.CableType = value == null || value == System.String.Empty ? (System.String)null : value;
				}
			}
			
			public System.String CableNoPrefix
			{
				get
				{
					System.String data = entity.CableNoPrefix;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					entity.CableNoPrefix = value == null || value == System.String.Empty ? (System.String)null : value;
				}
			}
		    #region SGUID
			public System.String SGUID
			{
				get
				{
					System.Guid? data = entity.SGUID;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Non-empty text must be in a valid Guid format, or the Guid constructor
					// throws.
					entity.SGUID = value == null || value == System.String.Empty ? (System.Guid?)null : new Guid(value);
				}
			}
			#endregion
			
			#region SGeneration
			public System.String SGeneration
			{
				get
				{
					System.Int32? data = entity.SGeneration;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					entity.SGeneration = value == null || value == System.String.Empty ? (System.Int32?)null : System.Int32.Parse(value);
				}
			}
			#endregion
			
			/// <summary>
			/// The view holds no values of its own; every read and write goes to this entity.
			/// </summary>
			private esTblSignalType entity;
		}
		#endregion
	
		#region Query Logic
		protected void InitQuery(esTblSignalTypeQuery query)
		{
			// This binds the query's load callback to this entity and gives the query the entity's
			// connection, so its results fill this object; it must run before the query loads.
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
            // The row count is checked only after the table has been passed to PopulateEntity.
            bool val = this.PopulateEntity(table);
            
            if (this.RowCount > 1)
			{
                // This really shouldn't happen when loading by Primary Key,
                // but let's keep the check just to make sure
				throw new Exception("esTblSignalType can only hold one record of data");
			}

            return val;
		}
		#endregion
		
	}
}
