/*
 * esCircuits is the abstract base for a circuit entity. It exposes each column as a typed,
 * nullable property over the entity's row and raises PropertyChanged when a base setter reports a
 * change. Loading by primary key goes through dynamic SQL, using the query a subclass returns from
 * GetDynamicQuery, or through the stored procedure named by es.spLoadByPrimaryKey. InitQuery
 * points a query's results at OnQueryLoaded, which fills the entity and rejects more than one row.
 * SetProperty and SetProperties set columns by name and send text values through the nested
 * esStrings, which converts between text and the typed properties.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esCircuits : esEntity, INotifyPropertyChanged
	{		
		#region Dynamic Query Delegate Work
				
			/// <summary>
			/// Dynamic-SQL loading calls Where on this result, so it works only when a subclass
			/// returns a real query; Circuits does.
			/// </summary>
			virtual protected esCircuitsQuery GetDynamicQuery()
			{
				// Override this Method to Create a Typed Dynamic Query
				return null;
			}
			
				
		#endregion

		public esCircuits()
		{

		}

		public esCircuits(DataRow row)
			: base(row)
		{

		}
		
		#region Load By Primary Key

		/// <summary>
		/// The connection's SqlAccessType decides the path; any value other than DynamicSQL uses
		/// the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid cktGUID)
		{			
			if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(cktGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(cktGUID);
		}

		/// <summary>
		/// Same as the overload above, except the caller chooses the access path instead of the
		/// connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid cktGUID)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(cktGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(cktGUID);
		}

        /// <summary>
        /// The query's load delegate is set by InitQuery in the subclass, so the rows reach
        /// OnQueryLoaded.
        /// </summary>
        private bool LoadByPrimaryKeyDynamic(System.Guid cktGUID)
		{
            esCircuitsQuery query = this.GetDynamicQuery();
            query.Where(query.CktGUID == cktGUID);
			return query.Load();
		}

        /// <summary>
        /// The key goes in as a parameter named CktGUID to the procedure named by
        /// es.spLoadByPrimaryKey.
        /// </summary>
        private bool LoadByPrimaryKeyStoredProcedure(System.Guid cktGUID)
        {
            esParameters parms = new esParameters();
            parms.Add("CktGUID", cktGUID);
			
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
		#endregion
		
		#region PropertyChanged
		
		/// <summary>
		/// Marked NonSerialized, so a deserialized entity starts with no subscribers.
		/// </summary>
		[NonSerialized]
		private PropertyChangedEventHandler propertyChanged;
		
		public event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized add and remove lock on the instance, so concurrent subscribers do not
			// lose each other's handlers.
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
		/// Raises the event only when at least one handler is attached.
		/// </summary>
		protected void OnPropertyChanged(string propertyName)
		{
			if(propertyChanged != null)
			{
				this.propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		#endregion
		
		#region SetProperty Overloaded
		
		/// <summary>
		/// Each key is applied in the dictionary's enumeration order. An unknown name throws
		/// partway through and leaves the earlier values already set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// A row is created first if none exists. A known column given null or a string is routed
		/// through str, so the text is parsed. For example, "CreatedOn" given a date string goes
		/// through Convert.ToDateTime. Typed values are applied only to CktGUID, CreatedOn,
		/// ModifiedOn and RepGUID, and only when the runtime type name matches exactly. A
		/// non-string value for a text column is ignored.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Row == null) this.AddNew();
			
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			
            if (col != null)
			{
				// The check compares the full runtime type name, so only an actual System.String
				// counts as text.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
                        case "CktGUID": this.str.CktGUID = (string)value; break;						
                        case "CktNO": this.str.CktNO = (string)value; break;						
                        case "CktSrc": this.str.CktSrc = (string)value; break;						
                        case "CktDst": this.str.CktDst = (string)value; break;						
                        case "CktDescription": this.str.CktDescription = (string)value; break;						
                        case "IPAddress": this.str.IPAddress = (string)value; break;						
                        case "SubNetMask": this.str.SubNetMask = (string)value; break;						
                        case "CktSrcLocation": this.str.CktSrcLocation = (string)value; break;						
                        case "CktDstLocation": this.str.CktDstLocation = (string)value; break;						
                        case "CreatedOn": this.str.CreatedOn = (string)value; break;						
                        case "ModifiedOn": this.str.ModifiedOn = (string)value; break;						
                        case "RepGUID": this.str.RepGUID = (string)value; break;
					}
				}
				else
				{
					switch (name)
					{
						case "CktGUID":
					
							if (value == null || value.GetType().ToString() == "System.Guid")  
								this.CktGUID = (System.Nullable<System.Guid>)value;							
							break;
						case "CreatedOn":
					
							if (value == null || value.GetType().ToString() == "System.DateTime")  
								this.CreatedOn = (System.Nullable<System.DateTime>)value;							
							break;
						case "ModifiedOn":
					
							if (value == null || value.GetType().ToString() == "System.DateTime")  
								this.ModifiedOn = (System.Nullable<System.DateTime>)value;							
							break;
						case "RepGUID":
					
							if (value == null || value.GetType().ToString() == "System.Guid")  
								this.RepGUID = (System.Nullable<System.Guid>)value;							
							break;						
						default:
							break;
					}
				}
			}
            else if (this.Row.Table.Columns.Contains(name))
			{
				// Names missing from the metadata but present in the row's table are written raw,
				// with no type conversion and no PropertyChanged.
				this.Row[name] = value;
			}
			else
			{
				// A name found in neither the metadata nor the row's table is rejected.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion
		
		#region Query Logic
		/// <summary>
		/// This must run before a query loads; it makes the results fill this entity and makes the
		/// query use the entity's connection.
		/// </summary>
		protected void InitQuery(esCircuitsQuery query)
        {
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The entity is filled first, and then a result with more than one row throws, so a
			// query meant for this entity must match at most one record.
			bool val = this.PopulateEntity(table);
			
			if (this.RowCount > 1)
			{
				throw new Exception("esCircuits can only hold one record of data");
			}
			
			return val;
		}
		#endregion

		#region Convenience esProperties
				
		/// <summary>
		/// Each property setter below raises PropertyChanged with its own name only when the base
		/// Set call returns true.
		/// </summary>
		public virtual System.Nullable<System.Guid> CktGUID
		{
			get { return base.GetSystemGuid("CktGUID"); }
			set { if(base.SetSystemGuid("CktGUID", value)) if(propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("CktGUID")); } }
		}
				
		public virtual System.String CktNO
		{
			get { return base.GetSystemString("CktNO"); }
			set { if(base.SetSystemString("CktNO", value)) if(propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("CktNO")); } }
		}
				
		public virtual System.String CktSrc
		{
			get { return base.GetSystemString("CktSrc"); }
			set { if(base.SetSystemString("CktSrc", value)) if(propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("CktSrc")); } }
		}
				
		public virtual System.String CktDst
		{
			get { return base.GetSystemString("CktDst"); }
			set { if(base.SetSystemString("CktDst", value)) if(propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("CktDst")); } }
		}
				
		public virtual System.String CktDescription
		{
			get { return base.GetSystemString("CktDescription"); }
			set { if(base.SetSystemString("CktDescription", value)) if(propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("CktDescription")); } }
		}
				
		public virtual System.String IPAddress
		{
			get { return base.GetSystemString("IPAddress"); }
			set { if(base.SetSystemString("IPAddress", value)) if(propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("IPAddress")); } }
		}
				
		public virtual System.String SubNetMask
		{
			get { return base.GetSystemString("SubNetMask"); }
			set { if(base.SetSystemString("SubNetMask", value)) if(propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("SubNetMask")); } }
		}
				
		public virtual System.String CktSrcLocation
		{
			get { return base.GetSystemString("CktSrcLocation"); }
			set { if(base.SetSystemString("CktSrcLocation", value)) if(propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("CktSrcLocation")); } }
		}
				
		public virtual System.String CktDstLocation
		{
			get { return base.GetSystemString("CktDstLocation"); }
			set { if(base.SetSystemString("CktDstLocation", value)) if(propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("CktDstLocation")); } }
		}
				
		public virtual System.Nullable<System.DateTime> CreatedOn
		{
			get { return base.GetSystemDateTime("CreatedOn"); }
			set { if(base.SetSystemDateTime("CreatedOn", value)) if(propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("CreatedOn")); } }
		}
				
		public virtual System.Nullable<System.DateTime> ModifiedOn
		{
			get { return base.GetSystemDateTime("ModifiedOn"); }
			set { if(base.SetSystemDateTime("ModifiedOn", value)) if(propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("ModifiedOn")); } }
		}
				
		public virtual System.Nullable<System.Guid> RepGUID
		{
			get { return base.GetSystemGuid("RepGUID"); }
			set { if(base.SetSystemGuid("RepGUID", value)) if(propertyChanged != null) { propertyChanged(this, new PropertyChangedEventArgs("RepGUID")); } }
		}
		#endregion

		#region String Properties

		/// <summary>
		/// Created on first use and not serialized, so a deserialized entity builds a new one.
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

		[System.NonSerialized] 
		private esStrings esstrings = null;
		
		/// <summary>
		/// Getters turn null into an empty string, and setters turn null or empty text into null.
		/// For example, setting CktNO to "" stores null and reading it back gives "", so empty and
		/// null cannot be told apart.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esCircuits entity) 
			{
				this.entity = entity;
			}

			public System.String CktGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.CktGUID;
					return (data == null ? String.Empty : Convert.ToString(data));
				}

				set
				{
					// Non-empty text must parse as a GUID, or new Guid throws a FormatException
					// before the entity changes.
					entity.CktGUID = (value == null || value.Length == 0) ? (System.Nullable<System.Guid>)null : new Nullable<System.Guid>(new System.Guid(value));
				}
			}

			public System.String CktNO
			{
				get
				{
					System.String data = entity.CktNO;
					return (data == null ? String.Empty : Convert.ToString(data));
				}

				set
				{
					entity.CktNO = (value == null || value.Length == 0) ? (System.String)null : Convert.ToString(value);
				}
			}

			public System.String CktSrc
			{
				get
				{
					System.String data = entity.CktSrc;
					return (data == null ? String.Empty : Convert.ToString(data));
				}

				set
				{
					entity.CktSrc = (value == null || value.Length == 0) ? (System.String)null : Convert.ToString(value);
				}
			}

			public System.String CktDst
			{
				get
				{
					System.String data = entity.CktDst;
					return (data == null ? String.Empty : Convert.ToString(data));
				}

				set
				{
					entity.CktDst = (value == null || value.Length == 0) ? (System.String)null : Convert.ToString(value);
				}
			}

			public System.String CktDescription
			{
				get
				{
					System.String data = entity.CktDescription;
					return (data == null ? String.Empty : Convert.ToString(data));
				}

				set
				{
					entity.CktDescription = (value == null || value.Length == 0) ? (System.String)null : Convert.ToString(value);
				}
			}

			public System.String IPAddress
			{
				get
				{
					System.String data = entity.IPAddress;
					return (data == null ? String.Empty : Convert.ToString(data));
				}

				set
				{
					entity.IPAddress = (value == null || value.Length == 0) ? (System.String)null : Convert.ToString(value);
				}
			}

			public System.String SubNetMask
			{
				get
				{
					System.String data = entity.SubNetMask;
					return (data == null ? String.Empty : Convert.ToString(data));
				}

				set
				{
					entity.SubNetMask = (value == null || value.Length == 0) ? (System.String)null : Convert.ToString(value);
				}
			}

			public System.String CktSrcLocation
			{
				get
				{
					System.String data = entity.CktSrcLocation;
					return (data == null ? String.Empty : Convert.ToString(data));
				}

				set
				{
					entity.CktSrcLocation = (value == null || value.Length == 0) ? (System.String)null : Convert.ToString(value);
				}
			}

			public System.String CktDstLocation
			{
				get
				{
					System.String data = entity.CktDstLocation;
					return (data == null ? String.Empty : Convert.ToString(data));
				}

				set
				{
					entity.CktDstLocation = (value == null || value.Length == 0) ? (System.String)null : Convert.ToString(value);
				}
			}

			public System.String CreatedOn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.CreatedOn;
					return (data == null ? String.Empty : Convert.ToString(data));
				}

				set
				{
					// Both Convert.ToDateTime here and Convert.ToString in the getter use the
					// current culture, so text round-trips only under the same culture.
					entity.CreatedOn = (value == null || value.Length == 0) ? (System.Nullable<System.DateTime>)null : new Nullable<System.DateTime>(Convert.ToDateTime(value));
				}
			}

			public System.String ModifiedOn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.ModifiedOn;
					return (data == null ? String.Empty : Convert.ToString(data));
				}

				set
				{
					entity.ModifiedOn = (value == null || value.Length == 0) ? (System.Nullable<System.DateTime>)null : new Nullable<System.DateTime>(Convert.ToDateTime(value));
				}
			}

			public System.String RepGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.RepGUID;
					return (data == null ? String.Empty : Convert.ToString(data));
				}

				set
				{
					entity.RepGUID = (value == null || value.Length == 0) ? (System.Nullable<System.Guid>)null : new Nullable<System.Guid>(new System.Guid(value));
				}
			}

			/// <summary>
			/// The entity whose typed properties every accessor here reads and writes.
			/// </summary>
			private esCircuits entity;
		}
		#endregion
	}
}
