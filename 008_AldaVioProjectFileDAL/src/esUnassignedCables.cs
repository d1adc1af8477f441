/*
 * Maps one UnassignedCables table row onto typed properties over the EntitySpaces esEntity base,
 * raising PropertyChanged when a setter's base call reports a change. Rows are loaded by CableGUID
 * either through a dynamic query, which a subclass supplies via GetDynamicQuery, or through a
 * stored procedure. InitQuery wires any query so its results fill this entity through
 * OnQueryLoaded, which refuses more than one row. SetProperty and the nested esStrings class give
 * name-based and text-based access: string or null values are parsed by esStrings, and other
 * values must already have the column's exact type. The cached related Drawings field is declared
 * here but filled by the subclass, and the FKDrawing and ProjectID setters discard it.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'UnassignedCables' table
	/// </summary>

	[Serializable]
	public abstract class esUnassignedCables : esEntity, System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// Marked NonSerialized so event subscribers are not carried along when the entity is
		/// serialized; after deserialization the handler list starts empty.
		/// </summary>
		[NonSerialized]
		private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;

		/// <summary>
		/// Cached parent Drawings row for FKDrawing. The subclass loads and assigns it, and the
		/// FKDrawing and ProjectID setters reset it to null so the next read reloads.
		/// </summary>
		[System.CLSCompliant(false)]
		protected internal Drawings _UpToDrawingsByFKDrawing;

		/// <summary>
		/// Lazily created by str and NonSerialized, so a deserialized entity builds a new esStrings
		/// on first use.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		/// <summary>
		/// Called by GetDynamicQuery() if the driving table needs to be overridden.
		/// </summary>
		/// <returns>A concrete instance of esUnassignedCablesQuery.</returns>
		protected virtual esUnassignedCablesQuery GetDynamicQuery()
		{
			// The base returns null and LoadByPrimaryKeyDynamic calls Where on the result, so
			// dynamic loading needs a subclass override that returns a query.
			return null;
		}

		/// <summary>
		/// Default constructor for esUnassignedCables
		/// </summary>
		public esUnassignedCables()
		{

		}

		/// <summary>
		/// Used when retrieving data from the database.
		/// </summary>
		public esUnassignedCables(System.Data.DataRow row) : base(row) { }

		/// <summary>
		/// Loads a single row via SQL.
		/// </summary>
		/// <param name="cableGUID"></param>
		/// <returns>Returns true upon success, false otherwise.</returns>
		public virtual bool LoadByPrimaryKey(System.Guid cableGUID)
		{
			// Chooses the path from the connection's SqlAccessType: DynamicSQL builds a query, and
			// every other access type calls the stored procedure.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(cableGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(cableGUID);
		}

		/// <summary>
		/// Loads a single row via SQL.
		/// </summary>
		/// <param name="sqlAccessType">The way to access the SQL.</param>
		/// <param name="cableGUID"></param>
		/// <returns>Returns true upon success, false otherwise.</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid cableGUID)
		{
			// Same choice, but the caller's sqlAccessType overrides the connection setting.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(cableGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(cableGUID);
		}

		/// <summary>
		/// Loads a single row via SQL.
		/// </summary>
		/// <param name="cableGUID"></param>
		/// <returns>Returns true upon success, false otherwise.</returns>
		private bool LoadByPrimaryKeyDynamic(System.Guid cableGUID)
		{
			// Uses the subclass's query, whose OnLoadDelegate from InitQuery routes the loaded
			// table into OnQueryLoaded so the result lands in this entity. Filtering on the
			// primary key means at most one row is expected.
			esUnassignedCablesQuery query = this.GetDynamicQuery();
			query.Where(query.CableGUID == cableGUID);
			return query.Load();
		}

		/// <summary>
		/// Loads a single row via SQL.
		/// </summary>
		/// <param name="cableGUID"></param>
		/// <returns>Returns true upon success, false otherwise.</returns>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid cableGUID)
		{
			esParameters parms = new esParameters();
			parms.Add("CableGUID", cableGUID);
			// The procedure name comes from es.spLoadByPrimaryKey, and the key is passed as the
			// single parameter "CableGUID".
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized on an instance accessor locks the entity itself, so concurrent
			// subscribe and unsubscribe calls don't lose handlers.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { propertyChangedHandler += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { propertyChangedHandler -= value; }
		}

		protected void OnPropertyChanged(string propertyName)
		{
			// Does nothing when there are no subscribers.
			if (propertyChangedHandler != null)
			{
				propertyChangedHandler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Assigns the property values passed with the column names of the table.
		/// </summary>
		/// <param name="values"></param>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			// The foreach casts each key to string, so a non-string key throws
			// InvalidCastException. Keys are applied one by one, so when SetProperty throws for an
			// unknown name, the earlier keys stay set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Set's the value of the specified property.
		/// </summary>
		/// <param name="name">The name of the property.</param>
		/// <param name="value">The value to set.</param>
		public override void SetProperty(string name, object value)
		{
			// Creates a row first so the setters below and the raw column fallback have a row to
			// write to.
			if (this.Row == null) this.AddNew();

			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null and string values go through esStrings, which parses text. For example,
				// SetProperty("CreatedOn", "") sets CreatedOn to null, and
				// SetProperty("ProjectID", "x") throws FormatException from the Guid constructor.
				// A name that has metadata but no case here is left unchanged.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						case "CableGUID": this.str.CableGUID = (string)value; break;
						case "FKDrawing": this.str.FKDrawing = (string)value; break;
						case "Handle": this.str.Handle = (string)value; break;
						case "SRCSys": this.str.SRCSys = (string)value; break;
						case "DestSys": this.str.DestSys = (string)value; break;
						case "SRCPin": this.str.SRCPin = (string)value; break;
						case "DestPin": this.str.DestPin = (string)value; break;
						case "SRCConn": this.str.SRCConn = (string)value; break;
						case "DestConn": this.str.DestConn = (string)value; break;
						case "SignalType": this.str.SignalType = (string)value; break;
						case "ProjectRevision": this.str.ProjectRevision = (string)value; break;
						case "CreatedBy": this.str.CreatedBy = (string)value; break;
						case "CreatedOn": this.str.CreatedOn = (string)value; break;
						case "ModifiedOn": this.str.ModifiedOn = (string)value; break;
						case "CableName": this.str.CableName = (string)value; break;
						case "CableType": this.str.CableType = (string)value; break;
						case "ProjectID": this.str.ProjectID = (string)value; break;
					}
				}
				else
				{
					// Non-string values are applied only for the Guid and DateTime columns, and
					// only when the runtime type name matches exactly. Anything else, such as an
					// int for ProjectID or a non-string value for a string column, is ignored
					// without error.
					switch (name)
					{
						case "CableGUID":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.CableGUID = (System.Guid?)value;
							break;
						case "FKDrawing":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.FKDrawing = (System.Guid?)value;
							break;
						case "CreatedOn":
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.CreatedOn = (System.DateTime?)value;
							break;
						case "ModifiedOn":
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.ModifiedOn = (System.DateTime?)value;
							break;
						case "ProjectID":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.ProjectID = (System.Guid?)value;
							break;
					}
				}
			}
			else
			{
				// Fallback for names the metadata lacks but the row's table has as a column: the
				// value is stored as given, with no conversion and no PropertyChanged.
				if (this.Row.Table.Columns.Contains(name))	{
        			this.Row[name] = value;
        		}
				else
				{
					// Reached only for names that are neither a mapped property nor a column of
					// the row's table; keys handled earlier by SetProperties have already been
					// applied.
					throw new Exception("SetProperty Error: '" + name + "' not found");
				}
			}
		}

		/// <summary>
		/// Maps to UnassignedCables.CableGUID
		/// </summary>
		virtual public System.Guid? CableGUID
		{
			get
			{
				return base.GetSystemGuid("CableGUID");
			}
			
			set
			{
				// PropertyChanged fires only when SetSystemGuid returns true; the other setters
				// follow the same pattern with their own base setter.
				if(base.SetSystemGuid("CableGUID", value))
				{
					OnPropertyChanged("CableGUID");
				} 
			}
		}
		/// <summary>
		/// Maps to UnassignedCables.FKDrawing
		/// </summary>
		virtual public System.Guid? FKDrawing
		{
			get
			{
				return base.GetSystemGuid("FKDrawing");
			}
			
			set
			{
				// A changed key drops the cached Drawings, so the next UpToDrawingsByFKDrawing
				// read queries the row for the new key. Listeners are told about both the relation
				// and the key.
				if(base.SetSystemGuid("FKDrawing", value))
				{
				_UpToDrawingsByFKDrawing = null;
				OnPropertyChanged("UpToDrawingsByFKDrawing");
					OnPropertyChanged("FKDrawing");
				} 
			}
		}
		/// <summary>
		/// Maps to UnassignedCables.Handle
		/// </summary>
		virtual public System.String Handle
		{
			get
			{
				return base.GetSystemString("Handle");
			}
			
			set
			{
				if(base.SetSystemString("Handle", value))
				{
					OnPropertyChanged("Handle");
				} 
			}
		}
		/// <summary>
		/// Maps to UnassignedCables.SRCSys
		/// </summary>
		virtual public System.String SRCSys
		{
			get
			{
				return base.GetSystemString("SRCSys");
			}
			
			set
			{
				if(base.SetSystemString("SRCSys", value))
				{
					OnPropertyChanged("SRCSys");
				} 
			}
		}
		/// <summary>
		/// Maps to UnassignedCables.DestSys
		/// </summary>
		virtual public System.String DestSys
		{
			get
			{
				return base.GetSystemString("DestSys");
			}
			
			set
			{
				if(base.SetSystemString("DestSys", value))
				{
					OnPropertyChanged("DestSys");
				} 
			}
		}
		/// <summary>
		/// Maps to UnassignedCables.SRCPin
		/// </summary>
		virtual public System.String SRCPin
		{
			get
			{
				return base.GetSystemString("SRCPin");
			}
			
			set
			{
				if(base.SetSystemString("SRCPin", value))
				{
					OnPropertyChanged("SRCPin");
				} 
			}
		}
		/// <summary>
		/// Maps to UnassignedCables.DestPin
		/// </summary>
		virtual public System.String DestPin
		{
			get
			{
				return base.GetSystemString("DestPin");
			}
			
			set
			{
				if(base.SetSystemString("DestPin", value))
				{
					OnPropertyChanged("DestPin");
				} 
			}
		}
		/// <summary>
		/// Maps to UnassignedCables.SRCConn
		/// </summary>
		virtual public System.String SRCConn
		{
			get
			{
				return base.GetSystemString("SRCConn");
			}
			
			set
			{
				if(base.SetSystemString("SRCConn", value))
				{
					OnPropertyChanged("SRCConn");
				} 
			}
		}
		/// <summary>
		/// Maps to UnassignedCables.DestConn
		/// </summary>
		virtual public System.String DestConn
		{
			get
			{
				return base.GetSystemString("DestConn");
			}
			
			set
			{
				if(base.SetSystemString("DestConn", value))
				{
					OnPropertyChanged("DestConn");
				} 
			}
		}
		/// <summary>
		/// Maps to UnassignedCables.SignalType
		/// </summary>
		virtual public System.String SignalType
		{
			get
			{
				return base.GetSystemString("SignalType");
			}
			
			set
			{
				if(base.SetSystemString("SignalType", value))
				{
					OnPropertyChanged("SignalType");
				} 
			}
		}
		/// <summary>
		/// Maps to UnassignedCables.ProjectRevision
		/// </summary>
		virtual public System.String ProjectRevision
		{
			get
			{
				return base.GetSystemString("ProjectRevision");
			}
			
			set
			{
				if(base.SetSystemString("ProjectRevision", value))
				{
					OnPropertyChanged("ProjectRevision");
				} 
			}
		}
		/// <summary>
		/// Maps to UnassignedCables.CreatedBy
		/// </summary>
		virtual public System.String CreatedBy
		{
			get
			{
				return base.GetSystemString("CreatedBy");
			}
			
			set
			{
				if(base.SetSystemString("CreatedBy", value))
				{
					OnPropertyChanged("CreatedBy");
				} 
			}
		}
		/// <summary>
		/// Maps to UnassignedCables.CreatedOn
		/// </summary>
		virtual public System.DateTime? CreatedOn
		{
			get
			{
				return base.GetSystemDateTime("CreatedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("CreatedOn", value))
				{
					OnPropertyChanged("CreatedOn");
				} 
			}
		}
		/// <summary>
		/// Maps to UnassignedCables.ModifiedOn
		/// </summary>
		virtual public System.DateTime? ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime("ModifiedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("ModifiedOn", value))
				{
					OnPropertyChanged("ModifiedOn");
				} 
			}
		}

		virtual public System.String CableName
		{
			get
			{
				return base.GetSystemString("CableName");
			}
			
			set
			{
				if(base.SetSystemString("CableName", value))
				{
					OnPropertyChanged("CableName");
				} 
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
				if(base.SetSystemString("CableType", value))
				{
					OnPropertyChanged("CableType");
				} 
			}
		}

		virtual public System.Guid? ProjectID
		{
			get
			{
				return base.GetSystemGuid("ProjectID");
			}
			
			set
			{
				// As with FKDrawing, a changed ProjectID also clears the cached Drawings and
				// announces UpToDrawingsByFKDrawing, so the related row is reloaded on next access
				// even though its lookup uses only FKDrawing.
				if(base.SetSystemGuid("ProjectID", value))
				{
				_UpToDrawingsByFKDrawing = null;
				OnPropertyChanged("UpToDrawingsByFKDrawing");
					OnPropertyChanged("ProjectID");
				} 
			}
		}
		/// <summary>
		/// Gives string access to the properties of this entity.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public esStrings str
		{
			get
			{ 
				// Created on first use and then reused, so every str access on one entity shares
				// the same esStrings bound to it.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
	
				return esstrings;
			}
		}

		#region esStrings
		/// <summary>
		/// Text view over the entity. Getters return String.Empty for null, so null and empty look
		/// the same. Setters turn null or "" into null and otherwise parse into the typed property,
		/// raising the same PropertyChanged events.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esUnassignedCables entity)
			{
				this.entity = entity;
			}
			
			private esUnassignedCables entity;
			public System.String CableGUID
			{
				get
				{
					System.Guid? data = entity.CableGUID;
					// Convert.ToString on a Guid gives the hyphenated 36-character form, which the
					// Guid constructor in the setter parses back.
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					// A malformed string throws FormatException from the Guid constructor before
					// the entity changes.
					if(value == null || value.Length == 0) entity.CableGUID = null;
					else entity.CableGUID = new System.Guid(value);
				}
			}
			
			public System.String FKDrawing
			{
				get
				{
					System.Guid? data = entity.FKDrawing;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					// Goes through the FKDrawing property, so it also clears the cached Drawings
					// when the key changes.
					if(value == null || value.Length == 0) entity.FKDrawing = null;
					else entity.FKDrawing = new System.Guid(value);
				}
			}
			
			public System.String Handle
			{
				get
				{
					System.String data = entity.Handle;
					// For string columns Convert.ToString returns the same text, so the only
					// change is null becoming String.Empty.
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0) entity.Handle = null;
					else entity.Handle = Convert.ToString(value);
				}
			}
			
			public System.String SRCSys
			{
				get
				{
					System.String data = entity.SRCSys;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0) entity.SRCSys = null;
					else entity.SRCSys = Convert.ToString(value);
				}
			}
			
			public System.String DestSys
			{
				get
				{
					System.String data = entity.DestSys;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0) entity.DestSys = null;
					else entity.DestSys = Convert.ToString(value);
				}
			}
			
			public System.String SRCPin
			{
				get
				{
					System.String data = entity.SRCPin;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0) entity.SRCPin = null;
					else entity.SRCPin = Convert.ToString(value);
				}
			}
			
			public System.String DestPin
			{
				get
				{
					System.String data = entity.DestPin;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0) entity.DestPin = null;
					else entity.DestPin = Convert.ToString(value);
				}
			}
			
			public System.String SRCConn
			{
				get
				{
					System.String data = entity.SRCConn;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0) entity.SRCConn = null;
					else entity.SRCConn = Convert.ToString(value);
				}
			}
			
			public System.String DestConn
			{
				get
				{
					System.String data = entity.DestConn;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0) entity.DestConn = null;
					else entity.DestConn = Convert.ToString(value);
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
					if(value == null || value.Length == 0) entity.SignalType = null;
					else entity.SignalType = Convert.ToString(value);
				}
			}
			
			public System.String ProjectRevision
			{
				get
				{
					System.String data = entity.ProjectRevision;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0) entity.ProjectRevision = null;
					else entity.ProjectRevision = Convert.ToString(value);
				}
			}
			
			public System.String CreatedBy
			{
				get
				{
					System.String data = entity.CreatedBy;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0) entity.CreatedBy = null;
					else entity.CreatedBy = Convert.ToString(value);
				}
			}
			
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					// Formatted with the current culture and its default pattern, which drops
					// fractional seconds. The setter's Convert.ToDateTime also uses the current
					// culture, so text written under one culture may fail or be misread under
					// another.
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					// Convert.ToDateTime throws FormatException for text it can't parse.
					if(value == null || value.Length == 0) entity.CreatedOn = null;
					else entity.CreatedOn = Convert.ToDateTime(value);
				}
			}
			
			public System.String ModifiedOn
			{
				get
				{
					System.DateTime? data = entity.ModifiedOn;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0) entity.ModifiedOn = null;
					else entity.ModifiedOn = Convert.ToDateTime(value);
				}
			}
			
			public System.String CableName
			{
				get
				{
					System.String data = entity.CableName;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0) entity.CableName = null;
					else entity.CableName = Convert.ToString(value);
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
					if(value == null || value.Length == 0) entity.CableType = null;
					else entity.CableType = Convert.ToString(value);
				}
			}
			
			public System.String ProjectID
			{
				get
				{
					System.Guid? data = entity.ProjectID;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0) entity.ProjectID = null;
					else entity.ProjectID = new System.Guid(value);
				}
			}
		}
		#endregion

		#region Query Logic
		protected void InitQuery(esUnassignedCablesQuery query)
		{
			// The delegate makes any load through this query fill this entity via OnQueryLoaded.
			// The connection is taken from the entity, so the query runs against the same
			// database.
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}

		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(System.Data.DataTable table)
		{
			// The table is copied into the entity before the count check, so a query matching two
			// rows has already populated the entity when the exception is thrown.
			bool val = this.PopulateEntity(table);

			if (this.RowCount > 1)
			{
				throw new Exception("esUnassignedCables can only hold one record of data");
			}
			return val;
		}
		#endregion
	}
}
