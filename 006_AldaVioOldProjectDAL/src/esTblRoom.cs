/*
 * Abstract room entity base with typed properties over the tblRoom columns named in
 * TblRoomMetadata. The nested esStrings class gives string views of them, and primary-key loading
 * runs by dynamic query or stored procedure. SetProperty routes untyped input to the string or
 * typed setters. InitQuery hooks a query so its results fill this entity, which may hold at most
 * one row. GetDynamicQuery returns null here, so a subclass must supply the real query.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblRoom : esEntity
	{
		/// <summary>
		/// The dynamic primary-key load calls this, so it needs a subclass override that returns a
		/// query.
		/// </summary>
		virtual protected esTblRoomQuery GetDynamicQuery()
		{
			return null;
		}
		
		/// <summary>
		/// Cached building for the m:1 link; the BuildingID setter can clear it so a building for
		/// an old key is not kept.
		/// </summary>
		[CLSCompliant(false)]
		protected internal TblBuilding _UpToTblBuildingByBuildingID;
		
		/// <summary>
		/// Marked NonSerialized, so after deserialization it is null and str builds a new wrapper
		/// on next use.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		
		public esTblRoom()
		{
		}
		
		public esTblRoom(DataRow row)
			: base(row)
		{
		}

		virtual public bool LoadByPrimaryKey(System.Int32 roomID)
		{
			// The connection's SqlAccessType picks the path: DynamicSQL builds a query, any other
			// value calls the stored procedure.
			if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(roomID);
			else
				return LoadByPrimaryKeyStoredProcedure(roomID);
		}

		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int32 roomID)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(roomID);
			else
				return LoadByPrimaryKeyStoredProcedure(roomID);
		}
		
		private bool LoadByPrimaryKeyDynamic(System.Int32 roomID)
		{
			esTblRoomQuery query = GetDynamicQuery();
			query.Where(query.RoomID == roomID);
			return query.Load();
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Int32 roomID)
		{
			esParameters parms = new esParameters();
			parms.Add("RoomID", roomID);
			// Passes RoomID as a named parameter to the procedure name held in
			// es.spLoadByPrimaryKey.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#region Properties
		
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}

		public override void SetProperty(string name, object value)
		{
			// A missing row is created first so the assignments below have a row to write into.
			if (this.Row == null) this.AddNew();
			
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Strings and null go through esStrings, so SetProperty("BuildingID", "12") parses
				// to 12 and an empty string sets null. SColLineage and SLineage have no case here,
				// so a string or null for them changes nothing.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						case "RoomID": this.str.RoomID = (string)value; break;							
						case "BuildingID": this.str.BuildingID = (string)value; break;							
						case "Room": this.str.Room = (string)value; break;							
						case "SGeneration": this.str.SGeneration = (string)value; break;							
						case "SGUID": this.str.SGUID = (string)value; break;
					}
				}
				else
				{
					// Non-string values are assigned only when their runtime type matches the
					// column exactly; a long for RoomID or any non-string value for Room falls
					// through unchanged.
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
				// Names missing from the metadata but present in the row's table are written raw
				// without type checks.
				this.Row[name] = value;
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}		
		
		virtual public System.Nullable<System.Int32> RoomID
		{
			get
			{
				return base.GetSystemInt32(TblRoomMetadata.ColumnNames.RoomID);
			}
			
			set
			{
				base.SetSystemInt32(TblRoomMetadata.ColumnNames.RoomID, value);
			}
		}
		
		virtual public System.Nullable<System.Int32> BuildingID
		{
			get
			{
				return base.GetSystemInt32(TblRoomMetadata.ColumnNames.BuildingID);
			}
			
			set
			{
				// When the base setter returns true the cached building is dropped, so the next
				// read of the link reloads it for the new key.
				if (base.SetSystemInt32(TblRoomMetadata.ColumnNames.BuildingID, value))
					this._UpToTblBuildingByBuildingID = null;
			}
		}		
		
		virtual public System.String Room
		{
			get
			{
				return base.GetSystemString(TblRoomMetadata.ColumnNames.Room);
			}
			
			set
			{
				base.SetSystemString(TblRoomMetadata.ColumnNames.Room, value);
			}
		}
		
		virtual public System.Byte[] SColLineage
		{
			get
			{
				return base.GetSystemByteArray(TblRoomMetadata.ColumnNames.SColLineage);
			}
			
			set
			{
				base.SetSystemByteArray(TblRoomMetadata.ColumnNames.SColLineage, value);
			}
		}
		
		virtual public System.Nullable<System.Int32> SGeneration
		{
			get
			{
				return base.GetSystemInt32(TblRoomMetadata.ColumnNames.SGeneration);
			}
			
			set
			{
				base.SetSystemInt32(TblRoomMetadata.ColumnNames.SGeneration, value);
			}
		}
		
		virtual public System.Nullable<System.Guid> SGUID
		{
			get
			{
				return base.GetSystemGuid(TblRoomMetadata.ColumnNames.SGUID);
			}
			
			set
			{
				base.SetSystemGuid(TblRoomMetadata.ColumnNames.SGUID, value);
			}
		}
		
		virtual public System.Byte[] SLineage
		{
			get
			{
				return base.GetSystemByteArray(TblRoomMetadata.ColumnNames.SLineage);
			}
			
			set
			{
				base.SetSystemByteArray(TblRoomMetadata.ColumnNames.SLineage, value);
			}
		}
		
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created lazily and reused, one wrapper per entity.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		
		#endregion
		
		#region String Properties
		
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esTblRoom entity)
			{
				this.entity = entity;
			}
			
			public System.String RoomID
			{
				get
				{
					System.Nullable<System.Int32> data = entity.RoomID;
					// Null reads as an empty string; otherwise Convert.ToString formats the value,
					// for example 12 becomes "12".
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Null or empty clears the column; text that is not an integer makes
					// Convert.ToInt32 throw FormatException.
					if (value == null || value.Length == 0)
						entity.RoomID = null;
					else
						entity.RoomID = Convert.ToInt32(value);
				}
			}
			
			public System.String BuildingID
			{
				get
				{
					System.Nullable<System.Int32> data = entity.BuildingID;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.BuildingID = null;
					else
						entity.BuildingID = Convert.ToInt32(value);
				}
			}
			
			public System.String Room
			{
				get
				{
					System.String data = entity.Room;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.Room = null;
					else
						entity.Room = Convert.ToString(value);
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
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Non-empty text must be in a format the Guid constructor accepts, or it
					// throws FormatException.
					if (value == null || value.Length == 0)
						entity.SGUID = null;
					else
						entity.SGUID = new Guid(value);
				}
			}		
			
			private esTblRoom entity;
		}
		#endregion
		
		#region Query Logic
		protected void InitQuery(esTblRoomQuery query)
		{
			// Routes the loaded DataTable into OnQueryLoaded and runs the query on this entity's
			// connection.
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			bool val = this.PopulateEntity(table);
			
			// The check runs after PopulateEntity, so a query matching two or more rows throws
			// after the table has been passed to the entity.
			if(this.RowCount > 1)
			{
				throw new Exception("esTblRoom can only hold one record of data");
			}
			
			return val;
		}
		#endregion
		
	}
}
