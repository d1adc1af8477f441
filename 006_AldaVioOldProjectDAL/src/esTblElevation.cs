/*
 * Abstract base for the elevation entity: it maps table columns to typed properties and loads a
 * single row by its integer key. LoadByPrimaryKey picks dynamic SQL or a stored procedure. The
 * dynamic path asks the derived class's GetDynamicQuery for a query that InitQuery has wired to
 * OnQueryLoaded, which rejects results holding more than one row. SetProperty routes text values
 * through the nested esStrings wrapper, which parses them into the typed properties, and other
 * values straight to the typed setters. Columns missing from the metadata fall back to the raw
 * DataRow.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;



using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblElevation : esEntity
	{
		/// <summary>
		/// Returns null here, so the dynamic load path needs a derived class such as TblElevation
		/// to override it; otherwise LoadByPrimaryKeyDynamic dereferences null.
		/// </summary>
		virtual protected esTblElevationQuery GetDynamicQuery()
		{
			return null;
		}
		
		public esTblElevation()
		{
		}
		
		public esTblElevation(DataRow row)
			: base(row)
		{
		}
		
		#region LoadByPrimaryKey
		
		public virtual bool LoadByPrimaryKey(System.Int32 elID)
		{
			
			// Chooses the load path from the connection's configured access type; the overload
			// below lets the caller force one instead.
			if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(elID);
			else
				return LoadByPrimaryKeyStoredProcedure(elID);	
		}
			
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int32 elID)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(elID);
			else
				return LoadByPrimaryKeyStoredProcedure(elID);	
		}
        
		private bool LoadByPrimaryKeyDynamic(System.Int32 elID)
		{		
			// Adds an equality filter on ElID to the query from GetDynamicQuery and loads it, so
			// the rows arrive through OnQueryLoaded.
			esTblElevationQuery query = this.GetDynamicQuery();
			query.Where(query.ElID == elID);
			return query.Load();
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Int32 elID)
		{
            esParameters parms = new esParameters();
			// Passes the key as a parameter named "ElID" to the stored procedure whose name is
			// held in es.spLoadByPrimaryKey.
			parms.Add("ElID", elID);	
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion

		#region SetProperties
		/// <summary>
		/// Sets the entity object's properties from an IDictionary interface.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			// Applies each key in turn through SetProperty, so an unknown name throws partway
			// through and the keys applied before it stay applied.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Sets the entity object's property by string name.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			// Creates a row first when none exists, because every path below writes into this.Row.
			if (this.Row == null) this.AddNew();

			// Property names are looked up in the metadata first; only names it doesn't know fall
			// through to the raw DataRow.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null and strings go through esStrings, which parses text into the typed value;
				// for example "42" for RackID becomes 42 and "" becomes null. The test compares
				// the exact runtime type name, so only System.String takes this branch.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						case "ElID": this.str.ElID = (string)value; break;							
						case "RackID": this.str.RackID = (string)value; break;							
						case "Elevation": this.str.Elevation = (string)value; break;							
						case "SysName": this.str.SysName = (string)value; break;							
						case "Height": this.str.Height = (string)value; break;							
						case "Width": this.str.Width = (string)value; break;							
						case "Depth": this.str.Depth = (string)value; break;							
						case "EquipmentID": this.str.EquipmentID = (string)value; break;							
						case "SGeneration": this.str.SGeneration = (string)value; break;							
						case "SGUID": this.str.SGUID = (string)value; break;
					}
				}
				else
				{
					// Non-string values are applied only when their exact runtime type matches the
					// column's type. For example, a boxed long for ElID matches no branch and
					// leaves the column unchanged, with no error raised.
					switch (name)
					{
						case "ElID":
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.ElID = (System.Int32?)value;
							break;
						
						case "RackID":
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.RackID = (System.Int32?)value;
							break;
						
						case "EquipmentID":
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.EquipmentID = (System.Int32?)value;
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
				// A name absent from the metadata but present as a column of the underlying
				// DataTable is written directly, without conversion.
				this.Row[name] = value;
			}
			else
			{
				// Names found in neither the metadata nor the DataTable raise an exception.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion		
		
		#region Properties	
	
		/// <summary>
		/// Each typed property reads and writes its column by the name in
		/// TblElevationMetadata.ColumnNames through the base class's typed accessors. The Int32 and
		/// Guid properties are nullable so a column can hold no value.
		/// </summary>
		public virtual System.Nullable<System.Int32> ElID
		{
			get
			{
				return base.GetSystemInt32(TblElevationMetadata.ColumnNames.ElID);
			}
			
			set
			{
				base.SetSystemInt32(TblElevationMetadata.ColumnNames.ElID, value);
			}
		}
		
		public virtual System.Nullable<System.Int32> RackID
		{
			get
			{
				return base.GetSystemInt32(TblElevationMetadata.ColumnNames.RackID);
			}
			
			set
			{
				base.SetSystemInt32(TblElevationMetadata.ColumnNames.RackID, value);
			}
		}
		
		public virtual System.String Elevation
		{
			get
			{
				return base.GetSystemString(TblElevationMetadata.ColumnNames.Elevation);
			}
			
			set
			{
				base.SetSystemString(TblElevationMetadata.ColumnNames.Elevation, value);
			}
		}
		
		public virtual System.String SysName
		{
			get
			{
				return base.GetSystemString(TblElevationMetadata.ColumnNames.SysName);
			}
			
			set
			{
				base.SetSystemString(TblElevationMetadata.ColumnNames.SysName, value);
			}
		}
		
		/// <summary>
		/// Height, Width and Depth are strings like Elevation, so no numeric parsing happens for
		/// them here or in esStrings.
		/// </summary>
		public virtual System.String Height
		{
			get
			{
				return base.GetSystemString(TblElevationMetadata.ColumnNames.Height);
			}
			
			set
			{
				base.SetSystemString(TblElevationMetadata.ColumnNames.Height, value);
			}
		}
		
		public virtual System.String Width
		{
			get
			{
				return base.GetSystemString(TblElevationMetadata.ColumnNames.Width);
			}
			
			set
			{
				base.SetSystemString(TblElevationMetadata.ColumnNames.Width, value);
			}
		}
		
		public virtual System.String Depth
		{
			get
			{
				return base.GetSystemString(TblElevationMetadata.ColumnNames.Depth);
			}
			
			set
			{
				base.SetSystemString(TblElevationMetadata.ColumnNames.Depth, value);
			}
		}
		
		public virtual System.Nullable<System.Int32> EquipmentID
		{
			get
			{
				return base.GetSystemInt32(TblElevationMetadata.ColumnNames.EquipmentID);
			}
			
			set
			{
				base.SetSystemInt32(TblElevationMetadata.ColumnNames.EquipmentID, value);
			}
		}
		
		/// <summary>
		/// The byte-array columns have no esStrings counterpart, so they can be set only with a
		/// byte array value or through these properties.
		/// </summary>
		public virtual System.Byte[] SColLineage
		{
			get
			{
				return base.GetSystemByteArray(TblElevationMetadata.ColumnNames.SColLineage);
			}
			
			set
			{
				base.SetSystemByteArray(TblElevationMetadata.ColumnNames.SColLineage, value);
			}
		}
		
		public virtual System.Nullable<System.Int32> SGeneration
		{
			get
			{
				return base.GetSystemInt32(TblElevationMetadata.ColumnNames.SGeneration);
			}
			
			set
			{
				base.SetSystemInt32(TblElevationMetadata.ColumnNames.SGeneration, value);
			}
		}
		
		public virtual System.Nullable<System.Guid> SGUID
		{
			get
			{
				return base.GetSystemGuid(TblElevationMetadata.ColumnNames.SGUID);
			}
			
			set
			{
				base.SetSystemGuid(TblElevationMetadata.ColumnNames.SGUID, value);
			}
		}
		
		public virtual System.Byte[] SLineage
		{
			get
			{
				return base.GetSystemByteArray(TblElevationMetadata.ColumnNames.SLineage);
			}
			
			set
			{
				base.SetSystemByteArray(TblElevationMetadata.ColumnNames.SLineage, value);
			}
		}
		
		/// <summary>
		/// Created on first use and cached. The backing field is not serialized, so a deserialized
		/// entity rebuilds it on the next access.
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
		
		[NonSerializedAttribute]
		private esStrings esstrings = null;

		#endregion

		#region Query Logic
		/// <summary>
		/// Every query this entity loads must pass through here first: it routes the loaded table
		/// to OnQueryLoaded and gives the query this entity's connection.
		/// </summary>
		protected void InitQuery(esTblElevationQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		#endregion
		
		#region Load Logic
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// Fills the entity from the table, then throws if more than one row came back, because
			// the entity holds one record. The check comes after populating so RowCount reflects
			// the loaded table.
			bool val = this.PopulateEntity(table);
			
			if (this.RowCount > 1)
			{
				throw new Exception("esTblElevation can only hold one record of data");
			}
			
			return val;
		}
		#endregion		
		
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esTblElevation entity)
			{
				this.entity = entity;
			}
			
		
			public System.String ElID
			{
				get
				{
					System.Int32? data = entity.ElID;
					// For example, ElID 7 reads as "7", and no value reads as "".
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToInt32 throws FormatException for text like "abc" and
					// OverflowException outside the Int32 range, such as "3000000000".
					if (value == null || value.Length == 0)
						entity.ElID = null;
					else
						entity.ElID = Convert.ToInt32(value);
				}
			}
				
			public System.String RackID
			{
				get
				{
					System.Int32? data = entity.RackID;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.RackID = null;
					else
						entity.RackID = Convert.ToInt32(value);
				}
			}
				
			public System.String Elevation
			{
				get
				{
					System.String data = entity.Elevation;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// An empty string is stored as null rather than "", so reading it back through
					// Elevation gives null while this getter gives "".
					if (value == null || value.Length == 0)
						entity.Elevation = null;
					else
						entity.Elevation = Convert.ToString(value);
				}
			}
				
			public System.String SysName
			{
				get
				{
					System.String data = entity.SysName;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.SysName = null;
					else
						entity.SysName = Convert.ToString(value);
				}
			}
				
			public System.String Height
			{
				get
				{
					System.String data = entity.Height;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.Height = null;
					else
						entity.Height = Convert.ToString(value);
				}
			}
				
			public System.String Width
			{
				get
				{
					System.String data = entity.Width;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.Width = null;
					else
						entity.Width = Convert.ToString(value);
				}
			}
				
			public System.String Depth
			{
				get
				{
					System.String data = entity.Depth;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.Depth = null;
					else
						entity.Depth = Convert.ToString(value);
				}
			}
				
			public System.String EquipmentID
			{
				get
				{
					System.Int32? data = entity.EquipmentID;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.EquipmentID = null;
					else
						entity.EquipmentID = Convert.ToInt32(value);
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
					System.Guid? data = entity.SGUID;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// new Guid throws FormatException unless the text is in a recognised GUID
					// format.
					if (value == null || value.Length == 0)
						entity.SGUID = null;
					else
						entity.SGUID = new Guid(value);
				}
			}
			

			/// <summary>
			/// The entity whose typed properties every getter and setter here reads and writes.
			/// </summary>
			private esTblElevation entity;
		}
		
				
	}	
}
