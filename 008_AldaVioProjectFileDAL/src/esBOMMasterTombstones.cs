/*
 * Holds one tombstone record as typed column properties over the entity's DataRow and loads a row
 * by its Guid key. LoadByPrimaryKey chooses between a dynamic query, which a subclass supplies
 * through GetDynamicQuery, and the framework-named stored procedure. Either way the result reaches
 * OnQueryLoaded, which fills the entity. Typed setters raise PropertyChanged, and SetProperty and
 * the nested esStrings map names and text onto them.
 */
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

using System;
using System.ComponentModel;
using System.Data;
using System.Collections;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esBOMMasterTombstones : EntitySpaces.Core.esEntity, INotifyPropertyChanged
	{
		/// <summary>
		/// Subclasses must override this; LoadByPrimaryKeyDynamic uses the result without a null
		/// check.
		/// </summary>
		protected virtual esBOMMasterTombstonesQuery GetDynamicQuery()
		{
			return null;
		}
		
		public esBOMMasterTombstones()
		{
		}
		
		public esBOMMasterTombstones(System.Data.DataRow row)
			: base(row)
		{
		}
		
		/// <summary>
		/// The access type comes from the entity's connection; any value other than DynamicSQL
		/// takes the stored-procedure route.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}
		
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Guid id)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}
		
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			esBOMMasterTombstonesQuery query = this.GetDynamicQuery();
			// The == operator on the query item builds a condition for Where; Load runs the query
			// and returns what OnQueryLoaded reports.
			query.Where(query.Id == id);
			return query.Load();
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			parms.Add("ID", id);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#region INotifyPropertyChanged Members

		[NonSerialized]
		private PropertyChangedEventHandler _PropertyChanged;

		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized locks on the instance, so concurrent subscribes and unsubscribes do not
			// lose handlers. The field is not serialized, so subscribers do not travel with the
			// entity.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add 
			{ 
				_PropertyChanged += value;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove 
			{
				
				_PropertyChanged -= value; 
			}
		}

		/// <summary>
		/// Raised after a property value changes.
		/// </summary>
		/// <param name="propertyName">The name of the property that changed.</param>
		protected void OnPropertyChanged(string propertyName)
		{
			if (_PropertyChanged != null)
			{
				_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

		#region SetProperties
		/// <summary>
		/// The foreach casts each key to string, so a non-string key throws InvalidCastException.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		#endregion
		
		#region SetProperty
		public override void SetProperty(string name, object value)
		{
			if (this.Row == null) this.AddNew();
		
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
	
			// A mapped property name goes through the typed setters. Otherwise a same-named column
			// in the row's table is written raw, bypassing type checks and PropertyChanged, and
			// any other name throws.
			if (col != null)
			{
				// Null and text go through esStrings, which parses the text; for example "Id" with
				// an empty string sets the key to null, and malformed Guid text throws
				// FormatException.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strong type property
					switch (name)
					{					
						case "Id":				this.str.Id = (string)value;			break;						
						case "DeletedPK":		this.str.DeletedPK = (string)value;		break;						
						case "DeletedDate":		this.str.DeletedDate = (string)value;	break;
					
						default:
						break;
					}
				}
				else
				{
					// Other values are assigned only when their runtime type name matches the
					// column; for example an int passed for "Id" fails the "System.Guid" test and
					// is ignored without error.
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
				// Set the value in the row
				this.Row[name] = value;
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}				
		#endregion	
		
		/// <summary>
		/// Maps to BOMMasterTombstones.ID
		/// </summary>
		virtual public System.Nullable<System.Guid> Id
		{
			get
			{
				return this.GetSystemGuid(BOMMasterTombstonesMetadata.ColumnNames.Id);
			}
			
			set
			{
				// PropertyChanged fires only when SetSystemGuid returns true.
				if(this.SetSystemGuid(BOMMasterTombstonesMetadata.ColumnNames.Id, value)) this.OnPropertyChanged("Id");
			}
		}
		
		/// <summary>
		/// Maps to BOMMasterTombstones.DeletedPK
		/// </summary>
		virtual public System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				return this.GetSystemGuid(BOMMasterTombstonesMetadata.ColumnNames.DeletedPK);
			}
			
			set
			{
				if(this.SetSystemGuid(BOMMasterTombstonesMetadata.ColumnNames.DeletedPK, value)) this.OnPropertyChanged("DeletedPK");
			}
		}
		
		/// <summary>
		/// Maps to BOMMasterTombstones.DeletedDate
		/// </summary>
		virtual public System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				return this.GetSystemDateTime(BOMMasterTombstonesMetadata.ColumnNames.DeletedDate);
			}
			
			set
			{
				if(this.SetSystemDateTime(BOMMasterTombstonesMetadata.ColumnNames.DeletedDate, value)) this.OnPropertyChanged("DeletedDate");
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
		
		#region Query Logic
		
		/// <summary>
		/// Points the query's load callback at this entity and shares its connection, so results
		/// fill this object.
		/// </summary>
		protected void InitQuery(esBOMMasterTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}

		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The table is loaded before the count check, so a query matching two rows throws
			// after populating, and one matching none returns false.
			bool dataFound = this.PopulateEntity(table);

			if (this.RowCount > 1)
			{
				throw new Exception("esBOMMasterTombstones can only hold one record of data");
			}

			return dataFound;
		}
		#endregion
		
		#region esStrings
		
		/// <summary>
		/// Presents the entity's columns as text: getters give an empty string for null, and
		/// setters treat null or empty text as null and otherwise parse it into the column type.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esBOMMasterTombstones entity)
			{
				this.entity = entity;
			}
						
			public System.String Id
			{
				get
				{
					System.Nullable<System.Guid> data = entity.Id;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0) 
						this.entity.Id = null;
					else
						this.entity.Id = new System.Nullable<System.Guid>(new System.Guid(value));
				}
			}
				
			public System.String DeletedPK
			{
				get
				{
					System.Nullable<System.Guid> data = entity.DeletedPK;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0) 
						this.entity.DeletedPK = null;
					else
						this.entity.DeletedPK = new System.Nullable<System.Guid>(new System.Guid(value));
				}
			}
				
			public System.String DeletedDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.DeletedDate;
					// Convert.ToString formats the date with the current culture, so the text
					// depends on machine settings.
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					// Convert.ToDateTime parses with the current culture and throws
					// FormatException on text it cannot read.
					if (value == null || value.Length == 0) 
						this.entity.DeletedDate = null;
					else
						this.entity.DeletedDate = new System.Nullable<System.DateTime>(Convert.ToDateTime(value));
				}
			}
			

			private esBOMMasterTombstones entity;
		}
		#endregion
		
		[NonSerialized]
		private esStrings esstrings = null;
	}
}
