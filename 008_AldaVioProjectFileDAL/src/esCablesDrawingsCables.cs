using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.Runtime.Serialization.Formatters.Binary;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;


namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esCablesDrawingsCables : esEntity, INotifyPropertyChanged 
	{
		/// <summary>
		/// The "field:" target applies the attribute to the compiler-generated delegate field, so
		/// event subscribers are left out of binary serialization.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises the event only when at least one handler is attached. Every setter below calls it
		/// after its column value has changed.
		/// </summary>
		protected void OnPropertyChanged(string propertyName) 
		{
			if(PropertyChanged != null) 
			{ 
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); 
			}
		}
		
		/// <summary>
		/// This base returns null, and LoadByPrimaryKeyDynamic uses the result directly. Dynamic
		/// loads therefore depend on a subclass override, such as the one in CablesDrawingsCables,
		/// that builds and initialises a query.
		/// </summary>
		protected virtual esCablesDrawingsCablesQuery GetDynamicQuery()
		{
			return null;
		}
		
		public esCablesDrawingsCables()
		{
		}
	
		public esCablesDrawingsCables(DataRow row)
			: base(row)
		{
		}
	
		/// <summary>
		/// Cached parent entities, read and filled by the subclass UpTo properties. The DrawingID
		/// and CableID setters reset them to null. They are marked non-CLS-compliant because a
		/// visible member name starts with an underscore.
		/// </summary>
		[CLSCompliant(false)]
		internal protected Cables _UpToCablesByCableID;
		[CLSCompliant(false)]
		internal protected Drawings _UpToDrawingsByDrawingID;
		/// <summary>
		/// Excluded from serialization; the str getter creates the wrapper again on first use after
		/// deserialization.
		/// </summary>
		[NonSerialized]
		private esCablesDrawingsCables.esStrings esstrings;
		
		/// <summary>
		/// 	Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// 	Loads an entity using the currently set <see cref="EntitySpaces.Interfaces.esProviderSpecific.Connection"/> 
		/// 	by the entities esDefaultConnectionName, or "Default" if not set.
		/// </remarks>
		/// <param name="cableDrawCableGuid">System.Guid.</param>
		/// <param name="figureHandle">System.String.</param>
		/// <param name="drawingID">System.Guid.</param>
		/// <param name="cableID">System.Guid.</param>
		/// <returns>Returns true if successful, false if the data was not found.</returns>
		public virtual bool LoadByPrimaryKey(System.Guid cableDrawCableGuid, System.String figureHandle, System.Guid drawingID, System.Guid cableID)
		{
			// The connection's SqlAccessType decides the path. Any value other than DynamicSQL
			// goes to the stored procedure.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(cableDrawCableGuid, figureHandle, drawingID, cableID);
			else
				return LoadByPrimaryKeyStoredProcedure(cableDrawCableGuid, figureHandle, drawingID, cableID);
		}
		
		/// <summary>
		/// 	Loads an entity by primary key
		/// </summary>
		/// <param name="sqlAccessType">An <i>esSqlAccessType</i> enum value, determines how the data is retrieved.</param>
		/// <param name="cableDrawCableGuid">System.Guid.</param>
		/// <param name="figureHandle">System.String.</param>
		/// <param name="drawingID">System.Guid.</param>
		/// <param name="cableID">System.Guid.</param>
		/// <returns>Returns true if successful, false if the data was not found.</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid cableDrawCableGuid, System.String figureHandle, System.Guid drawingID, System.Guid cableID)
		{
			// Same dispatch, but the caller picks the access type instead of the connection.
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(cableDrawCableGuid, figureHandle, drawingID, cableID);
			else
				return LoadByPrimaryKeyStoredProcedure(cableDrawCableGuid, figureHandle, drawingID, cableID);
		}
		
		/// <summary>
		/// 	Loads an entity by primary key using dynamic SQL.
		/// </summary>
		/// <param name="cableDrawCableGuid">System.Guid.</param>
		/// <param name="figureHandle">System.String.</param>
		/// <param name="drawingID">System.Guid.</param>
		/// <param name="cableID">System.Guid.</param>
		/// <returns>Returns true if successful, false if the data was not found.</returns>
		private bool LoadByPrimaryKeyDynamic(System.Guid cableDrawCableGuid, System.String figureHandle, System.Guid drawingID, System.Guid cableID)
		{
			// The query comes from the subclass override, which resets and reinitialises it, so
			// conditions from an earlier load are not reused.
			esCablesDrawingsCablesQuery query = this.GetDynamicQuery();
			// One equality condition is added for each of the four key columns, so a string
			// figureHandle must match as well as the three GUIDs.
			query.Where(query.CableDrawCableGuid == cableDrawCableGuid, query.FigureHandle == figureHandle, query.DrawingID == drawingID, query.CableID == cableID);
			// The load runs OnQueryLoaded through the delegate set in InitQuery. The result is
			// true only when a matching row was found and copied into this entity.
			return query.Load();
		}
		
		/// <summary>
		/// 	Loads an entity by primary key using the primary key stored procedure.
		/// </summary>
		/// <param name="cableDrawCableGuid">System.Guid.</param>
		/// <param name="figureHandle">System.String.</param>
		/// <param name="drawingID">System.Guid.</param>
		/// <param name="cableID">System.Guid.</param>
		/// <returns>Returns true if successful, false if the data was not found.</returns>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid cableDrawCableGuid, System.String figureHandle, System.Guid drawingID, System.Guid cableID)
		{
			esParameters parms = new esParameters();
			// Parameter names follow the column names, including the lower-case first key column.
			// The procedure name comes from es.spLoadByPrimaryKey.
			parms.Add("cableDrawCableGuid",cableDrawCableGuid);		parms.Add("FigureHandle",figureHandle);		parms.Add("DrawingID",drawingID);		parms.Add("CableID",cableID);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		

		///<summary>	
		/// Maps to CablesDrawingsCables.cableDrawCableGuid
		///</summary>
		public virtual System.Guid? CableDrawCableGuid
		{
			get
			{
				return base.GetSystemGuid(CablesDrawingsCablesMetadata.ColumnNames.CableDrawCableGuid);
			}
			
			set
			{
				// SetSystemGuid returns true only when the stored value actually changes, so
				// assigning the same GUID twice raises no event.
				if(base.SetSystemGuid(CablesDrawingsCablesMetadata.ColumnNames.CableDrawCableGuid, value))
					OnPropertyChanged("CableDrawCableGuid");
			}
		}
		
		///<summary>	
		/// Maps to CablesDrawingsCables.FigureHandle
		///</summary>
		public virtual System.String FigureHandle
		{
			get
			{
				return base.GetSystemString(CablesDrawingsCablesMetadata.ColumnNames.FigureHandle);
			}
			
			set
			{
				// A null value is passed straight to the column; only the esStrings wrapper turns
				// an empty string into null.
				if(base.SetSystemString(CablesDrawingsCablesMetadata.ColumnNames.FigureHandle, value))
					OnPropertyChanged("FigureHandle");
			}
		}
		
		///<summary>	
		/// Maps to CablesDrawingsCables.DrawingID
		///</summary>
		public virtual System.Guid? DrawingID
		{
			get
			{
				return base.GetSystemGuid(CablesDrawingsCablesMetadata.ColumnNames.DrawingID);
			}
			
			set
			{
				// After a change, the cached Drawings parent is discarded, and listeners are told
				// that both the parent property and the key changed. The subclass
				// UpToDrawingsByDrawingID setter assigns DrawingID before storing its value, so
				// this reset happens first and does not wipe the newly assigned parent.
				if(base.SetSystemGuid(CablesDrawingsCablesMetadata.ColumnNames.DrawingID, value))
				{
					this._UpToDrawingsByDrawingID = null;
					this.OnPropertyChanged("UpToDrawingsByDrawingID");
					OnPropertyChanged("DrawingID");
				}
			}
		}
		
		///<summary>	
		/// Maps to CablesDrawingsCables.CableID
		///</summary>
		public virtual System.Guid? CableID
		{
			get
			{
				return base.GetSystemGuid(CablesDrawingsCablesMetadata.ColumnNames.CableID);
			}
			
			set
			{
				// Same pattern as DrawingID: a changed CableID clears the cached Cables parent,
				// which is then reloaded by the new key on the next read of UpToCablesByCableID.
				if(base.SetSystemGuid(CablesDrawingsCablesMetadata.ColumnNames.CableID, value))
				{
					this._UpToCablesByCableID = null;
					this.OnPropertyChanged("UpToCablesByCableID");
					OnPropertyChanged("CableID");
				}
			}
		}
		
		///<summary>	
		/// Maps to CablesDrawingsCables.SrcSys
		///</summary>
		public virtual System.String SrcSys
		{
			get
			{
				return base.GetSystemString(CablesDrawingsCablesMetadata.ColumnNames.SrcSys);
			}
			
			set
			{
				if(base.SetSystemString(CablesDrawingsCablesMetadata.ColumnNames.SrcSys, value))
					OnPropertyChanged("SrcSys");
			}
		}
		
		///<summary>	
		/// Maps to CablesDrawingsCables.SrcPin
		///</summary>
		public virtual System.String SrcPin
		{
			get
			{
				return base.GetSystemString(CablesDrawingsCablesMetadata.ColumnNames.SrcPin);
			}
			
			set
			{
				if(base.SetSystemString(CablesDrawingsCablesMetadata.ColumnNames.SrcPin, value))
					OnPropertyChanged("SrcPin");
			}
		}
		
		///<summary>	
		/// Maps to CablesDrawingsCables.DestSys
		///</summary>
		public virtual System.String DestSys
		{
			get
			{
				return base.GetSystemString(CablesDrawingsCablesMetadata.ColumnNames.DestSys);
			}
			
			set
			{
				if(base.SetSystemString(CablesDrawingsCablesMetadata.ColumnNames.DestSys, value))
					OnPropertyChanged("DestSys");
			}
		}
		
		///<summary>	
		/// Maps to CablesDrawingsCables.DestPin
		///</summary>
		public virtual System.String DestPin
		{
			get
			{
				return base.GetSystemString(CablesDrawingsCablesMetadata.ColumnNames.DestPin);
			}
			
			set
			{
				if(base.SetSystemString(CablesDrawingsCablesMetadata.ColumnNames.DestPin, value))
					OnPropertyChanged("DestPin");
			}
		}
		
		///<summary>	
		/// Maps to CablesDrawingsCables.CableNo
		///</summary>
		public virtual System.String CableNo
		{
			get
			{
				return base.GetSystemString(CablesDrawingsCablesMetadata.ColumnNames.CableNo);
			}
			
			set
			{
				if(base.SetSystemString(CablesDrawingsCablesMetadata.ColumnNames.CableNo, value))
					OnPropertyChanged("CableNo");
			}
		}
		
		///<summary>	
		/// Maps to CablesDrawingsCables.CreatedOn
		///</summary>
		public virtual System.DateTime? CreatedOn
		{
			get
			{
				return base.GetSystemDateTime(CablesDrawingsCablesMetadata.ColumnNames.CreatedOn);
			}
			
			set
			{
				// DateTime values are stored as given; the setter does no conversion between time
				// zones.
				if(base.SetSystemDateTime(CablesDrawingsCablesMetadata.ColumnNames.CreatedOn, value))
					OnPropertyChanged("CreatedOn");
			}
		}
		
		///<summary>	
		/// Maps to CablesDrawingsCables.ModifiedOn
		///</summary>
		public virtual System.DateTime? ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime(CablesDrawingsCablesMetadata.ColumnNames.ModifiedOn);
			}
			
			set
			{
				if(base.SetSystemDateTime(CablesDrawingsCablesMetadata.ColumnNames.ModifiedOn, value))
					OnPropertyChanged("ModifiedOn");
			}
		}
		
		///<summary>	
		/// Maps to CablesDrawingsCables.RepGUID
		///</summary>
		public virtual System.Guid? RepGUID
		{
			get
			{
				return base.GetSystemGuid(CablesDrawingsCablesMetadata.ColumnNames.RepGUID);
			}
			
			set
			{
				// RepGUID is a plain nullable GUID column, with no cached related entity to reset.
				if(base.SetSystemGuid(CablesDrawingsCablesMetadata.ColumnNames.RepGUID, value))
					OnPropertyChanged("RepGUID");
			}
		}
		
		/// <summary>
		/// Sets the value for each property named in the dictionary.
		/// If the property name is not found an exception is thrown.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			// Each key is cast to string by the foreach, and the values are applied in dictionary
			// order. If a name is unknown, SetProperty throws partway through, and the properties
			// set before it stay set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			} 
		}
		
		/// <summary>
		/// Sets the value for the named property, converting string values where needed.
		/// </summary>
		/// <exception cref="Exception">
		/// If the property name is not found this exception is thrown
		/// </exception>
		public override void SetProperty(string name, object value)
		{
			// A new entity has no row yet, so one is added before any column can be written.
			if(this.Row == null) this.AddNew();

			// Looks the name up among the mapped properties. Names that are not found fall through
			// to the raw DataTable columns below.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			
			if (col != null)		
			{
				// Null and string values go through the esStrings wrapper, which parses text. For
				// example, SetProperty("CableID", "") sets CableID to null, and a malformed GUID
				// string throws FormatException.
				if (value == null || value.GetType().ToString() == "System.String") 		
				{
					switch (name)
					{
	
										
						case "CableDrawCableGuid": this.str.CableDrawCableGuid = (string)value; break;
														
						case "FigureHandle": this.str.FigureHandle = (string)value; break;
														
						case "DrawingID": this.str.DrawingID = (string)value; break;
														
						case "CableID": this.str.CableID = (string)value; break;
														
						case "SrcSys": this.str.SrcSys = (string)value; break;
														
						case "SrcPin": this.str.SrcPin = (string)value; break;
														
						case "DestSys": this.str.DestSys = (string)value; break;
														
						case "DestPin": this.str.DestPin = (string)value; break;
														
						case "CableNo": this.str.CableNo = (string)value; break;
														
						case "CreatedOn": this.str.CreatedOn = (string)value; break;
						
						case "ModifiedOn": this.str.ModifiedOn = (string)value; break;
						
						case "RepGUID": this.str.RepGUID = (string)value; break;
						
						// A mapped property with no case here is silently ignored.
						default:
							break;
					}
				}
				else
				{
					// Non-string values are assigned only when their runtime type is exactly the
					// column's type. For example, an int given for CreatedOn, or a non-string
					// value for a text column such as FigureHandle, is silently ignored.
					switch (name)
					{
	
										
						case "CableDrawCableGuid":
									
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.CableDrawCableGuid = (System.Guid?)value;
													
							break;
	
										
						case "DrawingID":
									
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.DrawingID = (System.Guid?)value;
													
							break;
	
										
						case "CableID":
									
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.CableID = (System.Guid?)value;
													
							break;
							
						case "CreatedOn":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.CreatedOn = (System.DateTime?)value;
							break;
							
						case "ModifiedOn":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.ModifiedOn = (System.DateTime?)value;
							break;
						
						case "RepGUID":
									
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.RepGUID = (System.Guid?)value;
													
							break;
	
						default:
							break;
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// Columns that exist in the row's table but not in the metadata, such as extra
				// columns from a joined query, are written raw without conversion or change
				// notification.
				this.Row[name] = value;
			}
			else
			{
				// The name matches neither a mapped property nor a column of the row's table.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		[Browsable(false)]
		public esCablesDrawingsCables.esStrings str
		{
			get
			{
				// Created once per entity and then reused.
				if (esstrings == null)
				{
					esstrings = new esCablesDrawingsCables.esStrings(this);
				}
			
				return esstrings;
			}
		}
		
		/// <summary>
		/// This must run on a query before it loads, because it routes the results into this entity
		/// and gives the query the entity's connection.
		/// </summary>
		protected void InitQuery(esCablesDrawingsCablesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		#region Query Logic
		[DebuggerNonUserCode()]
		protected bool OnQueryLoaded(DataTable table)
		{		
			// If Loaded, then we use the DataTable columns to Populate our Internal SubEntity
			bool val = this.PopulateEntity(table);
			
			// The check runs after PopulateEntity, so a query that matches two rows throws rather
			// than keeping the first row.
			if (this.RowCount > 1)
			{
				throw new Exception("esCablesDrawingsCables can only hold one record of data");
			}
			
			return val;
		}
		#endregion
		
		

		
		#region String Properties
		
		/// <summary>
		/// Text view of the entity. Getters return an empty string for null, and setters treat null
		/// or an empty string as null.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esCablesDrawingsCables entity)
			{
				this.entity = entity;
			}
			
	
			/// <summary>
			/// Maps to CablesDrawingsCables.cableDrawCableGuid
			/// </summary>
			public System.String CableDrawCableGuid
			{
				get
				{
					System.Guid? data = entity.CableDrawCableGuid;
					// A GUID is returned in its default hyphenated 36-character form.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// new Guid throws FormatException if the text is not a recognised GUID format.
					if(value == null || value.Length == 0) entity.CableDrawCableGuid = null;
					else entity.CableDrawCableGuid = new System.Guid(value);
				}
			}
			
	
			/// <summary>
			/// Maps to CablesDrawingsCables.FigureHandle
			/// </summary>
			public System.String FigureHandle
			{
				get
				{
					System.String data = entity.FigureHandle;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set 
				{	
					if(value == null || value.Length == 0) entity.FigureHandle = null;
					else entity.FigureHandle = System.Convert.ToString(value);							
				}
			}
			
	
			/// <summary>
			/// Maps to CablesDrawingsCables.DrawingID
			/// </summary>
			public System.String DrawingID
			{
				get
				{
					System.Guid? data = entity.DrawingID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.DrawingID = null;
					else entity.DrawingID = new System.Guid(value);
				}
			}
			
	
			/// <summary>
			/// Maps to CablesDrawingsCables.CableID
			/// </summary>
			public System.String CableID
			{
				get
				{
					System.Guid? data = entity.CableID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.CableID = null;
					else entity.CableID = new System.Guid(value);
				}
			}
			
	
			/// <summary>
			/// Maps to CablesDrawingsCables.SrcSys
			/// </summary>
			public System.String SrcSys
			{
				get
				{
					System.String data = entity.SrcSys;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set 
				{	
					if(value == null || value.Length == 0) entity.SrcSys = null;
					else entity.SrcSys = System.Convert.ToString(value);							
				}
			}
			
	
			/// <summary>
			/// Maps to CablesDrawingsCables.SrcPin
			/// </summary>
			public System.String SrcPin
			{
				get
				{
					System.String data = entity.SrcPin;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set 
				{	
					if(value == null || value.Length == 0) entity.SrcPin = null;
					else entity.SrcPin = System.Convert.ToString(value);							
				}
			}
			
	
			/// <summary>
			/// Maps to CablesDrawingsCables.DestSys
			/// </summary>
			public System.String DestSys
			{
				get
				{
					System.String data = entity.DestSys;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set 
				{	
					if(value == null || value.Length == 0) entity.DestSys = null;
					else entity.DestSys = System.Convert.ToString(value);							
				}
			}
			
	
			/// <summary>
			/// Maps to CablesDrawingsCables.DestPin
			/// </summary>
			public System.String DestPin
			{
				get
				{
					System.String data = entity.DestPin;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set 
				{	
					if(value == null || value.Length == 0) entity.DestPin = null;
					else entity.DestPin = System.Convert.ToString(value);							
				}
			}
			
	
			/// <summary>
			/// Maps to CablesDrawingsCables.CableNo
			/// </summary>
			public System.String CableNo
			{
				get
				{
					System.String data = entity.CableNo;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set 
				{	
					if(value == null || value.Length == 0) entity.CableNo = null;
					else entity.CableNo = System.Convert.ToString(value);							
				}
			}
			
	
			/// <summary>
			/// Maps to CablesDrawingsCables.CreatedOn
			/// </summary>
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					// Formatting uses the current culture, and the setter parses with the current
					// culture too. A round trip through text can therefore fail or change the
					// value if the culture differs between the two calls.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.CreatedOn = null;
					else
						entity.CreatedOn = Convert.ToDateTime(value);
				}
			}
			
	
			/// <summary>
			/// Maps to CablesDrawingsCables.ModifiedOn
			/// </summary>
			public System.String ModifiedOn
			{
				get
				{
					System.DateTime? data = entity.ModifiedOn;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ModifiedOn = null;
					else
						entity.ModifiedOn = Convert.ToDateTime(value);
				}
			}
			
	
			/// <summary>
			/// Maps to CablesDrawingsCables.RepGUID
			/// </summary>
			public System.String RepGUID
			{
				get
				{
					System.Guid? data = entity.RepGUID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.RepGUID = null;
					else entity.RepGUID = new System.Guid(value);
				}
			}
			

			/// <summary>
			/// The entity whose typed properties every wrapper property reads and writes.
			/// </summary>
			private esCablesDrawingsCables entity;
		}
		#endregion
	}
}
