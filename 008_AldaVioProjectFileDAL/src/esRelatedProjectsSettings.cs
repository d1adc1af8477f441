/*
 * Abstract base entity for one row of the RelatedProjectsSettings table, keyed by RelProjSetGUID,
 * with an Int32 search option, two Boolean flags, two timestamps and RepGUID. LoadByPrimaryKey
 * runs either a dynamic query, which a subclass supplies through GetDynamicQuery, or the stored
 * procedure named by es.spLoadByPrimaryKey. InitQuery connects each query to OnQueryLoaded, which
 * fills the entity and allows at most one row. Typed properties store values through the base
 * getters and setters. The nested esStrings view converts each column to and from text, and
 * SetProperty uses it for string or null input.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;


namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'RelatedProjectsSettings' table
	/// </summary>

	[Serializable]
	abstract public class esRelatedProjectsSettings : esEntity, INotifyPropertyChanged
	{
		/// <summary>
		/// Returns null in this class; RelatedProjectsSettings overrides it to supply a wired
		/// query, which LoadByPrimaryKeyDynamic then filters.
		/// </summary>
		protected virtual esRelatedProjectsSettingsQuery GetDynamicQuery()
		{
			return null;
		}
		
		public esRelatedProjectsSettings()
		{

		}
	
		public esRelatedProjectsSettings(DataRow row)
			: base(row)
		{

		}

		#region LoadByPrimaryKey
		public virtual bool LoadByPrimaryKey(System.Guid relProjSetGUID)
		{
			// The access mode is read from the entity's connection: DynamicSQL builds a query, and
			// any other mode calls the stored procedure.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(relProjSetGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(relProjSetGUID);
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid relProjSetGUID)
		{
			// The same branch, driven by the caller's access type instead of the connection's
			// setting.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(relProjSetGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(relProjSetGUID);
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid relProjSetGUID)
		{
			esRelatedProjectsSettingsQuery query = this.GetDynamicQuery();
			// Filters on RelProjSetGUID equality and returns the query's Load result.
			query.Where(query.RelProjSetGUID == relProjSetGUID);
			return query.Load();
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid relProjSetGUID)
		{
			esParameters parms = new esParameters();
			// The key is passed as the RelProjSetGUID parameter of the procedure named by
			// es.spLoadByPrimaryKey.
			parms.Add("RelProjSetGUID",relProjSetGUID);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		#region INotifyPropertyChanged Members
		/// <summary>
		/// Marked NonSerialized so that handlers are left out when the entity is serialized.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected void OnPropertyChanged(string propertyName)
		{
			// Nothing is raised when no handler is attached.
			if (null != this.PropertyChanged)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion
		#region SetProperties
		public override void SetProperties(IDictionary values)
		{
			// Each dictionary entry goes through SetProperty in turn; the first unknown name
			// throws and leaves the entries already set in place.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		public override void SetProperty(string name, object value)
		{
			// Calling this on an empty entity first creates a row with AddNew, so the value always
			// has a row to land in.
			if (this.Row == null) this.AddNew();

			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null and strings go through the esStrings converters: for example, "7" for
				// RelatedProjectSearchOption becomes 7 via Convert.ToInt32, "true" for AllowEdit
				// becomes true, and "" clears the column to null.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						case "RelProjSetGUID": this.str.RelProjSetGUID = (string)value; break;
						case "RelatedProjectSearchOption": this.str.RelatedProjectSearchOption = (string)value; break;
						case "AllowSearch": this.str.AllowSearch = (string)value; break;
						case "AllowEdit": this.str.AllowEdit = (string)value; break;
						case "CreatedOn": this.str.CreatedOn = (string)value; break;
						case "ModifiedOn": this.str.ModifiedOn = (string)value; break;
						case "RepGUID": this.str.RepGUID = (string)value; break;
					}
				}
				else
				{
					// Other values are set only when their runtime type equals the column's type:
					// an Int64 for RelatedProjectSearchOption or an Int32 for AllowSearch is
					// ignored without an error.
					switch (name)
					{
						case "RelProjSetGUID":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.RelProjSetGUID = (System.Guid?)value;
							break;
						case "RelatedProjectSearchOption":
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.RelatedProjectSearchOption = (System.Int32?)value;
							break;
						case "AllowSearch":
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.AllowSearch = (System.Boolean?)value;
							break;
						case "AllowEdit":
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.AllowEdit = (System.Boolean?)value;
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
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// A name outside the metadata that is still a column of the row's table is written
				// to the row as given, with no type check and no PropertyChanged.
				this.Row[name] = value;
			}
			else
			{
				// Any other name throws, which also ends a SetProperties loop.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion

		#region Properties


		public virtual System.Guid? RelProjSetGUID
		{
			get
			{
				return base.GetSystemGuid("RelProjSetGUID");
			}
			
			set
			{
				// PropertyChanged fires only when the base setter returns true; every typed setter
				// below follows this rule.
				if(base.SetSystemGuid("RelProjSetGUID", value))
					this.OnPropertyChanged("RelProjSetGUID");
			}
		}
		
		public virtual System.Int32? RelatedProjectSearchOption
		{
			get
			{
				// The column is read as a nullable Int32, so a missing value comes back as null
				// rather than 0.
				return base.GetSystemInt32("RelatedProjectSearchOption");
			}
			
			set
			{
				if(base.SetSystemInt32("RelatedProjectSearchOption", value))
					this.OnPropertyChanged("RelatedProjectSearchOption");
			}
		}
		
		public virtual System.Boolean? AllowSearch
		{
			get
			{
				// AllowSearch and AllowEdit are nullable, so a row can hold neither true nor
				// false.
				return base.GetSystemBoolean("AllowSearch");
			}
			
			set
			{
				if(base.SetSystemBoolean("AllowSearch", value))
					this.OnPropertyChanged("AllowSearch");
			}
		}
		
		public virtual System.Boolean? AllowEdit
		{
			get
			{
				return base.GetSystemBoolean("AllowEdit");
			}
			
			set
			{
				if(base.SetSystemBoolean("AllowEdit", value))
					this.OnPropertyChanged("AllowEdit");
			}
		}
		
		public virtual System.DateTime? CreatedOn
		{
			get
			{
				return base.GetSystemDateTime("CreatedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("CreatedOn", value))
					this.OnPropertyChanged("CreatedOn");
			}
		}
		
		public virtual System.DateTime? ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime("ModifiedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("ModifiedOn", value))
					this.OnPropertyChanged("ModifiedOn");
			}
		}
		
		public virtual System.Guid? RepGUID
		{
			get
			{
				return base.GetSystemGuid("RepGUID");
			}
			
			set
			{
				if(base.SetSystemGuid("RepGUID", value))
					this.OnPropertyChanged("RepGUID");
			}
		}
		#endregion

		#region String Properties


		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// The view is created on first use and then reused for the life of the entity.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}

		/// <summary>
		/// A string view of each column. Getters return String.Empty for null, and setters treat
		/// null and "" alike as null. Non-empty text is parsed with new Guid, Convert.ToInt32,
		/// Convert.ToBoolean or Convert.ToDateTime, so text such as "abc" for
		/// RelatedProjectSearchOption throws FormatException.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esRelatedProjectsSettings entity)
			{
				this.entity = entity;
			}
			
	
			public System.String RelProjSetGUID
			{
				get
				{
					System.Guid? data = entity.RelProjSetGUID;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.RelProjSetGUID = null;
					else
						entity.RelProjSetGUID = new Guid(value);
				}
			}
				
			public System.String RelatedProjectSearchOption
			{
				get
				{
					System.Int32? data = entity.RelatedProjectSearchOption;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.RelatedProjectSearchOption = null;
					else
						entity.RelatedProjectSearchOption = Convert.ToInt32(value);
				}
			}
				
			public System.String AllowSearch
			{
				get
				{
					System.Boolean? data = entity.AllowSearch;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToBoolean on a string accepts only "True" or "False" in any letter
					// case, so "1" or "yes" throws instead of setting the flag.
					if(value == null || value.Length == 0)
						entity.AllowSearch = null;
					else
						entity.AllowSearch = Convert.ToBoolean(value);
				}
			}
				
			public System.String AllowEdit
			{
				get
				{
					System.Boolean? data = entity.AllowEdit;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.AllowEdit = null;
					else
						entity.AllowEdit = Convert.ToBoolean(value);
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
					return data == null ? String.Empty : Convert.ToString(data);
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
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.RepGUID = null;
					else
						entity.RepGUID = new Guid(value);
				}
			}
			

			/// <summary>
			/// The entity whose typed properties every getter and setter of the view delegates to.
			/// </summary>
			private esRelatedProjectsSettings entity;
		}
		#endregion

		/// <summary>
		/// Not serialized, so a deserialized entity builds a fresh view on the next access to str.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings = null;
		#region Query Logic
		/// <summary>
		/// Sets the query's load callback to this entity and copies this entity's connection onto
		/// it; Query, GetDynamicQuery and Load in RelatedProjectsSettings all call this before
		/// loading.
		/// </summary>
		protected void InitQuery(esRelatedProjectsSettingsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		#region QueryLoaded
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// PopulateEntity runs before the row count is checked, so a two-row result is loaded
			// into the entity and then rejected with an exception.
			bool val = this.PopulateEntity(table);
			
			if (this.RowCount > 1)
			{
				throw new Exception("esRelatedProjectsSettings can only hold one record of data");
			}
	
			return val;
		}
		#endregion
		#endregion
	}
}
