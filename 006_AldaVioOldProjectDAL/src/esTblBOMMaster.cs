/*
 * Abstract base for a single BOM master record. Typed properties read and write the FileID,
 * BOMFileName, BOMDate and four s_ columns of the entity's row, and the nested esStrings class
 * converts the simple values to and from text. LoadByPrimaryKey fills the entity by SQL access
 * type: either through the dynamic query a subclass supplies from GetDynamicQuery, or through the
 * load-by-key stored procedure. InitQuery wires queries so their result table comes back through
 * OnQueryLoaded, which rejects more than one row. SetProperty routes name and value pairs to the
 * matching typed or string property.
 */
using System;
using System.Collections;
using System.Data;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Collections.Generic;
using System.ComponentModel;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblBOMMaster : esEntity
	{ 
		/// <summary>
		/// Returns null here, so the dynamic primary-key load works only in a subclass that
		/// overrides this with a wired query.
		/// </summary>
		virtual protected esTblBOMMasterQuery GetDynamicQuery()
		{
			return null;
		}

		public esTblBOMMaster()
		{
		}

		public esTblBOMMaster(DataRow row) : base(row)
		{
		}

		/// <summary>
		/// 	Loads an entity by primary key
		/// </summary>
		/// <returns>Returns true if the entity is successfully loaded from the database.</returns>
		public virtual bool LoadByPrimaryKey(System.Int32 fileID)
		{
			// The connection's configured access type decides the path; the overload below lets
			// the caller choose it instead.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(fileID);
			else
				return LoadByPrimaryKeyStoredProcedure(fileID);
		}

		/// <summary>
		/// 	Loads an entity by primary key
		/// </summary>
		/// <returns>Returns true if the entity is successfully loaded from the database.</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int32 fileID)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(fileID);
			else
				return LoadByPrimaryKeyStoredProcedure(fileID);
		}

		/// <summary>
		/// 	Loads an entity by primary key
		/// 	- Loads using Dynamic SQL
		/// </summary>
		/// <returns>Returns true if the entity is successfully loaded from the database.</returns>
		private bool LoadByPrimaryKeyDynamic(System.Int32 fileID)
		{
			// The subclass's query carries this entity's load callback, so query.Load populates
			// this entity and its success becomes the return value.
			esTblBOMMasterQuery query = GetDynamicQuery();
			query.Where(query.FileID == fileID);
			return query.Load();
		}

		/// <summary>
		/// 	Loads an entity by primary key
		/// 	- Loads using Stored Procedure
		/// </summary>
		/// <returns>Returns true if the entity is successfully loaded from the database.</returns>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int32 fileID)
		{
			// The key is passed as a parameter named FileID to the procedure named by
			// es.spLoadByPrimaryKey.
			esParameters parms = new esParameters();
			parms.Add("FileID",fileID);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#region IDictionary, set properties
		/// <summary>
		/// Entries are set one by one, so a key that matches no property or row column makes
		/// SetProperty throw partway through, leaving earlier entries already applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}

		public override void SetProperty(string name, object value)
		{
			// A value set on an empty entity first creates a new row to hold it.
			if (this.Row == null) this.AddNew();

			// The name is looked up as a property name in the entity's column metadata. A miss
			// falls through to the raw row columns and then to an exception.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			
			if (col != null)
			{
				// Null and string values go through the esStrings converters, so
				// SetProperty("FileID", "42") stores 42 and an empty string stores null. Names
				// with no case in this switch, such as SColLineage, are ignored even when the
				// value is null.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						case "FileID":
							this.str.FileID = (string)value;
							break;							
						case "BOMFileName":
							this.str.BOMFileName = (string)value;
							break;							
						case "BOMDate":
							this.str.BOMDate = (string)value;
							break;							
						case "SGeneration":
							this.str.SGeneration = (string)value;
							break;							
						case "SGUID":
							this.str.SGUID = (string)value;
							break;							
					}
				}
				else switch (name)
				{
					// A non-string value is stored only if its runtime type matches the property
					// exactly. FileID accepts an Int32 42 but silently ignores a long 42, and
					// BOMFileName has no case here at all.
					case "FileID":
						if (value == null || value.GetType().ToString() == "System.Int32")
							this.FileID = (System.Nullable<System.Int32>)value;
						break;
					case "BOMDate":
						if (value == null || value.GetType().ToString() == "System.DateTime")
							this.BOMDate = (System.Nullable<System.DateTime>)value;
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
			else if(this.Row.Table.Columns.Contains(name))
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
        /// Each property reads and writes the named column of the entity's row through the base
        /// class helpers; the s_ properties use their database column names.
        /// </summary>
        public virtual System.Nullable<System.Int32> FileID 
        {
            get
            {
                return base.GetSystemInt32("FileID");
            }
            
            set
            {
				base.SetSystemInt32("FileID", value);
            }
        }
        
        public virtual System.String BOMFileName 
        {
            get
            {
                return base.GetSystemString("BOMFileName");
            }
            
            set
            {
				base.SetSystemString("BOMFileName", value);
            }
        }
        
        public virtual System.Nullable<System.DateTime> BOMDate 
        {
            get
            {
                return base.GetSystemDateTime("BOMDate");
            }
            
            set
            {
				base.SetSystemDateTime("BOMDate", value);
            }
        }
        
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
        
        public virtual System.Nullable<System.Int32> SGeneration 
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
        
        public virtual System.Nullable<System.Guid> SGUID 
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

		/// <summary>
		/// Created on first use and bound to this entity, so its string properties read and write
		/// the same row.
		/// </summary>
		[Browsable(false)]
		public esTblBOMMaster.esStrings str
		{
			get
			{
				if (esstrings == null)
				{
					esstrings = new esTblBOMMaster.esStrings(this);
				}
				return esstrings;
			}
		}
		
		/// <summary>
		/// Excluded from serialization; after deserialization the str getter finds null and
		/// recreates it.
		/// </summary>
		[NonSerialized]
		private esTblBOMMaster.esStrings esstrings;

		#region Query Logic
		/// <summary>
		/// Must run before a query loads, so the result table reaches OnQueryLoaded and the query
		/// uses this entity's connection.
		/// </summary>
		protected void InitQuery(esTblBOMMasterQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}

		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// Rows are loaded into the entity before the count check, so a two-row result throws
			// after the entity has already been populated.
			bool dataFound = this.PopulateEntity(table);

			if (this.RowCount > 1)
			{
				throw new Exception("esTblBOMMaster can only hold one record of data");
			}

			return dataFound;
		}
		#endregion

		#region esStrings
		/// <summary>
		/// Text view of the entity's properties. Getters return an empty string for null; setters
		/// turn null or empty text into null and otherwise parse, throwing FormatException on text
		/// that does not parse.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esTblBOMMaster entity)
			{
				this.entity = entity;
			}
			public System.String FileID
			{
				get
				{
					System.Nullable<System.Int32> data = entity.FileID;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value == string.Empty)
						entity.FileID = null;
					else
						entity.FileID = Convert.ToInt32(value);
				}
			}
			
			public System.String BOMFileName
			{
				get
				{
					System.String data = entity.BOMFileName;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value == string.Empty)
						entity.BOMFileName = null;
					else
						entity.BOMFileName = Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// Formatting and parsing go through Convert with the current culture, so date text
			/// written under one culture may not parse back under another.
			/// </summary>
			public System.String BOMDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.BOMDate;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value == string.Empty)
						entity.BOMDate = null;
					else
						entity.BOMDate = Convert.ToDateTime(value);
				}
			}
			
			public System.String SGeneration
			{
				get
				{
					System.Nullable<System.Int32> data = entity.SGeneration;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value == string.Empty)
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
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					// new Guid accepts the standard Guid text formats and throws FormatException
					// on anything else.
					if (value == null || value == string.Empty)
						entity.SGUID = null;
					else
						entity.SGUID = new Guid(value);
				}
			}
			
			private esTblBOMMaster entity;
		}
		#endregion

	}
}
