/*
 * esRevisionNo is the abstract base of the RevisionNo entity. It keeps typed column properties on
 * EntitySpaces row storage and raises PropertyChanged only when a setter reports a change. It can
 * load one row by its Guid key, either through a dynamic query or through a stored procedure. The
 * str view reads and writes every column as text. SetProperty writes a value by property name,
 * sending strings and nulls through str. InitQuery binds a query so that its results return
 * through OnQueryLoaded, which rejects more than one row. A subclass must override
 * GetDynamicQuery, because the dynamic load path calls Where on its result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	public abstract class esRevisionNo : esEntity, INotifyPropertyChanged
	{
		/// <summary>
		/// Returns null here; RevisionNo overrides it with a cached query wired by InitQuery.
		/// </summary>
		protected virtual esRevisionNoQuery GetDynamicQuery()
		{
			return null;
		}
		
		public esRevisionNo()
		{
		}

		public esRevisionNo(DataRow row) : base(row)
		{
		}

		public virtual bool LoadByPrimaryKey(System.Guid dbRevGUID)
		{
			// Any access type other than DynamicSQL uses the stored procedure route.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(dbRevGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(dbRevGUID);
		}

		#region LoadByPrimaryKey

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid dbRevGUID)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(dbRevGUID);
			else
				return this.LoadByPrimaryKeyStoredProcedure(dbRevGUID);
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid dbRevGUID)
		{
			esRevisionNoQuery query = this.GetDynamicQuery();
			// The query was wired by InitQuery, so Load fills this entity and returns whether a
			// row was found.
			query.Where(query.DbRevGUID == dbRevGUID);
			return query.Load();
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid dbRevGUID)
		{
			esParameters parms = new esParameters();
			// The parameter name DbRevGUID and the procedure name es.spLoadByPrimaryKey must match
			// the stored procedure's signature.
			parms.Add("DbRevGUID", dbRevGUID);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion


		

		#region Properties
	
		public virtual System.Guid? DbRevGUID
		{
			get
			{
				return base.GetSystemGuid("DbRevGUID");
			}
			
			set
			{
				// The setter raises PropertyChanged only when SetSystemGuid reports that the value
				// changed; setting the same value again raises nothing.
				if(base.SetSystemGuid("DbRevGUID", value))
					OnPropertyChanged("DbRevGUID");
			}
		}
		
		public virtual System.Int32? Pk
		{
			get
			{
				// The property is named Pk but the column key is "PK"; the query item and the stub
				// use the same key.
				return base.GetSystemInt32("PK");
			}
			
			set
			{
				if(base.SetSystemInt32("PK", value))
					OnPropertyChanged("Pk");
			}
		}
		
		public virtual System.Int32? MajorRev
		{
			get
			{
				return base.GetSystemInt32("MajorRev");
			}
			
			set
			{
				if(base.SetSystemInt32("MajorRev", value))
					OnPropertyChanged("MajorRev");
			}
		}
		
		public virtual System.Int32? MinorRev
		{
			get
			{
				return base.GetSystemInt32("MinorRev");
			}
			
			set
			{
				if(base.SetSystemInt32("MinorRev", value))
					OnPropertyChanged("MinorRev");
			}
		}
		
		public virtual System.String Comments
		{
			get
			{
				return base.GetSystemString("Comments");
			}
			
			set
			{
				if(base.SetSystemString("Comments", value))
					OnPropertyChanged("Comments");
			}
		}
		
		public virtual System.Int32? ModifiedBy
		{
			get
			{
				return base.GetSystemInt32("ModifiedBy");
			}
			
			set
			{
				if(base.SetSystemInt32("ModifiedBy", value))
					OnPropertyChanged("ModifiedBy");
			}
		}
		
		public virtual System.DateTime? ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime("ModifiedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("ModifiedOn", value))
					OnPropertyChanged("ModifiedOn");
			}
		}
		
		public virtual System.DateTime? CreatedOn
		{
			get
			{
				return base.GetSystemDateTime("CreatedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("CreatedOn", value))
					OnPropertyChanged("CreatedOn");
			}
		}
		
		#endregion

		#region String Properties

		/// <summary>
		/// Created on first use; the backing field is NonSerialized, so after deserialization it is
		/// rebuilt lazily.
		/// </summary>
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

		/// <summary>
		/// esStrings is a text view of each column. Getters return the empty string for null, and
		/// setters store null for null or "". Otherwise the setter parses, so Pk = "42" stores 42,
		/// while "4x" throws FormatException.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esRevisionNo entity)
			{
				this.entity = entity;
			}

			public System.String DbRevGUID
			{
				get
				{
					System.Guid? data = entity.DbRevGUID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.DbRevGUID = null;
					else
						entity.DbRevGUID = new System.Guid(value);
				}
			}

			public System.String Pk
			{
				get
				{
					System.Int32? data = entity.Pk;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.Pk = null;
					else
						entity.Pk = System.Convert.ToInt32(value);
				}
			}

			public System.String MajorRev
			{
				get
				{
					System.Int32? data = entity.MajorRev;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.MajorRev = null;
					else
						entity.MajorRev = System.Convert.ToInt32(value);
				}
			}

			public System.String MinorRev
			{
				get
				{
					System.Int32? data = entity.MinorRev;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.MinorRev = null;
					else
						entity.MinorRev = System.Convert.ToInt32(value);
				}
			}

			public System.String Comments
			{
				get
				{
					System.String data = entity.Comments;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.Comments = null;
					else
						entity.Comments = System.Convert.ToString(value);
				}
			}

			public System.String ModifiedBy
			{
				get
				{
					System.Int32? data = entity.ModifiedBy;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ModifiedBy = null;
					else
						entity.ModifiedBy = System.Convert.ToInt32(value);
				}
			}

			public System.String ModifiedOn
			{
				get
				{
					System.DateTime? data = entity.ModifiedOn;
					// Convert formats and parses DateTime with the current culture, so the string
					// round trip depends on the culture.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ModifiedOn = null;
					else
						entity.ModifiedOn = System.Convert.ToDateTime(value);
				}
			}

			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.CreatedOn = null;
					else
						entity.CreatedOn = System.Convert.ToDateTime(value);
				}
			}

			private esRevisionNo entity;
		}
		#endregion

		#region INotifyPropertyChanged Members

		/// <summary>
		/// The event's backing field is not serialized, so subscribers do not travel with a
		/// serialized entity.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises the PropertyChanged event for the given property.
		/// </summary>
		/// <param name="propertyName">Pass an empty string for all properties</param>
		protected void OnPropertyChanged(string propertyName)
		{
			if(this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

		#region IEntityProvider Members

		public override void SetProperties(IDictionary values)
		{
			// Each key is cast to string, and the entries are applied in dictionary enumeration
			// order.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		public override void SetProperty(string name, object value)
		{
			// Adds a row first, so a new entity can be filled by name without calling AddNew.
			if (this.Row == null) this.AddNew();

			// The lookup is by property name, so "Pk" matches here while "PK" does not.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Strings and null go through str and are parsed. For example,
				// SetProperty("MajorRev", "3") stores 3, and SetProperty("MajorRev", null) stores
				// null.
				if (value == null || value.GetType().ToString() == "System.String") 
				{
					switch (name)
					{
						case "DbRevGUID": this.str.DbRevGUID = (string)value; break;
						case "Pk": this.str.Pk = (string)value; break;
						case "MajorRev": this.str.MajorRev = (string)value; break;
						case "MinorRev": this.str.MinorRev = (string)value; break;
						case "Comments": this.str.Comments = (string)value; break;
						case "ModifiedBy": this.str.ModifiedBy = (string)value; break;
						case "ModifiedOn": this.str.ModifiedOn = (string)value; break;
						case "CreatedOn": this.str.CreatedOn = (string)value; break;
					}
				}
				else
				{
					switch (name)
					{
						case "DbRevGUID":
							// The type check compares exact type names. A value of any other type,
							// such as a long for Pk, falls through with no effect.
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.DbRevGUID = (System.Guid?)value;
							break;
						case "Pk":
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.Pk = (System.Int32?)value;
							break;
						case "MajorRev":
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.MajorRev = (System.Int32?)value;
							break;
						case "MinorRev":
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.MinorRev = (System.Int32?)value;
							break;
						case "ModifiedBy":
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.ModifiedBy = (System.Int32?)value;
							break;
						case "ModifiedOn":
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.ModifiedOn = (System.DateTime?)value;
							break;
						case "CreatedOn":
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.CreatedOn = (System.DateTime?)value;
							break;
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// A name that is not in the metadata but is a column of the underlying DataTable
				// is written straight into the row, with no conversion.
				this.Row[name] = value;
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion

		

		[NonSerialized]
		private esStrings esstrings = null;

		#region Protected OnQueryLoaded
		protected void InitQuery(esRevisionNoQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}

		[DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The entity is populated before the row count is checked, so the exception comes
			// after the data is loaded.
			bool val = this.PopulateEntity(table);

			if(this.RowCount > 1)
			{
				throw new Exception("esRevisionNo can only hold one record of data");
			}

			return val;
		}		
		#endregion

	}
}
