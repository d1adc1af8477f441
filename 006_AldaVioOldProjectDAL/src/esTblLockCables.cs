using System;
using System.Data;
using System.Data.Common;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections.Generic;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	/// <summary>
	/// Encapsulates the 'TblLockCables' table
	/// </summary>
	[Serializable]
	public abstract class esTblLockCables : esEntity
	{
		/// <summary>
		/// When implemented in a derived class, returns a non-null, 
		/// <see cref="EntitySpaces.Interfaces.esDynamicQuery"/> instance guaranteed to have no 
		/// filters, no selected columns, and an orderby clause specific to 
		/// this column. If Query is non-null when this property is accessed, 
		/// it will have Nothing technically added to it. The reason why it 
		/// is not is because we use it as a flag to indicate "Load All" or 
		/// if "Load with and empty Where Clause".
		/// </summary>
		protected virtual esTblLockCablesQuery GetDynamicQuery()
		{
			return null;
		}

		/// <summary>
		/// Parameterless constructor: the entity has no row until AddNew or a load creates one.
		/// </summary>
		public esTblLockCables()
		{
		}
		
		public esTblLockCables(DataRow row) : base(row)
		{
		}

		/// <summary>
		/// Loads an entity by primary key.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int32 lockID)
		{
			// The access type is read from the connection each time, so one entity can switch
			// between dynamic SQL and stored procedures.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(lockID);
			else
				return this.LoadByPrimaryKeyStoredProcedure(lockID);
		}

		/// <summary>
		/// Loads an entity by primary key using the given access type.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int32 lockID)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(lockID);
			else
				return this.LoadByPrimaryKeyStoredProcedure(lockID);
		}

		/// <summary>
		/// Loads an entity by primary key using dynamic SQL. It doesn't matter if the 
		/// underlying stored procedure was auto-generated or custom, this method will 
		/// load entities using a dynamic query.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int32 lockID)
		{
			// GetDynamicQuery returns null in this class, so only subclasses that override it can
			// use the dynamic path. The cached query keeps any filters added earlier.
			esTblLockCablesQuery query = this.GetDynamicQuery();
			query.Where(query.LockID == lockID);
			return query.Load();
		}

		/// <summary>
		/// Loads an entity by primary key using the LoadByPrimaryKey stored procedure.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int32 lockID)
		{
			esParameters parms = new esParameters();
			// The parameter name "LockID" must match the stored procedure's parameter.
			parms.Add("LockID", lockID);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#region Housekeeping methods
			
		/// <summary>
		/// Creates a new row of data in the <see cref="DataTable"/> 'TblLockCables'.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			// This is used for contained entities. During a load via a collection
			// the collection will load up all the data and then create all the necessary
			// business objects and call SetProperties on them.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Sets the value for the property specified, handles nulls, and data conversion.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			// Make sure there's a row to set values into
			if(this.Row == null)
			{
				this.AddNew();
			}
			
			EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			
			if(col != null)
			{
				// Null and string values go through the text accessors, which parse them. For
				// example, "42" sets LockID to 42, and "" sets it to null. LockedBy stays a string
				// in this branch. SColLineage and SLineage have no case here, so a null or string
				// for them is silently ignored.
				if(value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{				
						case "LockID": this.str.LockID = (string)value; break;							
						case "LockCables": this.str.LockCables = (string)value; break;							
						case "LockedBy": this.str.LockedBy = (string)value; break;							
						case "SGUID": this.str.SGUID = (string)value; break;							
						case "SGeneration": this.str.SGeneration = (string)value; break;							
						
						default:
							break;
					}
				}
				else
				{
					// Use the strongly typed property
					switch (name)
					{
						case "LockID": 
						
							// A value of the wrong runtime type, such as a long for LockID, is
							// silently ignored rather than converted.
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.LockID = (System.Int32?)value; 
							break;
						
						case "LockCables": 
						
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.LockCables = (System.Boolean?)value; 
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
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				this.Row[name] = value;
			}
			else
			{
				// Names that are neither a metadata property nor a row column are rejected.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}

		}

		#endregion

		/// <summary>
		/// Maps to TblLockCables.LockID
		/// </summary>
		virtual public System.Int32? LockID
		{
			get
			{
				return base.GetSystemInt32(TblLockCablesMetadata.ColumnNames.LockID);
			}
			
			set
			{
				base.SetSystemInt32(TblLockCablesMetadata.ColumnNames.LockID, value);
			}
		}
		
		/// <summary>
		/// Maps to TblLockCables.LockCables
		/// </summary>
		virtual public System.Boolean? LockCables
		{
			get
			{
				return base.GetSystemBoolean(TblLockCablesMetadata.ColumnNames.LockCables);
			}
			
			set
			{
				base.SetSystemBoolean(TblLockCablesMetadata.ColumnNames.LockCables, value);
			}
		}
		
		/// <summary>
		/// Maps to TblLockCables.LockedBy
		/// </summary>
		virtual public System.String LockedBy
		{
			get
			{
				return base.GetSystemString(TblLockCablesMetadata.ColumnNames.LockedBy);
			}
			
			set
			{
				base.SetSystemString(TblLockCablesMetadata.ColumnNames.LockedBy, value);
			}
		}
		
		/// <summary>
		/// Maps to TblLockCables.s_GUID
		/// </summary>
		virtual public System.Guid? SGUID
		{
			get
			{
				return base.GetSystemGuid(TblLockCablesMetadata.ColumnNames.SGUID);
			}
			
			set
			{
				base.SetSystemGuid(TblLockCablesMetadata.ColumnNames.SGUID, value);
			}
		}
		
		/// <summary>
		/// Maps to TblLockCables.s_ColLineage
		/// </summary>
		virtual public System.Byte[] SColLineage
		{
			get
			{
				return base.GetSystemByteArray(TblLockCablesMetadata.ColumnNames.SColLineage);
			}
			
			set
			{
				base.SetSystemByteArray(TblLockCablesMetadata.ColumnNames.SColLineage, value);
			}
		}
		
		/// <summary>
		/// Maps to TblLockCables.s_Generation
		/// </summary>
		virtual public System.Int32? SGeneration
		{
			get
			{
				return base.GetSystemInt32(TblLockCablesMetadata.ColumnNames.SGeneration);
			}
			
			set
			{
				base.SetSystemInt32(TblLockCablesMetadata.ColumnNames.SGeneration, value);
			}
		}
		
		/// <summary>
		/// Maps to TblLockCables.s_Lineage
		/// </summary>
		virtual public System.Byte[] SLineage
		{
			get
			{
				return base.GetSystemByteArray(TblLockCablesMetadata.ColumnNames.SLineage);
			}
			
			set
			{
				base.SetSystemByteArray(TblLockCablesMetadata.ColumnNames.SLineage, value);
			}
		}
		
		/// <summary>
		/// Text view of the typed columns, created lazily per entity. Byte array columns are not
		/// exposed here.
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
			public esStrings(esTblLockCables entity)
			{
				this.entity = entity;
			}
			
			public System.String LockID
			{
				get
				{
					System.Int32? data = entity.LockID;
					// Null reads as the empty string, so null and "" cannot be told apart on read.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Conversion is culture-sensitive. Non-numeric text throws FormatException,
					// and values outside the Int32 range throw OverflowException.
					entity.LockID = value == null || value.Length == 0 ? (System.Int32?)null : Convert.ToInt32(value);
				}
			}
			
			public System.String LockCables
			{
				get
				{
					System.Boolean? data = entity.LockCables;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					entity.LockCables = value == null || value.Length == 0 ? (System.Boolean?)null : Convert.ToBoolean(value);
				}
			}
			
			public System.String LockedBy
			{
				get
				{
					System.String data = entity.LockedBy;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					entity.LockedBy = value == null || value.Length == 0 ? (System.String)null : Convert.ToString(value);
				}
			}
			
			public System.String SGUID
			{
				get
				{
					System.Guid? data = entity.SGUID;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Accepts any format that the Guid constructor parses. Anything else throws
					// FormatException.
					entity.SGUID = value == null || value.Length == 0 ? (System.Guid?)null : new System.Guid(value);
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
					entity.SGeneration = value == null || value.Length == 0 ? (System.Int32?)null : Convert.ToInt32(value);
				}
			}
			
			private esTblLockCables entity;
		}
		
		/// <summary>
		/// The field is not serialized and is rebuilt lazily by str after deserialization.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		
		#region Query Logic
		protected void InitQuery(esTblLockCablesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode()]
		protected bool OnQueryLoaded(DataTable table)
		{
			// An entity holds exactly one row. If a query returns several rows, they are populated
			// first and then the exception is thrown.
			bool val = this.PopulateEntity(table);
			
			if(this.RowCount > 1)
			{
				throw new Exception("esTblLockCables can only hold one record of data");
			}

			return val;
		}
		#endregion
		
	}
}
