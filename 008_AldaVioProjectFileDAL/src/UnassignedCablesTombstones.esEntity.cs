/*
 * Base entity for one UnassignedCablesTombstones record with the nullable columns Id, DeletedPK
 * and DeletedDate. LoadByPrimaryKey picks a dynamic query or a stored procedure from the SQL
 * access type. A query wired by InitQuery returns its table through OnQueryLoaded, which fills the
 * entity. Typed setters raise PropertyChanged when the underlying set call returns true, esStrings
 * offers the same columns as text, and SetProperty routes values by name to either.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esUnassignedCablesTombstones : esEntity, INotifyPropertyChanged
	{
		/// <summary>
		/// Returns null here; the dynamic load path depends on a derived class overriding it, as
		/// UnassignedCablesTombstones does with a freshly reset query.
		/// </summary>
		virtual protected esUnassignedCablesTombstonesQuery GetDynamicQuery()
		{
			return null;
		}
		
		public esUnassignedCablesTombstones()
		{

		}
		
		public esUnassignedCablesTombstones(DataRow row)
			: base(row)
		{

		}

		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			// Every access type other than DynamicSQL falls through to the stored-procedure path.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(id);
			else
				return this.LoadByPrimaryKeyStoredProcedure(id);
		}

		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Guid id)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(id);
			else
				return this.LoadByPrimaryKeyStoredProcedure(id);
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			esUnassignedCablesTombstonesQuery query = this.GetDynamicQuery();
			query.Where(query.Id == id);
			return query.Load();
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			// The key is passed as a parameter named ID to the procedure named by
			// es.spLoadByPrimaryKey.
			parms.Add("ID", id);		
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Subscribers are not serialized along with the entity.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        #endregion
		
		
		override public void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys) 
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		override public void SetProperty(string name, object value)
		{
			// Setting a property on an entity with no row first creates one via AddNew.
			if (this.Row == null) this.AddNew(); // If Row Is null then Lets Add a New One
			
			esColumnMetadata mc = this.Meta.Columns.FindByPropertyName(name);
			
			if (mc != null)
			{
				// Null and string values go through the esStrings setters, which parse text:
				// SetProperty("Id", "") clears Id, while an unparsable string makes the Guid
				// constructor or Convert.ToDateTime throw.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property 
					switch (name)
					{				
						case "Id": this.str.Id = (string) value; break;							
						case "DeletedPK": this.str.DeletedPK = (string) value; break;							
						case "DeletedDate": this.str.DeletedDate = (string) value; break;							
						default: break;
					}					
				}
				else
				{
					switch (name)
					{				
						case "Id":
							// Non-string values are applied only when their runtime type matches
							// the column exactly; a DateTime passed for Id is silently ignored.
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.Id = (System.Guid?)value;
							break;
						case "DeletedPK":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.DeletedPK = (System.Guid?)value;
							break;
						case "DeletedDate":
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.DeletedDate = (System.DateTime?)value;
							break;
						default:
							break;
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// Names without column metadata but present in the row's table are written to the
				// row directly, bypassing the typed setters and PropertyChanged.
				this.Row[name] = value;
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		virtual public System.Guid? Id
		{
			get
			{
				return base.GetSystemGuid(UnassignedCablesTombstonesMetadata.ColumnNames.Id);
			}
			
			set
			{
				if(base.SetSystemGuid(UnassignedCablesTombstonesMetadata.ColumnNames.Id, value))
					this.OnPropertyChanged("Id");
			}
		}
		
		virtual public System.Guid? DeletedPK
		{
			get
			{
				return base.GetSystemGuid(UnassignedCablesTombstonesMetadata.ColumnNames.DeletedPK);
			}
			
			set
			{
				if(base.SetSystemGuid(UnassignedCablesTombstonesMetadata.ColumnNames.DeletedPK, value))
					this.OnPropertyChanged("DeletedPK");
			}
		}
		
		virtual public System.DateTime? DeletedDate
		{
			get
			{
				return base.GetSystemDateTime(UnassignedCablesTombstonesMetadata.ColumnNames.DeletedDate);
			}
			
			set
			{
				if(base.SetSystemDateTime(UnassignedCablesTombstonesMetadata.ColumnNames.DeletedDate, value))
					this.OnPropertyChanged("DeletedDate");
			}
		}
		
		//----------------------------------------------------------------//
		[BrowsableAttribute( false )] 
		public esStrings str
		{
			get
			{
				// Created lazily and not serialized, so a deserialized entity builds a fresh
				// helper on first access.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		
		[NonSerialized]
		private esStrings esstrings = null;
		
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esUnassignedCablesTombstones entity)
			{
				this.entity = entity;
			}
			
			public System.String Id
			{
				get
				{
					System.Guid? data = entity.Id;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text clears the column; any other text must parse as a Guid,
					// or the constructor throws.
					if (value == null || value.Length == 0) entity.Id = null;
					else entity.Id = new System.Guid(value);
				}
			}
			
			public System.String DeletedPK
			{
				get
				{
					System.Guid? data = entity.DeletedPK;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) entity.DeletedPK = null;
					else entity.DeletedPK = new System.Guid(value);
				}
			}
			
			public System.String DeletedDate
			{
				get
				{
					System.DateTime? data = entity.DeletedDate;
					// Formatting here and parsing in the setter both use the current culture, and
					// the default format drops fractions of a second.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) entity.DeletedDate = null;
					else entity.DeletedDate = Convert.ToDateTime(value);
				}
			}
			
			private esUnassignedCablesTombstones entity;
		}
				
		#region Query Logic

		protected void InitQuery(esUnassignedCablesTombstonesQuery query)
		{
			// Wiring the load callback to OnQueryLoaded makes the query's Load fill this entity,
			// and the query runs on the entity's connection.
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			bool retVal = this.PopulateEntity(table);

			// The entity holds a single record, so a query returning two or more rows throws after
			// populating.
			if (this.RowCount > 1)
			{
				throw new Exception("esUnassignedCablesTombstones can only hold one record of data");
			}
			
			return retVal;
		}
		#endregion		

	}
}
