/*
 * Provides the abstract base for a single user record, with typed nullable properties stored in
 * the entity's row. Each setter raises PropertyChanged only when the base setter reports a change.
 * LoadByPrimaryKey loads by UserGUID either through a dynamic query from GetDynamicQuery or
 * through a stored procedure. The derived class must override GetDynamicQuery, since the version
 * here returns null. Queries are wired to OnQueryLoaded, which fills the entity and rejects
 * results with more than one row. SetProperty sets a value by name, and the nested esStrings class
 * offers every column as text.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using AldaVio.ProjectFile.DAL;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esUsers : esEntity
		, System.ComponentModel.INotifyPropertyChanged
	{	
		#region PropertyChanged Event Handler
		/// <summary>
		/// The handler field is not serialized, so subscribers are not carried along when the
		/// entity is serialized.
		/// </summary>
		[NonSerialized]
		private System.ComponentModel.PropertyChangedEventHandler ed = null;
		#endregion

		#region esDynamicQuery
		protected virtual esUsersQuery GetDynamicQuery()
		{
			return null;
		}
		#endregion

		#region Constructors
		public esUsers()
		{
			
		}
		
		public esUsers(DataRow row) : base(row)
		{
			
		}
		#endregion
	
		#region Load Methods
		public virtual bool LoadByPrimaryKey(System.Guid userGUID)
		{
			// Any access type other than DynamicSQL takes the stored-procedure path.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(userGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(userGUID);
		}
		
		/// <summary>
		/// This overload lets the caller choose the path and ignores the connection's setting.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid userGUID)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(userGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(userGUID);
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid userGUID)
		{
			// In Users this returns a fresh query bound to this entity, so earlier conditions do
			// not combine with the key filter.
			esUsersQuery query = this.GetDynamicQuery();
			query.Where(query.UserGUID == userGUID);
			return query.Load();
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid userGUID)
		{
			esParameters parms = new esParameters();
			// The key is passed under the parameter name UserGUID to the procedure named by
			// es.spLoadByPrimaryKey.
			parms.Add("UserGUID",userGUID);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		} 
		#endregion

		#region Properties
		public virtual System.Nullable<System.Guid> UserGUID
		{
			get
			{
				return base.GetSystemGuid("UserGUID");
			}
			
			set
			{
				// Assigning an unchanged value raises no event, because OnPropertyChanged runs
				// only when SetSystemGuid returns true.
				if(base.SetSystemGuid("UserGUID", value))
				{
					OnPropertyChanged("UserGUID");
				}
			}
		}
		
		public virtual System.String UserName
		{
			get
			{
				return base.GetSystemString("UserName");
			}
			
			set
			{
				if(base.SetSystemString("UserName", value))
				{
					OnPropertyChanged("UserName");
				}
			}
		}
		
		public virtual System.String Password
		{
			get
			{
				return base.GetSystemString("Password");
			}
			
			set
			{
				if(base.SetSystemString("Password", value))
				{
					OnPropertyChanged("Password");
				}
			}
		}
		
		public virtual System.Nullable<System.Guid> GroupID
		{
			get
			{
				return base.GetSystemGuid("GroupID");
			}
			
			set
			{
				// Changing the key drops the cached group, so UpToGroupsByGroupID reloads it on
				// next read; both property names are announced.
				if(base.SetSystemGuid("GroupID", value))
				{
					_UpToGroupsByGroupID = null;
					OnPropertyChanged("UpToGroupsByGroupID");
					OnPropertyChanged("GroupID");
				}
			}
		}
		
		public virtual System.Nullable<System.DateTime> CreatedOn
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
		
		public virtual System.Nullable<System.DateTime> ModifiedOn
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
		
		public virtual System.Nullable<System.Guid> RepGUID
		{
			get
			{
				return base.GetSystemGuid("RepGUID");
			}
			
			set
			{
				if(base.SetSystemGuid("RepGUID", value))
				{
					OnPropertyChanged("RepGUID");
				}
			}
		}
		
		/// <summary>
		/// Holds the cached parent group, shared with Users, where the lazy getter, the setter and
		/// ApplyPreSaveKeys all use it.
		/// </summary>
		[CLSCompliant(false)]
		protected internal Groups _UpToGroupsByGroupID;
		#endregion	

		#region SetProperties
		public override void SetProperties(IDictionary values)
		{
			// If one name fails in SetProperty, the exception stops the loop and properties set
			// before it stay changed.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}			
		}
		
		public override void SetProperty(string name, object value)
		{
			// A row is created first if none exists, so setting a property on a new entity starts
			// a new record.
			if (this.Row == null) this.AddNew();
			
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
            
			if (col != null)
			{
				// Null and string values are parsed through esStrings: "" sets the column to null,
				// while a string that is not a GUID makes new Guid throw FormatException.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						case "UserGUID":				this.str.UserGUID = (string)value; break;
						case "UserName":				this.str.UserName = (string)value; break;
						case "Password":				this.str.Password = (string)value; break;
						case "GroupID":					this.str.GroupID = (string)value; break;
						case "CreatedOn":				this.str.CreatedOn = (string)value; break;
						case "ModifiedOn":				this.str.ModifiedOn = (string)value; break;
						case "RepGUID":					this.str.RepGUID = (string)value; break;
					}
				}
				else
				{
					// A typed value is applied only if its runtime type matches the column; for
					// example an int for CreatedOn is silently ignored. UserName and Password have
					// no case here, so a non-string value for them is also ignored.
					switch (name)
					{	
						case "UserGUID":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.UserGUID = (System.Nullable<System.Guid>)value;
							break;
						
						case "GroupID":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.GroupID = (System.Nullable<System.Guid>)value;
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
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
       			this.Row[name] = value;
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}	
		}
		#endregion
		
		#region String Properties: str
		

		[BrowsableAttribute(false)]
		public esStrings str
		{
			get
			{
				// Created on first use, and recreated after deserialization because the field is
				// not serialized.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}

		[NonSerialized]
		private esStrings esstrings = null;

		#region class esStrings
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esUsers entity)
			{
				this.entity = entity;
			}
			
			public System.String UserGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.UserGUID;
					// Null reads as an empty string; a Guid is rendered in its standard hyphenated
					// form.
					return (data == null) ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text sets the column to null, so empty strings and nulls
					// round-trip alike.
					if(value == null || value.Length == 0) 
						entity.UserGUID = null;
					else
						entity.UserGUID = new System.Guid(value);
				}
			}
				
			public System.String UserName
			{
				get
				{
					System.String data = entity.UserName;
					return (data == null) ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserName = null;
					else
						entity.UserName = System.Convert.ToString(value);
				}
			}
				
			public System.String Password
			{
				get
				{
					System.String data = entity.Password;
					return (data == null) ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Password = null;
					else
						entity.Password = System.Convert.ToString(value);
				}
			}
				
			public System.String GroupID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.GroupID;
					return (data == null) ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.GroupID = null;
					else
						entity.GroupID = new System.Guid(value);
				}
			}
				
			public System.String CreatedOn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.CreatedOn;
					// Convert.ToString and Convert.ToDateTime use the current culture, so text
					// written under one culture may not parse under another.
					return (data == null) ? string.Empty : System.Convert.ToString(data);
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
					System.Nullable<System.DateTime> data = entity.ModifiedOn;
					return (data == null) ? string.Empty : System.Convert.ToString(data);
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
					System.Nullable<System.Guid> data = entity.RepGUID;
					return (data == null) ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.RepGUID = null;
					else
						entity.RepGUID = new System.Guid(value);
				}
			}
			

			private esUsers entity;
		}
		#endregion
		
		#endregion
	
		#region INotifyPropertyChanged Members

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
		  // Synchronized add and remove lock on this instance while the handler list is changed.
		  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		  add { ed += value; }

		  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		  remove { ed -= value; }
		}
		protected void OnPropertyChanged(string propertyName)
		{
			// With no subscribers the handler field is null and no event is raised.
			if(ed != null) 
			{
				ed(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
		
		#region IEsEntity Members

		#region QueryReset
		protected void InitQuery(esUsersQuery query)
		{
			// The query fills this entity through OnQueryLoaded and uses the entity's own
			// connection.
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		#endregion
		
		[DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The table is loaded into the entity before the row count is checked, so the
			// exception for multiple rows comes after population.
			bool val = this.PopulateEntity(table);
			
			if (this.RowCount > 1)
			{
			   throw new Exception("esUsers can only hold one record of data");
			}
			
			return val;
		}
		#endregion
	}
}
