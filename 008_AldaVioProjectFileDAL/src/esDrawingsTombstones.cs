/*
 * Abstract base for the drawings tombstone entity, holding the typed Id, DeletedPK and DeletedDate
 * properties over the entity's single data row. A load by key runs either a dynamic query from
 * GetDynamicQuery or the stored procedure named in es.spLoadByPrimaryKey. A hooked query reports
 * back through OnQueryLoaded, which fills the row. Property setters raise PropertyChanged, and the
 * nested esStrings view converts each column to and from text.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.ComponentModel;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esDrawingsTombstones : esEntity, INotifyPropertyChanged
	{
		/// <summary>
		/// Returns null, so the dynamic-SQL load path works only in a subclass that overrides this,
		/// as DrawingsTombstones does.
		/// </summary>
		virtual protected esDrawingsTombstonesQuery GetDynamicQuery()
		{
			return null;
		}
	

	
		public esDrawingsTombstones()
		{
		}
		
		public esDrawingsTombstones(DataRow row)
			: base(row)
		{
		}
	
        public virtual bool LoadByPrimaryKey(System.Guid id)
        {
            // The connection's configured access type picks the path; the overload below lets a
            // caller force one.
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(id);
            else
                return LoadByPrimaryKeyStoredProcedure(id);       
        }

        public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
        {
            if (sqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(id);
            else
                return LoadByPrimaryKeyStoredProcedure(id);       
        }
        
        private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
		    esDrawingsTombstonesQuery query = this.GetDynamicQuery();
            // query.Id builds a query item, and comparing it with id produces the condition on the
            // ID column.
            query.Where(query.Id == id);
			return query.Load();
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
        {
            esParameters parms = new esParameters();
            parms.Add("ID", id);
            // The key is passed as a parameter named ID to the procedure named in the entity's
            // metadata.
            return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
		
		#region INotifyPropertyChanged Members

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

		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{			
				this.SetProperty(propertyName, values[propertyName]);		
			}		
		}

		public override void SetProperty(string name, object value)
		{
			// A new entity has no row yet, so one is created before any value is stored.
			if (this.Row == null) this.AddNew();
			
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null and string values go through the esStrings setters, which parse text, and
				// null or empty text clears the column. For example, SetProperty("Id", null) ends
				// as Id = null.
				if (value == null || value.GetType().ToString() == "System.String")
				{
				    // Use the strongly typed property
					switch (name)
					{				
						case "Id": this.str.Id = (string)value; break; 

						case "DeletedPK": this.str.DeletedPK = (string)value; break; 

						case "DeletedDate": this.str.DeletedDate = (string)value; break; 

					
						default:
							break;
					}
				}
				else
				{
				    // Non-string values are stored only when their runtime type matches the column
				    // exactly. SetProperty("Id", 5) finds the column, but the Int32 fails the
				    // check and nothing changes.
				    switch (name)
					{
						case "Id":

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
				return base.GetSystemGuid(DrawingsTombstonesMetadata.ColumnNames.Id);
			}
			
			set 
			{ 
				// PropertyChanged is raised only when the base setter returns true.
				if (base.SetSystemGuid(DrawingsTombstonesMetadata.ColumnNames.Id, value))
				{
					OnPropertyChanged(DrawingsTombstonesMetadata.PropertyNames.Id);
				}
			}
		}		
		
		virtual public System.Guid? DeletedPK
		{
			get
			{
				return base.GetSystemGuid(DrawingsTombstonesMetadata.ColumnNames.DeletedPK);
			}
			
			set 
			{ 
				if (base.SetSystemGuid(DrawingsTombstonesMetadata.ColumnNames.DeletedPK, value))
				{
					OnPropertyChanged(DrawingsTombstonesMetadata.PropertyNames.DeletedPK);
				}
			}
		}		
		
		virtual public System.DateTime? DeletedDate
		{
			get
			{
				return base.GetSystemDateTime(DrawingsTombstonesMetadata.ColumnNames.DeletedDate);
			}
			
			set 
			{ 
				if (base.SetSystemDateTime(DrawingsTombstonesMetadata.ColumnNames.DeletedDate, value))
				{
					OnPropertyChanged(DrawingsTombstonesMetadata.PropertyNames.DeletedDate);
				}
			}
		}		
		
		[BrowsableAttribute( false )]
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

		protected void InitQuery(esDrawingsTombstonesQuery query)
		{
			// Hooking the delegate makes the query's load fill this entity, and the query reuses
			// this entity's connection.
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}

		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			bool dataFound = this.PopulateEntity(table);

			// The check comes after PopulateEntity, so a result with several rows is loaded first
			// and then rejected with an exception.
			if (this.RowCount > 1)
			{
				throw new Exception("esDrawingsTombstones can only hold one record of data");
			}

			return dataFound;
		}

		#region esStrings
		
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esDrawingsTombstones entity)
			{
				this.entity = entity;
			}
			
				
			public System.String Id
			{
				get
				{
					System.Guid? data = entity.Id;
					// A null value reads back as an empty string, not null.
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// new Guid throws FormatException on text that is not a GUID.
					entity.Id = String.IsNullOrEmpty(value) ? (System.Guid?)null : new System.Guid(value);
				}
			}
				
			public System.String DeletedPK
			{
				get
				{
					System.Guid? data = entity.DeletedPK;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.DeletedPK = String.IsNullOrEmpty(value) ? (System.Guid?)null : new System.Guid(value);
				}
			}
				
			public System.String DeletedDate
			{
				get
				{
					System.DateTime? data = entity.DeletedDate;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToDateTime and Convert.ToString use the current culture, so text
					// written under one culture may not parse under another.
					entity.DeletedDate = String.IsNullOrEmpty(value) ? (System.DateTime?)null : System.Convert.ToDateTime(value);
				}
			}
			

			private esDrawingsTombstones entity;
		}
		#endregion
		
		/// <summary>
		/// Not serialized; the str property recreates it on first use.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings = null;
	  
	}
}
