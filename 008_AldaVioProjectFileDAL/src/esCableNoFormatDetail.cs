/*
 * Holds the generated column access for a cable number format detail entity: typed nullable
 * properties read and write named columns through the esEntity base, and raise PropertyChanged
 * only when the base setter returns true. A nested esStrings view converts each column to and from
 * text. SetProperty routes name/value pairs either to that view or to the typed properties,
 * depending on the value's runtime type. Loading by primary key uses dynamic SQL or a stored
 * procedure, depending on the access type; dynamic loads use the query from GetDynamicQuery, which
 * the derived entity supplies. Query results come back through OnQueryLoaded, which fills this
 * entity and rejects more than one row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esCableNoFormatDetail : esEntity, System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// Subscribers are stored here directly and left out of serialization, so a deserialized
		/// entity starts with no listeners.
		/// </summary>
		[NonSerialized]
		private PropertyChangedEventHandler eh;
	
	#region FK_CableFormatDetail_Master
	
		/// <summary>
		/// Cached master row for the FK_CableFormatMaster relation. The FKCableFormatMaster setter
		/// nulls it whenever the key changes, so the next read of the link loads the master for the
		/// new key.
		/// </summary>
		[CLSCompliant(false)]
		protected internal CableNoFormatMaster _UpToCableNoFormatMasterByFKCableFormatMaster;
	#endregion
	
		/// <summary>
		/// Returns null here. The concrete entity overrides it to hand back a fresh, wired query,
		/// which LoadByPrimaryKeyDynamic relies on.
		/// </summary>
		virtual protected esCableNoFormatDetailQuery GetDynamicQuery()
		{
			return null;
		}
		
		public esCableNoFormatDetail()
		{
	
		}
	
		public esCableNoFormatDetail(DataRow row)
			: base(row)
		{
	
		}
		
		
		/// <summary>
		/// Chooses the load path from the connection's SqlAccessType: DynamicSQL builds a WHERE on
		/// FormatDetailGUID, and any other value calls the spLoadByPrimaryKey procedure. Returns
		/// whatever the chosen load reports.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid formatDetailGUID)
		{
			if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(formatDetailGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(formatDetailGUID);
		}
		
		/// <summary>
		/// Works like the overload above, but the caller names the access type instead of reading
		/// it from the connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid formatDetailGUID)
		{
			if(sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(formatDetailGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(formatDetailGUID);
		}
		
		private bool LoadByPrimaryKeyDynamic(System.Guid formatDetailGUID)
		{
			esCableNoFormatDetailQuery query = this.GetDynamicQuery();
			// Filters on the primary key, so at most one row is expected; OnQueryLoaded throws if
			// more arrive.
			query.Where(query.FormatDetailGUID == formatDetailGUID);
			return query.Load();
		}
	
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid formatDetailGUID)
		{
			esParameters parms = new esParameters();
			parms.Add("FormatDetailGUID",formatDetailGUID);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
	
	#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized locks on this instance, so concurrent subscribe and unsubscribe calls
			// cannot lose a handler while the combined delegate is rebuilt.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				eh = (PropertyChangedEventHandler)System.Delegate.Combine(eh, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				eh = (PropertyChangedEventHandler)System.Delegate.Remove(eh, value);
			}
		}

		/// <summary>
		/// Used for the master link, which has no column of its own. With no subscribers, nothing
		/// is raised.
		/// </summary>
		protected void OnPropertyChanged(string propertyName)
		{
			if (eh != null)
			{
				eh(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion


		public override void SetProperties(System.Collections.IDictionary values)
		{
            // Applies each entry in turn through SetProperty, so an unknown name throws part way
            // through and the earlier entries stay applied.
            foreach (string propertyName in values.Keys)
            {
                this.SetProperty(propertyName, values[propertyName]);
            }
		}

		public override void SetProperty(string name, object value)
		{
			// A new row is created first when the entity holds none, so setting a property on a
			// fresh entity works without an explicit AddNew.
			if (this.Row == null) this.AddNew();
			
			// Names are looked up as property names in the metadata. A name not found there is
			// still written if the row's table has a column of that name; any other name throws.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null and string values go through the esStrings view, which parses text into the
				// column type. For example, SetProperty("Id", "42") stores 42, while
				// SetProperty("Id", "") or a null value stores null.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{						
							case "FormatDetailGUID": this.str.FormatDetailGUID = (string)value; break;							
							case "Id": this.str.Id = (string)value; break;							
							case "CableFormat": this.str.CableFormat = (string)value; break;							
							case "Field": this.str.Field = (string)value; break;							
							case "Sequential": this.str.Sequential = (string)value; break;							
							case "SeqOn": this.str.SeqOn = (string)value; break;							
							case "Format": this.str.Format = (string)value; break;							
							case "AllowNull": this.str.AllowNull = (string)value; break;							
							case "UserEdit": this.str.UserEdit = (string)value; break;							
							case "AlwaysDisplay": this.str.AlwaysDisplay = (string)value; break;							
							case "Order": this.str.Order = (string)value; break;							
							case "CreatedOn": this.str.CreatedOn = (string)value; break;							
							case "ModifiedOn": this.str.ModifiedOn = (string)value; break;							
							case "RepGUID": this.str.RepGUID = (string)value; break;							
							case "FKCableFormatMaster": this.str.FKCableFormatMaster = (string)value; break;						
					}
				}
				else
				{
					// Other values are assigned only when their runtime type name matches the
					// column type exactly. For example, an Int64 passed for Id matches no test and
					// leaves the column unchanged, without an error.
					switch (name)
					{						
						case "FormatDetailGUID":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.FormatDetailGUID = (System.Guid?)value;							
							break;						
						case "Id":						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.Id = (System.Int32?)value;							
							break;						
						case "Sequential":						
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.Sequential = (System.Boolean?)value;							
							break;						
						case "AllowNull":						
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.AllowNull = (System.Boolean?)value;							
							break;						
						case "UserEdit":						
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.UserEdit = (System.Boolean?)value;							
							break;						
						case "AlwaysDisplay":						
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.AlwaysDisplay = (System.Boolean?)value;							
							break;						
						case "Order":						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.Order = (System.Int32?)value;							
							break;						
						case "SSMATimeStamp":						
							if (value == null || value.GetType().ToString() == "System.Byte[]")
								this.SSMATimeStamp = (System.Byte[])value;							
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
						case "FKCableFormatMaster":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.FKCableFormatMaster = (System.Guid?)value;							
							break;						
						default:
							break;
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// A column present in the row's table but absent from the metadata is written raw,
				// with no change notification.
				this.Row[name] = value;
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}			
		
		
		/// <summary>
		/// Maps to CableNoFormatDetail.FormatDetailGUID
		/// </summary>
		virtual public System.Guid? FormatDetailGUID
		{
			get
			{
				return base.GetSystemGuid("FormatDetailGUID");
			}
			
			set
			{
				// The event fires only when SetSystemGuid returns true. Every typed property below
				// follows this pattern.
				if(base.SetSystemGuid("FormatDetailGUID", value))
				{
					if(eh != null)
					{
						eh(this, new PropertyChangedEventArgs("FormatDetailGUID"));
					}
				}
			}
		}			
		
		/// <summary>
		/// Maps to CableNoFormatDetail.ID
		/// </summary>
		virtual public System.Int32? Id
		{
			get
			{
				// The column is named ID, while the property and its change event use Id.
				return base.GetSystemInt32("ID");
			}
			
			set
			{
				if(base.SetSystemInt32("ID", value))
				{
					if(eh != null)
					{
						eh(this, new PropertyChangedEventArgs("Id"));
					}
				}
			}
		}			
		
		/// <summary>
		/// Maps to CableNoFormatDetail.CableFormat
		/// </summary>
		virtual public System.String CableFormat
		{
			get
			{
				return base.GetSystemString("CableFormat");
			}
			
			set
			{
				if(base.SetSystemString("CableFormat", value))
				{
					if(eh != null)
					{
						eh(this, new PropertyChangedEventArgs("CableFormat"));
					}
				}
			}
		}			
		
		/// <summary>
		/// Maps to CableNoFormatDetail.Field
		/// </summary>
		virtual public System.String Field
		{
			get
			{
				return base.GetSystemString("Field");
			}
			
			set
			{
				if(base.SetSystemString("Field", value))
				{
					if(eh != null)
					{
						eh(this, new PropertyChangedEventArgs("Field"));
					}
				}
			}
		}			
		
		/// <summary>
		/// Maps to CableNoFormatDetail.Sequential
		/// </summary>
		virtual public System.Boolean? Sequential
		{
			get
			{
				return base.GetSystemBoolean("Sequential");
			}
			
			set
			{
				if(base.SetSystemBoolean("Sequential", value))
				{
					if(eh != null)
					{
						eh(this, new PropertyChangedEventArgs("Sequential"));
					}
				}
			}
		}			
		
		/// <summary>
		/// Maps to CableNoFormatDetail.SeqOn
		/// </summary>
		virtual public System.String SeqOn
		{
			get
			{
				return base.GetSystemString("SeqOn");
			}
			
			set
			{
				if(base.SetSystemString("SeqOn", value))
				{
					if(eh != null)
					{
						eh(this, new PropertyChangedEventArgs("SeqOn"));
					}
				}
			}
		}			
		
		/// <summary>
		/// Maps to CableNoFormatDetail.Format
		/// </summary>
		virtual public System.String Format
		{
			get
			{
				return base.GetSystemString("Format");
			}
			
			set
			{
				if(base.SetSystemString("Format", value))
				{
					if(eh != null)
					{
						eh(this, new PropertyChangedEventArgs("Format"));
					}
				}
			}
		}			
		
		/// <summary>
		/// Maps to CableNoFormatDetail.AllowNull
		/// </summary>
		virtual public System.Boolean? AllowNull
		{
			get
			{
				return base.GetSystemBoolean("AllowNull");
			}
			
			set
			{
				if(base.SetSystemBoolean("AllowNull", value))
				{
					if(eh != null)
					{
						eh(this, new PropertyChangedEventArgs("AllowNull"));
					}
				}
			}
		}			
		
		/// <summary>
		/// Maps to CableNoFormatDetail.UserEdit
		/// </summary>
		virtual public System.Boolean? UserEdit
		{
			get
			{
				return base.GetSystemBoolean("UserEdit");
			}
			
			set
			{
				if(base.SetSystemBoolean("UserEdit", value))
				{
					if(eh != null)
					{
						eh(this, new PropertyChangedEventArgs("UserEdit"));
					}
				}
			}
		}			
		
		/// <summary>
		/// Maps to CableNoFormatDetail.AlwaysDisplay
		/// </summary>
		virtual public System.Boolean? AlwaysDisplay
		{
			get
			{
				return base.GetSystemBoolean("AlwaysDisplay");
			}
			
			set
			{
				if(base.SetSystemBoolean("AlwaysDisplay", value))
				{
					if(eh != null)
					{
						eh(this, new PropertyChangedEventArgs("AlwaysDisplay"));
					}
				}
			}
		}			
		
		/// <summary>
		/// Maps to CableNoFormatDetail.Order
		/// </summary>
		virtual public System.Int32? Order
		{
			get
			{
				return base.GetSystemInt32("Order");
			}
			
			set
			{
				if(base.SetSystemInt32("Order", value))
				{
					if(eh != null)
					{
						eh(this, new PropertyChangedEventArgs("Order"));
					}
				}
			}
		}			
		
		/// <summary>
		/// Maps to CableNoFormatDetail.SSMA_TimeStamp
		/// </summary>
		virtual public System.Byte[] SSMATimeStamp
		{
			get
			{
				// Maps to the SSMA_TimeStamp column; change events use the property name
				// SSMATimeStamp.
				return base.GetSystemByteArray("SSMA_TimeStamp");
			}
			
			set
			{
				if(base.SetSystemByteArray("SSMA_TimeStamp", value))
				{
					if(eh != null)
					{
						eh(this, new PropertyChangedEventArgs("SSMATimeStamp"));
					}
				}
			}
		}			
		
		/// <summary>
		/// Maps to CableNoFormatDetail.CreatedOn
		/// </summary>
		virtual public System.DateTime? CreatedOn
		{
			get
			{
				return base.GetSystemDateTime("CreatedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("CreatedOn", value))
				{
					if(eh != null)
					{
						eh(this, new PropertyChangedEventArgs("CreatedOn"));
					}
				}
			}
		}			
		
		/// <summary>
		/// Maps to CableNoFormatDetail.ModifiedOn
		/// </summary>
		virtual public System.DateTime? ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime("ModifiedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("ModifiedOn", value))
				{
					if(eh != null)
					{
						eh(this, new PropertyChangedEventArgs("ModifiedOn"));
					}
				}
			}
		}			
		
		/// <summary>
		/// Maps to CableNoFormatDetail.RepGUID
		/// </summary>
		virtual public System.Guid? RepGUID
		{
			get
			{
				return base.GetSystemGuid("RepGUID");
			}
			
			set
			{
				if(base.SetSystemGuid("RepGUID", value))
				{
					if(eh != null)
					{
						eh(this, new PropertyChangedEventArgs("RepGUID"));
					}
				}
			}
		}			
		
		/// <summary>
		/// Maps to CableNoFormatDetail.FK_CableFormatMaster
		/// </summary>
		virtual public System.Guid? FKCableFormatMaster
		{
			get
			{
				return base.GetSystemGuid("FK_CableFormatMaster");
			}
			
			set
			{
				// A key change that the base accepts drops the cached master and raises change
				// events for both the master link and the key. The next read of the link then
				// loads the master for the new key.
				if(base.SetSystemGuid("FK_CableFormatMaster", value))
				{
					this._UpToCableNoFormatMasterByFKCableFormatMaster = null;
					this.OnPropertyChanged("UpToCableNoFormatMasterByFKCableFormatMaster");
					if(eh != null)
					{
						eh(this, new PropertyChangedEventArgs("FKCableFormatMaster"));
					}
				}
			}
		}			
		
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created on first use and not serialized, so a deserialized entity builds a new
				// view bound to itself.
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
		sealed public class esStrings
		{
			public esStrings(esCableNoFormatDetail entity)
			{
				this.entity = entity;
			}

				
			public System.String FormatDetailGUID
			{
				get
				{
					System.Guid? data = entity.FormatDetailGUID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// new Guid throws FormatException for text that is not a GUID, so invalid
					// input leaves the column unchanged and surfaces as an exception.
					if(value == null || value.Length == 0) 
						entity.FormatDetailGUID = null;
					else
						entity.FormatDetailGUID = new System.Guid(value);
				}
			}
				
			public System.String Id
			{
				get
				{
					System.Int32? data = entity.Id;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToInt32 parses with the current culture: "12" gives 12, while "12.5"
					// throws FormatException.
					if(value == null || value.Length == 0) 
						entity.Id = null;
					else
						entity.Id = System.Convert.ToInt32(value);
				}
			}
				
			public System.String CableFormat
			{
				get
				{
					System.String data = entity.CableFormat;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.CableFormat = null;
					else
						entity.CableFormat = System.Convert.ToString(value);
				}
			}
				
			public System.String Field
			{
				get
				{
					System.String data = entity.Field;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Field = null;
					else
						entity.Field = System.Convert.ToString(value);
				}
			}
				
			public System.String Sequential
			{
				get
				{
					System.Boolean? data = entity.Sequential;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToBoolean accepts only True or False text, in any letter case and
					// ignoring surrounding white space; "1" throws FormatException.
					if(value == null || value.Length == 0) 
						entity.Sequential = null;
					else
						entity.Sequential = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String SeqOn
			{
				get
				{
					System.String data = entity.SeqOn;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.SeqOn = null;
					else
						entity.SeqOn = System.Convert.ToString(value);
				}
			}
				
			public System.String Format
			{
				get
				{
					System.String data = entity.Format;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Format = null;
					else
						entity.Format = System.Convert.ToString(value);
				}
			}
				
			public System.String AllowNull
			{
				get
				{
					System.Boolean? data = entity.AllowNull;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.AllowNull = null;
					else
						entity.AllowNull = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String UserEdit
			{
				get
				{
					System.Boolean? data = entity.UserEdit;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserEdit = null;
					else
						entity.UserEdit = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String AlwaysDisplay
			{
				get
				{
					System.Boolean? data = entity.AlwaysDisplay;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.AlwaysDisplay = null;
					else
						entity.AlwaysDisplay = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String Order
			{
				get
				{
					System.Int32? data = entity.Order;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Order = null;
					else
						entity.Order = System.Convert.ToInt32(value);
				}
			}
				
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					// Convert.ToString formats the date with the current culture, so the text
					// round-trips through the setter's Convert.ToDateTime only under the same
					// culture.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.CreatedOn = null;
					else
						entity.CreatedOn = System.Convert.ToDateTime(value);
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
					if(value == null || value.Length == 0) 
						entity.ModifiedOn = null;
					else
						entity.ModifiedOn = System.Convert.ToDateTime(value);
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
					if(value == null || value.Length == 0) 
						entity.RepGUID = null;
					else
						entity.RepGUID = new System.Guid(value);
				}
			}
				
			public System.String FKCableFormatMaster
			{
				get
				{
					System.Guid? data = entity.FKCableFormatMaster;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.FKCableFormatMaster = null;
					else
						entity.FKCableFormatMaster = new System.Guid(value);
				}
			}
			

			private esCableNoFormatDetail entity;
		}
		
		/// <summary>
		/// Initializes the esCableNoFormatDetailQuery object to a specific query.
		/// </summary>
		protected void InitQuery(esCableNoFormatDetailQuery query)
		{
			// Routes the query's loaded table into OnQueryLoaded and gives the query this entity's
			// connection. Both the Query property and Load(query) call this before loading.
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			bool retVal = this.PopulateEntity(table);
			// Rows are copied in before the check, so a result of two or more rows throws after
			// the entity has been filled; one entity holds at most one record.
			if (this.RowCount > 1)
			{
				throw new Exception("esCableNoFormatDetail can only hold one record of data");
			}
			return retVal;
		}	
	}
}
