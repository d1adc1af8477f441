/*
 * Base for a single tombstone row with Id, DeletedPK and DeletedDate, built on esEntity. Loading
 * by key goes either through a dynamic query or through the procedure named in
 * es.spLoadByPrimaryKey, chosen by the connection's access type or by an explicit argument. The
 * dynamic path needs GetDynamicQuery overridden, as KitsRelationsTombstones does, and InitQuery
 * routes the query's result table back into OnQueryLoaded, which fills this entity and rejects
 * more than one row. Typed properties raise PropertyChanged, while the nested esStrings exposes
 * the same values as strings for binding and for SetProperty.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlTypes;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esKitsRelationsTombstones : esEntity, INotifyPropertyChanged
	{
		virtual protected esKitsRelationsTombstonesQuery GetDynamicQuery()
		{
			return null;
		}
		
		public esKitsRelationsTombstones()
		{
		}
		
		public esKitsRelationsTombstones(DataRow row) : base(row)
		{
		}
		
		/// <summary>
		/// Uses the connection's SqlAccessType; any value other than DynamicSQL goes to the stored
		/// procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByPrimaryKeyDynamic(id);
			else
                return this.LoadByPrimaryKeyStoredProcedure(id);
		}
		
        public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
        {
            if (sqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByPrimaryKeyDynamic(id);
            else
                return this.LoadByPrimaryKeyStoredProcedure(id);
        }
		
		/// <summary>
		/// GetDynamicQuery returns null in this class, so this path needs a subclass override.
		/// KitsRelationsTombstones supplies a query whose load delegate fills this entity.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
            esKitsRelationsTombstonesQuery query = this.GetDynamicQuery();
            query.Where(query.Id == id);
			return query.Load();
		}
		
		/// <summary>
		/// Passes the key as parameter "ID" to the procedure named by es.spLoadByPrimaryKey.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
            esParameters parms = new esParameters();
            parms.Add("ID",id);

            return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

	    /// <summary>
	    /// Not serialized; the str getter recreates it on first use after deserialization.
	    /// </summary>
	    [NonSerialized]
		private esKitsRelationsTombstones.esStrings esstrings;
		
		[System.ComponentModel.Browsable(false)]
		public esKitsRelationsTombstones.esStrings str
		{
			get
			{
				if (esstrings == null)
				{
					esstrings = new esKitsRelationsTombstones.esStrings(this);
				}
				         
				return esstrings;
			}
		}
				
		#region INotifyPropertyChanged Members
        /// <summary>
        /// Subscribers are not serialized, so a deserialized entity starts with none.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler _PropertyChangedHandlers;
		
		/// <summary>
		/// Null handlers are ignored on both add and remove.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged
		{
			add 
			{ 
				if (value != null)
                    _PropertyChangedHandlers += value; 
			}
            remove
			{
				if (value != null)
                    _PropertyChangedHandlers -= value; 
			}				
		}
		
		protected void OnPropertyChanged(string propertyName) 
		{
			if (_PropertyChangedHandlers != null)
			{
                _PropertyChangedHandlers(this, new PropertyChangedEventArgs(propertyName));
			}   
		}
		
		#endregion
		
		/// <summary>
		/// Applies each key in turn through SetProperty, so an unknown name throws partway through
		/// and leaves the earlier keys already set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
	
		public override void SetProperty(string name, object value)
		{
			// Creates a row first if the entity has none, so a fresh entity can be filled by name.
			if (this.Row == null) this.AddNew();
            
            esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{			
		     	// Null and string values go through esStrings, which parses them. For example,
		     	// SetProperty("DeletedDate", "") sets DeletedDate to null, while an unparsable
		     	// Guid string makes new Guid throw FormatException.
		     	if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property					
					switch (name)
					{				
						case "Id": this.str.Id = (string)value; break; 							
						case "DeletedPK": this.str.DeletedPK = (string)value; break; 							
						case "DeletedDate": this.str.DeletedDate = (string)value; break; 							
						default: break;
					}
				}
				else
				{
					// Other values are applied only when their runtime type matches the column
					// exactly; a value of any other type is ignored without error.
					switch (name)
					{				
						case "Id":
						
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
						
						default:
							break;
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// Names missing from the metadata but present as a column of the row's table are
				// written to the row without conversion; any other name throws.
				this.Row[name] = value;
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		/// <summary>
		/// Each typed setter raises PropertyChanged only when the base setter returns true.
		/// </summary>
		virtual public System.Nullable<System.Guid> Id
		{
			get
			{
				return base.GetSystemGuid(KitsRelationsTombstonesMetadata.ColumnNames.Id);
			}
			
			set
			{
				if(base.SetSystemGuid(KitsRelationsTombstonesMetadata.ColumnNames.Id, value))
					OnPropertyChanged("Id");
			}
		}
		
		virtual public System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				return base.GetSystemGuid(KitsRelationsTombstonesMetadata.ColumnNames.DeletedPK);
			}
			
			set
			{
				if(base.SetSystemGuid(KitsRelationsTombstonesMetadata.ColumnNames.DeletedPK, value))
					OnPropertyChanged("DeletedPK");
			}
		}
		
		virtual public System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				return base.GetSystemDateTime(KitsRelationsTombstonesMetadata.ColumnNames.DeletedDate);
			}
			
			set
			{
				if(base.SetSystemDateTime(KitsRelationsTombstonesMetadata.ColumnNames.DeletedDate, value))
					OnPropertyChanged("DeletedDate");
			}
		}
		
		//----- These properties are used primarily by DataBinding controls
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esKitsRelationsTombstones entity)
			{
				this.entity = entity;
			}
			
		
			/// <summary>
			/// Null reads as an empty string, and an empty or null string writes null, so values
			/// round-trip through the string form.
			/// </summary>
			public System.String Id
			{
				get
				{
					System.Nullable<System.Guid> data = entity.Id;
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
				set
				{	
					if (value == null || value.Length == 0) 
						entity.Id = null;
					else
						entity.Id = new Guid(value);
				}
			}
			
			public System.String DeletedPK
			{
				get
				{
					System.Nullable<System.Guid> data = entity.DeletedPK;
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
				set
				{	
					if (value == null || value.Length == 0) 
						entity.DeletedPK = null;
					else
						entity.DeletedPK = new Guid(value);
				}
			}
			
			public System.String DeletedDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.DeletedDate;
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
				set
				{	
					if (value == null || value.Length == 0) 
						entity.DeletedDate = null;
					else
						entity.DeletedDate = Convert.ToDateTime(value);
				}
			}
			

			private esKitsRelationsTombstones entity;
		}
		
		/// <summary>
		/// Must run before a query loads. It makes the query pass its result table to OnQueryLoaded
		/// and share this entity's connection.
		/// </summary>
		protected void InitQuery(esKitsRelationsTombstonesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		/// <summary>
		/// PopulateEntity runs before the count check, so a result of two or more rows fills the
		/// entity and then throws. Zero rows return false.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			bool dataFound = this.PopulateEntity(table);
			
			if (this.RowCount > 1) 
			{
				throw new Exception("esKitsRelationsTombstones can only hold one record of data");
			}
			return dataFound;
		}
	}
}
