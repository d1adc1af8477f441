/*
 * Base lock entity that holds one row. It exposes typed nullable properties mapped to database
 * column names, a string-conversion view (str) and a generic setter that sends values by runtime
 * type. LoadByPrimaryKey runs either a dynamic query through the derived class's GetDynamicQuery
 * or the stored procedure named in the metadata. The choice depends on the connection's
 * SqlAccessType or a value the caller passes. Queries must be wired through InitQuery, so their
 * results come back through OnQueryLoaded, which fills the row and rejects more than one record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblLockSys : esEntity
	{
		/// <summary>
		/// Returns null here. The dynamic load path calls Where on the result, so derived classes
		/// must return a real query.
		/// </summary>
		protected virtual esTblLockSysQuery GetDynamicQuery()
		{
			return null;
		}

		public esTblLockSys()
		{

		}
	
		public esTblLockSys(DataRow row)
			: base(row)
		{
	
		}
	
		#region LoadByPrimaryKey
		/// <summary>
		/// Any access type other than DynamicSQL uses the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int32 lockID)
		{
		    if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(lockID);
			else
				return this.LoadByPrimaryKeyStoredProcedure(lockID);
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int32 lockID)
		{
		    if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(lockID);
			else
				return this.LoadByPrimaryKeyStoredProcedure(lockID);
		}
		
		#region LoadByPrimaryKeyDynamic
		/// <summary>
		/// Adds a LockID equality filter to the entity's query and runs it. The wired callback
		/// fills this entity, and the call returns its result.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int32 lockID)
		{
			esTblLockSysQuery query = this.GetDynamicQuery();
			query.Where(query.LockID == lockID);
			return query.Load();
		}
		#endregion
		
		#region LoadByPrimaryKeyStoredProcedure
		/// <summary>
		/// Passes a single parameter named LockID to the procedure named by es.spLoadByPrimaryKey.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int32 lockID)
		{
			esParameters parms = new esParameters();
			parms.Add("LockID",lockID);

			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#endregion
		
		#region Properties
		/// <summary>
		/// Getters and setters use database column names, so SGeneration reads and writes
		/// s_Generation. Null stands for an absent value.
		/// </summary>
		public virtual System.Nullable<System.Int32> LockID
		{
			get	{ return base.GetSystemInt32("LockID"); }
			set { base.SetSystemInt32("LockID", value); }
		}
		
		public virtual System.Nullable<System.Boolean> LockSystems
		{
			get	{ return base.GetSystemBoolean("LockSystems"); }
			set { base.SetSystemBoolean("LockSystems", value); }
		}
		
		public virtual System.String LockedBy
		{
			get	{ return base.GetSystemString("LockedBy"); }
			set { base.SetSystemString("LockedBy", value); }
		}
		
		public virtual System.Byte[] SColLineage
		{
			get	{ return base.GetSystemByteArray("s_ColLineage"); }
			set { base.SetSystemByteArray("s_ColLineage", value); }
		}
		
		public virtual System.Nullable<System.Int32> SGeneration
		{
			get	{ return base.GetSystemInt32("s_Generation"); }
			set { base.SetSystemInt32("s_Generation", value); }
		}
		
		public virtual System.Nullable<System.Guid> SGUID
		{
			get	{ return base.GetSystemGuid("s_GUID"); }
			set { base.SetSystemGuid("s_GUID", value); }
		}
		
		public virtual System.Byte[] SLineage
		{
			get	{ return base.GetSystemByteArray("s_Lineage"); }
			set { base.SetSystemByteArray("s_Lineage", value); }
		}
		
		#endregion

		#region String Properties
		
		/// <summary>
		/// Created on first access. The field is NonSerialized, so after deserialization it starts
		/// as null and is rebuilt on the next access.
		/// </summary>
		[System.ComponentModel.Browsable( false )]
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
			public esStrings(esTblLockSys entity)
			{
				this.entity = entity;
			}
			
			/// <summary>
			/// A null LockID reads as an empty string. Null or "" sets LockID to null. Otherwise
			/// Convert.ToInt32 parses the text, so "42" becomes 42 and "abc" throws
			/// FormatException.
			/// </summary>
			public System.String LockID
			{
				get
				{
					System.Nullable<System.Int32> data = entity.LockID;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.LockID = null;
					else
						entity.LockID = Convert.ToInt32(value);				
				}
			}
			
			public System.String LockSystems
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.LockSystems;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				
				// Convert.ToBoolean accepts "True" or "false" in any case. Text such as "1" or
				// "yes" throws FormatException.
				set
				{
					if (value == null || value.Length == 0)
						entity.LockSystems = null;
					else
						entity.LockSystems = Convert.ToBoolean(value);				
				}
			}
			
			public System.String LockedBy
			{
				get
				{
					System.String data = entity.LockedBy;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.LockedBy = null;
					else
						entity.LockedBy = Convert.ToString(value);				
				}
			}
			
			public System.String SGeneration
			{
				get
				{
					System.Nullable<System.Int32> data = entity.SGeneration;
					return data == null ? String.Empty : System.Convert.ToString(data);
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
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				
				// new Guid throws FormatException for text that is not a valid GUID. The
				// byte-array columns have no string form here.
				set
				{
					if (value == null || value.Length == 0)
						entity.SGUID = null;
					else
						entity.SGUID = new Guid(value);				
				}
			}
			

			private esTblLockSys entity;
		}
		
		[NonSerialized]
		private esStrings esstrings;
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Must run before a query loads. It routes the result table to this entity's OnQueryLoaded
		/// and uses the entity's connection.
		/// </summary>
		protected void InitQuery(esTblLockSysQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			query.es.Connection = ((IEntity)this).Connection;
		}

		/// <summary>
		/// The row is filled before the count check, so a query that returns two rows throws after
		/// populating.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table) 
		{
			bool retVal = this.PopulateEntity(table);

			if (this.RowCount > 1)
			{
				throw new Exception("esTblLockSys can only hold one record of data");
			}

			return retVal;
		}
		#endregion
		
		#region Override from esEntity
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName,values[ propertyName ]);
			}
		}

		/// <summary>
		/// Creates a row first if none exists. The name must be a property name, such as SGUID
		/// rather than s_GUID, to be found in metadata.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Row == null) this.AddNew();

			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);

			if (null != col)
			{
				// Null and strings go through the str converters. So a string "7" for LockID
				// becomes 7, while null or a string for SColLineage, SLineage or any unlisted name
				// changes nothing.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					switch (name)
					{
						case "LockID":				
							str.LockID = (string)value; break;							
						
						case "LockSystems":				
							str.LockSystems = (string)value; break;							
						
						case "LockedBy":				
							str.LockedBy = (string)value; break;							
						
						case "SGeneration":				
							str.SGeneration = (string)value; break;							
						
						case "SGUID":				
							str.SGUID = (string)value; break;
					}
				}
				else
				{
					// Other values are assigned only when their runtime type matches exactly. For
					// example, 7L (a long) for LockID, or any non-string value for LockedBy, is
					// silently ignored.
					switch (name)
					{
						case "LockID":
		
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.LockID = (System.Nullable<System.Int32>)value;
							break;
		
						case "LockSystems":
		
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.LockSystems = (System.Nullable<System.Boolean>)value;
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
						default:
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
				// The name is neither a known property nor a column in the row's table.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}

		}	
		#endregion

	}
}
