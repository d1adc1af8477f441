/*
 * Defines an abstract entity over a drawings table, holding at most one row and exposing each
 * column as a nullable typed property backed by the EntitySpaces column getters and setters. Each
 * typed setter raises PropertyChanged only when the base setter reports success, so data-bound
 * views refresh on real changes. A nested esStrings wrapper, reached through str, converts every
 * column to and from text, and SetProperty routes string or null input through it while routing
 * other values to the typed properties after an exact type check. Loading by primary key uses
 * either a dynamic query, which a subclass must supply through GetDynamicQuery and prepare with
 * InitQuery, or a stored procedure. Rows loaded by a query come back through OnQueryLoaded, which
 * rejects results with more than one row.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// A leveraged class that encapsulates access to the physical database table/view.
	/// </summary>
	[Serializable]
	abstract public class esDrawings : esEntity, INotifyPropertyChanged
	{
		/// <summary>
		/// Returns no query at this level; LoadByPrimaryKeyDynamic calls Where on the result
		/// straight away, so the dynamic load path depends on a subclass overriding this to return
		/// a usable query.
		/// </summary>
		virtual protected esDrawingsQuery GetDynamicQuery()
		{
			return null;
		}

		public esDrawings()
		{

		}

		/// <summary>
		/// Wraps an existing DataRow, letting the base entity read and write that row rather than
		/// load its own.
		/// </summary>
		public esDrawings(DataRow row)
			: base(row)
		{

		}
		#region LoadByPrimaryKey
		
		/// <summary>
		/// Chooses the load path from the access type configured on the entity's own connection:
		/// DynamicSQL builds a query, and any other value goes to the stored procedure path.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid drawingGUID)
		{
			if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(drawingGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(drawingGUID);
		}

		/// <summary>
		/// Same choice as the other overload, but the caller's access type overrides the connection
		/// setting for this one call only.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid drawingGUID)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(drawingGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(drawingGUID);
		}

        private bool LoadByPrimaryKeyDynamic(System.Guid drawingGUID)
		{
            // The query comes from the overridable GetDynamicQuery; its Load result is passed back
            // as this method's result.
            esDrawingsQuery query = this.GetDynamicQuery();
			query.Where(query.DrawingGUID == drawingGUID);
			return query.Load();
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid drawingGUID)
		{
			esParameters parms = new esParameters();
			// The parameter name must match what the stored procedure expects; the procedure name
			// itself is taken from es.spLoadByPrimaryKey rather than being fixed here.
			parms.Add("DrawingGUID", drawingGUID);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion

		#region INotifyPropertyChanged Members

		/// <summary>
		/// Marking the backing field NonSerialized keeps subscribed handlers, and the objects they
		/// point to, out of the serialized entity; after deserialization the event starts with no
		/// subscribers.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Every property setter calls this after a successful base write; the null check skips
		/// raising when no one has subscribed.
		/// </summary>
		protected void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

		#region SetProperties

		/// <summary>
		/// Applies each key of the dictionary in enumeration order through SetProperty, so one bad
		/// key throws part-way and leaves the earlier keys already applied.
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
			// A write with no current row first creates one, so SetProperty on a fresh entity
			// starts a new record rather than failing.
			if (this.Row == null) this.AddNew();

			// Lookup is by property name, not column name, so "Fscm" is found here even though its
			// column is stored as "FSCM".
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null and string values both take the string path, so SetProperty("Locked",
				// "true") becomes str.Locked = "true", which converts to true, and a null value
				// clears the column through the wrapper's null branch.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					switch (name)
					{
						case "DrawingGUID": this.str.DrawingGUID = (string)value; break;
						case "ProjectID": this.str.ProjectID = (string)value; break;
						case "DrawingName": this.str.DrawingName = (string)value; break;
						case "DrawingShort": this.str.DrawingShort = (string)value; break;
						case "DrawingLong": this.str.DrawingLong = (string)value; break;
						case "CurrentRevision": this.str.CurrentRevision = (string)value; break;
						case "DrawingNumber": this.str.DrawingNumber = (string)value; break;
						case "Fscm": this.str.Fscm = (string)value; break;
						case "SheetPrefix": this.str.SheetPrefix = (string)value; break;
						case "DrawingPath": this.str.DrawingPath = (string)value; break;
						case "Locked": this.str.Locked = (string)value; break;
						case "LockedBy": this.str.LockedBy = (string)value; break;
						case "User1": this.str.User1 = (string)value; break;
						case "User2": this.str.User2 = (string)value; break;
						case "User3": this.str.User3 = (string)value; break;
						case "User4": this.str.User4 = (string)value; break;
						case "CheckedOut": this.str.CheckedOut = (string)value; break;
						case "CheckedOutBy": this.str.CheckedOutBy = (string)value; break;
						case "ExpectedReturnDate": this.str.ExpectedReturnDate = (string)value; break;
						case "ExcludeFromProject": this.str.ExcludeFromProject = (string)value; break;
						case "Status": this.str.Status = (string)value; break;
						case "CurrentOwner": this.str.CurrentOwner = (string)value; break;
						case "CreatedDate": this.str.CreatedDate = (string)value; break;
						case "ModifiedDate": this.str.ModifiedDate = (string)value; break;
						case "CreatedOn": this.str.CreatedOn = (string)value; break;
						case "ModifiedOn": this.str.ModifiedOn = (string)value; break;
						case "RepGUID": this.str.RepGUID = (string)value; break;
					}
				}
				else
				{
					// Non-string values are written only when their runtime type name matches
					// exactly; SetProperty("Locked", 1) passes an int, fails the Boolean check and
					// is silently ignored rather than converted.
					switch (name)
					{
						case "DrawingGUID":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.DrawingGUID = (System.Guid?)value;
							break;

						case "ProjectID":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.ProjectID = (System.Guid?)value;
							break;

						case "Locked":
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.Locked = (System.Boolean?)value;
							break;

						case "CheckedOut":
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.CheckedOut = (System.Boolean?)value;
							break;

						case "ExpectedReturnDate":
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.ExpectedReturnDate = (System.DateTime?)value;
							break;

						case "ExcludeFromProject":
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.ExcludeFromProject = (System.Boolean?)value;
							break;

						case "CreatedDate":
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.CreatedDate = (System.DateTime?)value;
							break;

						case "ModifiedDate":
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.ModifiedDate = (System.DateTime?)value;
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

						// String-typed columns such as DrawingName have no case here, so a
						// non-string value for them is dropped without an error.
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
				// Reached only when the name matches neither a mapped property nor a column of the
				// current row's table.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion
		
		#region Properties

		#region DrawingGUID
		/// <summary>
		/// Primary key column used by both LoadByPrimaryKey paths; notification fires only when
		/// SetSystemGuid returns true.
		/// </summary>
		public virtual System.Guid? DrawingGUID
		{
			get
			{
				return base.GetSystemGuid("DrawingGUID");
			}
		
			set
			{
				if(base.SetSystemGuid("DrawingGUID", value))
					OnPropertyChanged("DrawingGUID");
			}
		}
		#endregion
		
		#region ProjectID
		public virtual System.Guid? ProjectID
		{
			get
			{
				return base.GetSystemGuid("ProjectID");
			}
		
			set
			{
				// A changed project ID makes the cached related ProjectInfo stale, so the cache is
				// cleared and listeners to that navigation property are told to re-read it before
				// ProjectID itself is announced.
				if(base.SetSystemGuid("ProjectID", value))
				{
					this._UpToProjectInfoByProjectID = null;
					this.OnPropertyChanged("UpToProjectInfoByProjectID");
					OnPropertyChanged("ProjectID");
				}
			}
		}
		#endregion
		
		#region DrawingName
		/// <summary>
		/// Text columns follow one pattern: the getter reads the named column and the setter
		/// notifies under the same name only when SetSystemString returns true.
		/// </summary>
		public virtual System.String DrawingName
		{
			get
			{
				return base.GetSystemString("DrawingName");
			}
		
			set
			{
				if(base.SetSystemString("DrawingName", value))
					OnPropertyChanged("DrawingName");
			}
		}
		#endregion
		
		#region DrawingShort
		public virtual System.String DrawingShort
		{
			get
			{
				return base.GetSystemString("DrawingShort");
			}
		
			set
			{
				if(base.SetSystemString("DrawingShort", value))
					OnPropertyChanged("DrawingShort");
			}
		}
		#endregion
		
		#region DrawingLong
		public virtual System.String DrawingLong
		{
			get
			{
				return base.GetSystemString("DrawingLong");
			}
		
			set
			{
				if(base.SetSystemString("DrawingLong", value))
					OnPropertyChanged("DrawingLong");
			}
		}
		#endregion
		
		#region CurrentRevision
		public virtual System.String CurrentRevision
		{
			get
			{
				return base.GetSystemString("CurrentRevision");
			}
		
			set
			{
				if(base.SetSystemString("CurrentRevision", value))
					OnPropertyChanged("CurrentRevision");
			}
		}
		#endregion

        #region DrawingNumber
        public virtual System.String DrawingNumber
        {
            get
            {
                return base.GetSystemString("DrawingNumber");
            }

            set
            {
                if (base.SetSystemString("DrawingNumber", value))
                    OnPropertyChanged("DrawingNumber");
            }
        }
        #endregion
		
		#region FSCM
		/// <summary>
		/// The property is named Fscm but reads and writes the column "FSCM"; the event is raised
		/// with the property name so bindings on Fscm update.
		/// </summary>
		public virtual System.String Fscm
		{
			get
			{
				return base.GetSystemString("FSCM");
			}
		
			set
			{
				if(base.SetSystemString("FSCM", value))
					OnPropertyChanged("Fscm");
			}
		}
		#endregion
		
		#region SheetPrefix
		public virtual System.String SheetPrefix
		{
			get
			{
				return base.GetSystemString("SheetPrefix");
			}
		
			set
			{
				if(base.SetSystemString("SheetPrefix", value))
					OnPropertyChanged("SheetPrefix");
			}
		}
		#endregion
		
		#region DrawingPath
		public virtual System.String DrawingPath
		{
			get
			{
				return base.GetSystemString("DrawingPath");
			}
		
			set
			{
				if(base.SetSystemString("DrawingPath", value))
					OnPropertyChanged("DrawingPath");
			}
		}
		#endregion
		
		#region Locked
		/// <summary>
		/// Nullable so that a database NULL can be told apart from false.
		/// </summary>
		public virtual System.Boolean? Locked
		{
			get
			{
				return base.GetSystemBoolean("Locked");
			}
		
			set
			{
				if(base.SetSystemBoolean("Locked", value))
					OnPropertyChanged("Locked");
			}
		}
		#endregion
		
		#region LockedBy
		public virtual System.String LockedBy
		{
			get
			{
				return base.GetSystemString("LockedBy");
			}
		
			set
			{
				if(base.SetSystemString("LockedBy", value))
					OnPropertyChanged("LockedBy");
			}
		}
		#endregion
		
		#region User1
		public virtual System.String User1
		{
			get
			{
				return base.GetSystemString("User1");
			}
		
			set
			{
				if(base.SetSystemString("User1", value))
					OnPropertyChanged("User1");
			}
		}
		#endregion
		
		#region User2
		public virtual System.String User2
		{
			get
			{
				return base.GetSystemString("User2");
			}
		
			set
			{
				if(base.SetSystemString("User2", value))
					OnPropertyChanged("User2");
			}
		}
		#endregion
		
		#region User3
		public virtual System.String User3
		{
			get
			{
				return base.GetSystemString("User3");
			}
		
			set
			{
				if(base.SetSystemString("User3", value))
					OnPropertyChanged("User3");
			}
		}
		#endregion
		
		#region User4
		public virtual System.String User4
		{
			get
			{
				return base.GetSystemString("User4");
			}
		
			set
			{
				if(base.SetSystemString("User4", value))
					OnPropertyChanged("User4");
			}
		}
		#endregion
		
		#region CheckedOut
		/// <summary>
		/// Same nullable Boolean pattern as Locked; the text form through str.CheckedOut uses
		/// Convert.ToBoolean, so "True" or "false" parse and other text throws.
		/// </summary>
		public virtual System.Boolean? CheckedOut
		{
			get
			{
				return base.GetSystemBoolean("CheckedOut");
			}
		
			set
			{
				if(base.SetSystemBoolean("CheckedOut", value))
					OnPropertyChanged("CheckedOut");
			}
		}
		#endregion
		
		#region CheckedOutBy
		public virtual System.String CheckedOutBy
		{
			get
			{
				return base.GetSystemString("CheckedOutBy");
			}
		
			set
			{
				if(base.SetSystemString("CheckedOutBy", value))
					OnPropertyChanged("CheckedOutBy");
			}
		}
		#endregion
		
		#region ExpectedReturnDate
		/// <summary>
		/// Nullable DateTime read and written through the base DateTime helpers; its text form in
		/// str depends on the current culture.
		/// </summary>
		public virtual System.DateTime? ExpectedReturnDate
		{
			get
			{
				return base.GetSystemDateTime("ExpectedReturnDate");
			}
		
			set
			{
				if(base.SetSystemDateTime("ExpectedReturnDate", value))
					OnPropertyChanged("ExpectedReturnDate");
			}
		}
		#endregion
		
		#region ExcludeFromProject
		public virtual System.Boolean? ExcludeFromProject
		{
			get
			{
				return base.GetSystemBoolean("ExcludeFromProject");
			}
		
			set
			{
				if(base.SetSystemBoolean("ExcludeFromProject", value))
					OnPropertyChanged("ExcludeFromProject");
			}
		}
		#endregion
		
		#region Status
		public virtual System.String Status
		{
			get
			{
				return base.GetSystemString("Status");
			}
		
			set
			{
				if(base.SetSystemString("Status", value))
					OnPropertyChanged("Status");
			}
		}
		#endregion
		
		#region CurrentOwner
		public virtual System.String CurrentOwner
		{
			get
			{
				return base.GetSystemString("CurrentOwner");
			}
		
			set
			{
				if(base.SetSystemString("CurrentOwner", value))
					OnPropertyChanged("CurrentOwner");
			}
		}
		#endregion
		
		#region CreatedDate
		public virtual System.DateTime? CreatedDate
		{
			get
			{
				return base.GetSystemDateTime("CreatedDate");
			}
		
			set
			{
				if(base.SetSystemDateTime("CreatedDate", value))
					OnPropertyChanged("CreatedDate");
			}
		}
		#endregion
		
		#region ModifiedDate
		public virtual System.DateTime? ModifiedDate
		{
			get
			{
				return base.GetSystemDateTime("ModifiedDate");
			}
		
			set
			{
				if(base.SetSystemDateTime("ModifiedDate", value))
					OnPropertyChanged("ModifiedDate");
			}
		}
		#endregion
		
		#region CreatedOn
		public virtual System.DateTime? CreatedOn
		{
			get
			{
				return base.GetSystemDateTime("CreatedOn");
			}
		
			set
			{
				if(base.SetSystemDateTime("CreatedOn", value))
					OnPropertyChanged("CreatedOn");
			}
		}
		#endregion
		
		#region ModifiedOn
		public virtual System.DateTime? ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime("ModifiedOn");
			}
		
			set
			{
				if(base.SetSystemDateTime("ModifiedOn", value))
					OnPropertyChanged("ModifiedOn");
			}
		}
		#endregion

        #region RepGUID
        /// <summary>
        /// A second Guid column with the same pattern as DrawingGUID; unlike ProjectID it clears no
        /// cached related object when it changes.
        /// </summary>
        public virtual System.Guid? RepGUID
        {
            get
            {
                return base.GetSystemGuid("RepGUID");
            }

            set
            {
                if (base.SetSystemGuid("RepGUID", value))
                    OnPropertyChanged("RepGUID");
            }
        }
        #endregion
		
		#region UpToProjectInfoByProjectID - (FK_Drawings_Projects)
		
		/// <summary>
		/// Cached related project for ProjectID; the ProjectID setter sets it back to null whenever
		/// the key changes.
		/// </summary>
		[CLSCompliant(false)]
		internal protected ProjectInfo _UpToProjectInfoByProjectID;
		#endregion

		#region String Properties

		/// <summary>
		/// Created on first use and kept in a NonSerialized field, so after deserialization a fresh
		/// wrapper is made on the next access; hidden from property grids through Browsable(false).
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
		/// Text view over the entity: every getter returns string.Empty for a null column, and
		/// every setter treats null or empty input as a request to store null, so "" and null both
		/// round-trip to empty text.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			/// <summary>
			/// Holds the owning entity and forwards every read and write to its typed properties,
			/// so the typed setters' change notifications still fire.
			/// </summary>
			public esStrings(esDrawings entity)
			{
				this.entity = entity;
			}
			
	
			public System.String DrawingGUID
			{
				get
				{
					System.Guid? data = entity.DrawingGUID;
					// Convert.ToString on a boxed Guid gives its standard hyphenated form, which
					// the setter's Guid constructor accepts back.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0) 
						entity.DrawingGUID = null;
					else
						entity.DrawingGUID = new System.Guid(value);
				}
			}
			
			public System.String ProjectID
			{
				get
				{
					System.Guid? data = entity.ProjectID;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0) 
						entity.ProjectID = null;
					else
						entity.ProjectID = new System.Guid(value);
				}
			}
			
			public System.String DrawingName
			{
				get
				{
					System.String data = entity.DrawingName;
					// For string columns the conversion has no effect on the text; the only change
					// made is null becoming string.Empty.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0) 
						entity.DrawingName = null;
					else
						entity.DrawingName = System.Convert.ToString(value);
				}
			}
			
			public System.String DrawingShort
			{
				get
				{
					System.String data = entity.DrawingShort;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0) 
						entity.DrawingShort = null;
					else
						entity.DrawingShort = System.Convert.ToString(value);
				}
			}
			
			public System.String DrawingLong
			{
				get
				{
					System.String data = entity.DrawingLong;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0) 
						entity.DrawingLong = null;
					else
						entity.DrawingLong = System.Convert.ToString(value);
				}
			}
			
			public System.String CurrentRevision
			{
				get
				{
					System.String data = entity.CurrentRevision;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0) 
						entity.CurrentRevision = null;
					else
						entity.CurrentRevision = System.Convert.ToString(value);
				}
			}

            public System.String DrawingNumber
            {
                get
                {
                    System.String data = entity.DrawingNumber;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.DrawingNumber = null;
                    else
                        entity.DrawingNumber = System.Convert.ToString(value);
                }
            }
			
			public System.String Fscm
			{
				get
				{
					System.String data = entity.Fscm;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0) 
						entity.Fscm = null;
					else
						entity.Fscm = System.Convert.ToString(value);
				}
			}
			
			public System.String SheetPrefix
			{
				get
				{
					System.String data = entity.SheetPrefix;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0) 
						entity.SheetPrefix = null;
					else
						entity.SheetPrefix = System.Convert.ToString(value);
				}
			}
			
			public System.String DrawingPath
			{
				get
				{
					System.String data = entity.DrawingPath;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0) 
						entity.DrawingPath = null;
					else
						entity.DrawingPath = System.Convert.ToString(value);
				}
			}
			
			public System.String Locked
			{
				get
				{
					System.Boolean? data = entity.Locked;
					// A boxed Boolean converts to "True" or "False"; null gives an empty string
					// instead.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0) 
						entity.Locked = null;
					else
						entity.Locked = System.Convert.ToBoolean(value);
				}
			}
			
			public System.String LockedBy
			{
				get
				{
					System.String data = entity.LockedBy;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0) 
						entity.LockedBy = null;
					else
						entity.LockedBy = System.Convert.ToString(value);
				}
			}
			
			public System.String User1
			{
				get
				{
					System.String data = entity.User1;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0) 
						entity.User1 = null;
					else
						entity.User1 = System.Convert.ToString(value);
				}
			}
			
			public System.String User2
			{
				get
				{
					System.String data = entity.User2;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0) 
						entity.User2 = null;
					else
						entity.User2 = System.Convert.ToString(value);
				}
			}
			
			public System.String User3
			{
				get
				{
					System.String data = entity.User3;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0) 
						entity.User3 = null;
					else
						entity.User3 = System.Convert.ToString(value);
				}
			}
			
			public System.String User4
			{
				get
				{
					System.String data = entity.User4;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0) 
						entity.User4 = null;
					else
						entity.User4 = System.Convert.ToString(value);
				}
			}
			
			public System.String CheckedOut
			{
				get
				{
					System.Boolean? data = entity.CheckedOut;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0) 
						entity.CheckedOut = null;
					else
						entity.CheckedOut = System.Convert.ToBoolean(value);
				}
			}
			
			public System.String CheckedOutBy
			{
				get
				{
					System.String data = entity.CheckedOutBy;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0) 
						entity.CheckedOutBy = null;
					else
						entity.CheckedOutBy = System.Convert.ToString(value);
				}
			}
			
			public System.String ExpectedReturnDate
			{
				get
				{
					System.DateTime? data = entity.ExpectedReturnDate;
					// Formatting uses the current culture, so the same date can produce different
					// text on machines with different regional settings.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0) 
						entity.ExpectedReturnDate = null;
					else
						entity.ExpectedReturnDate = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String ExcludeFromProject
			{
				get
				{
					System.Boolean? data = entity.ExcludeFromProject;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0) 
						entity.ExcludeFromProject = null;
					else
						entity.ExcludeFromProject = System.Convert.ToBoolean(value);
				}
			}
			
			public System.String Status
			{
				get
				{
					System.String data = entity.Status;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0) 
						entity.Status = null;
					else
						entity.Status = System.Convert.ToString(value);
				}
			}
			
			public System.String CurrentOwner
			{
				get
				{
					System.String data = entity.CurrentOwner;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0) 
						entity.CurrentOwner = null;
					else
						entity.CurrentOwner = System.Convert.ToString(value);
				}
			}
			
			public System.String CreatedDate
			{
				get
				{
					System.DateTime? data = entity.CreatedDate;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0) 
						entity.CreatedDate = null;
					else
						entity.CreatedDate = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String ModifiedDate
			{
				get
				{
					System.DateTime? data = entity.ModifiedDate;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0) 
						entity.ModifiedDate = null;
					else
						entity.ModifiedDate = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0) 
						entity.CreatedOn = null;
					else
						entity.CreatedOn = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String ModifiedOn
			{
				get
				{
					System.DateTime? data = entity.ModifiedOn;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0) 
						entity.ModifiedOn = null;
					else
						entity.ModifiedOn = System.Convert.ToDateTime(value);
				}
			}

            public System.String RepGUID
            {
                get
                {
                    System.Guid? data = entity.RepGUID;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.RepGUID = null;
                    else
                        entity.RepGUID = new System.Guid(value);
                }
            }

			/// <summary>
			/// Set once by the constructor; each wrapper belongs to exactly one entity instance.
			/// </summary>
			private esDrawings entity;
		}

		[NonSerialized]
		private esStrings esstrings;
		#endregion
		
		#endregion
		
		#region IDynamicForQuery Members
		/// <summary>
		/// A subclass's GetDynamicQuery is expected to pass its query through here so that the
		/// loaded table comes back via OnQueryLoaded and the query runs on this entity's own
		/// connection.
		/// </summary>
		protected void InitQuery(esDrawingsQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
            query.es.Connection = ((IEntity)this).Connection;
		}
		#endregion

		#region OnQueryLoaded
		[DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// Fills the entity from the loaded table first; the row count is then checked on the
			// filled entity.
			bool retVal = this.PopulateEntity(table);
			// A primary key lookup should match at most one row; when a query returns two or more,
			// the exception is thrown after population, so the entity may already hold that data
			// when the caller sees the error.
			if(this.RowCount > 1)
            {
                throw new Exception("esDrawings can only hold one record of data");
			}

			return retVal;
		}
		#endregion
	}
}
