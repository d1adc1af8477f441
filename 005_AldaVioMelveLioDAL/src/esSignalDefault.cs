/*
 * Abstract entity base for one SignalDefault record, mapping each column to a typed property that
 * reads and writes the current row through the base getters and setters. Loading by primary key
 * goes either through a dynamic query, which a subclass must supply by overriding GetDynamicQuery,
 * or through a stored procedure. The dynamic path fills the entity through OnQueryLoaded, which
 * rejects results with more than one row. SetProperty and SetProperties assign columns by name,
 * sending null and string values through the nested esStrings wrapper, which converts between text
 * and the typed properties.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	abstract public class esSignalDefault : esEntity
	{
		public esSignalDefault()
		{

		}

		public esSignalDefault(DataRow row)
			: base(row)
		{

		}

		#region LoadByPrimaryKey
		
		/// <summary>
		/// The connection's SqlAccessType picks the path: DynamicSQL builds a query, and any other
		/// value calls the stored procedure.
		/// </summary>
		virtual public bool LoadByPrimaryKey(System.Int32 key)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(key);
			else
				return LoadByPrimaryKeyStoredProcedure(key);
		}
		
		/// <summary>
		/// Same choice, but the caller's access type takes the place of the connection setting.
		/// </summary>
		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int32 key)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(key);
			else
				return LoadByPrimaryKeyStoredProcedure(key);
		}

		private bool LoadByPrimaryKeyDynamic(System.Int32 key)
		{
			// The base GetDynamicQuery returns null, so this path needs the subclass override;
			// SignalDefault returns its cached query, to which the condition on column key is
			// added.
			esSignalDefaultQuery query = this.GetDynamicQuery();
			query.Where(query.Key == key);
			// The OnLoadDelegate set in InitQuery is what fills this entity from the result.
			return query.Load();
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Int32 key)
		{
			esParameters parms = new esParameters();
			// Passes the value under the parameter name key to the procedure named by
			// es.spLoadByPrimaryKey.
			parms.Add("key",key);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region Properties
	
		#region Query Logic
		protected virtual esSignalDefaultQuery GetDynamicQuery()
		{
			return null;
		}
		
		protected void InitQuery(esSignalDefaultQuery query)
		{
			// Both assignments matter: the delegate lets a load fill this entity, and the
			// connection makes the query run on this entity's connection. A null query throws
			// NullReferenceException here.
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}

		[DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The entity is populated before the row check, so a two-row result fills the entity
			// and then throws.
			bool val = this.PopulateEntity(table);

            // For example, a result of 2 rows throws, while 0 or 1 rows return PopulateEntity's
            // result.
            if (this.RowCount > 1) throw new Exception("esSignalDefault can only hold one record of data");

			return val;
		}
		#endregion

		#region SetProperties - Bulk setter of properties
		/// <summary>
		///Set a bunch of properties from a key/value pair collection
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			// Each key is cast to string by the foreach, so a non-string key throws
			// InvalidCastException; values are applied one at a time in the dictionary's key
			// order.
			foreach (string propName in values.Keys)
				this.SetProperty(propName, values[propName]);
		}


        /// <summary>
        ///Set a single properties from a key/value pair
        /// </summary>
        public override void SetProperty(string name, object value)
        {
			// With no row yet, a new one is added first, so setting a property on an empty entity
			// starts a new record.
			if (this.Row == null) this.AddNew();

			// Lookup is by property name, such as SGUID, not by column name, such as s_GUID.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
                // Null and strings go through str, which parses text: SetProperty("Key", "42")
                // stores 42, and SetProperty("Key", null) clears Key. SColLineage and SLineage
                // have no case here, so a null or string for them changes nothing.
                if (value == null || value.GetType().ToString() == "System.String")
                {
                    // Use the strongly typed property
                    switch (name)
                    {
                        case "Key": this.str.Key = (string)value; break;
                        case "Type": this.str.Type = (string)value; break;
                        case "Color": this.str.Color = (string)value; break;
                        case "SignalType": this.str.SignalType = (string)value; break;
                        case "OnLayer": this.str.OnLayer = (string)value; break;
                        case "CableManu": this.str.CableManu = (string)value; break;
                        case "CableType": this.str.CableType = (string)value; break;
                        case "CableNoPrefix": this.str.CableNoPrefix = (string)value; break;
                        case "CableStartingNo": this.str.CableStartingNo = (string)value; break;
                        case "SGUID": this.str.SGUID = (string)value; break;
                        case "SGeneration": this.str.SGeneration = (string)value; break;
                    }
                }
                else
                {
                    // Other values are stored only when their runtime type matches exactly:
                    // SetProperty("Key", 42) stores 42, but a long 42L, or a non-string value for
                    // a string column, is skipped without error.
                    switch (name)
                    {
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

		virtual public System.Int32? Key
		{
			get
			{
				// Backed by column key in lower case, the same name the dynamic load condition and
				// the stored procedure parameter use.
				return base.GetSystemInt32("key");
			}
			
			set
			{
				base.SetSystemInt32("key", value);
			}
		}
		
		virtual public System.String Type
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
		
		virtual public System.String Color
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
		
		virtual public System.String SignalType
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
		
		virtual public System.String OnLayer
		{
			get
			{
				return base.GetSystemString("OnLayer");
			}
			
			set
			{
				base.SetSystemString("OnLayer", value);
			}
		}
		
		virtual public System.String CableManu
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
		
		virtual public System.String CableType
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
		
		virtual public System.String CableNoPrefix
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
		
		virtual public System.String CableStartingNo
		{
			get
			{
				return base.GetSystemString("CableStartingNo");
			}
			
			set
			{
				base.SetSystemString("CableStartingNo", value);
			}
		}
		
		virtual public System.Guid? SGUID
		{
			get
			{
				// Property SGUID is backed by column s_GUID; the other S-prefixed properties
				// likewise map to s_ columns.
				return base.GetSystemGuid("s_GUID");
			}
			
			set
			{
				base.SetSystemGuid("s_GUID", value);
			}
		}
		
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

		[Browsable(false)]
		public esStrings str
		{
			get
			{
				if (esstrings == null)
				{
					// Created on first use and cached; the field is NonSerialized, so after
					// deserialization it is null and this getter builds a new wrapper.
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		
        #endregion
        #endregion

		#region esStrings Class (Public.str.PropertyName)
		[Serializable]
        public sealed class esStrings
		{
			public esStrings(esSignalDefault entity)
			{
				this.entity = entity;
			}
			
	
			public System.String Key
			{
				get
				{
					System.Int32? data = entity.Key;
					// Convert.ToString formats the number with the current culture; for example,
					// 42 becomes "42".
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{	
				    // Empty text clears Key. Text such as "abc" makes Convert.ToInt32 throw
				    // FormatException, and "3000000000" throws OverflowException.
				    if(value == null || value.Length == 0)
						entity.Key = null;
					else
						entity.Key = Convert.ToInt32(value);
				}
			}
			
	
			public System.String Type
			{
				get
				{
					System.String data = entity.Type;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{	
				    if(value == null || value.Length == 0)
						entity.Type = null;
					else
						entity.Type = Convert.ToString(value);
				}
			}
			
	
			public System.String Color
			{
				get
				{
					System.String data = entity.Color;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{	
				    if(value == null || value.Length == 0)
						entity.Color = null;
					else
						entity.Color = Convert.ToString(value);
				}
			}
			
	
			public System.String SignalType
			{
				get
				{
					System.String data = entity.SignalType;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{	
				    if(value == null || value.Length == 0)
						entity.SignalType = null;
					else
						entity.SignalType = Convert.ToString(value);
				}
			}
			
	
			public System.String OnLayer
			{
				get
				{
					System.String data = entity.OnLayer;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{	
				    if(value == null || value.Length == 0)
						entity.OnLayer = null;
					else
						entity.OnLayer = Convert.ToString(value);
				}
			}
			
	
			public System.String CableManu
			{
				get
				{
					System.String data = entity.CableManu;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{	
				    if(value == null || value.Length == 0)
						entity.CableManu = null;
					else
						entity.CableManu = Convert.ToString(value);
				}
			}
			
	
			public System.String CableType
			{
				get
				{
					System.String data = entity.CableType;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{	
				    if(value == null || value.Length == 0)
						entity.CableType = null;
					else
						entity.CableType = Convert.ToString(value);
				}
			}
			
	
			public System.String CableNoPrefix
			{
				get
				{
					System.String data = entity.CableNoPrefix;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{	
				    if(value == null || value.Length == 0)
						entity.CableNoPrefix = null;
					else
						entity.CableNoPrefix = Convert.ToString(value);
				}
			}
			
	
			public System.String CableStartingNo
			{
				get
				{
					System.String data = entity.CableStartingNo;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{	
				    if(value == null || value.Length == 0)
						entity.CableStartingNo = null;
					else
						entity.CableStartingNo = Convert.ToString(value);
				}
			}
			
	
			public System.String SGUID
			{
				get
				{
					System.Guid? data = entity.SGUID;
					// A boxed Guid formats in the default hyphenated form, which the Guid string
					// constructor in the setter accepts.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{	
				    if(value == null || value.Length == 0)
						entity.SGUID = null;
					else
						entity.SGUID = new System.Guid(value);
				}
			}
			
	
			public System.String SGeneration
			{
				get
				{
					System.Int32? data = entity.SGeneration;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{	
				    if(value == null || value.Length == 0)
						entity.SGeneration = null;
					else
						entity.SGeneration = Convert.ToInt32(value);
				}
			}
			

			private esSignalDefault entity;
		}
		#endregion
		
		[NonSerialized]
		private esStrings esstrings = null;
	}
}
