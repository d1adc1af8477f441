/*
 * Abstract base for a single location row, keyed by the Int32 RoomID. It loads by primary key
 * either through a dynamic query taken from the subclass's GetDynamicQuery, or through a stored
 * procedure. The choice follows the connection's SQL access type or an explicit argument. Typed
 * properties read and write columns by the names in TblLocationMetadata, while the nested
 * esStrings exposes parsing and formatting string views; SetProperty routes name/value pairs to
 * one or the other. Queries are hooked up through InitQuery so their loaded table fills this
 * entity, which may hold at most one row.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;


namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblLocation : esEntity
	{
		public esTblLocation()
		{
		}	
		
		public esTblLocation(DataRow row)
			: base(row)
		{
		}
			
		#region LoadByPrimaryKey
		
		/// <summary>
		/// Any access type other than DynamicSQL falls through to the stored-procedure path.
		/// </summary>
		virtual public bool LoadByPrimaryKey(System.Int32 roomID)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(roomID);
			else
				return LoadByPrimaryKeyStoredProcedure(roomID);
		}

		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int32 roomID)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(roomID);
			else
				return LoadByPrimaryKeyStoredProcedure(roomID);
		}

		/// <summary>
		/// The base GetDynamicQuery returns null, so this path needs a subclass override such as
		/// the one in TblLocation. The condition is placed on that cached, already-initialised
		/// query.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int32 roomID)
		{
			esTblLocationQuery query = this.GetDynamicQuery();
			query.Where(query.RoomID == roomID);
			return query.Load();
		}
			
		/// <summary>
		/// Sends RoomID as a named parameter to the procedure named by es.spLoadByPrimaryKey.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int32 roomID)
		{
			esParameters parms = new esParameters();
			parms.Add("RoomID",roomID);

			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region Properties

		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Creates a row first if none exists, then resolves the name against the column metadata.
		/// String or null values go through the esStrings setters, which parse them. Other values
		/// are assigned only when their runtime type name matches the column's type exactly;
		/// otherwise the call silently does nothing.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Row == null) this.AddNew();
			
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Example: SetProperty("RoomID", "42") goes to str.RoomID, and Convert.ToInt32
				// stores 42. SetProperty("RoomID", null) also lands here and clears the column.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					switch (name)
					{
						case "RoomID": this.str.RoomID = (string)value; break;
						case "BuildingID": this.str.BuildingID = (string)value; break;
						case "Location": this.str.Location = (string)value; break;
						case "SGUID": this.str.SGUID = (string)value; break;
						case "SGeneration": this.str.SGeneration = (string)value; break;
					}
				}
				else
				{
					// Example: a long 42 for RoomID has the type name System.Int64, matches no
					// test and leaves the value unchanged.
					switch (name)
					{
						case "RoomID":
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.RoomID = (System.Nullable<System.Int32>)value;
							break;

						case "BuildingID":
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.BuildingID = (System.Nullable<System.Int32>)value;
							break;

						case "SGUID":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.SGUID = (System.Nullable<System.Guid>)value;
							break;

						case "SColLineage":
							if (value == null || value.GetType().ToString() == "System.Byte[]")
								this.SColLineage = (System.Byte[])value;
							break;

						case "SGeneration":
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.SGeneration = (System.Nullable<System.Int32>)value;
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
				// Reached only when the name matches neither a metadata property nor a table
				// column.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
	

		/// <summary>
		/// Every typed property delegates to the base getters and setters, keyed by
		/// TblLocationMetadata.ColumnNames; the byte-array properties use plain arrays, not
		/// Nullable.
		/// </summary>
		virtual public System.Nullable<System.Int32> RoomID
		{
			get
			{
				return base.GetSystemInt32(TblLocationMetadata.ColumnNames.RoomID);
			}
			set
			{
				base.SetSystemInt32(TblLocationMetadata.ColumnNames.RoomID, value);
			}
		}
		
		virtual public System.Nullable<System.Int32> BuildingID
		{
			get
			{
				return base.GetSystemInt32(TblLocationMetadata.ColumnNames.BuildingID);
			}
			set
			{
				base.SetSystemInt32(TblLocationMetadata.ColumnNames.BuildingID, value);
			}
		}
		
		virtual public System.String Location
		{
			get
			{
				return base.GetSystemString(TblLocationMetadata.ColumnNames.Location);
			}
			set
			{
				base.SetSystemString(TblLocationMetadata.ColumnNames.Location, value);
			}
		}
		
		virtual public System.Nullable<System.Guid> SGUID
		{
			get
			{
				return base.GetSystemGuid(TblLocationMetadata.ColumnNames.SGUID);
			}
			set
			{
				base.SetSystemGuid(TblLocationMetadata.ColumnNames.SGUID, value);
			}
		}
		
		virtual public System.Byte[] SColLineage
		{
			get
			{
				return base.GetSystemByteArray(TblLocationMetadata.ColumnNames.SColLineage);
			}
			set
			{
				base.SetSystemByteArray(TblLocationMetadata.ColumnNames.SColLineage, value);
			}
		}
		
		virtual public System.Nullable<System.Int32> SGeneration
		{
			get
			{
				return base.GetSystemInt32(TblLocationMetadata.ColumnNames.SGeneration);
			}
			set
			{
				base.SetSystemInt32(TblLocationMetadata.ColumnNames.SGeneration, value);
			}
		}
		
		virtual public System.Byte[] SLineage
		{
			get
			{
				return base.GetSystemByteArray(TblLocationMetadata.ColumnNames.SLineage);
			}
			set
			{
				base.SetSystemByteArray(TblLocationMetadata.ColumnNames.SLineage, value);
			}
		}
		
		#endregion
		
    	#region String Properties

		/// <summary>
		/// Created lazily and bound to this entity. The field is NonSerialized, so after
		/// deserialization it starts null and is rebuilt on first access.
		/// </summary>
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

		[NonSerialized]
		private esStrings esstrings = null;

		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esTblLocation entity)
			{
				this.entity = entity;
			}
			
	
			public System.String RoomID
			{
				get
				{
					System.Nullable<int> data = entity.RoomID;
					// A null value reads as an empty string; otherwise it is formatted with
					// ToString, so 42 reads as "42".
					return data == null ? String.Empty : data.Value.ToString();
				}

				set
				{
					// Null or empty clears the column. Any other text goes through
					// Convert.ToInt32, so "abc" throws FormatException and "7" stores 7.
					if (value == null || value == String.Empty)
					{
						entity.RoomID = null;
					}
					else
					{
						entity.RoomID = Convert.ToInt32(value);
					}
				}
			}
			
	
			public System.String BuildingID
			{
				get
				{
					System.Nullable<int> data = entity.BuildingID;
					return data == null ? String.Empty : data.Value.ToString();
				}

				set
				{
					if (value == null || value == String.Empty)
					{
						entity.BuildingID = null;
					}
					else
					{
						entity.BuildingID = Convert.ToInt32(value);
					}
				}
			}
			
	
			public System.String Location
			{
				get
				{
					System.String data = entity.Location;
					// A null column reads as an empty string, which makes null and empty text
					// indistinguishable through this view.
					return data == null ? String.Empty : data.ToString();
				}

				set
				{
					if (value == null || value == String.Empty)
					{
						entity.Location = null;
					}
					else
					{
						entity.Location = Convert.ToString(value);
					}
				}
			}
			
	
			public System.String SGUID
			{
				get
				{
					System.Nullable<Guid> data = entity.SGUID;
					return data == null ? String.Empty : data.Value.ToString();
				}

				set
				{
					if (value == null || value == String.Empty)
					{
						entity.SGUID = null;
					}
					else
					{
						// Example: a malformed text such as "x" makes the Guid constructor throw
						// FormatException.
						entity.SGUID = new Guid(value);
					}
				}
			}
			
	
			public System.String SGeneration
			{
				get
				{
					System.Nullable<int> data = entity.SGeneration;
					return data == null ? String.Empty : data.Value.ToString();
				}

				set
				{
					if (value == null || value == String.Empty)
					{
						entity.SGeneration = null;
					}
					else
					{
						entity.SGeneration = Convert.ToInt32(value);
					}
				}
			}
			

			private esTblLocation entity;
		}
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Must run before a query loads. It routes the loaded table to OnQueryLoaded and gives the
		/// query this entity's connection.
		/// </summary>
		protected void InitQuery(esTblLocationQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}

		#pragma warning disable 0618, 0612	// disable obsolete warning
		[System.Diagnostics.DebuggerNonUserCode]		
		protected bool OnQueryLoaded(DataTable table)
		{
			bool dataFound = this.PopulateEntity(table);

			if (this.RowCount > 1)
            {
                throw new Exception("esTblLocation can only hold one record of data");
            }
			
			return dataFound;			
		}
		#pragma warning restore 0618, 0612	// restore obsolete warning

		#endregion		

		/// <summary>
		/// Base returns null; the dynamic primary-key load depends on a subclass override.
		/// </summary>
		virtual protected esTblLocationQuery GetDynamicQuery()
		{
			return null;
		}
	}
}
