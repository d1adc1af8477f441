/*
 * Holds the base logic for the CableNoFormatDetailTombstones entity and its collection, whose
 * columns are a guid Id, a guid DeletedPK and a DeletedDate. Both bases wire a query to themselves
 * through InitQuery, which sets the query's load callback and copies the owner's connection. The
 * callback then fills the owner from a loaded table. The entity loads a row by key through either
 * a dynamic query or a stored procedure, chosen by access type, and rejects a table with more than
 * one row. Setters raise PropertyChanged only when the base reports a change, and str exposes the
 * same columns as strings.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Security.Permissions;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esCableNoFormatDetailTombstonesCollection : esEntityCollection
	{
		public esCableNoFormatDetailTombstonesCollection()
		{

		}

		protected override string GetCollectionName()
		{
			return "CableNoFormatDetailTombstonesCollection";
		}

		#region Query Logic

		/// <summary>
		/// Ties a query to this collection: the query's load callback fills the collection, and the
		/// query uses the collection's connection.
		/// </summary>
		protected void InitQuery(esCableNoFormatDetailTombstonesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}

		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);			
			// Returns true when at least one row was loaded; an empty table gives false.
			return (this.RowCount > 0);
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			// A query of any other type casts to null, and InitQuery then throws a
			// NullReferenceException on it.
			this.InitQuery(query as esCableNoFormatDetailTombstonesQuery);
		}
		
		#endregion

		#region Housekeeping methods

		public virtual CableNoFormatDetailTombstones DetachEntity(CableNoFormatDetailTombstones entity)
		{
			return base.DetachEntity(entity) as CableNoFormatDetailTombstones;
		}

		public virtual CableNoFormatDetailTombstones AttachEntity(CableNoFormatDetailTombstones entity)
		{
			return base.AttachEntity(entity) as CableNoFormatDetailTombstones;
		}

		public virtual void Combine(CableNoFormatDetailTombstonesCollection collection)
		{
			base.Combine(collection);
		}
		
		new public CableNoFormatDetailTombstones this[int index]
		{
			get
			{
				return base[index] as CableNoFormatDetailTombstones;
			}
		}

		public override Type GetEntityType()
		{
			return typeof(CableNoFormatDetailTombstones);
		}
		
		#endregion
		
	}
	

	[Serializable]
	abstract public class esCableNoFormatDetailTombstones : esEntity , INotifyPropertyChanged
	{
		[NonSerialized]
		private PropertyChangedEventHandler propertyChanged;
		
		[NonSerialized]
		private esCableNoFormatDetailTombstones.esStrings esstrings;
		
		virtual protected esCableNoFormatDetailTombstonesQuery GetDynamicQuery()
		{
			return null;
		}
		
		public esCableNoFormatDetailTombstones()
		{
		}
		
		public esCableNoFormatDetailTombstones(DataRow row) : base(row)
		{
		}

		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			// Dynamic SQL builds a WHERE on ID. Any other access type calls the stored procedure
			// named by es.spLoadByPrimaryKey with an ID parameter.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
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
			// This relies on a derived class overriding GetDynamicQuery, because the base version
			// returns null and query.Where would then throw.
			esCableNoFormatDetailTombstonesQuery query = this.GetDynamicQuery();
			query.Where(query.Id == id);
			return query.Load();
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			parms.Add("ID",id);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms); 
		}
		
		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged
		{
			add { this.propertyChanged += value; }
			remove { this.propertyChanged -= value; }
		}

		protected void OnPropertyChanged(string propertyName)
		{
			// Does nothing when there are no subscribers.
			if (this.propertyChanged != null)
			{
				this.propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion

		public override void SetProperties(IDictionary values)
		{
			// Each key is applied as a property name. A key that matches nothing makes SetProperty
			// throw partway through, and the keys applied before it stay set. Keys must be
			// strings, or the foreach cast fails.
			foreach (string propertyName in values.Keys) 
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		public override void SetProperty(string name, object value)
		{
			// Calls AddNew first so a brand-new entity has a row to write into.
			if (this.Row == null) this.AddNew();

			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Strings and null go through str, which parses them. For example, "" clears the
				// column and guid text becomes a Guid. A name found in the metadata but absent
				// from the switch is ignored.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						case "Id": this.str.Id = (string)value; break;							
						case "DeletedPK": this.str.DeletedPK = (string)value; break;							
						case "DeletedDate": this.str.DeletedDate = (string)value; break;
					}
				}
				else
				{
					switch (name)
					{
						case "Id":
							// A value of the wrong type, such as the int 5 for Id, has the type
							// name System.Int32. It matches no check and is skipped without error.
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
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// Columns that are not in the metadata but are in the row's table are written as
				// they are, with no type check and no PropertyChanged.
				this.Row[name] = value;
			}
			else
			{
				// Thrown when the name is neither a known property nor a column of the row's
				// table.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		virtual public System.Nullable<System.Guid> Id
		{
			get
			{
				return base.GetSystemGuid("ID");
			}
			
			set
			{
				// The event fires only when SetSystemGuid returns true, so subscribers get nothing
				// when the base reports no change.
				if(base.SetSystemGuid("ID", value))
				{
					if (this.propertyChanged != null) this.propertyChanged(this, new PropertyChangedEventArgs("Id"));
				}
			}
		}
		
		virtual public System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				return base.GetSystemGuid("DeletedPK");
			}
			
			set
			{
				if(base.SetSystemGuid("DeletedPK", value))
				{
					if (this.propertyChanged != null) this.propertyChanged(this, new PropertyChangedEventArgs("DeletedPK"));
				}
			}
		}
		
		virtual public System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				return base.GetSystemDateTime("DeletedDate");
			}
			
			set
			{
				if(base.SetSystemDateTime("DeletedDate", value))
				{
					if (this.propertyChanged != null) this.propertyChanged(this, new PropertyChangedEventArgs("DeletedDate"));
				}
			}
		}
		
		
		/// <summary>
		/// Provides strongly typed access to the data in the object
		///  in a string format
		/// </summary>
		[BrowsableAttribute(false)]		
		public esCableNoFormatDetailTombstones.esStrings str
		{
			get
			{
				// The field is not serialized, so after deserialization it is rebuilt here on
				// demand.
				if (esstrings == null)
				{
					esstrings = new esCableNoFormatDetailTombstones.esStrings(this);
				}

				return esstrings;
			}
		}
		
		#region esStrings

		[Serializable]
		public sealed class esStrings
		{
			#region Constructor

			public esStrings(esCableNoFormatDetailTombstones entity)
			{
				this.entity = entity;
			}


			#endregion
		
			#region Data Properties
			
			public System.String Id
			{
				get
				{
					System.Guid? data = entity.Id;
					// A null guid reads as an empty string. Otherwise the guid's default text is
					// returned, 32 hex digits with hyphens.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Null or empty text clears the column. Any other text must parse as a Guid,
					// or the Guid constructor throws FormatException.
					if (value == null || value.Length == 0)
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
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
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
					// Convert.ToString formats the DateTime with the current thread culture, so
					// the text varies by culture.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Parsed with the current culture, so text produced by the getter reads back
					// correctly only under the same culture.
					if (value == null || value.Length == 0)
						entity.DeletedDate = null;
					else					
						entity.DeletedDate = Convert.ToDateTime(value);
				}
			}
			

			#endregion
	
			#region Private Members

			private esCableNoFormatDetailTombstones entity;
			#endregion
		}
		#endregion

		#region Query Logic

		protected void InitQuery(esCableNoFormatDetailTombstonesQuery query)
		{
			// The callback and the connection both come from this entity, so the query's results
			// land in this object.
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;			
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			bool retVal = this.PopulateEntity(table);			
			
			// This check comes after PopulateEntity, so a result with more than one row throws
			// only after the entity has already been filled.
			if (this.RowCount > 1)
			{
				throw new Exception("esCableNoFormatDetailTombstones can only hold one record of data");
			}
			return retVal;
		}		
		#endregion
		
	}
}
