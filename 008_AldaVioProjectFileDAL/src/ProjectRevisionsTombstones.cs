/*
 * Maps one row of the ProjectRevisions_tombstones table (ID, DeletedPK, DeletedDate) onto nullable
 * typed properties, and is the abstract base for ProjectRevisionsTombstones. LoadByPrimaryKey
 * picks a dynamic query or a stored procedure. The dynamic path takes its query from the
 * overridden GetDynamicQuery, and InitQuery routes the loaded rows into OnQueryLoaded, which
 * rejects any result of more than one row. Typed setters raise PropertyChanged only when the
 * stored value is reported changed. SetProperty sends string and null input through the esStrings
 * view, which parses it into the typed properties.
 */
#region Using directives
using System;
using System.Data;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using System.Xml.Serialization;

using System.Data.Common;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile;
#endregion

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'ProjectRevisions_tombstones' table
	/// </summary>

	[Serializable]
	public abstract class esProjectRevisionsTombstones : esEntity, System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// Returns the query used for dynamic loading; overridden by the concrete entity.
		/// </summary>
		protected virtual esProjectRevisionsTombstonesQuery GetDynamicQuery()
		{
			// A concrete subclass must override this, because LoadByPrimaryKeyDynamic calls Where
			// on the result without a null check.
			return null;
		}

		public esProjectRevisionsTombstones()
		{
		}

		public esProjectRevisionsTombstones(DataRow row)
			: base(row)
		{
		}

		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			// Every access type other than DynamicSQL takes the stored procedure path.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}
		
		/// <summary>
		/// Lets the caller force either path whatever the connection's own setting is.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			// The ProjectRevisionsTombstones override resets and rebuilds the query, so the Where
			// added here is the only condition, and InitQuery has already pointed its load
			// delegate at OnQueryLoaded.
			esProjectRevisionsTombstonesQuery query = this.GetDynamicQuery();
			query.Where(query.Id == id);
			return query.Load();
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			// The parameter name "ID" has to match the procedure named by es.spLoadByPrimaryKey,
			// which the metadata maps set to proc_ProjectRevisions_tombstonesLoadByPrimaryKey.
			parms.Add("ID",id);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

        [System.ComponentModel.Browsable(false)]  
		public esProjectRevisionsTombstones.esStrings str
		{
			get
			{
				// The field is NonSerialized, so after deserialization it is null and gets rebuilt
				// here on first access.
				if (esstrings == null)
				{
					esstrings = new esProjectRevisionsTombstones.esStrings(this);
				}
				return esstrings;
			}
		}

		/// <summary>
		/// Initializes the dynamic query object used by this entity.
		/// </summary>
		protected void InitQuery(esProjectRevisionsTombstonesQuery query)
		{
			// Must run before the query loads: it sends the loaded rows to this entity and makes
			// the query use the entity's connection.
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}

		/// <summary>
		/// This function is invoked when dynamic queries are used.
		/// esProjectRevisionsTombstones can only hold one record of data, if the
		/// query has returned more than one row of data an exception is
		/// thrown.
		/// </summary>
		/// <param name="table">A DataTable which contains the data that has been populated.</param>
		[DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The entity is populated before the count check. If a key matched 2 rows, RowCount is
			// 2, the exception is thrown and the entity still holds the loaded data.
			bool success = this.PopulateEntity(table);

			if (this.RowCount > 1)
			{
				throw new Exception("esProjectRevisionsTombstones can only hold one record of data");
			}
			return success;
		}
		#region Properties
		#region Property - Id

		public virtual System.Guid? Id
		{
			get
			{
				return this.GetSystemGuid("ID");
			}
			
			set
			{
				// PropertyChanged fires only when SetSystemGuid returns true, so a set it reports
				// as unchanged raises no event.
				if(this.SetSystemGuid("ID", value))
					this.OnPropertyChanged("Id");
			}
		}
		#endregion

		#region Property - DeletedPK

		public virtual System.Guid? DeletedPK
		{
			get
			{
				return this.GetSystemGuid("DeletedPK");
			}
			
			set
			{
				if(this.SetSystemGuid("DeletedPK", value))
					this.OnPropertyChanged("DeletedPK");
			}
		}
		#endregion

		#region Property - DeletedDate

		public virtual System.DateTime? DeletedDate
		{
			get
			{
				return this.GetSystemDateTime("DeletedDate");
			}
			
			set
			{
				if(this.SetSystemDateTime("DeletedDate", value))
					this.OnPropertyChanged("DeletedDate");
			}
		}
		#endregion


		/// <summary>
		/// Sets the current entity's properties using the property name as a lookup key.
		/// </summary>
		/// <PARAM name="values">IDictionary</PARAM>
		public override void SetProperties(IDictionary values)
		{
			// Keys are applied one at a time in dictionary order. An unknown key throws partway
			// through and leaves the earlier keys already set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// Adds a row first, so that setting a value on an empty entity works.
			if (this.Row == null) this.AddNew();

			// The lookup is by property name, so "Id" finds the metadata of the ID column.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null and strings go through esStrings, so null or "" becomes null and a
				// malformed GUID string makes new Guid throw FormatException.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch(name)
					{

						case "Id": this.str.Id = (string)value; break; 
						case "DeletedPK": this.str.DeletedPK = (string)value; break; 
						case "DeletedDate": this.str.DeletedDate = (string)value; break; 
						default: break;
					}
				}
				else
				{	
					// A value of any other type is assigned only if its runtime type matches
					// exactly. For example, a DateTime passed for "Id" is silently ignored.
					switch (name)
					{

						case "Id": if (value == null || value.GetType().ToString() == "System.Guid") this.Id = (System.Guid?)value; break;
						case "DeletedPK": if (value == null || value.GetType().ToString() == "System.Guid") this.DeletedPK = (System.Guid?)value; break;
						case "DeletedDate": if (value == null || value.GetType().ToString() == "System.DateTime") this.DeletedDate = (System.DateTime?)value; break;	
						default: break;
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{	
				// A column that is in the DataTable but not in the metadata is written straight to
				// the row, with no type check and no PropertyChanged.
				this.Row[name] = value;
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

    #region INotifyPropertyChanged Members

		/// <summary>
		/// Keeps subscribers out of the serialized entity.
		/// </summary>
		[field: NonSerialized]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		protected void OnPropertyChanged(string propertyName)
		{
			if(this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		
	  #endregion
	  
	/// <summary>
	/// Exposes the entity's properties as strings, converting to and from
	/// the strongly typed values.
	/// </summary>
	[Serializable]
	public sealed class esStrings
	{
		#region esStrings Methods

		/// <summary>
		/// Holds only the entity reference, so every read and write goes straight through to the
		/// typed properties.
		/// </summary>
		public esStrings(esProjectRevisionsTombstones entity)
		{
			this.entity = entity;
		}
			
		public System.String Id
		{
			get
			{
				System.Nullable<System.Guid> data = entity.Id;
				// A null Guid reads as String.Empty, so an empty string here means the value is
				// null.
				return (data == null) ? String.Empty : System.Convert.ToString(data);
			}
			
			set
			{
				// Null or empty clears the value. Any other text must parse as a Guid, or the
				// constructor throws.
				entity.Id = (value == null || value == String.Empty) ? (System.Nullable<System.Guid>)null : new System.Guid(value);
			}
		}
		
		public System.String DeletedPK
		{
			get
			{
				System.Nullable<System.Guid> data = entity.DeletedPK;
				return (data == null) ? String.Empty : System.Convert.ToString(data);
			}
			
			set
			{
				entity.DeletedPK = (value == null || value == String.Empty) ? (System.Nullable<System.Guid>)null : new System.Guid(value);
			}
		}
		
		public System.String DeletedDate
		{
			get
			{
				System.Nullable<System.DateTime> data = entity.DeletedDate;
				// Convert.ToString and Convert.ToDateTime both use the current culture, so the
				// text round-trips only under the same culture.
				return (data == null) ? String.Empty : System.Convert.ToString(data);
			}
			
			set
			{
				entity.DeletedDate = (value == null || value == String.Empty) ? (System.Nullable<System.DateTime>)null : System.Convert.ToDateTime(value);
			}
		}
		
		private esProjectRevisionsTombstones entity;
		#endregion
	} 
	
		#endregion esStrings
		
		#region Query Properties
		/// <summary>
		/// The lazily built cache behind str; NonSerialized, so it is not carried through
		/// serialization.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings = null; 

		#endregion
	}
}
