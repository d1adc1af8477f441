/*
 * Base entity for a single TblRevisionNo row. Typed properties read and write its columns through
 * the framework's getters and setters, and the nested esStrings class exposes the same values as
 * text. LoadByPrimaryKey loads by key either through the subclass's dynamic query or through a
 * stored procedure. OnQueryLoaded, which InitQuery hooks up, fills the entity and rejects a result
 * with more than one row. SetProperty sends each name and value pair to the typed property, to the
 * text property, or straight into the row when the name is only a table column.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	public abstract class esTblRevisionNo : esEntity
	{
        #region Dynamic Query Object
        /// <summary>
        /// Returns null here. LoadByPrimaryKeyDynamic relies on a subclass override that returns a
        /// query already hooked with InitQuery; otherwise query.Where throws.
        /// </summary>
        virtual protected esTblRevisionNoQuery GetDynamicQuery()
        {
            return null;
        }
        #endregion

		public esTblRevisionNo()
		{
		}
	
		public esTblRevisionNo(DataRow row) : base(row)
		{

		}

		#region LoadBy Methods
		/// <summary>
		/// The path follows the connection's SqlAccessType. DynamicSQL filters the key column
		/// through the dynamic query, and any other value calls the stored procedure named by
		/// es.spLoadByPrimaryKey.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int32 @key) 
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(@key);
			else
				return LoadByPrimaryKeyStoredProcedure(@key);
		}
		// SqlAccessType
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int32 @key)
		{
			// The same choice, except that the caller's sqlAccessType is used in place of the
			// connection setting.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(@key);
			else
				return LoadByPrimaryKeyStoredProcedure(@key);
		}

		private bool LoadByPrimaryKeyDynamic(System.Int32 @key)
		{
			esTblRevisionNoQuery query = this.GetDynamicQuery();
            // Key is an esQueryItem, so == builds a condition on the key column instead of
            // comparing values. The condition is added to the query returned above.
            query.Where(query.Key == @key);
			return query.Load();
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Int32 @key)
		{
			esParameters parms = new esParameters();
			parms.Add("key", @key);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
				
		override public void SetProperties(IDictionary values)
		{
			// Each entry goes through SetProperty, so an unknown name throws partway through and
			// leaves the earlier entries already set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		override public void SetProperty(string name, object value)
		{
			// Makes sure a row exists to write into before any column is set.
			if (this.Row == null) this.AddNew();
				
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			
			if (col != null)									
            {
				// Null and string values take the text path through str, which converts them. For
				// example, SetProperty("MajorRev", "3") stores 3, and an empty string stores null.
				// SColLineage and SLineage have no case here, so a string or null for them is
				// ignored without error.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{										
							
						case "Key": this.str.Key = (string)value; break;								
						case "MajorRev": this.str.MajorRev = (string)value; break;								
						case "MinorRev": this.str.MinorRev = (string)value; break;								
						case "Comments": this.str.Comments = (string)value; break;								
						case "SGeneration": this.str.SGeneration = (string)value; break;								
						case "SGUID": this.str.SGUID = (string)value; break;								
						
						default:
							break;
					}
				}
				else
				{
					switch (name)
					{										
						case "Key":
							// Only an exact System.Int32 is accepted. A value of another numeric
							// type, such as a long 3, falls through and leaves the property
							// unchanged.
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.Key = (System.Int32?)value;
							break;
						case "MajorRev":
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.MajorRev = (System.Int32?)value;
							break;
						case "MinorRev":
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.MinorRev = (System.Int32?)value;
							break;
						case "SColLineage":
							if (value == null || value.GetType().ToString() == "System.Byte[]")
								this.SColLineage = (System.Byte[])value;
							break;
						case "SGeneration":
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.SGeneration = (System.Int32?)value;
							break;
						case "SGUID":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.SGUID = (System.Guid?)value;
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
				// A name that is not a mapped property but is a column of the row's table is
				// written to the row as given, with no type check here.
				this.Row[name] = value;
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");	
			}
		}	
		
        /// <summary>
		/// Maps to TblRevisionNo.key
		/// </summary>
		virtual public System.Int32? Key
		{
			get
			{
				return base.GetSystemInt32("key");
			}
			
			set
			{
				base.SetSystemInt32("key", value);
			}
		}
		
        /// <summary>
		/// Maps to TblRevisionNo.MajorRev
		/// </summary>
		virtual public System.Int32? MajorRev
		{
			get
			{
				return base.GetSystemInt32("MajorRev");
			}
			
			set
			{
				base.SetSystemInt32("MajorRev", value);
			}
		}
		
        /// <summary>
		/// Maps to TblRevisionNo.MinorRev
		/// </summary>
		virtual public System.Int32? MinorRev
		{
			get
			{
				return base.GetSystemInt32("MinorRev");
			}
			
			set
			{
				base.SetSystemInt32("MinorRev", value);
			}
		}
		
        /// <summary>
		/// Maps to TblRevisionNo.Comments
		/// </summary>
		virtual public System.String Comments
		{
			get
			{
				return base.GetSystemString("Comments");
			}
			
			set
			{
				base.SetSystemString("Comments", value);
			}
		}
		
        /// <summary>
		/// Maps to TblRevisionNo.s_ColLineage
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
		
        /// <summary>
		/// Maps to TblRevisionNo.s_Generation
		/// </summary>
		virtual public System.Int32? SGeneration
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
		
        /// <summary>
		/// Maps to TblRevisionNo.s_GUID
		/// </summary>
		virtual public System.Guid? SGUID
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
		
        /// <summary>
		/// Maps to TblRevisionNo.s_Lineage
		/// </summary>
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

		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created on first use. The field is NonSerialized, so it is null after
				// deserialization and is rebuilt here.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				
				return esstrings;
			}
		}
		#endregion
		
		#region Query Logic				
		protected void InitQuery(esTblRevisionNoQuery query)
		{
			// Sends the query's loaded table to OnQueryLoaded and makes the query use this
			// entity's connection.
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// Returns the result of PopulateEntity, unless the table held more than one row. In
			// that case the check below throws after the entity has already been populated.
			bool val = this.PopulateEntity(table);

			if (this.RowCount > 1)
			{
				throw new Exception("esTblRevisionNo can only hold one record of data");
			}

			return val;
		}
		#endregion					

		#region esStrings
		/// <summary>
		/// Text view of the entity's properties. Getters return an empty string for null, and
		/// setters treat null or an empty string as null and parse anything else.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esTblRevisionNo entity)
			{
				this.entity = entity;
			}
			
			public System.String Key
			{
				get
				{
					System.Int32? data = entity.Key;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToInt32 throws FormatException for text that is not an integer, such
					// as "abc", and OverflowException for values outside Int32's range.
					entity.Key = (value == null || value == String.Empty) ? (System.Int32?)null : Convert.ToInt32(value);
				}
			}
			
			public System.String MajorRev
			{
				get
				{
					System.Int32? data = entity.MajorRev;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					entity.MajorRev = (value == null || value == String.Empty) ? (System.Int32?)null : Convert.ToInt32(value);
				}
			}
			
			public System.String MinorRev
			{
				get
				{
					System.Int32? data = entity.MinorRev;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					entity.MinorRev = (value == null || value == String.Empty) ? (System.Int32?)null : Convert.ToInt32(value);
				}
			}
			
			public System.String Comments
			{
				get
				{
					System.String data = entity.Comments;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// An empty string is stored as null, so Comments cannot be set to an empty
					// string through this view.
					entity.Comments = (value == null || value == String.Empty) ? (System.String)null : Convert.ToString(value);
				}
			}
			
			public System.String SGeneration
			{
				get
				{
					System.Int32? data = entity.SGeneration;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					entity.SGeneration = (value == null || value == String.Empty) ? (System.Int32?)null : Convert.ToInt32(value);
				}
			}
			
			public System.String SGUID
			{
				get
				{
					System.Guid? data = entity.SGUID;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// new Guid throws FormatException when the text is not a valid GUID.
					entity.SGUID = (value == null || value == String.Empty) ? (System.Guid?)null : new System.Guid(value);
				}
			}
			
			private esTblRevisionNo entity;
		}
		#endregion
		
		[NonSerialized]
		private esStrings esstrings = null;
	}
}
