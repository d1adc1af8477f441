/*
 * Base entity for one BOMDetail record: typed nullable properties over the columns of a single
 * DataRow, a string view of the same values in esStrings, and primary-key loading by dynamic SQL
 * or stored procedure. Loads run through a query whose OnLoadDelegate, set in InitQuery, hands the
 * result table to OnQueryLoaded, which fills the entity and rejects more than one row. Property
 * setters raise PropertyChanged only when the base setter reports a change. SetProperty routes
 * name/value pairs either through the string view or through the typed properties, depending on
 * the value's runtime type.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esBOMDetail : esEntity, INotifyPropertyChanged
	{
		/// <summary>
		/// Returns null here, but the dynamic primary-key load dereferences the result, so a
		/// subclass must override this to return a query bound with InitQuery, as BOMDetail does.
		/// </summary>
		protected virtual esBOMDetailQuery GetDynamicQuery()
		{
			return null;
		}

		public esBOMDetail()
		{
		}	

		public esBOMDetail(DataRow row)
			: base(row)
		{
		}

		/// <summary>
		/// Chooses the load path from the connection's SqlAccessType: DynamicSQL builds a WHERE on
		/// the key, and any other setting calls the stored procedure named by
		/// es.spLoadByPrimaryKey. The result of that load is returned.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid bomDetailGUID)
		{
			if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(bomDetailGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(bomDetailGUID);
		}

		/// <summary>
		/// Same as the overload above, but the caller picks the access type instead of the
		/// connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid bomDetailGUID)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(bomDetailGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(bomDetailGUID);
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid bomDetailGUID)
		{
			esBOMDetailQuery query = this.GetDynamicQuery();
			// The match is made against the BomDetailGUID column, and rows come back through the
			// delegate set in InitQuery, which allows at most one.
			query.Where(query.BomDetailGUID == bomDetailGUID);
			return query.Load();
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid bomDetailGUID)
		{
			esParameters parms = new esParameters();
			parms.Add("BomDetailGUID", bomDetailGUID);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#region INotifyPropertyChanged Members

		/// <summary>
		/// Handlers live in a NonSerialized field, so subscribers are not carried through
		/// serialization; after deserializing, the entity has no listeners until they are added
		/// again.
		/// </summary>
		[NonSerialized]
		private PropertyChangedEventHandler _onPropertyChanged;

		public event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				_onPropertyChanged += value;
			}
			remove
			{
				_onPropertyChanged -= value;
			}
		}

		/// <summary>
		/// Raises PropertyChanged with the property name, not the column name, so for Qty the event
		/// says Qty while the column is QTY. Does nothing when no handler is attached.
		/// </summary>
		protected void OnPropertyChanged(string propertyName)
		{
			if (_onPropertyChanged != null)
			{
				_onPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

		/// <summary>
		/// Applies each pair through SetProperty in the dictionary's key order. Every key must be a
		/// string or the foreach cast throws, and a failure partway leaves the earlier values
		/// applied.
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
			// With no row yet, AddNew creates one so the value has somewhere to go.
			if (this.Row == null)
				this.AddNew();
			
			// Lookup is by property name; names not in the metadata fall through to the raw row
			// check below.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null and string values go through the str converters, which parse text into the
				// column's type. For example SetProperty("Qty", "12") sets Qty to 12, while "" or
				// null sets it to null; text that does not parse throws from the converter.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						case "BomDetailGUID": this.str.BomDetailGUID = (string)value; break;
						case "FileName": this.str.FileName = (string)value; break;
						case "BOMClass": this.str.BOMClass = (string)value; break;
						case "Manufacturer": this.str.Manufacturer = (string)value; break;
						case "Item": this.str.Item = (string)value; break;
						case "Qty": this.str.Qty = (string)value; break;
						case "Vendor1": this.str.Vendor1 = (string)value; break;
						case "Vendor2": this.str.Vendor2 = (string)value; break;
						case "Cost1": this.str.Cost1 = (string)value; break;
						case "Cost2": this.str.Cost2 = (string)value; break;
						case "Ext1": this.str.Ext1 = (string)value; break;
						case "Ext2": this.str.Ext2 = (string)value; break;
						case "Status": this.str.Status = (string)value; break;
						case "User1": this.str.User1 = (string)value; break;
						case "User2": this.str.User2 = (string)value; break;
						case "User3": this.str.User3 = (string)value; break;
						case "User4": this.str.User4 = (string)value; break;
						case "CreatedOn": this.str.CreatedOn = (string)value; break;
						case "ModifiedOn": this.str.ModifiedOn = (string)value; break;
						case "RepGUID": this.str.RepGUID = (string)value; break;
						case "Description": this.str.Description = (string)value; break;
					}
				}
				else
				{
					// Other values are applied only when their runtime type exactly matches the
					// column's CLR type, compared by type name. A long for Qty or a double for
					// Cost1 is ignored without error, as is any non-string value for a string
					// column, since those have no case here.
					switch (name)
					{
						case "BomDetailGUID": if (value == null || value.GetType().ToString() == "System.Guid")
							this.BomDetailGUID = (System.Guid?)value;
							break;
						case "Qty": if (value == null || value.GetType().ToString() == "System.Int32")
							this.Qty = (System.Int32?)value;
							break;
						case "Cost1": if (value == null || value.GetType().ToString() == "System.Single")
							this.Cost1 = (System.Single?)value;
							break;
						case "Cost2": if (value == null || value.GetType().ToString() == "System.Single")
							this.Cost2 = (System.Single?)value;
							break;
						case "Ext1": if (value == null || value.GetType().ToString() == "System.Single")
							this.Ext1 = (System.Single?)value;
							break;
						case "Ext2": if (value == null || value.GetType().ToString() == "System.Single")
							this.Ext2 = (System.Single?)value;
							break;
						case "CreatedOn": if (value == null || value.GetType().ToString() == "System.DateTime")
							this.CreatedOn = (System.DateTime?)value;
							break;
						case "ModifiedOn": if (value == null || value.GetType().ToString() == "System.DateTime")
							this.ModifiedOn = (System.DateTime?)value;
							break;
						case "RepGUID": if (value == null || value.GetType().ToString() == "System.Guid")
							this.RepGUID = (System.Guid?)value;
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
		/// Each property reads and writes the named column of the current row through the base
		/// typed accessors, and raises PropertyChanged only when the base setter returns true.
		/// </summary>
		public virtual System.Guid? BomDetailGUID
		{
			get
			{
				return base.GetSystemGuid("BomDetailGUID");
			}
			set
			{
				if(base.SetSystemGuid("BomDetailGUID", value))
					this.OnPropertyChanged("BomDetailGUID");
			}
		}
		
		public virtual System.String FileName
		{
			get
			{
				return base.GetSystemString("FileName");
			}
			set
			{
				if(base.SetSystemString("FileName", value))
					this.OnPropertyChanged("FileName");
			}
		}
		
		public virtual System.String BOMClass
		{
			get
			{
				return base.GetSystemString("BOMClass");
			}
			set
			{
				if(base.SetSystemString("BOMClass", value))
					this.OnPropertyChanged("BOMClass");
			}
		}
		
		public virtual System.String Manufacturer
		{
			get
			{
				return base.GetSystemString("Manufacturer");
			}
			set
			{
				if(base.SetSystemString("Manufacturer", value))
					this.OnPropertyChanged("Manufacturer");
			}
		}
		
		public virtual System.String Item
		{
			get
			{
				return base.GetSystemString("Item");
			}
			set
			{
				if(base.SetSystemString("Item", value))
					this.OnPropertyChanged("Item");
			}
		}
		
		/// <summary>
		/// The property is Qty, but the column it reads and writes is QTY; the query item uses QTY
		/// as well.
		/// </summary>
		public virtual System.Int32? Qty
		{
			get
			{
				return base.GetSystemInt32("QTY");
			}
			set
			{
				if(base.SetSystemInt32("QTY", value))
					this.OnPropertyChanged("Qty");
			}
		}
		
		public virtual System.String Vendor1
		{
			get
			{
				return base.GetSystemString("Vendor1");
			}
			set
			{
				if(base.SetSystemString("Vendor1", value))
					this.OnPropertyChanged("Vendor1");
			}
		}
		
		public virtual System.String Vendor2
		{
			get
			{
				return base.GetSystemString("Vendor2");
			}
			set
			{
				if(base.SetSystemString("Vendor2", value))
					this.OnPropertyChanged("Vendor2");
			}
		}
		
		public virtual System.Single? Cost1
		{
			get
			{
				return base.GetSystemSingle("Cost1");
			}
			set
			{
				if(base.SetSystemSingle("Cost1", value))
					this.OnPropertyChanged("Cost1");
			}
		}
		
		public virtual System.Single? Cost2
		{
			get
			{
				return base.GetSystemSingle("Cost2");
			}
			set
			{
				if(base.SetSystemSingle("Cost2", value))
					this.OnPropertyChanged("Cost2");
			}
		}
		
		public virtual System.Single? Ext1
		{
			get
			{
				return base.GetSystemSingle("Ext1");
			}
			set
			{
				if(base.SetSystemSingle("Ext1", value))
					this.OnPropertyChanged("Ext1");
			}
		}
		
		public virtual System.Single? Ext2
		{
			get
			{
				return base.GetSystemSingle("Ext2");
			}
			set
			{
				if(base.SetSystemSingle("Ext2", value))
					this.OnPropertyChanged("Ext2");
			}
		}
		
		public virtual System.String Status
		{
			get
			{
				return base.GetSystemString("Status");
			}
			set
			{
				if(base.SetSystemString("Status", value))
					this.OnPropertyChanged("Status");
			}
		}
		
		public virtual System.String User1
		{
			get
			{
				return base.GetSystemString("User1");
			}
			set
			{
				if(base.SetSystemString("User1", value))
					this.OnPropertyChanged("User1");
			}
		}
		
		public virtual System.String User2
		{
			get
			{
				return base.GetSystemString("User2");
			}
			set
			{
				if(base.SetSystemString("User2", value))
					this.OnPropertyChanged("User2");
			}
		}
		
		public virtual System.String User3
		{
			get
			{
				return base.GetSystemString("User3");
			}
			set
			{
				if(base.SetSystemString("User3", value))
					this.OnPropertyChanged("User3");
			}
		}
		
		public virtual System.String User4
		{
			get
			{
				return base.GetSystemString("User4");
			}
			set
			{
				if(base.SetSystemString("User4", value))
					this.OnPropertyChanged("User4");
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
					this.OnPropertyChanged("CreatedOn");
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
					this.OnPropertyChanged("ModifiedOn");
			}
		}
		
		public virtual System.Guid? RepGUID
		{
			get
			{
				return base.GetSystemGuid("RepGUID");
			}
			set
			{
				if(base.SetSystemGuid("RepGUID", value))
					this.OnPropertyChanged("RepGUID");
			}
		}
		
		public virtual System.String Description
		{
			get
			{
				return base.GetSystemString("Description");
			}
			set
			{
				if(base.SetSystemString("Description", value))
					this.OnPropertyChanged("Description");
			}
		}
		
		/// <summary>
		/// Created on first access and reused; the backing field is not serialized, so a
		/// deserialized entity builds a new one on demand.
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

		#region String Properties

		/// <summary>
		/// String view of every column. Getters return an empty string for null and otherwise
		/// format the value with Convert.ToString, which uses the current culture for numbers and
		/// dates. Setters treat null or empty text as null and otherwise parse it, throwing
		/// FormatException when the text does not parse, or OverflowException for a Qty outside
		/// Int32. Because null reads back as empty, a round trip through str cannot tell an empty
		/// string column from a null one.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esBOMDetail entity)
			{
				this.entity = entity;
			}

			public System.String BomDetailGUID
			{
				get
				{
					System.Guid? data = entity.BomDetailGUID;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// For example "" clears the key to null, and text that is not a GUID makes the
					// Guid constructor throw.
					if (value == null || value.Length == 0)
						entity.BomDetailGUID = null;
					else
						entity.BomDetailGUID = new Guid(value);
				}
			}
			
			public System.String FileName
			{
				get
				{
					System.String data = entity.FileName;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.FileName = null;
					else
						entity.FileName = Convert.ToString(value);
				}
			}
			
			public System.String BOMClass
			{
				get
				{
					System.String data = entity.BOMClass;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.BOMClass = null;
					else
						entity.BOMClass = Convert.ToString(value);
				}
			}
			
			public System.String Manufacturer
			{
				get
				{
					System.String data = entity.Manufacturer;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.Manufacturer = null;
					else
						entity.Manufacturer = Convert.ToString(value);
				}
			}
			
			public System.String Item
			{
				get
				{
					System.String data = entity.Item;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.Item = null;
					else
						entity.Item = Convert.ToString(value);
				}
			}
			
			public System.String Qty
			{
				get
				{
					System.Int32? data = entity.Qty;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// Example: "12" sets Qty to 12, "" sets it to null, and "12.5" throws
					// FormatException.
					if (value == null || value.Length == 0)
						entity.Qty = null;
					else
						entity.Qty = Convert.ToInt32(value);
				}
			}
			
			public System.String Vendor1
			{
				get
				{
					System.String data = entity.Vendor1;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.Vendor1 = null;
					else
						entity.Vendor1 = Convert.ToString(value);
				}
			}
			
			public System.String Vendor2
			{
				get
				{
					System.String data = entity.Vendor2;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.Vendor2 = null;
					else
						entity.Vendor2 = Convert.ToString(value);
				}
			}
			
			public System.String Cost1
			{
				get
				{
					System.Single? data = entity.Cost1;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// Parsed with Convert.ToSingle under the current culture, so a separator that
					// culture does not use can fail or change the value; under en-US, "1,5" is
					// read as a group separator and parses as 15.
					if (value == null || value.Length == 0)
						entity.Cost1 = null;
					else
						entity.Cost1 = Convert.ToSingle(value);
				}
			}
			
			public System.String Cost2
			{
				get
				{
					System.Single? data = entity.Cost2;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.Cost2 = null;
					else
						entity.Cost2 = Convert.ToSingle(value);
				}
			}
			
			public System.String Ext1
			{
				get
				{
					System.Single? data = entity.Ext1;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.Ext1 = null;
					else
						entity.Ext1 = Convert.ToSingle(value);
				}
			}
			
			public System.String Ext2
			{
				get
				{
					System.Single? data = entity.Ext2;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.Ext2 = null;
					else
						entity.Ext2 = Convert.ToSingle(value);
				}
			}
			
			public System.String Status
			{
				get
				{
					System.String data = entity.Status;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.Status = null;
					else
						entity.Status = Convert.ToString(value);
				}
			}
			
			public System.String User1
			{
				get
				{
					System.String data = entity.User1;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.User1 = null;
					else
						entity.User1 = Convert.ToString(value);
				}
			}
			
			public System.String User2
			{
				get
				{
					System.String data = entity.User2;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.User2 = null;
					else
						entity.User2 = Convert.ToString(value);
				}
			}
			
			public System.String User3
			{
				get
				{
					System.String data = entity.User3;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.User3 = null;
					else
						entity.User3 = Convert.ToString(value);
				}
			}
			
			public System.String User4
			{
				get
				{
					System.String data = entity.User4;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.User4 = null;
					else
						entity.User4 = Convert.ToString(value);
				}
			}
			
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// Parsed with Convert.ToDateTime under the current culture, so the same text
					// can map to different dates on machines with different settings.
					if (value == null || value.Length == 0)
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
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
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
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.RepGUID = null;
					else
						entity.RepGUID = new Guid(value);
				}
			}
			
			public System.String Description
			{
				get
				{
					System.String data = entity.Description;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.Description = null;
					else
						entity.Description = Convert.ToString(value);
				}
			}
			

			/// <summary>
			/// The entity whose row these string properties read and write; the constructor sets it
			/// once.
			/// </summary>
			private esBOMDetail entity;
		}
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Must run on every query before it loads: it routes the result table back to
		/// OnQueryLoaded and gives the query this entity's connection, so the load uses the same
		/// connection settings as the entity.
		/// </summary>
		protected void InitQuery(esBOMDetailQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode()]
		protected bool OnQueryLoaded(DataTable table)
		{
			// PopulateEntity fills the entity from the table before the row count is checked, so a
			// query matching two rows has already loaded them by the time the exception is thrown.
			bool retVal = this.PopulateEntity(table);

			if (this.RowCount > 1)
			{
				throw new Exception("esBOMDetail can only hold one record of data");
			}

			return retVal;
		}
		#endregion

		[NonSerialized]
		private esStrings esstrings;
	}
}
