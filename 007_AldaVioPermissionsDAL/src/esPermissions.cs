using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

using System.Data;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.Permissions.DAL
{
	[Serializable]
	abstract public class esPermissions : esEntity
	{
		[NonSerialized]
		private esStrings esstrings;
		
		/// <summary>
		/// Returns null here; Permissions overrides it, so the dynamic load path only works on the
		/// derived type.
		/// </summary>
		virtual protected esPermissionsQuery GetDynamicQuery()
		{
			return null;
		}
		
		public esPermissions()
		{

		}
	
		public esPermissions(DataRow row)
			: base(row)
		{

		}
		
		/// <summary>
		/// Loads an entity by primary key.
		/// </summary>
		/// <remarks>
		/// Loads an entity by primary key - using the <see cref="esSqlAccessType">DefaultSqlAccessType</see> as specified in the configuration file.
		/// </remarks>
		/// <param name="permGUID">PK: Permissio, Primary Key.</param>
		public virtual bool LoadByPrimaryKey(System.Guid permGUID)
		{
            // The connection's configured access type picks the path; any value other than
            // DynamicSQL goes to the stored procedure.
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(permGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(permGUID);
		}
		
		/// <summary>
		/// Loads an entity by primary key.
		/// </summary>
		/// <remarks>
		/// Loads an entity by primary key using dynamic SQL or a Stored Procedure - depending on the passed in <see cref="esSqlAccessType"/> parameter.
		/// </remarks>
		/// <param name="sqlAccessType"><see cref="esSqlAccessType">esSqlAccessType</see> - An Enum that indicates if the query is processed using using Dynamic SQL or a Stored Procedure.</param>
		/// <param name="permGUID">PK: Permissio, Primary Key.</param>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid permGUID)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(permGUID);
			else	
				return LoadByPrimaryKeyStoredProcedure(permGUID);
		}
		
        /// <summary>
        /// Loads an entity by primary key
        /// using the Dynamic SQL Method.
        /// </summary>
		/// <remarks>
        /// Loads an entity by primary key
        /// using the Dynamic SQL Method.
		/// </remarks>
		/// <param name="permGUID">PK: Permissio, Primary Key.</param>
		private bool LoadByPrimaryKeyDynamic(System.Guid permGUID)
		{
		    // The query is cached per entity, so this Where adds to any filter already on it
		    // unless QueryReset was called first.
		    esPermissionsQuery query = this.GetDynamicQuery();
		    query.Where(query.PermGUID == permGUID);
		    return query.Load();
		}
		
        /// <summary>
        /// Loads an entity by primary key
        /// using the Stored Procedure Method.
        /// </summary>
		/// <remarks>
        /// Loads an entity by primary key
        /// using the Stored Procedure Method.
		/// </remarks>
		/// <param name="permGUID">PK: Permissio, Primary Key.</param>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid permGUID)
		{
			esParameters parms = new esParameters();
			parms.Add("PermGUID",permGUID);

		    // The parameter name must match the one declared by the stored procedure named in the
		    // metadata.
		    return Load(esQueryType.StoredProcedure, es.spLoadByPrimaryKey, parms);
		}

		public override void SetProperties(IDictionary values)
		{
			// Each key goes through SetProperty, so one unknown name throws partway through and
			// leaves the earlier keys already applied.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Sets the value for the property with the given name. 
		/// Unlike when properties are accessed directly, when SetProperty is called, a reference to the property is looked up from 
		/// a hashtable, and then the set accessor of the property is called. Using SetProperty and GetProperty to access an entity's 
		/// properties is useful when binding an entity to a GUI, when the binding is to an object data source, 
		/// which requires the data member to be passed as a string. Using SetProperty and GetProperty can also be useful when performing 
		/// mass updates of properties that implement the same interface.
		/// </summary>
		/// <param name="name">The name of the property to set.</param>
		/// <param name="value">The new value of the property.</param>
		public override void SetProperty(string name, object value)
		{
			// An entity without a row gets one first, so setting a property on a fresh entity
			// implicitly adds a new record.
			if (this.Row == null) this.AddNew();

            esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);

            if (col != null)
            {
                // Null and string values go through the string wrappers, which parse text; null
                // therefore clears the column there.
                if (value == null || value.GetType().ToString() == "System.String")
                {
                    switch (name)
                    {
		                // Name and GroupName appear only in the string branch, so a non-string
		                // value for them is silently ignored.
		                case "Name": this.str.Name = (string)value; break;							
		                case "AllowEdit": this.str.AllowEdit = (string)value; break;							
		                case "AllowDelete": this.str.AllowDelete = (string)value; break;							
		                case "AllowAddNew": this.str.AllowAddNew = (string)value; break;							
		                case "GroupName": this.str.GroupName = (string)value; break;							
		                case "PermGUID": this.str.PermGUID = (string)value; break;							
		                case "FKGroups": this.str.FKGroups = (string)value; break;	
		                default: break;
                    }
                }
                else
                {
                    switch (name)
                    {
		                case "AllowEdit":
				
                            // A value of the wrong type is dropped without error; for example an
                            // int 1 passed for AllowEdit leaves the column unchanged.
                            if (value == null || value.GetType().ToString() == "System.Boolean")
								this.AllowEdit = (System.Boolean?)value;
							break;
							
		                case "AllowDelete":
				
                            if (value == null || value.GetType().ToString() == "System.Boolean")
								this.AllowDelete = (System.Boolean?)value;
							break;
							
		                case "AllowAddNew":
				
                            if (value == null || value.GetType().ToString() == "System.Boolean")
								this.AllowAddNew = (System.Boolean?)value;
							break;
							
		                case "PermGUID":
				
                            if (value == null || value.GetType().ToString() == "System.Guid")
								this.PermGUID = (System.Guid?)value;
							break;
							
		                case "FKGroups":
				
                            if (value == null || value.GetType().ToString() == "System.Int32")
								this.FKGroups = (System.Int32?)value;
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
				// Neither a mapped property nor a row column, so the name cannot be stored.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
	
		/// <summary>
		/// Maps to Permissions.Name
		/// </summary>
		virtual public System.String Name
		{
			get
			{
				return base.GetSystemString("Name");
			}
			
			set
			{
				base.SetSystemString("Name", value);
			}
		}
		
		/// <summary>
		/// Maps to Permissions.AllowEdit
		/// </summary>
		virtual public System.Boolean? AllowEdit
		{
			get
			{
				return base.GetSystemBoolean("AllowEdit");
			}
			
			set
			{
				base.SetSystemBoolean("AllowEdit", value);
			}
		}
		
		/// <summary>
		/// Maps to Permissions.AllowDelete
		/// </summary>
		virtual public System.Boolean? AllowDelete
		{
			get
			{
				return base.GetSystemBoolean("AllowDelete");
			}
			
			set
			{
				base.SetSystemBoolean("AllowDelete", value);
			}
		}
		
		/// <summary>
		/// Maps to Permissions.AllowAddNew
		/// </summary>
		virtual public System.Boolean? AllowAddNew
		{
			get
			{
				return base.GetSystemBoolean("AllowAddNew");
			}
			
			set
			{
				base.SetSystemBoolean("AllowAddNew", value);
			}
		}
		
		/// <summary>
		/// Maps to Permissions.GroupName
		/// </summary>
		virtual public System.String GroupName
		{
			get
			{
				return base.GetSystemString("GroupName");
			}
			
			set
			{
				base.SetSystemString("GroupName", value);
			}
		}
		
		/// <summary>
		/// Maps to Permissions.PermGUID
		/// </summary>
		virtual public System.Guid? PermGUID
		{
			get
			{
				return base.GetSystemGuid("PermGUID");
			}
			
			set
			{
				base.SetSystemGuid("PermGUID", value);
			}
		}
		
		/// <summary>
		/// Maps to Permissions.FK_Groups
		/// </summary>
		virtual public System.Int32? FKGroups
		{
			get
			{
				// The column is FK_Groups while the property is FKGroups; both names are used
				// across this code.
				return base.GetSystemInt32("FK_Groups");
			}
			
			set
			{
				// The cached parent group is dropped only when the stored value actually changed,
				// so the next read reloads the matching group.
				if(base.SetSystemInt32("FK_Groups", value))
					this._UpToGroupsByFKGroups = null;
			}
		}
		
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created lazily and not serialized, so after deserialization it is rebuilt on
				// first use.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				
				return esstrings;
			}
		}

		[CLSCompliant(false)]
		protected internal Groups _UpToGroupsByFKGroups;
		#region String Properties

		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esPermissions entity)
			{
				this.entity = entity;
			}
			
	
			public System.String Name
			{
				get
				{
					System.String data = entity.Name;
					// Null reads back as an empty string, and an empty string writes back as null,
					// so the two are treated as equal.
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Name = null;
					else
						entity.Name = Convert.ToString(value);
				}
			}
			
			public System.String AllowEdit
			{
				get
				{
					System.Boolean? data = entity.AllowEdit;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.AllowEdit = null;
					else
					{
						// Convert.ToBoolean accepts only "True" or "False" ignoring case; any
						// other text throws FormatException.
						entity.AllowEdit = Convert.ToBoolean(value);
					}
				}
			}
			
			public System.String AllowDelete
			{
				get
				{
					System.Boolean? data = entity.AllowDelete;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.AllowDelete = null;
					else
					{
						entity.AllowDelete = Convert.ToBoolean(value);
					}
				}
			}
			
			public System.String AllowAddNew
			{
				get
				{
					System.Boolean? data = entity.AllowAddNew;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.AllowAddNew = null;
					else
					{
						entity.AllowAddNew = Convert.ToBoolean(value);
					}
				}
			}
			
			public System.String GroupName
			{
				get
				{
					System.String data = entity.GroupName;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.GroupName = null;
					else
						entity.GroupName = Convert.ToString(value);
				}
			}
			
			public System.String PermGUID
			{
				get
				{
					System.Guid? data = entity.PermGUID;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.PermGUID = null;
					else
					{
						// Text that is not a valid GUID format throws FormatException.
						entity.PermGUID = new System.Guid(value);
					}
				}
			}
			
			public System.String FKGroups
			{
				get
				{
					System.Int32? data = entity.FKGroups;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.FKGroups = null;
					else
					{
						// Non-numeric or out-of-range text throws from Convert.ToInt32.
						entity.FKGroups = Convert.ToInt32(value);
					}
				}
			}
			

			private esPermissions entity;
		}
		#endregion
		
		#region Query Logic
		protected void InitQuery(esPermissionsQuery query)
		{
			// Results from the query are routed back into this entity through OnQueryLoaded.
			query.OnLoadDelegate = OnQueryLoaded;
			// The query shares this entity's connection so the load hits the same database.
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[DebuggerNonUserCode()]
		protected bool OnQueryLoaded(DataTable table)
		{
			bool val = this.PopulateEntity(table);

            // A single entity holds one record; a filter matching two or more rows throws after
            // the table has already been populated.
            if (this.RowCount > 1)
            {
                throw new Exception("esPermissions can only hold one record of data");
            }
            return val;
		}
		#endregion			
		
		
	}
}
