/*
 * Abstract base for the tombstone entity. It holds the Id, DeletedPK and DeletedDate columns as
 * typed nullable properties over the underlying row, a string-based view of them, and load-by-key
 * logic. LoadByPrimaryKey chooses dynamic SQL or the stored procedure from the access type. The
 * dynamic path uses the query from GetDynamicQuery, which a subclass must supply, and results come
 * back through OnQueryLoaded. The typed setters raise PropertyChanged only when the base setter
 * reports true.
 */
using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;



namespace AldaVio.GlobalDataAccess {
	[Serializable]
	abstract public class esPinOutProfilesTombstones : esEntity, System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// Returns null here, so LoadByPrimaryKeyDynamic works only in a subclass that overrides
		/// this with a query wired by InitQuery.
		/// </summary>
		protected virtual esPinOutProfilesTombstonesQuery GetDynamicQuery()
		{
			return null;
		}

		public esPinOutProfilesTombstones()
		{
		}
		
		public esPinOutProfilesTombstones(DataRow row)
			: base(row)
		{
		}

		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			// Any access type other than DynamicSQL takes the stored procedure path.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(id);
			else
				return this.LoadByPrimaryKeyStoredProcedure(id);
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(id);
			else
				return this.LoadByPrimaryKeyStoredProcedure(id);
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			esPinOutProfilesTombstonesQuery query = this.GetDynamicQuery();
			query.Where(query.Id == id);
			return query.Load();
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			// The key is passed as parameter "ID" to the procedure named by es.spLoadByPrimaryKey.
			parms.Add("ID", id);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#region Notify Property Changed
		[field: NonSerialized]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		protected void OnPropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
		

						
		override public void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys) 
				this.SetProperty(propertyName, values[propertyName]);
		}
		
		override public void SetProperty(string name, object value)
		{
			// Ensures there is a row to write into before any assignment.
			if(this.Row == null) this.AddNew();
			
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null and string values go through the string view, which parses text. For
				// example, SetProperty("Id", null) ends up setting Id to null.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						case "Id": this.str.Id = (System.String)value; break;							
						case "DeletedPK": this.str.DeletedPK = (System.String)value; break;							
						case "DeletedDate": this.str.DeletedDate = (System.String)value; break;							
						default: break;
					}
				}
				else
				{
					switch (name)
					{
						case "Id":
							// Other values are assigned only when their runtime type matches
							// exactly. SetProperty("Id", 5) reaches the Id case but is silently
							// ignored, because an Int32 is not a Guid.
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.Id = (System.Nullable<System.Guid>)value;
							break;
						case "DeletedPK":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.DeletedPK = (System.Nullable<System.Guid>)value;
							break;
						case "DeletedDate":
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.DeletedDate = (System.Nullable<System.DateTime>)value;
							break;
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
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		virtual public System.Nullable<System.Guid> Id
		{
			get
			{
				return base.GetSystemGuid(PinOutProfilesTombstonesMetadata.ColumnNames.Id);
			}
			
			set
			{
				if(base.SetSystemGuid(PinOutProfilesTombstonesMetadata.ColumnNames.Id, value))
					this.OnPropertyChanged("Id");
			}
		}
		
		virtual public System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				return base.GetSystemGuid(PinOutProfilesTombstonesMetadata.ColumnNames.DeletedPK);
			}
			
			set
			{
				if(base.SetSystemGuid(PinOutProfilesTombstonesMetadata.ColumnNames.DeletedPK, value))
					this.OnPropertyChanged("DeletedPK");
			}
		}
		
		virtual public System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				return base.GetSystemDateTime(PinOutProfilesTombstonesMetadata.ColumnNames.DeletedDate);
			}
			
			set
			{
				if(base.SetSystemDateTime(PinOutProfilesTombstonesMetadata.ColumnNames.DeletedDate, value))
					this.OnPropertyChanged("DeletedDate");
			}
		}
		
		[System.ComponentModel.Browsable(false)]	
		public esStrings str
		{
			get
			{
				// Created on first use and not serialized, so it is rebuilt lazily after
				// deserialization.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				
				return esstrings;
			}
		}
		
		[NonSerialized]
		private esStrings esstrings;


		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esPinOutProfilesTombstones entity)
			{
				this.entity = entity;
			}
			
	
			public System.String Id
			{
				get
				{
					System.Nullable<System.Guid> data = entity.Id;
					// A null value reads back as an empty string, which the setter below turns
					// back into null.
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Guid.Parse throws FormatException for text that is not a Guid.
					if (value == null || value.Length == 0) 
						entity.Id = null;
					else
						entity.Id = Guid.Parse(value);
				}
			}
				
	
			public System.String DeletedPK
			{
				get
				{
					System.Nullable<System.Guid> data = entity.DeletedPK;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.DeletedPK = null;
					else
						entity.DeletedPK = Guid.Parse(value);
				}
			}
				
	
			public System.String DeletedDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.DeletedDate;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Convert.ToDateTime parses with the current culture, so the same text can
					// give different dates under different culture settings.
					if (value == null || value.Length == 0) 
						entity.DeletedDate = null;
					else
						entity.DeletedDate = Convert.ToDateTime(value);
				}
			}
			

			private esPinOutProfilesTombstones entity;
		}

		#region Query Logic				
		protected void InitQuery(esPinOutProfilesTombstonesQuery query)
		{
			// Makes the query's load deliver its table to OnQueryLoaded and run on this entity's
			// connection.
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			bool retVal = this.PopulateEntity(table);
			
			// PopulateEntity runs before this check, so a load returning two rows throws only
			// after populating. A single-row load returns PopulateEntity's result.
			if (this.RowCount > 1)
			{
				throw new Exception("esPinOutProfilesTombstones can only hold one record of data");
			}

			return retVal;
		}	
		#endregion
	}
}
