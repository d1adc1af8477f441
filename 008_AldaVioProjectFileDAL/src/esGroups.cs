/*
 * Abstract base entity for one row of the Groups table, keyed by GroupGUID. LoadByPrimaryKey picks
 * either dynamic SQL, through a subclass's GetDynamicQuery, or a stored procedure. Queries wired
 * by InitQuery hand their rows to OnQueryLoaded, which rejects more than one row. Typed properties
 * read and write the row's columns and raise PropertyChanged only when the base setter reports
 * true. The nested esStrings view converts the same columns to and from text, and SetProperty uses
 * it for string or null input.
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
	/// Encapsulates the 'Groups' table
	/// </summary>

	[Serializable]
	abstract public class esGroups : esEntity, INotifyPropertyChanged
	{
		/// <summary>
		/// Returns null here, so a subclass has to override this before dynamic-SQL loading can
		/// work, since LoadByPrimaryKeyDynamic calls Where on the result.
		/// </summary>
		protected virtual esGroupsQuery GetDynamicQuery()
		{
			return null;
		}
		
		public esGroups()
		{

		}
	
		public esGroups(DataRow row)
			: base(row)
		{

		}

		#region LoadByPrimaryKey
		/// <summary>
		/// The access mode comes from the entity's connection; any mode other than DynamicSQL takes
		/// the stored-procedure path.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid groupGUID)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(groupGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(groupGUID);
		}

		/// <summary>
		/// Makes the same choice, but the caller's access type overrides the connection's setting.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid groupGUID)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(groupGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(groupGUID);
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid groupGUID)
		{
			esGroupsQuery query = this.GetDynamicQuery();
			// Filters on GroupGUID equality and returns whatever the query's Load reports.
			query.Where(query.GroupGUID == groupGUID);
			return query.Load();
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid groupGUID)
		{
			esParameters parms = new esParameters();
			// The key is passed under the name GroupGUID to the procedure named by
			// es.spLoadByPrimaryKey.
			parms.Add("GroupGUID",groupGUID);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		#region INotifyPropertyChanged Members
		/// <summary>
		/// Marked NonSerialized so that subscribers are not serialized along with the entity.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected void OnPropertyChanged(string propertyName)
		{
			// The event is raised only when at least one handler is attached.
			if (null != this.PropertyChanged)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion
		#region SetProperties
		public override void SetProperties(IDictionary values)
		{
			// Keys are applied one at a time through SetProperty; an unknown name throws and stops
			// the loop, leaving the earlier keys already applied.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		public override void SetProperty(string name, object value)
		{
			// An entity with no row gets one from AddNew first, so SetProperty can start a new
			// record.
			if (this.Row == null) this.AddNew();

			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Strings and null go through the esStrings converters: for example, "CreatedOn"
				// given as text is parsed by Convert.ToDateTime, and an empty string or null
				// clears the column.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						case "GroupGUID": this.str.GroupGUID = (string)value; break;
						case "Name": this.str.Name = (string)value; break;
						case "Description": this.str.Description = (string)value; break;
						case "CreatedOn": this.str.CreatedOn = (string)value; break;
						case "ModifiedOn": this.str.ModifiedOn = (string)value; break;
						case "RepGUID": this.str.RepGUID = (string)value; break;
					}
				}
				else
				{
					// Non-string values are assigned only when their runtime type matches the
					// column exactly, so an Int32 for CreatedOn is ignored; Name and Description
					// have no case here, so non-string values for them are dropped.
					switch (name)
					{
						case "GroupGUID":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.GroupGUID = (System.Guid?)value;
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
				// Names missing from the metadata but present as columns of the row's table are
				// written to the row directly, with no conversion and no PropertyChanged.
				this.Row[name] = value;
			}
			else
			{
				// A name that is neither in the metadata nor a column of the table throws.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion

		#region Properties


		public virtual System.Guid? GroupGUID
		{
			get
			{
				return base.GetSystemGuid("GroupGUID");
			}
			
			set
			{
				// PropertyChanged is raised only when SetSystemGuid returns true; the other typed
				// setters follow the same rule through their matching base setter.
				if(base.SetSystemGuid("GroupGUID", value))
					this.OnPropertyChanged("GroupGUID");
			}
		}
		
		public virtual System.String Name
		{
			get
			{
				return base.GetSystemString("Name");
			}
			
			set
			{
				if(base.SetSystemString("Name", value))
					this.OnPropertyChanged("Name");
			}
		}
		
		public virtual System.String Description
		{
			get
			{
				return base.GetSystemString("Description");
			}
			
			set
			{
				if(base.SetSystemString("Description", value))
					this.OnPropertyChanged("Description");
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
				// The string view is created on first access and then cached in esstrings.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}

		/// <summary>
		/// A text view of the entity's columns. Getters return String.Empty for null. Setters turn
		/// null or "" into null and parse anything else; malformed text makes new Guid or
		/// Convert.ToDateTime throw.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esGroups entity)
			{
				this.entity = entity;
			}
			
	
			public System.String GroupGUID
			{
				get
				{
					System.Guid? data = entity.GroupGUID;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.GroupGUID = null;
					else
						entity.GroupGUID = new Guid(value);
				}
			}
				
			public System.String Name
			{
				get
				{
					System.String data = entity.Name;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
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
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Description = null;
					else
						entity.Description = Convert.ToString(value);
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
			

			private esGroups entity;
		}
		#endregion

		/// <summary>
		/// Not serialized, so after deserialization the view is rebuilt on the next access to str.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings = null;
		#region Query Logic
		/// <summary>
		/// Routes loaded tables to OnQueryLoaded and gives the query this entity's connection; a
		/// query must pass through here before it loads.
		/// </summary>
		protected void InitQuery(esGroupsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		#region QueryLoaded
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The rows are populated first and counted afterwards, so a result with two rows is
			// already in the entity when the exception is thrown.
			bool val = this.PopulateEntity(table);
			
			if (this.RowCount > 1)
			{
				throw new Exception("esGroups can only hold one record of data");
			}
	
			return val;
		}
		#endregion
		#endregion
	}
}
