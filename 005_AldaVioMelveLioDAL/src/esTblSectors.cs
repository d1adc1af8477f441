/*
 * Base for a single-row sectors entity whose Key, Sector and s_ prefixed properties read and write
 * DataRow columns. Depending on the SqlAccessType, LoadByPrimaryKey either filters the query
 * returned by the GetDynamicQuery override on Key or calls the procedure in es.spLoadByPrimaryKey
 * with parameter key. InitQuery routes loaded tables to OnQueryLoaded, which allows at most one
 * row. SetProperty parses text through esStrings and accepts other values only of the exact
 * expected type.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.MelveLio.DAL;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	abstract public class esTblSectors : esEntity
	{
	
		/// <summary>
		/// Returns null here, so dynamic loading depends on an override such as
		/// TblSectors.GetDynamicQuery.
		/// </summary>
		virtual protected esTblSectorsQuery GetDynamicQuery()
		{
			return null;
		}
		
		public esTblSectors()
		{

		}
	
		public esTblSectors(DataRow row)
			: base(row)
		{

		}
		
		virtual public bool LoadByPrimaryKey(System.Int32 key)
		{
			if(es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(key); 
			else
				return LoadByPrimaryKeyStoredProcedure(key);
		}
		
		/// <summary>
		/// Lets the caller choose the path regardless of the connection's setting; any value other
		/// than DynamicSQL uses the stored procedure.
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
			esTblSectorsQuery query = this.GetDynamicQuery();
			// Key maps to column key, as esTblSectorsQuery.Key shows.
			query.Where(query.Key == key);
			return query.Load();
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Int32 key)
		{
			esParameters parms = new esParameters();
			parms.Add("key", key);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		/// <summary>
		/// Entries are applied one by one, so an unknown name throws after earlier entries have
		/// already changed the row.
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
			// Adds a row when none exists so that a value can be set on a fresh entity.
			if (this.Row == null) this.AddNew();
			
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// For example, Key with "12" goes to str.Key and stores 12, and "" stores null;
				// null for SColLineage or SLineage matches no case and changes nothing.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						
						case "Key": this.str.Key = (string)value; break;							
						
						case "Sector": this.str.Sector = (string)value; break;							
						
						case "SGeneration": this.str.SGeneration = (string)value; break;							
						
						case "SGUID": this.str.SGUID = (string)value; break;							
						
						default: break;
					}
				}
				else
				{
					switch (name)
					{
						
						case "Key":
						
							// Only an exact Int32 passes; a long or short key is ignored without
							// error.
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.Key = (System.Nullable<System.Int32>)value;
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
					
						// A non-string Sector value reaches here and is ignored.
						default:
							break;
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// Columns known to the table but not to the metadata are set raw.
				this.Row[name] = value;
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}	
		
		/// <summary>
		/// Property Key reads column key; the s_ prefixed columns below likewise differ from their
		/// property names.
		/// </summary>
		virtual public System.Nullable<System.Int32> Key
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
		
		virtual public System.String Sector
		{
			get
			{
				return base.GetSystemString("Sector");
			}
			
			set
			{
				base.SetSystemString("Sector", value);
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
		
		/// <summary>
		/// Not serialized; str rebuilds the wrapper on first use after deserialization.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		
		[System.ComponentModel.Browsable(false)]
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
		/// String facade: null reads as "", and null or empty text clears the value.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esTblSectors entity)
			{
				this.entity = entity;
			}
			
			public System.String Key
			{
				get
				{
					System.Nullable<System.Int32> data = entity.Key;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				// Convert.ToInt32 throws FormatException for text like "abc" and OverflowException
				// beyond Int32 range, for example "3000000000".
				set
				{
					if (value == null || value.Length == 0) 
						entity.Key = null;
					else
						entity.Key = System.Convert.ToInt32(value);
				}
			}
			
			public System.String Sector
			{
				get
				{
					System.String data = entity.Sector;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.Sector = null;
					else
						entity.Sector = System.Convert.ToString(value);
				}
			}
			
			public System.String SGeneration
			{
				get
				{
					System.Nullable<System.Int32> data = entity.SGeneration;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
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
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				// new Guid rejects text that is not in a GUID format with FormatException.
				set
				{
					if (value == null || value.Length == 0) 
						entity.SGUID = null;
					else
						entity.SGUID = new System.Guid(value);
				}
			}
			
		
			private esTblSectors entity;
		}
		#endregion
		
		/// <summary>
		/// Hooks the query's results to OnQueryLoaded and gives the query this entity's connection.
		/// </summary>
		protected void InitQuery(esTblSectorsQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// Rows are loaded before the count check, so two matching rows populate the entity and
			// then throw.
			bool val = this.PopulateEntity(table);

			if (this.RowCount > 1)
			{
				throw new Exception("esTblSectors can only hold one record of data");
			}

			return val;
		}
	}
}
