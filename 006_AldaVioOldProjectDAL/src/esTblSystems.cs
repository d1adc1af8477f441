/*
 * Base entity for the table. It exposes each column as a typed property backed by the entity's
 * current data row. A load by primary key runs either a dynamic query from GetDynamicQuery or a
 * stored procedure, chosen by the SQL access type. Loaded rows come back through OnQueryLoaded,
 * which accepts at most one record. SetProperty and SetProperties set columns by name and send
 * text input through the nested esStrings wrapper, which converts between text and the typed
 * properties. Every query must go through InitQuery so that its results land in this entity.
 */
#region Using directives

using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

#endregion

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblSystems : esEntity
	{
		/// <summary>
		/// Returns null here. LoadByPrimaryKeyDynamic calls Where on the result, so a derived class
		/// must override this to return a query.
		/// </summary>
		virtual protected esTblSystemsQuery GetDynamicQuery()
		{
			return null;
		}

		public esTblSystems()
		{}

		public esTblSystems(DataRow row)
			: base(row)
		{}

		/// <summary>
		/// Chooses the load path from the connection's access type. DynamicSQL filters a query on
		/// SysID; any other value calls the stored procedure whose name es.spLoadByPrimaryKey
		/// gives.
		/// </summary>
		virtual public bool LoadByPrimaryKey(System.Int32 sysID)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(sysID);
			else
				return LoadByPrimaryKeyStoredProcedure(sysID);
		}

        /// <summary>
        /// Works like the overload above, except that the caller chooses the access type instead of
        /// the connection.
        /// </summary>
        virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int32 sysID)
        {
            if(sqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(sysID);
            else
                return LoadByPrimaryKeyStoredProcedure(sysID);
        }

        /// <summary>
        /// Filters the query on SysID and loads it. The rows come back through OnQueryLoaded
        /// because InitQuery set that delegate. In TblSystems this is the same instance that the
        /// Query property returns.
        /// </summary>
        private bool LoadByPrimaryKeyDynamic(System.Int32 sysID)
        {
            esTblSystemsQuery query = this.GetDynamicQuery();
            query.Where(query.SysID == sysID);
            return query.Load();
        }

		/// <summary>
		/// Passes sysID as the single parameter, named SysID, to the stored procedure, and
		/// base.Load fills this entity from the result.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int32 sysID)
		{
            esParameters parms = new esParameters();
			parms.Add("SysID", sysID);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#region SetProperties
		/// <summary>
		/// Applies each dictionary key as a property name through SetProperty. If a key is unknown,
		/// the exception comes partway through the loop, and keys already applied stay set.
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
			// Creates a row first so the setters below have a row to write into.
			if (this.Row == null) this.AddNew();

			// Looks the name up by property name, not column name. Ag and SColLineage are found by
			// those names even though their columns are named ag and s_ColLineage.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null or text goes through the esStrings converters. For example,
				// SetProperty("EquipID", "42") stores 42, while an empty string or null stores
				// null. The type test compares exact runtime type names.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						case "Sysname": this.str.Sysname = (string)value; break;							
						case "SysNum": this.str.SysNum = (string)value; break;							
						case "EquipID": this.str.EquipID = (string)value; break;							
						case "Location": this.str.Location = (string)value; break;							
						case "Elevation": this.str.Elevation = (string)value; break;							
						case "SysID": this.str.SysID = (string)value; break;							
						case "Alias": this.str.Alias = (string)value; break;							
						case "Ag": this.str.Ag = (string)value; break;							
						case "Manufacturer": this.str.Manufacturer = (string)value; break;							
						case "EquipmentName": this.str.EquipmentName = (string)value; break;							
						case "IsSequencial": this.str.IsSequencial = (string)value; break;							
						case "Conflict": this.str.Conflict = (string)value; break;							
						case "DateAdded": this.str.DateAdded = (string)value; break;							
						case "DateModified": this.str.DateModified = (string)value; break;							
						case "CurrentProjectRevision": this.str.CurrentProjectRevision = (string)value; break;							
						case "User1": this.str.User1 = (string)value; break;							
						case "User2": this.str.User2 = (string)value; break;							
						case "User3": this.str.User3 = (string)value; break;							
						case "User4": this.str.User4 = (string)value; break;							
						case "SGeneration": this.str.SGeneration = (string)value; break;							
						case "SGUID": this.str.SGUID = (string)value; break;							
					}
				}
				else
				{
					// A non-text value is assigned only when its runtime type matches exactly. A
					// boxed Nullable<int> arrives as System.Int32 and matches, but a long given
					// for EquipID is skipped without any error.
					switch (name)
					{
						case "EquipID":
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.EquipID = (System.Nullable<System.Int32>)value;
							break;						
						case "SysID":
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.SysID = (System.Nullable<System.Int32>)value;
							break;						
						case "DateAdded":
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.DateAdded = (System.Nullable<System.DateTime>)value;
							break;						
						case "DateModified":
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.DateModified = (System.Nullable<System.DateTime>)value;
							break;						
						case "SColLineage":
							if (value == null || value.GetType().ToString() == "System.Byte[]")
								this.SColLineage = (System.Byte[])value;
							break;						
						case "SGeneration":
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.SGeneration = (System.Nullable<System.Int32>)value;
							break;						
						case "SGUID":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.SGUID = (System.Nullable<System.Guid>)value;
							break;						
						case "SLineage":
							if (value == null || value.GetType().ToString() == "System.Byte[]")
								this.SLineage = (System.Byte[])value;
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
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion
		
		/// <summary>
		/// Each typed property reads and writes one column of the current row through the base
		/// class's typed accessors. The string argument is the column name.
		/// </summary>
		virtual public System.String Sysname
		{
			get
			{
				return base.GetSystemString("Sysname");
			}
			
			set
			{
				base.SetSystemString("Sysname", value);
			}
		}
		
		virtual public System.String SysNum
		{
			get
			{
				return base.GetSystemString("SysNum");
			}
			
			set
			{
				base.SetSystemString("SysNum", value);
			}
		}
		
		virtual public System.Nullable<System.Int32> EquipID
		{
			get
			{
				return base.GetSystemInt32("EquipID");
			}
			
			set
			{
				base.SetSystemInt32("EquipID", value);
			}
		}
		
		virtual public System.String Location
		{
			get
			{
				return base.GetSystemString("Location");
			}
			
			set
			{
				base.SetSystemString("Location", value);
			}
		}
		
		virtual public System.String Elevation
		{
			get
			{
				return base.GetSystemString("Elevation");
			}
			
			set
			{
				base.SetSystemString("Elevation", value);
			}
		}
		
		virtual public System.Nullable<System.Int32> SysID
		{
			get
			{
				return base.GetSystemInt32("SysID");
			}
			
			set
			{
				base.SetSystemInt32("SysID", value);
			}
		}
		
		virtual public System.String Alias
		{
			get
			{
				return base.GetSystemString("Alias");
			}
			
			set
			{
				base.SetSystemString("Alias", value);
			}
		}
		
		/// <summary>
		/// The column is named ag in lower case, unlike the property.
		/// </summary>
		virtual public System.String Ag
		{
			get
			{
				return base.GetSystemString("ag");
			}
			
			set
			{
				base.SetSystemString("ag", value);
			}
		}
		
		virtual public System.String Manufacturer
		{
			get
			{
				return base.GetSystemString("Manufacturer");
			}
			
			set
			{
				base.SetSystemString("Manufacturer", value);
			}
		}
		
		virtual public System.String EquipmentName
		{
			get
			{
				return base.GetSystemString("EquipmentName");
			}
			
			set
			{
				base.SetSystemString("EquipmentName", value);
			}
		}
		
		virtual public System.String IsSequencial
		{
			get
			{
				return base.GetSystemString("IsSequencial");
			}
			
			set
			{
				base.SetSystemString("IsSequencial", value);
			}
		}
		
		virtual public System.String Conflict
		{
			get
			{
				return base.GetSystemString("Conflict");
			}
			
			set
			{
				base.SetSystemString("Conflict", value);
			}
		}
		
		virtual public System.Nullable<System.DateTime> DateAdded
		{
			get
			{
				return base.GetSystemDateTime("DateAdded");
			}
			
			set
			{
				base.SetSystemDateTime("DateAdded", value);
			}
		}
		
		virtual public System.Nullable<System.DateTime> DateModified
		{
			get
			{
				return base.GetSystemDateTime("DateModified");
			}
			
			set
			{
				base.SetSystemDateTime("DateModified", value);
			}
		}
		
		virtual public System.String CurrentProjectRevision
		{
			get
			{
				return base.GetSystemString("CurrentProjectRevision");
			}
			
			set
			{
				base.SetSystemString("CurrentProjectRevision", value);
			}
		}
		
		virtual public System.String User1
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
		
		virtual public System.String User2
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
		
		virtual public System.String User3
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
		
		virtual public System.String User4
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
		
		/// <summary>
		/// This property and the next three map to columns with an s_ prefix: s_ColLineage,
		/// s_Generation, s_GUID and s_Lineage.
		/// </summary>
		virtual public System.Byte[] SColLineage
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
		
		virtual public System.Nullable<System.Int32> SGeneration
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
		
		virtual public System.Nullable<System.Guid> SGUID
		{
			get
			{
				return base.GetSystemGuid("s_GUID");
			}
			
			set
			{
				base.SetSystemGuid("s_GUID", value);
			}
		}

		virtual public System.Byte[] SLineage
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
	
		#region String Properties
		
		/// <summary>
		/// Created on first use. The backing field is not serialized, so a deserialized entity
		/// builds a new wrapper here.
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
		/// Text view of the entity's columns. The getters turn null into String.Empty and format
		/// other values with Convert.ToString. The setters turn null or empty text into null and
		/// otherwise parse the text into the typed property. The byte-array columns have no text
		/// form here.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esTblSystems entity)
			{
				this.entity = entity;
			}
						
			public System.String Sysname
			{
				get
				{
					System.String data = entity.Sysname;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Null and empty text both clear the column, so an empty string is never
					// stored through this wrapper.
					if(value == null || value.Length == 0) 
						entity.Sysname = null;
					else
						entity.Sysname = System.Convert.ToString(value);
				}
			}
				
			public System.String SysNum
			{
				get
				{
					System.String data = entity.SysNum;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0) 
						entity.SysNum = null;
					else
						entity.SysNum = System.Convert.ToString(value);
				}
			}
				
			public System.String EquipID
			{
				get
				{
					System.Nullable<System.Int32> data = entity.EquipID;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Convert.ToInt32 throws FormatException on text such as "abc" or whitespace
					// only, and OverflowException on numbers outside the Int32 range.
					if(value == null || value.Length == 0) 
						entity.EquipID = null;
					else
						entity.EquipID = System.Convert.ToInt32(value);
				}
			}
				
			public System.String Location
			{
				get
				{
					System.String data = entity.Location;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0) 
						entity.Location = null;
					else
						entity.Location = System.Convert.ToString(value);
				}
			}
				
			public System.String Elevation
			{
				get
				{
					System.String data = entity.Elevation;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0) 
						entity.Elevation = null;
					else
						entity.Elevation = System.Convert.ToString(value);
				}
			}
				
			public System.String SysID
			{
				get
				{
					System.Nullable<System.Int32> data = entity.SysID;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}

				// Parses the same way as EquipID: "7" stores 7, and "" or null stores null.
				set
				{
					if(value == null || value.Length == 0) 
						entity.SysID = null;
					else
						entity.SysID = System.Convert.ToInt32(value);
				}
			}
				
			public System.String Alias
			{
				get
				{
					System.String data = entity.Alias;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0) 
						entity.Alias = null;
					else
						entity.Alias = System.Convert.ToString(value);
				}
			}
				
			public System.String Ag
			{
				get
				{
					System.String data = entity.Ag;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0) 
						entity.Ag = null;
					else
						entity.Ag = System.Convert.ToString(value);
				}
			}
				
			public System.String Manufacturer
			{
				get
				{
					System.String data = entity.Manufacturer;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0) 
						entity.Manufacturer = null;
					else
						entity.Manufacturer = System.Convert.ToString(value);
				}
			}
				
			public System.String EquipmentName
			{
				get
				{
					System.String data = entity.EquipmentName;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0) 
						entity.EquipmentName = null;
					else
						entity.EquipmentName = System.Convert.ToString(value);
				}
			}
				
			public System.String IsSequencial
			{
				get
				{
					System.String data = entity.IsSequencial;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0) 
						entity.IsSequencial = null;
					else
						entity.IsSequencial = System.Convert.ToString(value);
				}
			}
				
			public System.String Conflict
			{
				get
				{
					System.String data = entity.Conflict;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0) 
						entity.Conflict = null;
					else
						entity.Conflict = System.Convert.ToString(value);
				}
			}
				
			public System.String DateAdded
			{
				get
				{
					// The date is formatted with the current culture, so reading it and writing it
					// back through the setter depends on that culture staying the same.
					System.Nullable<System.DateTime> data = entity.DateAdded;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Convert.ToDateTime parses with the current culture, so text such as
					// "31/12/2020" fails under a month-first culture.
					if(value == null || value.Length == 0) 
						entity.DateAdded = null;
					else
						entity.DateAdded = System.Convert.ToDateTime(value);
				}
			}
				
			public System.String DateModified
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.DateModified;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0) 
						entity.DateModified = null;
					else
						entity.DateModified = System.Convert.ToDateTime(value);
				}
			}
				
			public System.String CurrentProjectRevision
			{
				get
				{
					System.String data = entity.CurrentProjectRevision;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0) 
						entity.CurrentProjectRevision = null;
					else
						entity.CurrentProjectRevision = System.Convert.ToString(value);
				}
			}
				
			public System.String User1
			{
				get
				{
					System.String data = entity.User1;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0) 
						entity.User1 = null;
					else
						entity.User1 = System.Convert.ToString(value);
				}
			}
				
			public System.String User2
			{
				get
				{
					System.String data = entity.User2;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0) 
						entity.User2 = null;
					else
						entity.User2 = System.Convert.ToString(value);
				}
			}
				
			public System.String User3
			{
				get
				{
					System.String data = entity.User3;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0) 
						entity.User3 = null;
					else
						entity.User3 = System.Convert.ToString(value);
				}
			}
				
			public System.String User4
			{
				get
				{
					System.String data = entity.User4;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0) 
						entity.User4 = null;
					else
						entity.User4 = System.Convert.ToString(value);
				}
			}

			public System.String SGeneration
			{
				get
				{
					System.Nullable<System.Int32> data = entity.SGeneration;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0) 
						entity.SGeneration = null;
					else
						entity.SGeneration = System.Convert.ToInt32(value);
				}
			}
				
			public System.String SGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.SGUID;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// new Guid accepts the standard formats, such as 32 hex digits with or without
					// hyphens and braces, and throws FormatException on anything else.
					if(value == null || value.Length == 0) 
						entity.SGUID = null;
					else
						entity.SGUID = new System.Guid(value);
				}
			}			

			/// <summary>
			/// Reference back to the owning entity; every property reads and writes through it.
			/// </summary>
			private esTblSystems entity;
		}
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Must run on each query before it loads. It sends the loaded table to this entity's
		/// OnQueryLoaded and gives the query the entity's connection.
		/// </summary>
		protected void InitQuery(esTblSystemsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{	
			// The row count is checked after PopulateEntity, so when the result has two rows, both
			// are already in the entity when the exception is raised.
			bool val = this.PopulateEntity(table);
			
			if (this.RowCount > 1)
			{
				throw new Exception("esTblSystems can only hold one record of data");
			}
			
			return val;
		}		
		#endregion
		
		/// <summary>
		/// Excluded from serialization; the str getter recreates it when needed.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
	}
}
