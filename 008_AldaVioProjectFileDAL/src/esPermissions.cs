/*
 * Base for a Permissions entity: nullable typed properties for each column of dbo.Permissions,
 * primary-key loading, and a string view of every column. LoadByPrimaryKey chooses between a
 * stored procedure and a dynamic query. The dynamic path depends on a derived class overriding
 * GetDynamicQuery, and InitQuery hooks that query so OnQueryLoaded fills this entity and rejects
 * more than one row. Each typed setter raises PropertyChanged only when the base setter returns
 * true. esStrings and SetProperty convert text and loosely typed values before passing them to
 * those setters.
 */
using System;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
    abstract public class esPermissions : esEntity, INotifyPropertyChanged
    {
        public esPermissions()
        {
        }

        public esPermissions(DataRow row)
            : base(row)
        {
        }

        /// <summary>
        /// Returns null here, and LoadByPrimaryKeyDynamic uses the result directly, so a derived
        /// class must override this before dynamic-SQL loads can work.
        /// </summary>
        virtual protected esPermissionsQuery GetDynamicQuery()
        {
            return null;
        }

        public virtual bool LoadByPrimaryKey(System.Guid permGUID)
        { 
            // Any access type other than DynamicSQL, taken from this entity's connection, goes to
            // the stored procedure.
            if (this.es.Connection.SqlAccessType 
                    == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL) 
                return this.LoadByPrimaryKeyDynamic(permGUID); 
            else 
                return this.LoadByPrimaryKeyStoredProcedure(permGUID);
        }

        /// <summary>
        /// Same choice as above, but the caller supplies the access type instead of the connection.
        /// </summary>
        public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid permGUID)
        { 
            if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL) 
                return this.LoadByPrimaryKeyDynamic(permGUID); 
            else 
                return this.LoadByPrimaryKeyStoredProcedure(permGUID);
        }

        
        private bool LoadByPrimaryKeyDynamic(System.Guid permGUID) 
        {
            // The Permissions override returns a fresh query, so no earlier where clause is
            // combined with this key.
            esPermissionsQuery query = this.GetDynamicQuery();
            query.Where(query.PermGUID == permGUID);
            return query.Load();
		}
    
        private bool LoadByPrimaryKeyStoredProcedure(System.Guid permGUID)
        {
            esParameters parms = new esParameters();
			// The parameter name has to match the stored procedure's parameter; the procedure name
			// comes from es.spLoadByPrimaryKey.
			parms.Add("PermGUID", permGUID);
            return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Marked not serialized, so subscribers are dropped when the entity is serialized and the
        /// field is null afterwards; OnPropertyChanged checks for that case.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler propertyChanged;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { propertyChanged += value; }
            remove { propertyChanged -= value; }
        }

        protected void OnPropertyChanged(string propertyName)
        {
            if (null != propertyChanged)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region Dynamic Setter override

        public override void SetProperties(IDictionary values)
        {
            // The foreach casts each key to string. Keys are applied in dictionary order, and an
            // exception stops the loop with the earlier keys already applied.
            foreach (string propertyName in values.Keys)
            {
                this.SetProperty(propertyName, values[propertyName]);
            }
        }

        public override void SetProperty(string name, object value)
        {
            // A row is added first, so a fresh entity can be filled entirely through this method.
            if (this.Row == null) this.AddNew();

            esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
                
            if (null != col)
            {
                // Null and string values go through the esStrings parsers. For example,
                // ("PermissionValue", "42") becomes 42 through Convert.ToInt32, and null or ""
                // clears the column.
                if (value == null || value.GetType().ToString() == "System.String")
                {
                    switch (name)
                    {
                        case "PermGUID": this.str.PermGUID = (string)value; break;
                        case "GroupID": this.str.GroupID = (string)value; break;
                        case "PermissonName": this.str.PermissonName = (string)value; break;
                        case "PermissionValue": this.str.PermissionValue = (string)value; break;
                        case "AllowedValues": this.str.AllowedValues = (string)value; break;
                        case "CreatedOn": this.str.CreatedOn = (string)value; break;
                        case "ModifiedOn": this.str.ModifiedOn = (string)value; break;
                        case "RepGUID": this.str.RepGUID = (string)value; break;
                        default: break;
                    }
                }
                else
                {
                    switch (name)
                    {
                        // Other values are applied only when their runtime type matches the column
                        // exactly: ("PermissionValue", 42) sets 42, while a long 42L is silently
                        // ignored. PermissonName and AllowedValues have no case here, so
                        // non-string values for them are ignored.
                        case "PermGUID": if (value != null && value.GetType().ToString() == "System.Guid") this.PermGUID = (System.Guid?)value; break;
                        case "GroupID": if (value != null && value.GetType().ToString() == "System.Guid") this.GroupID = (System.Guid?)value; break;
                        case "PermissionValue": if (value != null && value.GetType().ToString() == "System.Int32") this.PermissionValue = (System.Int32?)value; break;
                        case "CreatedOn": if (value != null && value.GetType().ToString() == "System.DateTime") this.CreatedOn = (System.DateTime?)value; break;
                        case "ModifiedOn": if (value != null && value.GetType().ToString() == "System.DateTime") this.ModifiedOn = (System.DateTime?)value; break;
                        case "RepGUID": if (value != null && value.GetType().ToString() == "System.Guid") this.RepGUID = (System.Guid?)value; break;
                        default: break;
                    }
                }
            }
            else if (this.Row.Table.Columns.Contains(name))
            {
                this.Row[name] = value;
            }
            else
            {
                // Reached only when the name is neither a mapped property nor a column of the
                // row's table.
                throw new Exception("SetProperty Error: '" + name + "' not found");
            }
        }



        #endregion
		
        #region Dynamic Properties
		
        /// <summary>
        /// Maps to dbo.Permissions.PermGUID
        /// </summary>
        virtual public System.Guid? PermGUID
        {
			
            get
            {
                return base.GetSystemGuid( "PermGUID" );
            }
			
            set 
            {
                // The event is raised only when SetSystemGuid returns true; the same pattern holds
                // for every typed setter below.
                if (base.SetSystemGuid("PermGUID", value))
				{
					this.OnPropertyChanged("PermGUID");
                }
            }
        }
		
        /// <summary>
        /// Maps to dbo.Permissions.GroupID
        /// </summary>
        virtual public System.Guid? GroupID
        {
			
            get
            {
                return base.GetSystemGuid( "GroupID" );
            }
			
            set 
            {
                if (base.SetSystemGuid("GroupID", value))
				{
                    // Clears the cached group so the next read of UpToGroupsByGroupID loads it for
                    // the new key; both properties are announced because both now have a different
                    // value.
                    this._UpToGroupsByGroupID = null;
					this.OnPropertyChanged("UpToGroupsByGroupID");
					this.OnPropertyChanged("GroupID");
                }
            }
        }
		
        /// <summary>
        /// Maps to dbo.Permissions.PermissonName
        /// </summary>
        virtual public System.String PermissonName
        {
			
            get
            {
                return base.GetSystemString( "PermissonName" );
            }
			
            set 
            {
                if (base.SetSystemString("PermissonName", value))
				{
					this.OnPropertyChanged("PermissonName");
                }
            }
        }
		
        /// <summary>
        /// Maps to dbo.Permissions.PermissionValue
        /// </summary>
        virtual public System.Int32? PermissionValue
        {
			
            get
            {
                return base.GetSystemInt32( "PermissionValue" );
            }
			
            set 
            {
                if (base.SetSystemInt32("PermissionValue", value))
				{
					this.OnPropertyChanged("PermissionValue");
                }
            }
        }
		
        /// <summary>
        /// Maps to dbo.Permissions.AllowedValues
        /// </summary>
        virtual public System.String AllowedValues
        {
			
            get
            {
                return base.GetSystemString( "AllowedValues" );
            }
			
            set 
            {
                if (base.SetSystemString("AllowedValues", value))
				{
					this.OnPropertyChanged("AllowedValues");
                }
            }
        }
		
        /// <summary>
        /// Maps to dbo.Permissions.CreatedOn
        /// </summary>
        virtual public System.DateTime? CreatedOn
        {
			
            get
            {
                return base.GetSystemDateTime( "CreatedOn" );
            }
			
            set 
            {
                if (base.SetSystemDateTime("CreatedOn", value))
				{
					this.OnPropertyChanged("CreatedOn");
                }
            }
        }
		
        /// <summary>
        /// Maps to dbo.Permissions.ModifiedOn
        /// </summary>
        virtual public System.DateTime? ModifiedOn
        {
			
            get
            {
                return base.GetSystemDateTime( "ModifiedOn" );
            }
			
            set 
            {
                if (base.SetSystemDateTime("ModifiedOn", value))
				{
					this.OnPropertyChanged("ModifiedOn");
                }
            }
        }
		
        /// <summary>
        /// Maps to dbo.Permissions.RepGUID
        /// </summary>
        virtual public System.Guid? RepGUID
        {
			
            get
            {
                return base.GetSystemGuid( "RepGUID" );
            }
			
            set 
            {
                if (base.SetSystemGuid("RepGUID", value))
				{
					this.OnPropertyChanged("RepGUID");
                }
            }
        }
		
        #endregion	

        #region String Properties

        [Browsable(false)]
        public esStrings str
        {
            get
            {
                // Created on first use and cached; the field is not serialized, so a deserialized
                // entity rebuilds it here.
                if (esstrings == null)
                {
                    esstrings = new esStrings(this);
                }
                return esstrings;
            }
        }

        /// <summary>
        /// Text view of each column. Getters return "" for null, and setters treat null or "" as
        /// null and otherwise parse, throwing on malformed text; new Guid("abc"), for instance,
        /// throws FormatException.
        /// </summary>
        [Serializable]
        sealed public class esStrings
        {
            public esStrings(esPermissions entity)
            {
                this.entity = entity;
            }
			
            public System.String PermGUID
            {
                get
                {
					System.Guid? data = entity.PermGUID;
					// Convert.ToString gives the Guid's default hyphenated form, which new Guid in
					// the setter parses back.
					return data == null ? String.Empty : Convert.ToString(data);
                }
				
                set
                {
                    if (value == null || value.Length == 0) 
						entity.PermGUID = null;
                    else
                        entity.PermGUID = new System.Guid(value);
                }
            }
				
            public System.String GroupID
            {
                get
                {
					System.Guid? data = entity.GroupID;
					return data == null ? String.Empty : Convert.ToString(data);
                }
				
                set
                {
                    // Goes through the GroupID setter, so a changed key also clears the cached
                    // group.
                    if (value == null || value.Length == 0) 
						entity.GroupID = null;
                    else
                        entity.GroupID = new System.Guid(value);
                }
            }
				
            public System.String PermissonName
            {
                get
                {
					System.String data = entity.PermissonName;
					return data == null ? String.Empty : Convert.ToString(data);
                }
				
                set
                {
                    // "" is stored as null, so an empty string cannot be kept through this view.
                    if (value == null || value.Length == 0) 
						entity.PermissonName = null;
                    else
                        entity.PermissonName = Convert.ToString(value);
                }
            }
				
            public System.String PermissionValue
            {
                get
                {
					System.Int32? data = entity.PermissionValue;
					return data == null ? String.Empty : Convert.ToString(data);
                }
				
                set
                {
                    // Convert.ToInt32 throws on non-numeric text and on values outside the Int32
                    // range, such as "3000000000".
                    if (value == null || value.Length == 0) 
						entity.PermissionValue = null;
                    else
                        entity.PermissionValue = Convert.ToInt32(value);
                }
            }
				
            public System.String AllowedValues
            {
                get
                {
					System.String data = entity.AllowedValues;
					return data == null ? String.Empty : Convert.ToString(data);
                }
				
                set
                {
                    if (value == null || value.Length == 0) 
						entity.AllowedValues = null;
                    else
                        entity.AllowedValues = Convert.ToString(value);
                }
            }
				
            public System.String CreatedOn
            {
                get
                {
					System.DateTime? data = entity.CreatedOn;
					// Formatted and parsed with the current culture, so the text round-trips only
					// under the same culture setting.
					return data == null ? String.Empty : Convert.ToString(data);
                }
				
                set
                {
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
				
            public System.String RepGUID
            {
                get
                {
					System.Guid? data = entity.RepGUID;
					return data == null ? String.Empty : Convert.ToString(data);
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
            /// Entity whose typed properties every accessor reads and writes.
            /// </summary>
            private esPermissions entity;
        }
        #endregion
        		
		#region UpToGroupsByGroupID - FK_Permissions_Group
		/// <summary>
		/// Cache of the related group: the UpToGroupsByGroupID property in Permissions fills it,
		/// and the GroupID setter clears it.
		/// </summary>
		[CLSCompliant(false)]
		protected internal Groups _UpToGroupsByGroupID;
		#endregion

        #region IDynamicQuery Members

        protected void InitQuery(esPermissionsQuery query)
        {
            // The load delegate sends the result table to OnQueryLoaded, and the query runs on
            // this entity's connection.
            query.OnLoadDelegate = this.OnQueryLoaded;
            query.es.Connection = ((IEntity)this).Connection;
        }

        [DebuggerNonUserCode]
        protected bool OnQueryLoaded(DataTable table)
        {
            // The table is loaded into the entity before the row count is checked, so a query
            // matching two rows throws after populating instead of returning.
            bool retVal = this.PopulateEntity(table);
            if (this.RowCount > 1)
            {
                throw new Exception("esPermissions can only hold one record of data");
            }
            return retVal;
        }

        #endregion

        [NonSerialized]
        private esStrings esstrings;
    }
}
