/*
 * Generated base for one Chases row, offering typed nullable column properties, string views of
 * them, a setter by name, primary-key loading, and change notification. Each typed setter writes
 * through a base SetSystem method and raises PropertyChanged only when that method reports a
 * change. Setting CircuitID also drops the cached parent Circuits. Loads run through a query whose
 * OnLoadDelegate is OnQueryLoaded, which fills this entity and rejects results with more than one
 * row.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Diagnostics;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esChases : esEntity, INotifyPropertyChanged
	{
		/// <summary>
		/// LoadByPrimaryKeyDynamic dereferences this result, so a subclass used with dynamic SQL
		/// must override it, as Chases does.
		/// </summary>
		protected virtual esChasesQuery GetDynamicQuery()
		{
			return null;
		}

		public esChases()
		{
  		}

		public esChases(DataRow row)
			: base(row)
		{
		}

		/// <summary>
		/// The path is chosen from the connection's SqlAccessType: DynamicSQL builds a query, and
		/// every other value calls the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(Guid chaseGUID)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(chaseGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(chaseGUID);
		}

		/// <summary>
		/// Same as above, but the caller picks the access type instead of the connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, Guid chaseGUID)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(chaseGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(chaseGUID);
		}

		/// <summary>
		/// Relies on GetDynamicQuery returning a fresh query, so only this ChaseGUID condition
		/// applies.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(Guid chaseGUID)
		{
			esChasesQuery query = this.GetDynamicQuery();
			query.Where(query.ChaseGUID == chaseGUID);
			return query.Load();
		}

		/// <summary>
		/// The procedure name comes from es.spLoadByPrimaryKey, and the key is passed as a
		/// parameter named ChaseGUID.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(Guid chaseGUID)
		{
			esParameters parms = new esParameters();
			parms.Add("ChaseGUID", chaseGUID);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#region INotifyPropertyChanged Members

		/// <summary>
		/// Subscribers are not serialized. The add and remove accessors are Synchronized, which
		/// locks on this instance.
		/// </summary>
		[NonSerialized]
		private PropertyChangedEventHandler propertyChanged;
		public event PropertyChangedEventHandler PropertyChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { propertyChanged += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { propertyChanged -= value; }
		}

		/// <summary>
		/// Raises the event only when there are subscribers, with this entity as sender.
		/// </summary>
		protected void OnPropertyChanged(string propertyName)
		{
			if (propertyChanged != null)
			{
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

		#region esPropertySet, esColumnMetadata and esDefault by SetProperty, Property Setters and Property Getters

		/// <summary>
		/// Applies each entry through SetProperty in dictionary order; a non-string key makes the
		/// foreach cast throw.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// A row is created first if the entity has none. Metadata columns get converted values,
		/// unknown names that match a DataTable column are written raw, and any other name throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Row == null) this.AddNew();

			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null and string values go through the str converters. For example, "42" for
				// ChaseCapacity becomes 42, and "" or null becomes null.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						case "ChaseGUID": this.str.ChaseGUID = (string)value; break;
						case "ChaseName": this.str.ChaseName = (string)value; break;
						case "ChaseStartLocation": this.str.ChaseStartLocation = (string)value; break;
						case "ChaseEndLocation": this.str.ChaseEndLocation = (string)value; break;
						case "ChaseDescription": this.str.ChaseDescription = (string)value; break;
						case "ChaseFillLevel": this.str.ChaseFillLevel = (string)value; break;
						case "ChaseType": this.str.ChaseType = (string)value; break;
						case "ChaseCapacity": this.str.ChaseCapacity = (string)value; break;
						case "CircuitID": this.str.CircuitID = (string)value; break;
						case "ChaseLength": this.str.ChaseLength = (string)value; break;
						case "CreatedOn": this.str.CreatedOn = (string)value; break;
						case "ModifiedOn": this.str.ModifiedOn = (string)value; break;
						case "RepGUID": this.str.RepGUID = (string)value; break;
					}
				}
				else
				{
					// A non-string value is applied only when its runtime type matches exactly. An
					// Int32 5 for ChaseCapacity, or any non-string value for a string column,
					// changes nothing.
					switch (name)
					{
						case "ChaseGUID":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.ChaseGUID = (Guid?)value;
							break;
						case "ChaseCapacity":
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.ChaseCapacity = (Int64?)value;
							break;
						case "CircuitID":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.CircuitID = (Guid?)value;
							break;
						case "ChaseLength":
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.ChaseLength = (Int64?)value;
							break;
						case "CreatedOn":
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.CreatedOn = (DateTime?)value;
							break;
						case "ModifiedOn":
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.ModifiedOn = (DateTime?)value;
							break;
						case "RepGUID":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.RepGUID = (Guid?)value;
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

		/// <summary>
		/// Each typed property reads and writes the named column. PropertyChanged fires only when
		/// the base setter reports that the stored value differed.
		/// </summary>
		public virtual Guid? ChaseGUID
		{
			get
			{
				return base.GetSystemGuid("ChaseGUID");
			}
			
			set
			{
				if(base.SetSystemGuid("ChaseGUID", value))
					OnPropertyChanged("ChaseGUID");
			}
		}
		
		public virtual String ChaseName
		{
			get
			{
				return base.GetSystemString("ChaseName");
			}
			
			set
			{
				if(base.SetSystemString("ChaseName", value))
					OnPropertyChanged("ChaseName");
			}
		}
		
		public virtual String ChaseStartLocation
		{
			get
			{
				return base.GetSystemString("ChaseStartLocation");
			}
			
			set
			{
				if(base.SetSystemString("ChaseStartLocation", value))
					OnPropertyChanged("ChaseStartLocation");
			}
		}
		
		public virtual String ChaseEndLocation
		{
			get
			{
				return base.GetSystemString("ChaseEndLocation");
			}
			
			set
			{
				if(base.SetSystemString("ChaseEndLocation", value))
					OnPropertyChanged("ChaseEndLocation");
			}
		}
		
		public virtual String ChaseDescription
		{
			get
			{
				return base.GetSystemString("ChaseDescription");
			}
			
			set
			{
				if(base.SetSystemString("ChaseDescription", value))
					OnPropertyChanged("ChaseDescription");
			}
		}
		
		public virtual String ChaseFillLevel
		{
			get
			{
				return base.GetSystemString("ChaseFillLevel");
			}
			
			set
			{
				if(base.SetSystemString("ChaseFillLevel", value))
					OnPropertyChanged("ChaseFillLevel");
			}
		}
		
		public virtual String ChaseType
		{
			get
			{
				return base.GetSystemString("ChaseType");
			}
			
			set
			{
				if(base.SetSystemString("ChaseType", value))
					OnPropertyChanged("ChaseType");
			}
		}
		
		public virtual Int64? ChaseCapacity
		{
			get
			{
				return base.GetSystemInt64("ChaseCapacity");
			}
			
			set
			{
				if(base.SetSystemInt64("ChaseCapacity", value))
					OnPropertyChanged("ChaseCapacity");
			}
		}
		
		/// <summary>
		/// A changed key invalidates the cached parent and announces both the parent and the key as
		/// changed.
		/// </summary>
		public virtual Guid? CircuitID
		{
			get
			{
				return base.GetSystemGuid("CircuitID");
			}
			
			set
			{
				if(base.SetSystemGuid("CircuitID", value))
				{
					this._UpToCircuitsByCircuitID = null;
					this.OnPropertyChanged("UpToCircuitsByCircuitID");
					OnPropertyChanged("CircuitID");
				}
			}
		}
		
		public virtual Int64? ChaseLength
		{
			get
			{
				return base.GetSystemInt64("ChaseLength");
			}
			
			set
			{
				if(base.SetSystemInt64("ChaseLength", value))
					OnPropertyChanged("ChaseLength");
			}
		}
		
		public virtual DateTime? CreatedOn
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
		
		public virtual DateTime? ModifiedOn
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
		
		public virtual Guid? RepGUID
		{
			get
			{
				return base.GetSystemGuid("RepGUID");
			}
			
			set
			{
				if(base.SetSystemGuid("RepGUID", value))
					OnPropertyChanged("RepGUID");
			}
		}
		
		/// <summary>
		/// Created on first use; esstrings is not serialized, so it is rebuilt after
		/// deserialization.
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
		/// String view of the columns. Getters turn null into "", and setters turn null or "" into
		/// null and otherwise parse, so unparsable text throws.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esChases entity)
			{
				this.entity = entity;
			}

			public System.String ChaseGUID
			{
				get
				{
					System.Guid? data = entity.ChaseGUID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// For example, "" stores null, while text that is not a GUID makes the Guid
					// constructor throw FormatException.
					entity.ChaseGUID = value == null || value.Length == 0 ? (System.Guid?)null : new System.Guid(value);
				}
			}
			
			public System.String ChaseName
			{
				get
				{
					System.String data = entity.ChaseName;
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					// Calling ToString on a string returns that same string, so non-empty text is
					// stored unchanged.
					entity.ChaseName = value == null || value.Length == 0 ? (System.String)null : value.ToString();
				}
			}
			
			public System.String ChaseStartLocation
			{
				get
				{
					System.String data = entity.ChaseStartLocation;
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					entity.ChaseStartLocation = value == null || value.Length == 0 ? (System.String)null : value.ToString();
				}
			}
			
			public System.String ChaseEndLocation
			{
				get
				{
					System.String data = entity.ChaseEndLocation;
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					entity.ChaseEndLocation = value == null || value.Length == 0 ? (System.String)null : value.ToString();
				}
			}
			
			public System.String ChaseDescription
			{
				get
				{
					System.String data = entity.ChaseDescription;
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					entity.ChaseDescription = value == null || value.Length == 0 ? (System.String)null : value.ToString();
				}
			}
			
			public System.String ChaseFillLevel
			{
				get
				{
					System.String data = entity.ChaseFillLevel;
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					entity.ChaseFillLevel = value == null || value.Length == 0 ? (System.String)null : value.ToString();
				}
			}
			
			public System.String ChaseType
			{
				get
				{
					System.String data = entity.ChaseType;
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					entity.ChaseType = value == null || value.Length == 0 ? (System.String)null : value.ToString();
				}
			}
			
			public System.String ChaseCapacity
			{
				get
				{
					System.Int64? data = entity.ChaseCapacity;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// For example, "12" stores 12, and text beyond the Int64 range throws
					// OverflowException.
					entity.ChaseCapacity = value == null || value.Length == 0 ? (System.Int64?)null : System.Convert.ToInt64(value);
				}
			}
			
			public System.String CircuitID
			{
				get
				{
					System.Guid? data = entity.CircuitID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.CircuitID = value == null || value.Length == 0 ? (System.Guid?)null : new System.Guid(value);
				}
			}
			
			public System.String ChaseLength
			{
				get
				{
					System.Int64? data = entity.ChaseLength;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.ChaseLength = value == null || value.Length == 0 ? (System.Int64?)null : System.Convert.ToInt64(value);
				}
			}
			
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					// Dates are formatted and parsed with the current culture, so round-tripping
					// this text depends on the culture staying the same.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.CreatedOn = value == null || value.Length == 0 ? (System.DateTime?)null : System.Convert.ToDateTime(value);
				}
			}
			
			public System.String ModifiedOn
			{
				get
				{
					System.DateTime? data = entity.ModifiedOn;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.ModifiedOn = value == null || value.Length == 0 ? (System.DateTime?)null : System.Convert.ToDateTime(value);
				}
			}
			
			public System.String RepGUID
			{
				get
				{
					System.Guid? data = entity.RepGUID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.RepGUID = value == null || value.Length == 0 ? (System.Guid?)null : new System.Guid(value);
				}
			}

			private esChases entity;
		}

		[NonSerialized]
		private esStrings esstrings = null;
		#endregion
		
		#region Query Logic

		/// <summary>
		/// Routes query results into this entity and makes the query share this entity's
		/// connection.
		/// </summary>
		protected void InitQuery(esChasesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		/// <summary>
		/// The entity is populated before the row count is checked, so with two or more rows it is
		/// already filled when the exception is thrown. With zero rows, the result of
		/// PopulateEntity is returned.
		/// </summary>
		[DebuggerNonUserCode()]
		protected bool OnQueryLoaded(DataTable table)
		{
			bool val = this.PopulateEntity(table);

			if (this.RowCount > 1)
			{
				throw new Exception("esChases can only hold one record of data");
			}

			return val;
		}		
		#endregion
		
		#region UpToCircuitsByCircuitID - Many To One

		/// <summary>
		/// This cache is shared by Chases.UpToCircuitsByCircuitID, ApplyPreSaveKeys and the
		/// CircuitID setter, which clears it.
		/// </summary>
		[System.CLSCompliant(false)]
		internal protected Circuits _UpToCircuitsByCircuitID;
		#endregion
	}
}
