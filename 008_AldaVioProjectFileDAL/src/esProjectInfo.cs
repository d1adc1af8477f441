/*
 * Represents a single project-info record on top of EntitySpaces' esEntity. Typed nullable
 * properties read and write named columns of the entity's current row, and each write that the
 * base setter reports as successful raises PropertyChanged. Loading by primary key goes either
 * through a dynamic query or through a stored procedure, chosen from the connection's access type
 * or by the caller. For the dynamic path, a derived class supplies the query through
 * GetDynamicQuery and prepares it with InitQuery, and OnQueryLoaded rejects results with more than
 * one row. The nested esStrings view, reached through the lazily created str property, exposes
 * each mapped property as text and parses text back on write; SetProperty relies on it for string
 * and null input.
 */
using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Abstract base for one record: OnQueryLoaded throws once more than one row is held. The event
	/// subscribers and the cached esStrings wrapper are marked NonSerialized, so they do not travel
	/// with a serialized entity.
	/// </summary>
	[Serializable]
	public abstract class esProjectInfo : esEntity, System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// This base version returns null, and LoadByPrimaryKeyDynamic calls Where on the result
		/// without a check. The dynamic load path therefore depends on a derived class overriding
		/// this to return a real query, normally one passed through InitQuery.
		/// </summary>
		protected virtual esProjectInfoQuery GetDynamicQuery()
		{
			return null;
		}

		public esProjectInfo()
		{
		}

		public esProjectInfo(DataRow row) : base(row)
		{
		}
	
	
		/// <summary>
		/// Chooses the loader from the access type configured on the entity's own connection.
		/// DynamicSQL builds a query, and every other access type falls through to the stored
		/// procedure. The result is whatever the chosen loader returns.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid proejctInfoGUID)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(proejctInfoGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(proejctInfoGUID);
		}
	
		/// <summary>
		/// Same dispatch, but the caller's access type overrides the connection's setting. For
		/// example, passing DynamicSQL on a connection configured for stored procedures still
		/// builds a dynamic query.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid proejctInfoGUID)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(proejctInfoGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(proejctInfoGUID);
		}
		
		/// <summary>
		/// Filters the query on the key column and lets the query load itself. Rows reach this
		/// entity through the load delegate that InitQuery installs, so a key matching several rows
		/// ends in OnQueryLoaded's exception.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid proejctInfoGUID)
		{
			esProjectInfoQuery query = this.GetDynamicQuery();
			// The == here is applied to a query column and yields the condition handed to Where,
			// not a Boolean test evaluated in C#.
			query.Where(query.ProejctInfoGUID == proejctInfoGUID);
			
			return query.Load();
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid proejctInfoGUID)
		{
			// The parameter name has to match the name the stored procedure declares; it uses the
			// same spelling as the key property.
			esParameters parms = new esParameters();
			parms.Add("ProejctInfoGUID", proejctInfoGUID);
			// The procedure name comes from the entity's es.spLoadByPrimaryKey setting rather than
			// being written here.
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#region INotifyPropertyChanged Members

		/// <summary>
		/// Kept out of serialization so that subscribers are not carried along. A deserialized
		/// entity starts with no handlers until code subscribes again.
		/// </summary>
		[NonSerialized]
		private System.ComponentModel.PropertyChangedEventHandler propertyChanged;
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized on an instance accessor locks on the entity itself. Concurrent add and
			// remove calls therefore cannot lose a handler in the delegate combine.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.propertyChanged += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this.propertyChanged -= value;
			}
		}
		
		/// <summary>
		/// Helper for derived classes. The property setters in this class raise the event inline
		/// instead of calling it, and with no subscribers it does nothing.
		/// </summary>
		protected void OnPropertyChanged(string propertyName)
		{
			if (this.propertyChanged != null)
			{
				this.propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
		
		/// <summary>
		/// Applies each entry through SetProperty in the dictionary's enumeration order. Keys are
		/// cast to string, so a non-string key throws InvalidCastException. An entry that throws
		/// stops the loop and leaves the earlier entries already applied.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
            foreach (string propertyName in values.Keys)
            {
                this.SetProperty(propertyName, values[propertyName]);
            }
        }

		public override void SetProperty(string name, object value)
		{
			// Makes sure a row exists before writing, so SetProperty on a freshly constructed
			// entity first calls AddNew.
			if (this.Row == null) this.AddNew();
		
		    // The lookup is by property name, not column name. A match routes the value through
		    // the string or typed setters below, and a miss falls back to the raw columns of the
		    // row's table.
		    esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
		    
            if (col != null)
            {
                // Null and string values go through the str wrappers, which store null for null or
                // empty text and parse anything else. For example, SetProperty("IsSticky", "true")
                // ends in Convert.ToBoolean and stores true, and SetProperty("DateCreated", null)
                // stores null.
                if ((value == null || value.GetType().ToString() == "System.String"))
            	{
                	// A property name with no case here is skipped silently, even though the
                	// metadata lookup succeeded.
                	switch (name)
                	{
						case "Name": this.str.Name = (string)value; break;								
						case "Description": this.str.Description = (string)value; break;								
						case "CurrentProjectRevision": this.str.CurrentProjectRevision = (string)value; break;								
						case "DateCreated": this.str.DateCreated = (string)value; break;								
						case "DateModified": this.str.DateModified = (string)value; break;								
						case "LastModifiedBy": this.str.LastModifiedBy = (string)value; break;								
						case "TotalEditTime": this.str.TotalEditTime = (string)value; break;								
						case "IsSticky": this.str.IsSticky = (string)value; break;								
						case "CheckedOut": this.str.CheckedOut = (string)value; break;								
						case "CheckedOutBy": this.str.CheckedOutBy = (string)value; break;								
						case "ExpectedReturnDate": this.str.ExpectedReturnDate = (string)value; break;								
						case "Creator": this.str.Creator = (string)value; break;								
						case "Dirty": this.str.Dirty = (string)value; break;								
						case "User1": this.str.User1 = (string)value; break;								
						case "User2": this.str.User2 = (string)value; break;								
						case "User3": this.str.User3 = (string)value; break;								
						case "ProejctInfoGUID": this.str.ProejctInfoGUID = (string)value; break;								
						case "User4": this.str.User4 = (string)value; break;								
						case "User5": this.str.User5 = (string)value; break;								
						case "ProjectLeadPerson": this.str.ProjectLeadPerson = (string)value; break;								
						case "CreatedOn": this.str.CreatedOn = (string)value; break;								
						case "ModifiedOn": this.str.ModifiedOn = (string)value; break;								
						case "RepGUID": this.str.RepGUID = (string)value; break;
                	}
            	}
                else
                {
                	// Non-string values are taken only for the DateTime, Boolean and Guid
                	// properties, and only when the runtime type name matches exactly. An int
                	// passed for "IsSticky", or any non-string value for a text property such as
                	// "Name", reaches default and is dropped without error. A boxed nullable
                	// arrives as its underlying type, so a DateTime? value matches
                	// "System.DateTime".
                	switch (name)
                	{
						case "DateCreated":						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.DateCreated = (System.DateTime?)value;
							break;
						case "DateModified":						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.DateModified = (System.DateTime?)value;
							break;
						case "IsSticky":						
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.IsSticky = (System.Boolean?)value;
							break;
						case "CheckedOut":						
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.CheckedOut = (System.Boolean?)value;
							break;
						case "ExpectedReturnDate":						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.ExpectedReturnDate = (System.DateTime?)value;
							break;
						case "Dirty":						
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.Dirty = (System.Boolean?)value;
							break;
						case "ProejctInfoGUID":						
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.ProejctInfoGUID = (System.Guid?)value;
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
    			this.Row[name] = value;
            }
            else
            {
    			// Neither the metadata nor the table knows the name, so the call fails. Names are
    			// matched exactly as passed.
    			throw new Exception("SetProperty Error: '" + name + "' not found");
            }
		}
		
		/// <summary>
		/// Maps to ProjectInfo.Name
		/// </summary>
		virtual public System.String Name
		{
			// Each property below follows this pattern. The getter reads through the base accessor
			// for its column type, keyed by column name, and the setter raises PropertyChanged
			// with the property name only when the base setter returns true.
			get
			{
				return base.GetSystemString("Name");
			}
			
			set
			{
				if(base.SetSystemString("Name", value))
				{
					if (this.propertyChanged != null)
					{
						this.propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Name"));
					}
				}
			}
		}
		
		/// <summary>
		/// Maps to ProjectInfo.Description
		/// </summary>
		virtual public System.String Description
		{
			get
			{
				return base.GetSystemString("Description");
			}
			
			set
			{
				if(base.SetSystemString("Description", value))
				{
					if (this.propertyChanged != null)
					{
						this.propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Description"));
					}
				}
			}
		}
		
		/// <summary>
		/// Maps to ProjectInfo.CurrentProjectRevision
		/// </summary>
		virtual public System.String CurrentProjectRevision
		{
			get
			{
				return base.GetSystemString("CurrentProjectRevision");
			}
			
			set
			{
				if(base.SetSystemString("CurrentProjectRevision", value))
				{
					if (this.propertyChanged != null)
					{
						this.propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("CurrentProjectRevision"));
					}
				}
			}
		}
		
		/// <summary>
		/// Maps to ProjectInfo.DateCreated
		/// </summary>
		virtual public System.DateTime? DateCreated
		{
			get
			{
				// DateTime, Boolean and Guid properties are nullable, which lets the esStrings
				// setters store null when they are given empty text.
				return base.GetSystemDateTime("DateCreated");
			}
			
			set
			{
				if(base.SetSystemDateTime("DateCreated", value))
				{
					if (this.propertyChanged != null)
					{
						this.propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("DateCreated"));
					}
				}
			}
		}
		
		/// <summary>
		/// Maps to ProjectInfo.DateModified
		/// </summary>
		virtual public System.DateTime? DateModified
		{
			get
			{
				return base.GetSystemDateTime("DateModified");
			}
			
			set
			{
				if(base.SetSystemDateTime("DateModified", value))
				{
					if (this.propertyChanged != null)
					{
						this.propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("DateModified"));
					}
				}
			}
		}
		
		/// <summary>
		/// Maps to ProjectInfo.LastModifiedBy
		/// </summary>
		virtual public System.String LastModifiedBy
		{
			get
			{
				return base.GetSystemString("LastModifiedBy");
			}
			
			set
			{
				if(base.SetSystemString("LastModifiedBy", value))
				{
					if (this.propertyChanged != null)
					{
						this.propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("LastModifiedBy"));
					}
				}
			}
		}
		
		/// <summary>
		/// Maps to ProjectInfo.TotalEditTime
		/// </summary>
		virtual public System.String TotalEditTime
		{
			get
			{
				return base.GetSystemString("TotalEditTime");
			}
			
			set
			{
				if(base.SetSystemString("TotalEditTime", value))
				{
					if (this.propertyChanged != null)
					{
						this.propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("TotalEditTime"));
					}
				}
			}
		}
		
		/// <summary>
		/// Maps to ProjectInfo.IsSticky
		/// </summary>
		virtual public System.Boolean? IsSticky
		{
			get
			{
				return base.GetSystemBoolean("IsSticky");
			}
			
			set
			{
				if(base.SetSystemBoolean("IsSticky", value))
				{
					if (this.propertyChanged != null)
					{
						this.propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("IsSticky"));
					}
				}
			}
		}
		
		/// <summary>
		/// Maps to ProjectInfo.CheckedOut
		/// </summary>
		virtual public System.Boolean? CheckedOut
		{
			get
			{
				return base.GetSystemBoolean("CheckedOut");
			}
			
			set
			{
				if(base.SetSystemBoolean("CheckedOut", value))
				{
					if (this.propertyChanged != null)
					{
						this.propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("CheckedOut"));
					}
				}
			}
		}
		
		/// <summary>
		/// Maps to ProjectInfo.CheckedOutBy
		/// </summary>
		virtual public System.String CheckedOutBy
		{
			get
			{
				return base.GetSystemString("CheckedOutBy");
			}
			
			set
			{
				if(base.SetSystemString("CheckedOutBy", value))
				{
					if (this.propertyChanged != null)
					{
						this.propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("CheckedOutBy"));
					}
				}
			}
		}
		
		/// <summary>
		/// Maps to ProjectInfo.ExpectedReturnDate
		/// </summary>
		virtual public System.DateTime? ExpectedReturnDate
		{
			get
			{
				return base.GetSystemDateTime("ExpectedReturnDate");
			}
			
			set
			{
				if(base.SetSystemDateTime("ExpectedReturnDate", value))
				{
					if (this.propertyChanged != null)
					{
						this.propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("ExpectedReturnDate"));
					}
				}
			}
		}
		
		/// <summary>
		/// Maps to ProjectInfo.Creator
		/// </summary>
		virtual public System.String Creator
		{
			get
			{
				return base.GetSystemString("Creator");
			}
			
			set
			{
				if(base.SetSystemString("Creator", value))
				{
					if (this.propertyChanged != null)
					{
						this.propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Creator"));
					}
				}
			}
		}
		
		/// <summary>
		/// Maps to ProjectInfo.Dirty
		/// </summary>
		virtual public System.Boolean? Dirty
		{
			get
			{
				return base.GetSystemBoolean("Dirty");
			}
			
			set
			{
				if(base.SetSystemBoolean("Dirty", value))
				{
					if (this.propertyChanged != null)
					{
						this.propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Dirty"));
					}
				}
			}
		}
		
		/// <summary>
		/// Maps to ProjectInfo.User1
		/// </summary>
		virtual public System.String User1
		{
			get
			{
				return base.GetSystemString("User1");
			}
			
			set
			{
				if(base.SetSystemString("User1", value))
				{
					if (this.propertyChanged != null)
					{
						this.propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("User1"));
					}
				}
			}
		}
		
		/// <summary>
		/// Maps to ProjectInfo.User2
		/// </summary>
		virtual public System.String User2
		{
			get
			{
				return base.GetSystemString("User2");
			}
			
			set
			{
				if(base.SetSystemString("User2", value))
				{
					if (this.propertyChanged != null)
					{
						this.propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("User2"));
					}
				}
			}
		}
		
		/// <summary>
		/// Maps to ProjectInfo.User3
		/// </summary>
		virtual public System.String User3
		{
			get
			{
				return base.GetSystemString("User3");
			}
			
			set
			{
				if(base.SetSystemString("User3", value))
				{
					if (this.propertyChanged != null)
					{
						this.propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("User3"));
					}
				}
			}
		}
		
		/// <summary>
		/// Maps to ProjectInfo.ProejctInfoGUID
		/// </summary>
		virtual public System.Guid? ProejctInfoGUID
		{
			// This is the value LoadByPrimaryKey matches on. The stored procedure parameter and
			// the dynamic filter use the same spelling.
			get
			{
				return base.GetSystemGuid("ProejctInfoGUID");
			}
			
			set
			{
				if(base.SetSystemGuid("ProejctInfoGUID", value))
				{
					if (this.propertyChanged != null)
					{
						this.propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("ProejctInfoGUID"));
					}
				}
			}
		}
		
		/// <summary>
		/// Maps to ProjectInfo.User4
		/// </summary>
		virtual public System.String User4
		{
			get
			{
				return base.GetSystemString("User4");
			}
			
			set
			{
				if(base.SetSystemString("User4", value))
				{
					if (this.propertyChanged != null)
					{
						this.propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("User4"));
					}
				}
			}
		}
		
		/// <summary>
		/// Maps to ProjectInfo.user5
		/// </summary>
		virtual public System.String User5
		{
			// The base accessors use the column name "user5" in lower case, while the event and
			// SetProperty use the property name "User5". Each string has its own consumer, so keep
			// the two spellings apart when editing.
			get
			{
				return base.GetSystemString("user5");
			}
			
			set
			{
				if(base.SetSystemString("user5", value))
				{
					if (this.propertyChanged != null)
					{
						this.propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("User5"));
					}
				}
			}
		}
		
		/// <summary>
		/// Maps to ProjectInfo.ProjectLeadPerson
		/// </summary>
		virtual public System.String ProjectLeadPerson
		{
			get
			{
				return base.GetSystemString("ProjectLeadPerson");
			}
			
			set
			{
				if(base.SetSystemString("ProjectLeadPerson", value))
				{
					if (this.propertyChanged != null)
					{
						this.propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("ProjectLeadPerson"));
					}
				}
			}
		}
		
		/// <summary>
		/// Maps to ProjectInfo.CreatedOn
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
					if (this.propertyChanged != null)
					{
						this.propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("CreatedOn"));
					}
				}
			}
		}
		
		/// <summary>
		/// Maps to ProjectInfo.ModifiedOn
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
					if (this.propertyChanged != null)
					{
						this.propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("ModifiedOn"));
					}
				}
			}
		}
		
		/// <summary>
		/// Maps to ProjectInfo.RepGUID
		/// </summary>
		virtual public System.Guid? RepGUID
		{
			get
			{
				return base.GetSystemGuid("RepGUID");
			}
			
			set
			{
				if(base.SetSystemGuid("RepGUID", value))
				{
					if (this.propertyChanged != null)
					{
						this.propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("RepGUID"));
					}
				}
			}
		}
		
		/// <summary>
		/// Access the strongly named esStrings object.
		/// 
        /// Note: This is a strictly optional extra for the EntitySpaces
        /// framework.  Use it as a quick way to access a string value
        /// of a column without having to do any type conversions.
		/// </summary>
		[System.ComponentModel.Browsable(false )]
		public esStrings str
		{
			// Created on first access and cached in esstrings. Because that field is not
			// serialized, a deserialized entity builds a new wrapper on its next access.
			get
			{
				if(esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}

        #region String Properties

        /// <summary>
        /// Text view over the entity. It holds only the entity reference and no values of its own,
        /// so reads always reflect the entity's current data. Getters return an empty string for
        /// null and ToString otherwise, and setters turn null or empty text into null before
        /// assigning the typed property, which raises the usual change event.
        /// </summary>
        [Serializable]
		public sealed class esStrings
		{
			public esStrings(esProjectInfo entity)
			{
				this.entity = entity;
			}
			
			
			public System.String Name
			{
				get
				{
					System.String data = entity.Name;
					// Callers of this view never receive null, because a null column becomes
					// String.Empty.
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					// Null and empty text are both stored as null, so an empty string cannot be
					// saved through this view. Writing "" and reading back still returns "",
					// because the null comes back as String.Empty.
					if(value == null || value.Length == 0) 
                        entity.Name = null;
					else
                        entity.Name = Convert.ToString(value);
				}
			}
			
			public System.String Description
			{
				get
				{
					System.String data = entity.Description;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0) 
                        entity.Description = null;
					else
                        entity.Description = Convert.ToString(value);
				}
			}
			
			public System.String CurrentProjectRevision
			{
				get
				{
					System.String data = entity.CurrentProjectRevision;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0) 
                        entity.CurrentProjectRevision = null;
					else
                        entity.CurrentProjectRevision = Convert.ToString(value);
				}
			}
			
			public System.String DateCreated
			{
				get
				{
					System.DateTime? data = entity.DateCreated;
					// DateTime.ToString and Convert.ToDateTime both use the current culture. A
					// value therefore round-trips within one culture, but text produced under
					// another culture may parse to a different date or throw FormatException.
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0) 
                        entity.DateCreated = null;
					else
                        entity.DateCreated = Convert.ToDateTime(value);
				}
			}
			
			public System.String DateModified
			{
				get
				{
					System.DateTime? data = entity.DateModified;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0) 
                        entity.DateModified = null;
					else
                        entity.DateModified = Convert.ToDateTime(value);
				}
			}
			
			public System.String LastModifiedBy
			{
				get
				{
					System.String data = entity.LastModifiedBy;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0) 
                        entity.LastModifiedBy = null;
					else
                        entity.LastModifiedBy = Convert.ToString(value);
				}
			}
			
			public System.String TotalEditTime
			{
				get
				{
					System.String data = entity.TotalEditTime;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0) 
                        entity.TotalEditTime = null;
					else
                        entity.TotalEditTime = Convert.ToString(value);
				}
			}
			
			public System.String IsSticky
			{
				get
				{
					System.Boolean? data = entity.IsSticky;
					// Booleans print as "True" or "False". The setter's Convert.ToBoolean accepts
					// those words in any case, with surrounding whitespace, and throws
					// FormatException for text such as "1" or "yes".
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0) 
                        entity.IsSticky = null;
					else
                        entity.IsSticky = Convert.ToBoolean(value);
				}
			}
			
			public System.String CheckedOut
			{
				get
				{
					System.Boolean? data = entity.CheckedOut;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0) 
                        entity.CheckedOut = null;
					else
                        entity.CheckedOut = Convert.ToBoolean(value);
				}
			}
			
			public System.String CheckedOutBy
			{
				get
				{
					System.String data = entity.CheckedOutBy;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0) 
                        entity.CheckedOutBy = null;
					else
                        entity.CheckedOutBy = Convert.ToString(value);
				}
			}
			
			public System.String ExpectedReturnDate
			{
				get
				{
					System.DateTime? data = entity.ExpectedReturnDate;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0) 
                        entity.ExpectedReturnDate = null;
					else
                        entity.ExpectedReturnDate = Convert.ToDateTime(value);
				}
			}
			
			public System.String Creator
			{
				get
				{
					System.String data = entity.Creator;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0) 
                        entity.Creator = null;
					else
                        entity.Creator = Convert.ToString(value);
				}
			}
			
			public System.String Dirty
			{
				get
				{
					System.Boolean? data = entity.Dirty;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0) 
                        entity.Dirty = null;
					else
                        entity.Dirty = Convert.ToBoolean(value);
				}
			}
			
			public System.String User1
			{
				get
				{
					System.String data = entity.User1;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0) 
                        entity.User1 = null;
					else
                        entity.User1 = Convert.ToString(value);
				}
			}
			
			public System.String User2
			{
				get
				{
					System.String data = entity.User2;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0) 
                        entity.User2 = null;
					else
                        entity.User2 = Convert.ToString(value);
				}
			}
			
			public System.String User3
			{
				get
				{
					System.String data = entity.User3;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0) 
                        entity.User3 = null;
					else
                        entity.User3 = Convert.ToString(value);
				}
			}
			
			public System.String ProejctInfoGUID
			{
				get
				{
					System.Guid? data = entity.ProejctInfoGUID;
					// A Guid prints in the default hyphenated form of 32 hex digits. The setter's
					// Guid constructor accepts that form and the other standard layouts, and
					// throws FormatException on anything else.
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0) 
                        entity.ProejctInfoGUID = null;
					else
                        entity.ProejctInfoGUID = new Guid(value);
				}
			}
			
			public System.String User4
			{
				get
				{
					System.String data = entity.User4;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0) 
                        entity.User4 = null;
					else
                        entity.User4 = Convert.ToString(value);
				}
			}
			
			public System.String User5
			{
				get
				{
					System.String data = entity.User5;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0) 
                        entity.User5 = null;
					else
                        entity.User5 = Convert.ToString(value);
				}
			}
			
			public System.String ProjectLeadPerson
			{
				get
				{
					System.String data = entity.ProjectLeadPerson;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0) 
                        entity.ProjectLeadPerson = null;
					else
                        entity.ProjectLeadPerson = Convert.ToString(value);
				}
			}
			
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0) 
                        entity.CreatedOn = null;
					else
                        entity.CreatedOn = Convert.ToDateTime(value);
				}
			}
			
			public System.String ModifiedOn
			{
				get
				{
					System.DateTime? data = entity.ModifiedOn;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0) 
                        entity.ModifiedOn = null;
					else
                        entity.ModifiedOn = Convert.ToDateTime(value);
				}
			}
			
			public System.String RepGUID
			{
				get
				{
					System.Guid? data = entity.RepGUID;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					// Same parsing as ProejctInfoGUID: empty text clears the value, and malformed
					// text throws before anything is assigned.
					if(value == null || value.Length == 0) 
                        entity.RepGUID = null;
					else
                        entity.RepGUID = new Guid(value);
				}
			}
			

			/// <summary>
			/// Set once in the constructor; every member of the wrapper delegates to this entity.
			/// </summary>
			private esProjectInfo entity;
		}	
		#endregion
	
		/// <summary>
		/// Prepares a query to load into this entity. It makes OnQueryLoaded the query's load
		/// delegate and gives the query this entity's connection, so dynamic loads use the same
		/// connection that the stored procedure path and the access type check use.
		/// </summary>
		protected void InitQuery(esProjectInfoQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			// The connection is read through the explicit IEntity interface, so the cast is needed
			// to reach it.
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The result is populated before the count is checked. When a query returns two rows,
			// both are already loaded into the entity when RowCount reaches 2 and the exception is
			// thrown. Zero or one row returns PopulateEntity's result without throwing.
			bool retVal = this.PopulateEntity(table);
			
			if(this.RowCount > 1)
			{
				throw new Exception("esProjectInfo can only hold one record of data");
			}
			
			return retVal;
		}
		
		/// <summary>
		/// Backing field for str. It is null after construction and after deserialization, and the
		/// getter fills it on demand.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings = null;
	}
}
