/*
 * Generated base for one BOMMaster row, holding typed column properties, a string-typed view of
 * them and primary-key loading. LoadByPrimaryKey goes through either a subclass-supplied dynamic
 * query or a stored procedure; both paths fill this entity. InitQuery attaches OnQueryLoaded to a
 * query, so its results populate this entity and more than one row is rejected. SetProperty routes
 * name/value pairs to the typed properties or the string view, and each typed setter raises
 * PropertyChanged when the base setter reports a change.
 */
using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'BOMMaster' table
	/// </summary>

	[Serializable]
	abstract public class esBOMMaster : esEntity, System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// The field is not serialized, so subscribers are not carried along when the entity is
		/// serialized.
		/// </summary>
		[field: NonSerialized]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		protected void OnPropertyChanged(string propertyName)
		{
			if(PropertyChanged != null)
			{
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Returns null here; the dynamic-SQL load path needs a subclass override that returns a
		/// usable query.
		/// </summary>
		virtual protected esBOMMasterQuery GetDynamicQuery()
		{
			return null;
		}

		public esBOMMaster()
		{
		}

		public esBOMMaster(DataRow row) : base(row)
		{
		}

		#region LoadByPrimaryKey
		public virtual bool LoadByPrimaryKey(System.Guid bomMasterGUID)
		{
			// The connection's access type chooses dynamic SQL or the stored procedure; the other
			// overload lets the caller force the choice.
			if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(bomMasterGUID);
			else	
				return LoadByPrimaryKeyStoredProcedure(bomMasterGUID);
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid bomMasterGUID)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(bomMasterGUID);
			else	
				return LoadByPrimaryKeyStoredProcedure(bomMasterGUID);
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid bomMasterGUID)
		{
			esBOMMasterQuery query = this.GetDynamicQuery();
			// The query's Load fills this entity through the delegate that InitQuery set.
			query.Where(query.BomMasterGUID == bomMasterGUID);
			return query.Load();
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid bomMasterGUID)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the one the stored procedure expects.
			parms.Add("BomMasterGUID",bomMasterGUID);
			return base.Load(esQueryType.StoredProcedure, es.spLoadByPrimaryKey, parms);
		}
		#endregion

		#region SetProperties

		/// <summary>
		/// Each key is applied in turn through SetProperty, so an unknown name throws partway
		/// through and leaves earlier values already set.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// Creates a row first, so setting a property on an empty entity starts a new record.
			if (this.Row == null) this.AddNew();

			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Strings and null go through the string view, which parses them; for example ""
				// for BOMDate sets it to null, and a malformed GUID string throws from the Guid
				// constructor.
				if(value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						case "BOMFileName": this.str.BOMFileName = (string)value; break;
						case "BOMDate": this.str.BOMDate = (string)value; break;
						case "BOMDescription": this.str.BOMDescription = (string)value; break;
						case "CreatedOn": this.str.CreatedOn = (string)value; break;
						case "ModifiedOn": this.str.ModifiedOn = (string)value; break;
						case "RepGUID": this.str.RepGUID = (string)value; break;
						case "BomMasterGUID": this.str.BomMasterGUID = (string)value; break;
					}
				}
				else
				{
					// Non-string values are assigned only when their runtime type matches the
					// column exactly; for example an int given for RepGUID, or any non-string for
					// BOMFileName, is silently ignored.
					switch (name)
					{
						case "BOMDate":
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.BOMDate = (System.DateTime?)value;
							break;

						case "CreatedOn":
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.CreatedOn = (System.DateTime?)value;
							break;

						case "ModifiedOn":
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.ModifiedOn = (System.DateTime?)value;
							break;

						case "RepGUID":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.RepGUID = (System.Guid?)value;
							break;

						case "BomMasterGUID":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.BomMasterGUID = (System.Guid?)value;
							break;

						default:
							break;
					}
				}
			}
			else if(this.Row.Table.Columns.Contains(name))
			{
				this.Row[name] = value;
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// Maps to BOMMaster.BOMFileName
		/// </summary>
		virtual public System.String BOMFileName
		{
			// Each property reads and writes its column through the base typed accessors and
			// raises PropertyChanged only when the setter returns true.
			get
			{
				return base.GetSystemString(BOMMasterMetadata.ColumnNames.BOMFileName);
			}
			
			set
			{
				if(base.SetSystemString(BOMMasterMetadata.ColumnNames.BOMFileName, value))
				{
					this.OnPropertyChanged(BOMMasterMetadata.PropertyNames.BOMFileName);
				}
			}
		}		
		
		/// <summary>
		/// Maps to BOMMaster.BOMDate
		/// </summary>
		virtual public System.DateTime? BOMDate
		{
			get
			{
				return base.GetSystemDateTime(BOMMasterMetadata.ColumnNames.BOMDate);
			}
			
			set
			{
				if(base.SetSystemDateTime(BOMMasterMetadata.ColumnNames.BOMDate, value))
				{
					this.OnPropertyChanged(BOMMasterMetadata.PropertyNames.BOMDate);
				}
			}
		}		
		
		/// <summary>
		/// Maps to BOMMaster.BOMDescription
		/// </summary>
		virtual public System.String BOMDescription
		{
			get
			{
				return base.GetSystemString(BOMMasterMetadata.ColumnNames.BOMDescription);
			}
			
			set
			{
				if(base.SetSystemString(BOMMasterMetadata.ColumnNames.BOMDescription, value))
				{
					this.OnPropertyChanged(BOMMasterMetadata.PropertyNames.BOMDescription);
				}
			}
		}		
		
		/// <summary>
		/// Maps to BOMMaster.CreatedOn
		/// </summary>
		virtual public System.DateTime? CreatedOn
		{
			get
			{
				return base.GetSystemDateTime(BOMMasterMetadata.ColumnNames.CreatedOn);
			}
			
			set
			{
				if(base.SetSystemDateTime(BOMMasterMetadata.ColumnNames.CreatedOn, value))
				{
					this.OnPropertyChanged(BOMMasterMetadata.PropertyNames.CreatedOn);
				}
			}
		}		
		
		/// <summary>
		/// Maps to BOMMaster.ModifiedOn
		/// </summary>
		virtual public System.DateTime? ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime(BOMMasterMetadata.ColumnNames.ModifiedOn);
			}
			
			set
			{
				if(base.SetSystemDateTime(BOMMasterMetadata.ColumnNames.ModifiedOn, value))
				{
					this.OnPropertyChanged(BOMMasterMetadata.PropertyNames.ModifiedOn);
				}
			}
		}		
		
		/// <summary>
		/// Maps to BOMMaster.RepGUID
		/// </summary>
		virtual public System.Guid? RepGUID
		{
			get
			{
				return base.GetSystemGuid(BOMMasterMetadata.ColumnNames.RepGUID);
			}
			
			set
			{
				if(base.SetSystemGuid(BOMMasterMetadata.ColumnNames.RepGUID, value))
				{
					this.OnPropertyChanged(BOMMasterMetadata.PropertyNames.RepGUID);
				}
			}
		}		
		
		/// <summary>
		/// Maps to BOMMaster.BomMasterGUID
		/// </summary>
		virtual public System.Guid? BomMasterGUID
		{
			get
			{
				return base.GetSystemGuid(BOMMasterMetadata.ColumnNames.BomMasterGUID);
			}
			
			set
			{
				if(base.SetSystemGuid(BOMMasterMetadata.ColumnNames.BomMasterGUID, value))
				{
					this.OnPropertyChanged(BOMMasterMetadata.PropertyNames.BomMasterGUID);
				}
			}
		}
		#endregion

		#region String Properties

		[System.ComponentModel.Browsable(false)]
		public esStrings str
		{
			// Created on first use; the backing field is not serialized, so after deserialization
			// a new view is built on first access.
			get
			{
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
		public sealed class esStrings
		{
			public esStrings(esBOMMaster entity)
			{
				this.entity = entity;
			}
			
			public System.String BOMFileName
			{
				get
				{
					System.String data = entity.BOMFileName;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.BOMFileName = null;
					else
						entity.BOMFileName = Convert.ToString(value);
				}
			}
			
			public System.String BOMDate
			{
				get
				{
					System.DateTime? data = entity.BOMDate;
					// Formatting uses the current culture, and the matching setter parses with it
					// too, so the string round-trips only under the same culture.
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.BOMDate = null;
					else
						entity.BOMDate = Convert.ToDateTime(value);
				}
			}
			
			public System.String BOMDescription
			{
				get
				{
					System.String data = entity.BOMDescription;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.BOMDescription = null;
					else
						entity.BOMDescription = Convert.ToString(value);
				}
			}
			
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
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
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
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
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.RepGUID = null;
					else
						entity.RepGUID = new Guid(value);
				}
			}
			
			public System.String BomMasterGUID
			{
				get
				{
					System.Guid? data = entity.BomMasterGUID;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.BomMasterGUID = null;
					else
						entity.BomMasterGUID = new Guid(value);
				}
			}
		
			private esBOMMaster entity;
		}
		#endregion
	
		#region Query Logic
		/// <summary>
		/// Must run before a query loads: it routes the loaded table into this entity and makes the
		/// query use this entity's connection.
		/// </summary>
		protected void InitQuery(esBOMMasterQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The entity is filled before the row count is checked, so a query matching two or
			// more rows throws after loading them.
			bool retVal = this.PopulateEntity(table);

			if (this.RowCount > 1)
			{
				throw new Exception("esBOMMaster can only hold one record of data");
			}

			
			return retVal;
		}

		#endregion
	}
}
