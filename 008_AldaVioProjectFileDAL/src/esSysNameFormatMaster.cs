/*
 * Holds a single SysNameFormatMaster row and loads it by its Guid key, using either a dynamic
 * query or a stored procedure. The choice comes from the connection's access type unless the
 * caller passes one. Typed properties read and write row values through the base class helpers and
 * raise PropertyChanged only when a setter returns true. The nested esStrings class gives a text
 * view of the same columns, turning empty text into null. InitQuery points each query's load
 * callback at OnQueryLoaded, which fills the entity and refuses results with more than one row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esSysNameFormatMaster : esEntity, System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// The dynamic load path calls Where and Load on whatever this returns, so a subclass must
		/// override it to return a query. The derived SysNameFormatMaster clears its cached query
		/// here, so each load starts without earlier conditions.
		/// </summary>
		protected virtual esSysNameFormatMasterQuery GetDynamicQuery()
		{
			return null;
		}
		
		public esSysNameFormatMaster()
		{
		}
		
		
		#pragma warning disable 1591
		
		public esSysNameFormatMaster(DataRow row)
			: base(row)
		{
		}
		#pragma warning restore 1591
		
		/// <summary>
		/// Any access type other than DynamicSQL, including stored-procedure mode, takes the
		/// stored-procedure branch.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid formatGUID)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(formatGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(formatGUID);
		}
		

		/// <summary>
		/// Uses the caller's access type in place of the connection's setting, so one load can
		/// differ from the connection default.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid formatGUID)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(formatGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(formatGUID);
		}
		
		#region LoadByPrimaryKeyDynamic
		
        private bool LoadByPrimaryKeyDynamic(System.Guid formatGUID)
        {
            // Load runs through the delegate set in InitQuery, so the returned bool is
            // OnQueryLoaded's dataFound result.
            esSysNameFormatMasterQuery query = this.GetDynamicQuery();
            query.Where(query.FormatGUID == formatGUID);
            return query.Load();
        }
		#endregion
		
        #region LoadByPrimaryKeyStoredProcedure
		
        private bool LoadByPrimaryKeyStoredProcedure(System.Guid formatGUID)
        {
            esParameters parms = new esParameters();
            // The parameter is named FormatGUID and passed to the procedure named by
            // es.spLoadByPrimaryKey.
            parms.Add("FormatGUID",formatGUID);
            return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
        #endregion
		 
		#region INotifyPropertyChanged Members

        /// <summary>
        /// Marked NonSerialized because the class is Serializable and subscribers should not be
        /// serialized with the entity. After deserialization the field starts out null.
        /// </summary>
        [NonSerialized]
        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;

		/// <summary>
		/// Called when a property is changed for databinding.
		/// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized locks on the instance, so two threads subscribing or unsubscribing at
			// once do not lose a handler from the combined delegate.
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
		
		protected void OnPropertyChanged(string propertyName)
		{
			if(this.propertyChanged != null)
			{
				this.propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

		public override void SetProperties(System.Collections.IDictionary values)
		{
			// Keys are cast to string by the foreach, and each pair goes through SetProperty in
			// enumeration order.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

        public override void SetProperty(string name, object value)
        {
            // With no row yet, AddNew creates one, so setting a property on an empty entity starts
            // a new record.
            if (this.Row == null) this.AddNew();

			// Metadata columns go through the typed or string setters. Other columns of the
			// DataTable are written raw, and unknown names throw.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			
			if (col != null)
			{
				// If NULL assignment
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Null and string values go through str, so text is parsed into the column's
					// type. A null value cast to string stays null, and str setters turn null or
					// empty into a null property. For example, SetProperty("CreatedOn", "") clears
					// CreatedOn.
					switch (name)
					{
						case "FormatGUID": this.str.FormatGUID = (string)value; break; 							
						case "FormatName": this.str.FormatName = (string)value; break; 							
						case "FormatDescription": this.str.FormatDescription = (string)value; break; 							
						case "FormatMaskSimple": this.str.FormatMaskSimple = (string)value; break; 							
						case "FormatMaskComplex": this.str.FormatMaskComplex = (string)value; break; 							
						case "SelectedFormat": this.str.SelectedFormat = (string)value; break; 							
						case "CreatedOn": this.str.CreatedOn = (string)value; break; 							
						case "ModifiedOn": this.str.ModifiedOn = (string)value; break; 							
						default:
							break;
					}
				}
				else
				{
					// Non-string values are assigned only when their runtime type exactly matches.
					// SetProperty("SelectedFormat", 1) matches no case, so it changes nothing and
					// throws nothing.
					switch (name)
					{
						case "FormatGUID":
							
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.FormatGUID = (System.Guid?)value;
							break;
						case "SelectedFormat":
						
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.SelectedFormat = (System.Boolean?)value;
							break;
						case "CreatedOn":
							
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.CreatedOn = (System.DateTime?)value;
							break;
						case "ModifiedOn":
							
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.ModifiedOn = (System.DateTime?)value;
							break;
						default:
							break;
					}					
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// Covers DataTable columns that have no metadata entry. The value is stored
				// directly and raises no PropertyChanged.
				this.Row[name] = value;
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		
		/// <summary>
		/// Maps to SysNameFormatMaster.FormatGUID
		/// </summary>
		virtual public System.Guid? FormatGUID
		{
			get
			{
				return base.GetSystemGuid("FormatGUID");
			}
			
			set
			{
				// PropertyChanged is raised only when SetSystemGuid returns true, so a false
				// result notifies no listener.
				if (base.SetSystemGuid("FormatGUID", value))
					this.OnPropertyChanged("FormatGUID");
			}
		}
		
		/// <summary>
		/// Maps to SysNameFormatMaster.FormatName
		/// </summary>
		virtual public System.String FormatName
		{
			get
			{
				return base.GetSystemString("FormatName");
			}
			
			set
			{
				if (base.SetSystemString("FormatName", value))
					this.OnPropertyChanged("FormatName");
			}
		}
		
		/// <summary>
		/// Maps to SysNameFormatMaster.FormatDescription
		/// </summary>
		virtual public System.String FormatDescription
		{
			get
			{
				return base.GetSystemString("FormatDescription");
			}
			
			set
			{
				if (base.SetSystemString("FormatDescription", value))
					this.OnPropertyChanged("FormatDescription");
			}
		}
		
		/// <summary>
		/// Maps to SysNameFormatMaster.FormatMaskSimple
		/// </summary>
		virtual public System.String FormatMaskSimple
		{
			get
			{
				return base.GetSystemString("FormatMaskSimple");
			}
			
			set
			{
				if (base.SetSystemString("FormatMaskSimple", value))
					this.OnPropertyChanged("FormatMaskSimple");
			}
		}
		
		/// <summary>
		/// Maps to SysNameFormatMaster.FormatMaskComplex
		/// </summary>
		virtual public System.String FormatMaskComplex
		{
			get
			{
				return base.GetSystemString("FormatMaskComplex");
			}
			
			set
			{
				if (base.SetSystemString("FormatMaskComplex", value))
					this.OnPropertyChanged("FormatMaskComplex");
			}
		}
		
		/// <summary>
		/// Maps to SysNameFormatMaster.SelectedFormat
		/// </summary>
		virtual public System.Boolean? SelectedFormat
		{
			get
			{
				return base.GetSystemBoolean("SelectedFormat");
			}
			
			set
			{
				if (base.SetSystemBoolean("SelectedFormat", value))
					this.OnPropertyChanged("SelectedFormat");
			}
		}
		
		/// <summary>
		/// Maps to SysNameFormatMaster.CreatedOn
		/// </summary>
		virtual public System.DateTime? CreatedOn
		{
			get
			{
				return base.GetSystemDateTime("CreatedOn");
			}
			
			set
			{
				if (base.SetSystemDateTime("CreatedOn", value))
					this.OnPropertyChanged("CreatedOn");
			}
		}
		
		/// <summary>
		/// Maps to SysNameFormatMaster.ModifiedOn
		/// </summary>
		virtual public System.DateTime? ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime("ModifiedOn");
			}
			
			set
			{
				if (base.SetSystemDateTime("ModifiedOn", value))
					this.OnPropertyChanged("ModifiedOn");
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public esSysNameFormatMaster.esStrings str
		{
			get
			{
				// Created lazily. The field is NonSerialized, so after deserialization it is
				// rebuilt on first access.
				if (esstrings == null)
				{
					esstrings = new esSysNameFormatMaster.esStrings(this);
				}
				
				return esstrings;
			}
		}
		
		[NonSerialized]
		private esSysNameFormatMaster.esStrings esstrings;
		
		
		
		protected void InitQuery(esSysNameFormatMasterQuery query)
		{
            // Must run before a query loads, or rows never reach OnQueryLoaded. The entity's
            // connection is copied so the query runs against the same database.
            query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}		

		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The entity is filled before the row count is checked. A query that returns two rows
			// populates the entity and then throws.
			bool dataFound = this.PopulateEntity(table);

			if (this.RowCount > 1)
			{
				throw new Exception("esSysNameFormatMaster can only hold one record of data");
			}
			
			return dataFound;
		}	
		
		#pragma warning disable 1591
	
		#region String Properties

		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esSysNameFormatMaster entity)
			{
				this.entity = entity;
			}
	
	
			public System.String FormatGUID
			{
				get
				{
					System.Guid? data = entity.FormatGUID;
					// A null key reads as an empty string, and a set key uses the Guid's default
					// hyphenated text form.
					return data == null ? String.Empty : Convert.ToString(data);
				}
		
				set
				{
					// Empty text clears the key. Text that is not a valid Guid makes the Guid
					// constructor throw FormatException.
					if (value == null || value.Length == 0) 
						entity.FormatGUID = null;
					else
						entity.FormatGUID = new System.Guid(value);
				}
			}
	
			public System.String FormatName
			{
				get
				{
					System.String data = entity.FormatName;
					return data == null ? String.Empty : Convert.ToString(data);
				}
		
				set
				{
					if (value == null || value.Length == 0) 
						entity.FormatName = null;
					else
						entity.FormatName = Convert.ToString(value);
				}
			}
	
			public System.String FormatDescription
			{
				get
				{
					System.String data = entity.FormatDescription;
					return data == null ? String.Empty : Convert.ToString(data);
				}
		
				set
				{
					if (value == null || value.Length == 0) 
						entity.FormatDescription = null;
					else
						entity.FormatDescription = Convert.ToString(value);
				}
			}
	
			public System.String FormatMaskSimple
			{
				get
				{
					System.String data = entity.FormatMaskSimple;
					return data == null ? String.Empty : Convert.ToString(data);
				}
		
				set
				{
					if (value == null || value.Length == 0) 
						entity.FormatMaskSimple = null;
					else
						entity.FormatMaskSimple = Convert.ToString(value);
				}
			}
	
			public System.String FormatMaskComplex
			{
				get
				{
					System.String data = entity.FormatMaskComplex;
					return data == null ? String.Empty : Convert.ToString(data);
				}
		
				set
				{
					if (value == null || value.Length == 0) 
						entity.FormatMaskComplex = null;
					else
						entity.FormatMaskComplex = Convert.ToString(value);
				}
			}
	
			public System.String SelectedFormat
			{
				get
				{
					System.Boolean? data = entity.SelectedFormat;
					return data == null ? String.Empty : Convert.ToString(data);
				}
		
				set
				{
					// Convert.ToBoolean accepts "True" or "False" in any letter case. Any other
					// text throws FormatException.
					if (value == null || value.Length == 0) 
						entity.SelectedFormat = null;
					else
						entity.SelectedFormat = Convert.ToBoolean(value);
				}
			}
	
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					return data == null ? String.Empty : Convert.ToString(data);
				}
		
				set
				{
					// Convert.ToDateTime parses with the current culture, matching the culture the
					// getter uses to format. A string read from CreatedOn therefore round-trips
					// under the same culture.
					if (value == null || value.Length == 0) 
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
					return data == null ? String.Empty : Convert.ToString(data);
				}
		
				set
				{
					if (value == null || value.Length == 0) 
						entity.ModifiedOn = null;
					else
						entity.ModifiedOn = Convert.ToDateTime(value);
				}
			}
	

			/// <summary>
			/// The entity whose typed properties every string property here reads and writes.
			/// </summary>
			private esSysNameFormatMaster entity;
		}
		#endregion	
		#pragma warning restore 1591
	}
}
