/*
 * Abstract base for one prefs row that holds the typed column properties, a string view of them
 * and the load logic. LoadByPrimaryKey picks dynamic SQL or a stored procedure; the dynamic path
 * gets its query from GetDynamicQuery, which a derived class overrides. InitQuery sets that
 * query's load callback to OnQueryLoaded, which fills this entity and rejects more than one row.
 * SetProperty routes names and untyped values either to the str wrapper or to the typed
 * properties, and each property reads and writes the row through the base class by column name
 * from TblProjectPrefsMetadata.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Diagnostics;
using System.Data.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;


namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblProjectPrefs : esEntity
	{
		/// <summary>
		/// Returns null here; the dynamic load path relies on a derived override that returns an
		/// initialized query.
		/// </summary>
		virtual protected esTblProjectPrefsQuery GetDynamicQuery()
		{
			return null;
		}

		public esTblProjectPrefs()
		{

		}
	
		public esTblProjectPrefs(DataRow row)
			: base(row)
		{
		}
	
		#region LoadByPrimaryKey

		/// <summary>
		/// Chooses the path from the entity's connection setting: DynamicSQL builds a condition on
		/// PPrefID, and any other setting calls the stored procedure.
		/// </summary>
		virtual public bool LoadByPrimaryKey(int pPrefID)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(pPrefID);
			else
				return LoadByPrimaryKeyStoredProcedure(pPrefID);
		}

		/// <summary>
		/// Same as the overload above, but the caller picks the path instead of the connection.
		/// </summary>
		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, int pPrefID)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(pPrefID);
			else
				return LoadByPrimaryKeyStoredProcedure(pPrefID);
		}

		private bool LoadByPrimaryKeyDynamic(int pPrefID)
		{
			// The query comes back already wired by InitQuery, so Load fills this entity through
			// OnQueryLoaded; for example, pPrefID 7 loads the row whose PPrefID equals 7.
			esTblProjectPrefsQuery query = this.GetDynamicQuery();
			query.Where(query.PPrefID == pPrefID);
			return query.Load();
		}

		private bool LoadByPrimaryKeyStoredProcedure(int pPrefID)
		{
			esParameters parms = new esParameters();
			// The value is passed under the name PPrefID to the procedure named by
			// es.spLoadByPrimaryKey.
			parms.Add("PPrefID",pPrefID);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region IEntity Properties
		
		public override void SetProperties(IDictionary values)
		{
			// Each key is applied in turn through SetProperty, so an unknown name throws partway
			// through and leaves the earlier keys set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}	

		///
		/// This method is used when you don't know the name of the property at development
		/// time and instead have the column name available in a string.
		/// Setting the property value with this call does the exact some thing as if you
		/// materially typed: Entity.YourPropertyName = Value
		///
		/// New records are automatically created if need be.
		///	
		/// <param name="name">The name of the column to set the value for</param>
		/// <param name="value">The value to set the column to</param>
		public override void SetProperty(string name, object value)
		{
			// Creates a row first so a fresh entity can take values without a separate AddNew
			// call.
			if (this.Row == null)
				this.AddNew();

			// A metadata match means the name is one of the mapped properties; otherwise the raw
			// row is tried next.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			
			if (col != null)
			{
				// Null and string values go through the str wrapper, which parses text; for
				// example, SetProperty("UsePinouts", null) clears the column and "true" sets it to
				// true. The type test compares the exact type name, so subclasses and other
				// numeric widths are not matched.
				if (value == null || value.GetType().ToString() == "System.String")
				{		
					// Use the strongly typed property
					switch (name)
					{
				  
						// Names with no case here, such as SColLineage and SLineage, leave the row
						// unchanged for string or null values.
						case "PPrefID": this.str.PPrefID = (string)value; break; 
						case "UsePinouts": this.str.UsePinouts = (string)value; break; 
						case "PinoutConflictMode": this.str.PinoutConflictMode = (string)value; break; 
						case "NetlistOnOpen": this.str.NetlistOnOpen = (string)value; break; 
						case "NetlistOnSave": this.str.NetlistOnSave = (string)value; break; 
						case "SysNameDelim": this.str.SysNameDelim = (string)value; break; 
						case "SGeneration": this.str.SGeneration = (string)value; break; 
						case "SysLocationDelim": this.str.SysLocationDelim = (string)value; break; 
						case "SGUID": this.str.SGUID = (string)value; break; 
						case "SysLocSlotDelim": this.str.SysLocSlotDelim = (string)value; break; 
						case "SysPinDelim": this.str.SysPinDelim = (string)value; break; 
					}
				}
				else
				{
					// Non-string values are set only when their runtime type matches the column
					// exactly; for example, a boxed int 5 for PPrefID sets 5, but a boxed long 5
					// matches no test and nothing changes.
					switch (name)
					{
				  
						case "PPrefID":
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.PPrefID = (System.Nullable<System.Int32>)value;
							break;
				  
						case "UsePinouts":
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.UsePinouts = (System.Nullable<System.Boolean>)value;
							break;
						case "NetlistOnOpen":
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.NetlistOnOpen = (System.Nullable<System.Boolean>)value;
							break;
						case "NetlistOnSave":
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.NetlistOnSave = (System.Nullable<System.Boolean>)value;
							break;
				  
						// Byte array columns are only set in this branch, so they take byte[]
						// values but not strings.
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
				  
						default: break;
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// Columns present in the row's table but absent from metadata are written as
				// given, with no type check or conversion.
				this.Row[name] = value;
			}
			else
			{
				// Names found neither in metadata nor in the row's table throw instead of being
				// dropped.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion
				
		#region String Properties
		/// <summary>
		/// Each typed property reads and writes the current row through the base class, using the
		/// column name from TblProjectPrefsMetadata; nullable types allow a missing value to be
		/// reported as null.
		/// </summary>
		public virtual Nullable<System.Int32> PPrefID
		{
			get
			{
				return base.GetSystemInt32(TblProjectPrefsMetadata.ColumnNames.PPrefID);
			}
			
			set
			{
				base.SetSystemInt32(TblProjectPrefsMetadata.ColumnNames.PPrefID, value);
			}
		}
		
		public virtual Nullable<System.Boolean> UsePinouts
		{
			get
			{
				return base.GetSystemBoolean(TblProjectPrefsMetadata.ColumnNames.UsePinouts);
			}
			
			set
			{
				base.SetSystemBoolean(TblProjectPrefsMetadata.ColumnNames.UsePinouts, value);
			}
		}
		
		public virtual System.String PinoutConflictMode
		{
			get
			{
				return base.GetSystemString(TblProjectPrefsMetadata.ColumnNames.PinoutConflictMode);
			}
			
			set
			{
				base.SetSystemString(TblProjectPrefsMetadata.ColumnNames.PinoutConflictMode, value);
			}
		}
		
		public virtual Nullable<System.Boolean> NetlistOnOpen
		{
			get
			{
				return base.GetSystemBoolean(TblProjectPrefsMetadata.ColumnNames.NetlistOnOpen);
			}
			
			set
			{
				base.SetSystemBoolean(TblProjectPrefsMetadata.ColumnNames.NetlistOnOpen, value);
			}
		}
		
		public virtual Nullable<System.Boolean> NetlistOnSave
		{
			get
			{
				return base.GetSystemBoolean(TblProjectPrefsMetadata.ColumnNames.NetlistOnSave);
			}
			
			set
			{
				base.SetSystemBoolean(TblProjectPrefsMetadata.ColumnNames.NetlistOnSave, value);
			}
		}
		
		public virtual System.Byte[] SColLineage
		{
			get
			{
				return base.GetSystemByteArray(TblProjectPrefsMetadata.ColumnNames.SColLineage);
			}
			
			set
			{
				base.SetSystemByteArray(TblProjectPrefsMetadata.ColumnNames.SColLineage, value);
			}
		}
		
		public virtual System.String SysNameDelim
		{
			get
			{
				return base.GetSystemString(TblProjectPrefsMetadata.ColumnNames.SysNameDelim);
			}
			
			set
			{
				base.SetSystemString(TblProjectPrefsMetadata.ColumnNames.SysNameDelim, value);
			}
		}
		
		public virtual Nullable<System.Int32> SGeneration
		{
			get
			{
				return base.GetSystemInt32(TblProjectPrefsMetadata.ColumnNames.SGeneration);
			}
			
			set
			{
				base.SetSystemInt32(TblProjectPrefsMetadata.ColumnNames.SGeneration, value);
			}
		}
		
		public virtual System.String SysLocationDelim
		{
			get
			{
				return base.GetSystemString(TblProjectPrefsMetadata.ColumnNames.SysLocationDelim);
			}
			
			set
			{
				base.SetSystemString(TblProjectPrefsMetadata.ColumnNames.SysLocationDelim, value);
			}
		}
		
		public virtual Nullable<System.Guid> SGUID
		{
			get
			{
				return base.GetSystemGuid(TblProjectPrefsMetadata.ColumnNames.SGUID);
			}
			
			set
			{
				base.SetSystemGuid(TblProjectPrefsMetadata.ColumnNames.SGUID, value);
			}
		}
		
		public virtual System.String SysLocSlotDelim
		{
			get
			{
				return base.GetSystemString(TblProjectPrefsMetadata.ColumnNames.SysLocSlotDelim);
			}
			
			set
			{
				base.SetSystemString(TblProjectPrefsMetadata.ColumnNames.SysLocSlotDelim, value);
			}
		}
		
		public virtual System.Byte[] SLineage
		{
			get
			{
				return base.GetSystemByteArray(TblProjectPrefsMetadata.ColumnNames.SLineage);
			}
			
			set
			{
				base.SetSystemByteArray(TblProjectPrefsMetadata.ColumnNames.SLineage, value);
			}
		}
		
		public virtual System.String SysPinDelim
		{
			get
			{
				return base.GetSystemString(TblProjectPrefsMetadata.ColumnNames.SysPinDelim);
			}
			
			set
			{
				base.SetSystemString(TblProjectPrefsMetadata.ColumnNames.SysPinDelim, value);
			}
		}
		#endregion	
		
		#region String Property Streamlined Methods
		
		/// <summary>
		/// Created on first use and cached; it holds a reference to this entity, so its reads and
		/// writes go straight to the typed properties.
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
		/// String facade over the typed properties: getters turn null into an empty string and
		/// format the rest with Convert.ToString, and setters turn null or empty into null and
		/// parse the rest.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esTblProjectPrefs entity)
			{
				this.entity = entity;
			}
			
			public System.String PPrefID
			{
				get
				{
					System.Nullable<System.Int32> data = entity.PPrefID;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// For example, "42" stores 42 and "" stores null; text that is not an integer
					// makes Convert.ToInt32 throw FormatException.
					if (value == null || value.Length == 0)
						entity.PPrefID = null;
					else
						entity.PPrefID = Convert.ToInt32(value);
				}
			}
			
			public System.String UsePinouts
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UsePinouts;
					// A stored true comes back as "True", which Convert.ToBoolean in the setter
					// accepts again.
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToBoolean accepts only "true" or "false", in any case and with
					// surrounding spaces; "1" or "yes" throws FormatException.
					if (value == null || value.Length == 0)
						entity.UsePinouts = null;
					else
						entity.UsePinouts = Convert.ToBoolean(value);
				}
			}
			
			public System.String PinoutConflictMode
			{
				get
				{
					System.String data = entity.PinoutConflictMode;
					// Strings pass through unchanged except that null reads as empty, so an empty
					// string and null cannot be told apart through this getter.
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.PinoutConflictMode = null;
					else
						entity.PinoutConflictMode = Convert.ToString(value);
				}
			}
			
			public System.String NetlistOnOpen
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.NetlistOnOpen;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.NetlistOnOpen = null;
					else
						entity.NetlistOnOpen = Convert.ToBoolean(value);
				}
			}
			
			public System.String NetlistOnSave
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.NetlistOnSave;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.NetlistOnSave = null;
					else
						entity.NetlistOnSave = Convert.ToBoolean(value);
				}
			}

			public System.String SysNameDelim
			{
				get
				{
					System.String data = entity.SysNameDelim;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.SysNameDelim = null;
					else
						entity.SysNameDelim = Convert.ToString(value);
				}
			}
			
			public System.String SGeneration
			{
				get
				{
					System.Nullable<System.Int32> data = entity.SGeneration;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Parsed like PPrefID: empty text clears the value, and any other text must be
					// an integer.
					if (value == null || value.Length == 0)
						entity.SGeneration = null;
					else
						entity.SGeneration = Convert.ToInt32(value);
				}
			}
			
			public System.String SysLocationDelim
			{
				get
				{
					System.String data = entity.SysLocationDelim;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.SysLocationDelim = null;
					else
						entity.SysLocationDelim = Convert.ToString(value);
				}
			}
			
			public System.String SGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.SGUID;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				// new Guid accepts the usual hyphenated and braced forms; any other text throws
				// FormatException.
				set
				{
					if (value == null || value.Length == 0)
						entity.SGUID = null;
					else
						entity.SGUID = new Guid(value);
				}
			}
			

			public System.String SysLocSlotDelim
			{
				get
				{
					System.String data = entity.SysLocSlotDelim;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.SysLocSlotDelim = null;
					else
						entity.SysLocSlotDelim = Convert.ToString(value);
				}
			}

			public System.String SysPinDelim
			{
				get
				{
					System.String data = entity.SysPinDelim;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.SysPinDelim = null;
					else
						entity.SysPinDelim = Convert.ToString(value);
				}
			}

			/// <summary>
			/// Set once by the constructor; the wrapper keeps no state of its own.
			/// </summary>
			private esTblProjectPrefs entity;
		}
		#endregion
		
		/// <summary>
		/// Not serialized, so after deserialization the field is null and str builds a new wrapper
		/// on its next use.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings = null;

		#region Query Logic
		/// <summary>
		/// Must run on every query before it loads: it sets the callback that receives the result
		/// table and gives the query this entity's connection.
		/// </summary>
		protected void InitQuery(esTblProjectPrefsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The row is populated before the count check, so a query matching two rows throws
			// after the data is already in the entity.
			bool retVal = this.PopulateEntity(table);
			if (this.RowCount > 1)
			{
				throw new Exception("esTblProjectPrefs can only hold one record of data");
			}
			return retVal;
		}		
		#endregion
	}
}
