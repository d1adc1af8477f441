using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{
	/// <summary>
	/// Encapsulates the 'tblRack' table
	/// </summary>

	[Serializable]
	public abstract class esTblRack : esEntity
	{
		/// <summary>
		/// Lazily built string view of this entity; not serialized, so it is rebuilt on first use
		/// of str after deserialization.
		/// </summary>
		[System.NonSerialized]
		private esStrings esstrings = null;
		
		public esTblRack()
		{
		}

		public esTblRack(DataRow row)
			: base(row)
		{
		}
		
		#region GetDynamicQuery
		
		/// <summary>
		/// Used internally for retrieving Query objects strongly typed.
		/// </summary>
		/// <returns>Returns a <see cref="esTblRackQuery"/> object.</returns>
		protected virtual esTblRackQuery GetDynamicQuery()
		{
			// Returns null here; LoadByPrimaryKeyDynamic dereferences the result, so a subclass
			// must override this to return a live query.
			return null;
		}
		#endregion
		
		#region LoadBy Methods
		
		/// <summary>
		/// <para>Loads a single row of via the primary key</para>
		/// </summary>
		/// <param name="sqlAccessType">An <see cref="EntitySpaces.Interfaces.esSqlAccessType"/> enum that defines override access to the data source (overrides the global setting).</param>
		/// <param name="rackID">PK: Primary Key.</param>
		/// <returns>A reference to TblRack.</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int32 rackID)
		{
			// Any access type other than DynamicSQL, not just StoredProcedure, goes through the
			// stored procedure path.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(rackID);
			else
				return LoadByPrimaryKeyStoredProcedure(rackID);
		}

		/// <summary>
		/// <para>Loads a single row of via the primary key</para>
		/// </summary>
		/// <param name="rackID">PK: Primary Key.</param>
		/// <returns>A reference to TblRack.</returns>
		public virtual bool LoadByPrimaryKey(System.Int32 rackID)
		{
			// Same choice as the overload above, but taken from the connection's configured access
			// type instead of an argument.
			if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(rackID);
			else
				return LoadByPrimaryKeyStoredProcedure(rackID);
		}

		#endregion
		
		#region LoadByPrimaryKeyDynamic
		private bool LoadByPrimaryKeyDynamic(System.Int32 rackID)
		{
			// Reuses the cached query of the subclass, so any filter already set on it is combined
			// with this key filter.
			esTblRackQuery query = this.GetDynamicQuery();
			query.Where(query.RackID == rackID);
			return query.Load();
		}
		#endregion
		
		#region LoadByPrimaryKeyStoredProcedure
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Int32 rackID)
		{
			esParameters parms = new esParameters();
			// The parameter name must match what the stored procedure named in spLoadByPrimaryKey
			// expects.
			parms.Add("RackID", rackID);
			return this.Load(esQueryType.StoredProcedure, es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region SetProperties
		
		/// <summary>
		/// Used internally by EntitySpaces, but may be used to populate properties from an IDictionary.
		/// </summary>
		/// <param name="values">Values to set.</param>
		public override void SetProperties(IDictionary values)
		{
			// Each key is applied in turn; an unknown key throws part way through, leaving earlier
			// keys already set.
			foreach(string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}
		
		/// <summary>
		/// Used internally by EntitySpaces, but may be used to set using string names.
		/// </summary>
		/// <param name="name">Ordinal value.</param>
		/// <param name="value">Value to set.</param>
		public override void SetProperty(string name, object value)
		{
			// Setting any property on an empty entity first creates a new row, so this call can
			// turn a blank entity into an added one.
			if(this.Row == null) this.AddNew();
			
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null and string values go through the text setters, which parse them; a null
				// therefore clears the column via the str path, never the typed path.
				if(value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						// Only these five columns have text setters; a string passed for
						// SColLineage or SLineage matches no case and is silently ignored.
						case "RackID": this.str.RackID = (string)value; break;
						case "RoomID": this.str.RoomID = (string)value; break;
						case "Rack": this.str.Rack = (string)value; break;
						case "SGeneration": this.str.SGeneration = (string)value; break;
						case "SGUID": this.str.SGUID = (string)value; break;
					}
				}
				else
				{					
					// Non-string values are assigned only when their runtime type matches exactly;
					// for example a long or Int16 for RackID is silently dropped, not converted.
					switch (name)
					{
						case "RackID":

							if (value == null || value.GetType().ToString() == "System.Int32") 
								this.RackID = (System.Int32?)value;
							break;
						case "RoomID":

							if (value == null || value.GetType().ToString() == "System.Int32") 
								this.RoomID = (System.Int32?)value;
							break;
						case "SColLineage":

							if (value == null || value.GetType().ToString() == "System.Byte[]") 
								this.SColLineage = (byte[])value;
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
								this.SLineage = (byte[])value;
							break;
					}
				}
			}
			else if(this.Row.Table.Columns.Contains(name))
			{
				this.Row[name] = value;
			}
			else
			{
				// Names that are neither a property nor a row column are rejected rather than
				// ignored.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion
		
		#region Properties
	
		#region RackID
		
		/// <summary>
		/// <para>Get/Sets the RackID property.</para>
		/// <para>Maps to database column: 'tblRack.RackID'.<br/>
		/// Data Type: Long.<br/>
		/// </para>
		/// </summary>
		/// <value>Represents a nullable <see cref="System.Int32"/> object.</value>
		public virtual System.Int32? RackID
		{
			get
			{
				return base.GetSystemInt32(TblRackMetadata.ColumnNames.RackID);
			}
			
			set
			{
				base.SetSystemInt32(TblRackMetadata.ColumnNames.RackID, value);
			}
		}
		#endregion		
		
		#region RoomID
		
		/// <summary>
		/// <para>Get/Sets the RoomID property.</para>
		/// <para>Maps to database column: 'tblRack.RoomID'.<br/>
		/// Data Type: Long.<br/>
		/// </para>
		/// </summary>
		/// <value>Represents a nullable <see cref="System.Int32"/> object.</value>
		public virtual System.Int32? RoomID
		{
			get
			{
				return base.GetSystemInt32(TblRackMetadata.ColumnNames.RoomID);
			}
			
			set
			{
				base.SetSystemInt32(TblRackMetadata.ColumnNames.RoomID, value);
			}
		}
		#endregion		
		
		#region Rack
		
		/// <summary>
		/// <para>Get/Sets the Rack property.</para>
		/// <para>Maps to database column: 'tblRack.Rack'.<br/>
		/// Data Type: Text.<br/>
		/// </para>
		/// </summary>
		/// <value>Represents a <see cref="System.String"/> object.</value>
		public virtual System.String Rack
		{
			get
			{
				return base.GetSystemString(TblRackMetadata.ColumnNames.Rack);
			}
			
			set
			{
				base.SetSystemString(TblRackMetadata.ColumnNames.Rack, value);
			}
		}
		#endregion		
		
		#region SColLineage
		
		/// <summary>
		/// <para>Get/Sets the SColLineage property.</para>
		/// <para>Maps to database column: 'tblRack.s_ColLineage'.<br/>
		/// Data Type: OLE Object.<br/>
		/// </para>
		/// </summary>
		/// <value>Represents a <see cref="System.Byte"/> object.</value>
		public virtual System.Byte[] SColLineage
		{
			get
			{
				return base.GetSystemByteArray(TblRackMetadata.ColumnNames.SColLineage);
			}
			
			set
			{
				base.SetSystemByteArray(TblRackMetadata.ColumnNames.SColLineage, value);
			}
		}
		#endregion		
		
		#region SGeneration
		
		/// <summary>
		/// <para>Get/Sets the SGeneration property.</para>
		/// <para>Maps to database column: 'tblRack.s_Generation'.<br/>
		/// Data Type: Long.<br/>
		/// </para>
		/// </summary>
		/// <value>Represents a nullable <see cref="System.Int32"/> object.</value>
		public virtual System.Int32? SGeneration
		{
			get
			{
				return base.GetSystemInt32(TblRackMetadata.ColumnNames.SGeneration);
			}
			
			set
			{
				base.SetSystemInt32(TblRackMetadata.ColumnNames.SGeneration, value);
			}
		}
		#endregion		
		
		#region SGUID
		
		/// <summary>
		/// <para>Get/Sets the SGUID property.</para>
		/// <para>Maps to database column: 'tblRack.s_GUID'.<br/>
		/// Data Type: Replication ID.<br/>
		/// </para>
		/// </summary>
		/// <value>Represents a nullable <see cref="System.Guid"/> object.</value>
		public virtual System.Guid? SGUID
		{
			get
			{
				return base.GetSystemGuid(TblRackMetadata.ColumnNames.SGUID);
			}
			
			set
			{
				base.SetSystemGuid(TblRackMetadata.ColumnNames.SGUID, value);
			}
		}
		#endregion		
		
		#region SLineage
		
		/// <summary>
		/// <para>Get/Sets the SLineage property.</para>
		/// <para>Maps to database column: 'tblRack.s_Lineage'.<br/>
		/// Data Type: OLE Object.<br/>
		/// </para>
		/// </summary>
		/// <value>Represents a <see cref="System.Byte"/> object.</value>
		public virtual System.Byte[] SLineage
		{
			get
			{
				return base.GetSystemByteArray(TblRackMetadata.ColumnNames.SLineage);
			}
			
			set
			{
				base.SetSystemByteArray(TblRackMetadata.ColumnNames.SLineage, value);
			}
		}
		#endregion		
		
		#endregion
		
		#region String Properties


		/// <summary>
		/// Hidden from designers and property grids so binding shows the typed properties only.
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
		/// Text view over the entity: null reads as an empty string, and an empty or null string
		/// writes null.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esTblRack entity)
			{
				this.entity = entity;
			}
			
	
			public System.String RackID
			{
				get
				{
					System.Int32? data = entity.RackID;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) 
						entity.RackID = null;
					else
						entity.RackID = Convert.ToInt32(value);
				}
			}
				
			public System.String RoomID
			{
				get
				{
					System.Int32? data = entity.RoomID;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) 
						entity.RoomID = null;
					else
						entity.RoomID = Convert.ToInt32(value);
				}
			}
				
			public System.String Rack
			{
				get
				{
					System.String data = entity.Rack;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) 
						entity.Rack = null;
					else
						entity.Rack = Convert.ToString(value);
				}
			}
				
			public System.String SGeneration
			{
				get
				{
					System.Int32? data = entity.SGeneration;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) 
						entity.SGeneration = null;
					else
						entity.SGeneration = Convert.ToInt32(value);
				}
			}
				
			public System.String SGUID
			{
				get
				{
					System.Guid? data = entity.SGUID;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) 
						entity.SGUID = null;
					else
						entity.SGUID = new Guid(value);
				}
			}
			private esTblRack entity;
		}
		#endregion
	
		#region Query Logic
		/// <summary>
		/// Routes query results back into this entity and shares its connection, so the query must
		/// be initialized before loading.
		/// </summary>
		protected void InitQuery(esTblRackQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// Rows are populated before the count check, so on failure the entity already holds
			// the extra rows.
			bool val = this.PopulateEntity(table);
			
			// A query returning two or more rows is an error for a single entity; zero rows
			// returns the populate result.
			if (this.RowCount > 1)
			{
				throw new Exception("esTblRack can only hold one record of data");
			}
			
			return val;
		}
		#endregion
	}
}
