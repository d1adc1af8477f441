/*
 * Abstract base for one PreferencesTombstones row holding a Guid key in the ID column, a nullable
 * Guid DeletedPK and a nullable DeletedDate. LoadByPrimaryKey either runs the dynamic query from
 * GetDynamicQuery or calls the stored procedure named by es.spLoadByPrimaryKey. GetDynamicQuery
 * returns null here, so a subclass has to override it. Rows from a dynamic query arrive through
 * OnQueryLoaded, which rejects more than one row. Typed setters fire PropertyChanged when the base
 * setter returns true. The str view and SetProperty convert incoming strings and untyped values
 * onto those same setters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esPreferencesTombstones : esEntity, INotifyPropertyChanged
	{
		/// <summary>
		/// The null here is dereferenced by LoadByPrimaryKeyDynamic, so PreferencesTombstones or
		/// another subclass must return a real query.
		/// </summary>
		virtual protected esPreferencesTombstonesQuery GetDynamicQuery()
		{
			return null;
		}

		public esPreferencesTombstones()
		{
		}

		public esPreferencesTombstones(DataRow row)
			: base(row)
		{
		}

		#region LoadByPrimaryKey
		
		/// <summary>
		/// DynamicSQL on the entity's connection selects the query path; every other access type
		/// falls through to the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		/// <summary>
		/// Lets the caller force the path instead of taking it from the connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		/// <summary>
		/// Builds an Id-equals-id condition on the cached query and loads it. The result comes back
		/// through OnQueryLoaded, which fills this entity.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			esPreferencesTombstonesQuery query = this.GetDynamicQuery();		
			query.Where(query.Id == id);
			return query.Load();
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			// The key goes in as the ID parameter of the procedure named by es.spLoadByPrimaryKey.
			parms.Add("ID", id);		return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#endregion
		
		#region Properties
		/// <summary>
		/// Backed by the ID column, while SetProperty addresses it by the property name Id.
		/// </summary>
		public virtual System.Guid? Id
		{
			get
			{
				return base.GetSystemGuid("ID");
			}
			
			set
			{
				// PropertyChanged is raised only when SetSystemGuid returns true; the other
				// setters follow the same pattern.
				if(base.SetSystemGuid("ID", value))
					OnPropertyChanged("Id");
			}
		}
		
		public virtual System.Guid? DeletedPK
		{
			get
			{
				return base.GetSystemGuid("DeletedPK");
			}
			
			set
			{
				if(base.SetSystemGuid("DeletedPK", value))
					OnPropertyChanged("DeletedPK");
			}
		}
		
		public virtual System.DateTime? DeletedDate
		{
			get
			{
				return base.GetSystemDateTime("DeletedDate");
			}
			
			set
			{
				if(base.SetSystemDateTime("DeletedDate", value))
					OnPropertyChanged("DeletedDate");
			}
		}
		
		#endregion

		#region String Properties

		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Cached after first creation. The backing field is NonSerialized, so a
				// deserialized entity creates its view again.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
			
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esPreferencesTombstones entity)
			{
				this.entity = entity;
			}

			public System.String Id
			{
				get
				{
					System.Guid? data = entity.Id;
					// A null key reads as an empty string. A set key reads as the Guid's
					// hyphenated 36-character form from Convert.ToString.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text clears the key. Other text goes to the Guid constructor,
					// which throws FormatException when it cannot parse it.
					if(value == null || value.Length == 0)
						entity.Id = null;
					else
						entity.Id = new System.Guid(value);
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
					if(value == null || value.Length == 0)
						entity.DeletedPK = null;
					else
						entity.DeletedPK = new System.Guid(value);
				}
			}
				
			public System.String DeletedDate
			{
				get
				{
					System.DateTime? data = entity.DeletedDate;
					// Convert.ToString uses the current culture, so the same date can read
					// differently on threads with different cultures.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToDateTime also uses the current culture, so text produced under
					// another culture may not parse.
					if(value == null || value.Length == 0)
						entity.DeletedDate = null;
					else
						entity.DeletedDate = Convert.ToDateTime(value);
				}
			}
			

			private esPreferencesTombstones entity;
		}
		#endregion
	
		#region Query Logic
		/// <summary>
		/// Binds the query to this entity: its load callback becomes OnQueryLoaded, and it runs on
		/// this entity's connection.
		/// </summary>
		protected void InitQuery(esPreferencesTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			bool val = this.PopulateEntity(table);

			if (this.RowCount > 1)
			{
				throw new Exception("esPreferencesTombstones can only hold one record of data");
			}

			return val;
		}
		#endregion
			
		[NonSerialized]
		private esStrings esstrings;
		
		#region Piggyback Logic

		#endregion

		#region INotifyPropertyChanged Members

		/// <summary>
		/// NonSerialized, so handlers never travel with a serialized entity.
		/// </summary>
		[NonSerialized]
		private PropertyChangedEventHandler _propertyChanged;
		
		/// <summary>
		/// Raised each time a property of this class changes.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized accessors lock the instance while combining or removing, so concurrent
			// subscriptions do not overwrite each other.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add{ _propertyChanged = (PropertyChangedEventHandler)Delegate.Combine( _propertyChanged, value); }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove{ _propertyChanged = (PropertyChangedEventHandler)Delegate.Remove(_propertyChanged, value); }
		}
		
		/// <summary>
		/// Enables derived classes to fire the underlying PropertyChanged event.
		/// </summary>
		protected void OnPropertyChanged(string propertyName)
		{
			if (_propertyChanged != null)
			{
				_propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

		#region ISerializable Members

		/// <summary>
		/// Feeds each entry to SetProperty. A key that is not a string throws InvalidCastException
		/// in the foreach.
		/// </summary>
		override public void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		override public void SetProperty(string name, object value)
		{
			// An entity without a row first gets one added.
			if (this.Row == null) this.AddNew();

			// Matching is by property name, so callers pass Id, not the column name ID.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null or string values are parsed through str. SetProperty("DeletedPK", null)
				// clears the column, and a malformed Guid string throws.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
				
						case "Id" : this.str.Id = (string)value; break;
								
						case "DeletedPK" : this.str.DeletedPK = (string)value; break;
						
						case "DeletedDate" : this.str.DeletedDate = (string)value; break;
						

						default:
							break;
					}
				}
				else
				{
					// Non-string values are applied only when their runtime type name matches
					// exactly. A DateTime for DeletedPK, for example, is skipped without error.
					switch (name)
					{	
						case "Id" :
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.Id = (System.Guid?)value;
							break;
					
						case "DeletedPK" :
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.DeletedPK = (System.Guid?)value;
							break;
					
						case "DeletedDate" :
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
				// Anything else throws, naming the unknown property in the message.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}	
		
		}
		#endregion	
	}
}
