using System;
using System.Data;
using System.Data.SqlTypes;

using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'TodoList' table
	/// </summary>
	
	[Serializable]
	public abstract class esTodoList : esEntity, INotifyPropertyChanged
	{
		/// <summary>
		/// Returns null here, and LoadByPrimaryKeyDynamic dereferences the result. A derived class
		/// must therefore override this before dynamic loading can work.
		/// </summary>
		protected virtual esTodoListQuery GetDynamicQuery()
		{
			return null;
		}
		
		public esTodoList()
		{
		}
		
		public esTodoList(DataRow row)
			: base(row)
		{
		}

		
		#region LoadBy... Methods		
		/// <summary>
		/// Chooses the load path from the connection's SqlAccessType. DynamicSQL builds a query;
		/// any other value calls the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid todoGUID)
		{
			if (((IEntity)this).Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(todoGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(todoGUID);
		}
		

		
		/// <summary>
		/// Makes the same choice, but from the caller's access type instead of the connection
		/// setting.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Guid todoGUID)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL) 
				return LoadByPrimaryKeyDynamic(todoGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(todoGUID);
		}

		
		private bool LoadByPrimaryKeyDynamic(System.Guid todoGUID)
		{
			// The override returns a query already wired by InitQuery, so its result lands in this
			// entity through OnQueryLoaded.
			esTodoListQuery query = this.GetDynamicQuery();
			query.Where(query.TodoGUID == todoGUID);
			return query.Load();
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid todoGUID)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the procedure's parameter. The procedure name comes
			// from es.spLoadByPrimaryKey.
			parms.Add("TodoGUID", todoGUID);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
				

		#region INotifyPropertyChanged Members

		/// <summary>
		/// Handlers are kept out of serialization, so a deserialized entity starts with no
		/// subscribers.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Checks for subscribers before raising, since invoking a null event throws.
		/// </summary>
		protected void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

		#region SetProperties Methods
		public override void SetProperties(IDictionary values)
		{
			// Applies each dictionary entry through SetProperty. An unknown name throws and stops
			// the loop, leaving earlier entries already applied.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{	
			// Creates a row first, so a fresh entity can take values without an explicit AddNew.
			if (this.Row == null) this.AddNew();
			
			// Metadata is matched by property name. Names not in the metadata fall back to a raw
			// DataTable column below.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			
			if (col != null)
			{
				// Strings and nulls go through the str view, which parses them. For example,
				// SetProperty("ProjectID", "") sets ProjectID to null, while a non-empty string is
				// parsed with new Guid.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					switch (name)
					{
						case "TodoGUID": this.str.TodoGUID = (string)value; break; 
						case "Item": this.str.Item = (string)value; break; 
						case "Description": this.str.Description = (string)value; break; 
						case "AssignedTo": this.str.AssignedTo = (string)value; break; 
						case "Status": this.str.Status = (string)value; break; 
						case "ExpectedCompletionDate": this.str.ExpectedCompletionDate = (string)value; break; 
						case "CompletedDate": this.str.CompletedDate = (string)value; break; 
						case "ProjectID": this.str.ProjectID = (string)value; break; 
						case "Priority": this.str.Priority = (string)value; break; 
						case "RelatedProjectObject": this.str.RelatedProjectObject = (string)value; break; 
						case "CreatedOn": this.str.CreatedOn = (string)value; break; 
						case "ModifiedOn": this.str.ModifiedOn = (string)value; break; 
						case "RepGUID": this.str.RepGUID = (string)value; break; 
					}
				}
				else
				{
					// Other values are accepted only when their runtime type matches the column
					// exactly. An int for a DateTime column, or any non-string for a string column
					// such as Item, is silently ignored.
					switch (name)
					{
						case "TodoGUID": if (value == null || value.GetType().ToString() == "System.Guid") this.TodoGUID = (System.Guid?)value; break; 
						case "ExpectedCompletionDate": if (value == null || value.GetType().ToString() == "System.DateTime") this.ExpectedCompletionDate = (System.DateTime?)value; break; 
						case "CompletedDate": if (value == null || value.GetType().ToString() == "System.DateTime") this.CompletedDate = (System.DateTime?)value; break; 
						case "ProjectID": if (value == null || value.GetType().ToString() == "System.Guid") this.ProjectID = (System.Guid?)value; break; 
						case "CreatedOn": if (value == null || value.GetType().ToString() == "System.DateTime") this.CreatedOn = (System.DateTime?)value; break; 
						case "ModifiedOn": if (value == null || value.GetType().ToString() == "System.DateTime") this.ModifiedOn = (System.DateTime?)value; break; 
						case "RepGUID": if (value == null || value.GetType().ToString() == "System.Guid") this.RepGUID = (System.Guid?)value; break; 
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// A column present in the table but not in the metadata is written directly,
				// without raising PropertyChanged.
				this.Row[name] = value;
			}
			else
			{
				// A name found in neither place throws.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion
		
		
		#region TodoGUID
        /// <summary>
        /// Maps to TodoList.TodoGUID
		/// Primary Key.
        /// </summary>
		virtual public System.Guid? TodoGUID
		{
			get
			{
				return base.GetSystemGuid(TodoListMetadata.ColumnNames.TodoGUID);
			}
			
			set
			{
				// PropertyChanged fires only when SetSystemGuid returns true. It carries the
				// column-name constant as the property name, as do the other column properties
				// below.
				if(base.SetSystemGuid(TodoListMetadata.ColumnNames.TodoGUID, value))
                {
					if (PropertyChanged != null)
					{
						PropertyChanged(this, new PropertyChangedEventArgs(TodoListMetadata.ColumnNames.TodoGUID));
					}
				}
			}
		}
		#endregion

		#region Item
        /// <summary>
        /// Maps to TodoList.Item
        /// </summary>
		virtual public System.String Item
		{
			get
			{
				return base.GetSystemString(TodoListMetadata.ColumnNames.Item);
			}
			
			set
			{
				if(base.SetSystemString(TodoListMetadata.ColumnNames.Item, value))
                {
					if (PropertyChanged != null)
					{
						PropertyChanged(this, new PropertyChangedEventArgs(TodoListMetadata.ColumnNames.Item));
					}
				}
			}
		}
		#endregion
		
		#region Description
        /// <summary>
        /// Maps to TodoList.Description
        /// </summary>
		virtual public System.String Description
		{
			get
			{
				return base.GetSystemString(TodoListMetadata.ColumnNames.Description);
			}
			
			set
			{
				if(base.SetSystemString(TodoListMetadata.ColumnNames.Description, value))
                {
					if (PropertyChanged != null)
					{
						PropertyChanged(this, new PropertyChangedEventArgs(TodoListMetadata.ColumnNames.Description));
					}
				}
			}
		}
		#endregion
		
		#region AssignedTo
        /// <summary>
        /// Maps to TodoList.AssignedTo
        /// </summary>
		virtual public System.String AssignedTo
		{
			get
			{
				return base.GetSystemString(TodoListMetadata.ColumnNames.AssignedTo);
			}
			
			set
			{
				if(base.SetSystemString(TodoListMetadata.ColumnNames.AssignedTo, value))
                {
					if (PropertyChanged != null)
					{
						PropertyChanged(this, new PropertyChangedEventArgs(TodoListMetadata.ColumnNames.AssignedTo));
					}
				}
			}
		}
		#endregion
		
		#region Status
        /// <summary>
        /// Maps to TodoList.Status
        /// </summary>
		virtual public System.String Status
		{
			get
			{
				return base.GetSystemString(TodoListMetadata.ColumnNames.Status);
			}
			
			set
			{
				if(base.SetSystemString(TodoListMetadata.ColumnNames.Status, value))
                {
					if (PropertyChanged != null)
					{
						PropertyChanged(this, new PropertyChangedEventArgs(TodoListMetadata.ColumnNames.Status));
					}
				}
			}
		}
		#endregion
		
		#region ExpectedCompletionDate
        /// <summary>
        /// Maps to TodoList.ExpectedCompletionDate
        /// </summary>
		virtual public System.DateTime? ExpectedCompletionDate
		{
			get
			{
				return base.GetSystemDateTime(TodoListMetadata.ColumnNames.ExpectedCompletionDate);
			}
			
			set
			{
				if(base.SetSystemDateTime(TodoListMetadata.ColumnNames.ExpectedCompletionDate, value))
                {
					if (PropertyChanged != null)
					{
						PropertyChanged(this, new PropertyChangedEventArgs(TodoListMetadata.ColumnNames.ExpectedCompletionDate));
					}
				}
			}
		}
		#endregion
		
		#region CompletedDate
        /// <summary>
        /// Maps to TodoList.CompletedDate
        /// </summary>
		virtual public System.DateTime? CompletedDate
		{
			get
			{
				return base.GetSystemDateTime(TodoListMetadata.ColumnNames.CompletedDate);
			}
			
			set
			{
				if(base.SetSystemDateTime(TodoListMetadata.ColumnNames.CompletedDate, value))
                {
					if (PropertyChanged != null)
					{
						PropertyChanged(this, new PropertyChangedEventArgs(TodoListMetadata.ColumnNames.CompletedDate));
					}
				}
			}
		}
		#endregion
		
		#region ProjectID
        /// <summary>
        /// Maps to TodoList.ProjectID
        /// </summary>
		virtual public System.Guid? ProjectID
		{
			get
			{
				return base.GetSystemGuid(TodoListMetadata.ColumnNames.ProjectID);
			}
			
			set
			{
				if(base.SetSystemGuid(TodoListMetadata.ColumnNames.ProjectID, value))
                {
					// When the key changes, the cached parent is dropped so
					// UpToProjectInfoByProjectID reloads from the new key on its next read.
					// Listeners hear about both the parent and ProjectID.
					this._UpToProjectInfoByProjectID = null;
					this.OnPropertyChanged("UpToProjectInfoByProjectID");
					if (PropertyChanged != null)
					{
						PropertyChanged(this, new PropertyChangedEventArgs(TodoListMetadata.ColumnNames.ProjectID));
					}
				}
			}
		}
		#endregion
		
		#region Priority
        /// <summary>
        /// Maps to TodoList.Priority
        /// </summary>
		virtual public System.String Priority
		{
			get
			{
				return base.GetSystemString(TodoListMetadata.ColumnNames.Priority);
			}
			
			set
			{
				if(base.SetSystemString(TodoListMetadata.ColumnNames.Priority, value))
                {
					if (PropertyChanged != null)
					{
						PropertyChanged(this, new PropertyChangedEventArgs(TodoListMetadata.ColumnNames.Priority));
					}
				}
			}
		}
		#endregion
		
		#region RelatedProjectObject
        /// <summary>
        /// Maps to TodoList.RelatedProjectObject
        /// </summary>
		virtual public System.String RelatedProjectObject
		{
			get
			{
				return base.GetSystemString(TodoListMetadata.ColumnNames.RelatedProjectObject);
			}
			
			set
			{
				if(base.SetSystemString(TodoListMetadata.ColumnNames.RelatedProjectObject, value))
                {
					if (PropertyChanged != null)
					{
						PropertyChanged(this, new PropertyChangedEventArgs(TodoListMetadata.ColumnNames.RelatedProjectObject));
					}
				}
			}
		}
		#endregion
		
		#region CreatedOn
        /// <summary>
        /// Maps to TodoList.CreatedOn
        /// </summary>
		virtual public System.DateTime? CreatedOn
		{
			get
			{
				return base.GetSystemDateTime(TodoListMetadata.ColumnNames.CreatedOn);
			}
			
			set
			{
				if(base.SetSystemDateTime(TodoListMetadata.ColumnNames.CreatedOn, value))
                {
					if (PropertyChanged != null)
					{
						PropertyChanged(this, new PropertyChangedEventArgs(TodoListMetadata.ColumnNames.CreatedOn));
					}
				}
			}
		}
		#endregion
		
		#region ModifiedOn
        /// <summary>
        /// Maps to TodoList.ModifiedOn
        /// </summary>
		virtual public System.DateTime? ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime(TodoListMetadata.ColumnNames.ModifiedOn);
			}
			
			set
			{
				if(base.SetSystemDateTime(TodoListMetadata.ColumnNames.ModifiedOn, value))
                {
					if (PropertyChanged != null)
					{
						PropertyChanged(this, new PropertyChangedEventArgs(TodoListMetadata.ColumnNames.ModifiedOn));
					}
				}
			}
		}
		#endregion
		
		#region RepGUID
        /// <summary>
        /// Maps to TodoList.RepGUID
        /// </summary>
		virtual public System.Guid? RepGUID
		{
			get
			{
				return base.GetSystemGuid(TodoListMetadata.ColumnNames.RepGUID);
			}
			
			set
			{
				if(base.SetSystemGuid(TodoListMetadata.ColumnNames.RepGUID, value))
                {
					if (PropertyChanged != null)
					{
						PropertyChanged(this, new PropertyChangedEventArgs(TodoListMetadata.ColumnNames.RepGUID));
					}
				}
			}
		}
		#endregion
		
		/// <summary>
		/// Cache for the parent ProjectInfo. The derived class's UpToProjectInfoByProjectID fills
		/// it, and the ProjectID setter clears it whenever the key changes.
		/// </summary>
		[CLSCompliant(false)]
		protected internal ProjectInfo _UpToProjectInfoByProjectID;

		#region String Properties

		[System.ComponentModel.Browsable(false)]
		public esStrings str
		{
			get
			{
				// Created on first use. Because esstrings is NonSerialized, a deserialized entity
				// rebuilds it here.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				
				return esstrings;
			}
		}
		
		/// <summary>
		/// String view over the entity's columns. Getters turn null into the empty string. Setters
		/// turn null or empty text into null and otherwise parse or copy it into the typed
		/// property, so change events and parent clearing still run.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esTodoList entity)
			{
				this.entity = entity;
			}
			
	
			public System.String TodoGUID
			{
				get
				{
					System.Guid? data = entity.TodoGUID;
					// Convert.ToString on the boxed Guid gives its standard hyphenated text form.
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Text that is not a valid Guid makes new Guid throw FormatException before
					// the column is touched.
					if (value == null || value.Length == 0) 
						entity.TodoGUID = null;
					else
						entity.TodoGUID = new System.Guid(value);
				}
			}
				
			public System.String Item
			{
				get
				{
					System.String data = entity.Item;
					// An empty column and a stored empty string both read back as the empty string
					// here.
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.Item = null;
					else
						entity.Item = Convert.ToString(value);
				}
			}
				
			public System.String Description
			{
				get
				{
					System.String data = entity.Description;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.Description = null;
					else
						entity.Description = Convert.ToString(value);
				}
			}
				
			public System.String AssignedTo
			{
				get
				{
					System.String data = entity.AssignedTo;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.AssignedTo = null;
					else
						entity.AssignedTo = Convert.ToString(value);
				}
			}
				
			public System.String Status
			{
				get
				{
					System.String data = entity.Status;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.Status = null;
					else
						entity.Status = Convert.ToString(value);
				}
			}
				
			public System.String ExpectedCompletionDate
			{
				get
				{
					System.DateTime? data = entity.ExpectedCompletionDate;
					// Convert.ToString formats the date with the current culture, so text read
					// here depends on machine settings.
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToDateTime also parses with the current culture, so the same text
					// can give a different date, or fail, on machines with different settings.
					if (value == null || value.Length == 0) 
						entity.ExpectedCompletionDate = null;
					else
						entity.ExpectedCompletionDate = Convert.ToDateTime(value);
				}
			}
				
			public System.String CompletedDate
			{
				get
				{
					System.DateTime? data = entity.CompletedDate;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.CompletedDate = null;
					else
						entity.CompletedDate = Convert.ToDateTime(value);
				}
			}
				
			public System.String ProjectID
			{
				get
				{
					System.Guid? data = entity.ProjectID;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Going through entity.ProjectID means a change here also clears the cached
					// parent ProjectInfo.
					if (value == null || value.Length == 0) 
						entity.ProjectID = null;
					else
						entity.ProjectID = new System.Guid(value);
				}
			}
				
			public System.String Priority
			{
				get
				{
					System.String data = entity.Priority;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.Priority = null;
					else
						entity.Priority = Convert.ToString(value);
				}
			}
				
			public System.String RelatedProjectObject
			{
				get
				{
					System.String data = entity.RelatedProjectObject;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.RelatedProjectObject = null;
					else
						entity.RelatedProjectObject = Convert.ToString(value);
				}
			}
				
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					return data == null ? string.Empty : Convert.ToString(data);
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
					return data == null ? string.Empty : Convert.ToString(data);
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
					return data == null ? string.Empty : Convert.ToString(data);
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
			/// The entity this view reads and writes, fixed at construction.
			/// </summary>
			private esTodoList entity;
		}

		[NonSerialized]
		private esStrings esstrings;
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Wires a query to this entity, so it runs on the entity's connection and its results come
		/// back through OnQueryLoaded.
		/// </summary>
		protected void InitQuery(esTodoListQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// PopulateEntity runs before the count check, so a multi-row result has already been
			// taken in when the exception is raised. A query matching 3 rows, for instance, throws
			// rather than returning.
			bool val = this.PopulateEntity(table);
			
			if (this.RowCount > 1)
			{
				throw new Exception("esTodoList can only hold one record of data");
			}
						
			return val;
		}
		#endregion
	}
}
