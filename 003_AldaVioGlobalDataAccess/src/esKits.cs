/*
 * Base entity for one row of the Kits table. It loads by the GUID key, either through a dynamic
 * query that a subclass supplies or through the stored procedure named in es.spLoadByPrimaryKey.
 * Typed properties read and write row columns through base helpers and raise PropertyChanged only
 * when the helper returns true. SetProperty and the nested esStrings class let callers set values
 * by name or from text, converting that text to the column's type. The query hookup sends loaded
 * tables back into this entity and rejects results with more than one row.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esKits : esEntity, INotifyPropertyChanged
	{	
		/// <summary>
		/// Returns null here, and the dynamic load path dereferences the result, so a subclass must
		/// override this before DynamicSQL loading is used.
		/// </summary>
		virtual protected esKitsQuery GetDynamicQuery()
		{
			return null;
		}

		public esKits()
		{

		}

		public esKits(DataRow row)
			: base(row)
		{

		}
						
		#region LoadByPrimaryKey*
			
		/// <summary>
		/// Chooses the path from the connection's SqlAccessType: DynamicSQL builds a query, and any
		/// other value calls the stored procedure.
		/// </summary>
		virtual public bool LoadByPrimaryKey(System.Guid kitsGUID)
		{
			if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(kitsGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(kitsGUID);
		}

		/// <summary>
		/// Makes the same choice, but from the caller's argument instead of the connection setting.
		/// </summary>
		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid kitsGUID)
		{
			if(sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(kitsGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(kitsGUID);
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid kitsGUID)
		{
			esKitsQuery query = this.GetDynamicQuery();
			// Filters on the single key column and returns whatever the query's Load reports.
			query.Where(query.KitsGUID == kitsGUID);
			return query.Load();
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid kitsGUID)
		{
			esParameters parms = new esParameters();
			// The key is passed to the load procedure under the parameter name "KitsGUID".
			parms.Add("KitsGUID",kitsGUID);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
		
		#region INotifyPropertyChanged Members

		/// <summary>
		/// NonSerialized on the backing field keeps subscribers out of the serialized graph, so the
		/// event has no subscribers after deserialization.
		/// </summary>
		[field: NonSerialized]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called by the setters only after a base Set call returns true.
		/// </summary>
		protected void OnPropertyChanged(string propertyName)	
		{
			if(this.PropertyChanged != null)					
			{												
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}										
		}
		
		#endregion
		
		#region Properties	
						
		/// <summary>
		/// Keys must be strings. Each pair goes through SetProperty in enumeration order, so an
		/// unknown name throws after the earlier values have already been applied.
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
			// Adds a row first if none exists, so setting a property on an empty entity creates a
			// new record.
			if(this.Row == null) this.AddNew();
			
			// The lookup is by property name; the DataRow column name matters only in the fallback
			// below.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			
			if (col != null)
			{
				// Null and string values both go through esStrings, which converts text to the
				// column type. For example, "42" for ModifiedBy becomes 42, and null or "" becomes
				// null.
				if(value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch(name)
					{
						case "KitsGUID" :
						
							this.str.KitsGUID = (string)value;
							break;

						case "FKManuID" :
						
							this.str.FKManuID = (string)value;
							break;

						case "KitName" :
						
							this.str.KitName = (string)value;
							break;

						case "Description" :
						
							this.str.Description = (string)value;
							break;

						case "PartNumber" :
						
							this.str.PartNumber = (string)value;
							break;

						case "Sku" :
						
							this.str.Sku = (string)value;
							break;

						case "Approved" :
						
							this.str.Approved = (string)value;
							break;

						case "ModifiedBy" :
						
							this.str.ModifiedBy = (string)value;
							break;

						case "ModifiedOn" :
						
							this.str.ModifiedOn = (string)value;
							break;

						case "CreatedOn" :
						
							this.str.CreatedOn = (string)value;
							break;

					}
				}
				else
				{
					// Use the strongly typed property
					switch(name)
					{
						// A non-string value is assigned only when its runtime type matches
						// exactly; a long 5 for ModifiedBy fails the Int32 test and is dropped
						// without error. KitName, Description, PartNumber and Sku have no case
						// here, so non-string values for them are ignored.
						case "KitsGUID" :
						
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.KitsGUID = (System.Guid?)value;
							break;
						
						case "FKManuID" :
						
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.FKManuID = (System.Guid?)value;
							break;
						
						case "Approved" :
						
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.Approved = (System.Boolean?)value;
							break;
						
						case "ModifiedBy" :
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.ModifiedBy = (System.Int32?)value;
							break;
						
						case "ModifiedOn" :
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.ModifiedOn = (System.DateTime?)value;
							break;
						
						case "CreatedOn" :
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.CreatedOn = (System.DateTime?)value;
							break;
						
						// Names that have column metadata but no case in this switch change
						// nothing.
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
				// A name found neither in the metadata nor in the row's table throws.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}		
		}
		
		virtual public System.Guid? KitsGUID
		{
			get
			{
				return base.GetSystemGuid(KitsMetadata.ColumnNames.KitsGUID);
			}
			
			set
			{
				if(base.SetSystemGuid(KitsMetadata.ColumnNames.KitsGUID, value))
					this.OnPropertyChanged("KitsGUID");
			}
		}
		
		/// <summary>
		/// Cached parent entity for FKManuID; the setter clears it whenever the key changes, so a
		/// parent for the old key is not kept.
		/// </summary>
		[CLSCompliant(false)]
		internal protected Manufacturers _UpToManufacturersByFKManuID;
		virtual public System.Guid? FKManuID
		{
			get
			{
				return base.GetSystemGuid(KitsMetadata.ColumnNames.FKManuID);
			}
			
			set
			{
				// Clearing the cache and raising the parent property's name as well lets bound
				// views refresh both the navigation property and the key.
				if(base.SetSystemGuid(KitsMetadata.ColumnNames.FKManuID, value))
				{
					_UpToManufacturersByFKManuID = null;
					this.OnPropertyChanged("UpToManufacturersByFKManuID");
					this.OnPropertyChanged("FKManuID");
				}
			}
		}
		
		virtual public System.String KitName
		{
			get
			{
				return base.GetSystemString(KitsMetadata.ColumnNames.KitName);
			}
			
			set
			{
				if(base.SetSystemString(KitsMetadata.ColumnNames.KitName, value))
					this.OnPropertyChanged("KitName");
			}
		}
		
		virtual public System.String Description
		{
			get
			{
				return base.GetSystemString(KitsMetadata.ColumnNames.Description);
			}
			
			set
			{
				if(base.SetSystemString(KitsMetadata.ColumnNames.Description, value))
					this.OnPropertyChanged("Description");
			}
		}
		
		virtual public System.String PartNumber
		{
			get
			{
				return base.GetSystemString(KitsMetadata.ColumnNames.PartNumber);
			}
			
			set
			{
				if(base.SetSystemString(KitsMetadata.ColumnNames.PartNumber, value))
					this.OnPropertyChanged("PartNumber");
			}
		}
		
		virtual public System.String Sku
		{
			get
			{
				// Uses the literal column name "SKU" rather than a KitsMetadata constant, while
				// the property itself is named Sku.
				return base.GetSystemString("SKU");
			}
			
			set
			{
				if(base.SetSystemString("SKU", value))
					this.OnPropertyChanged("Sku");
			}
		}
		
		virtual public System.Boolean? Approved
		{
			get
			{
				return base.GetSystemBoolean(KitsMetadata.ColumnNames.Approved);
			}
			
			set
			{
				if(base.SetSystemBoolean(KitsMetadata.ColumnNames.Approved, value))
					this.OnPropertyChanged("Approved");
			}
		}
		
		virtual public System.Int32? ModifiedBy
		{
			get
			{
				return base.GetSystemInt32(KitsMetadata.ColumnNames.ModifiedBy);
			}
			
			set
			{
				if(base.SetSystemInt32(KitsMetadata.ColumnNames.ModifiedBy, value))
					this.OnPropertyChanged("ModifiedBy");
			}
		}
		
		virtual public System.DateTime? ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime(KitsMetadata.ColumnNames.ModifiedOn);
			}
			
			set
			{
				if(base.SetSystemDateTime(KitsMetadata.ColumnNames.ModifiedOn, value))
					this.OnPropertyChanged("ModifiedOn");
			}
		}
		
		virtual public System.DateTime? CreatedOn
		{
			get
			{
				return base.GetSystemDateTime(KitsMetadata.ColumnNames.CreatedOn);
			}
			
			set
			{
				if(base.SetSystemDateTime(KitsMetadata.ColumnNames.CreatedOn, value))
					this.OnPropertyChanged("CreatedOn");
			}
		}
		
		#endregion	
		
		#region String Properties
		
		
		/// <summary>
		/// Created lazily, so an entity whose NonSerialized field is null after deserialization
		/// gets a new wrapper on first use.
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
		
		[NonSerialized]
		private esStrings esstrings;
		
		#endregion		

		#region Query Hookup Methods

		
		
		/// <summary>
		/// Makes the query deliver its results to OnQueryLoaded and use this entity's connection.
		/// </summary>
		protected void InitQuery(esKitsQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			
			// Set the connection from the entity if it has one
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			bool dataFound = this.PopulateEntity(table);
			
			if ( this.RowCount > 1 )
			{
				throw new Exception("esKits can only hold one record of data");
			}
			
			return dataFound;
		}
		#endregion

		/// <summary>
		/// String view over an esKits. Getters turn null into "" and setters turn null or "" into
		/// null, so null and "" read back the same.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esKits entity)
			{
				this.entity = entity;
			}
			
			
			public System.String KitsGUID
			{
				get
				{
					System.Guid? data = entity.KitsGUID;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					// new Guid throws FormatException for text that is not in a GUID format.
					entity.KitsGUID = (value == null || value.Length == 0) ? default(System.Guid?) : new System.Guid(value);
				}
			}
			
			public System.String FKManuID
			{
				get
				{
					System.Guid? data = entity.FKManuID;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					entity.FKManuID = (value == null || value.Length == 0) ? default(System.Guid?) : new System.Guid(value);
				}
			}
			
			public System.String KitName
			{
				get
				{
					System.String data = entity.KitName;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					entity.KitName = (value == null || value.Length == 0) ? null : Convert.ToString(value);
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
					entity.Description = (value == null || value.Length == 0) ? null : Convert.ToString(value);
				}
			}
			
			public System.String PartNumber
			{
				get
				{
					System.String data = entity.PartNumber;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					entity.PartNumber = (value == null || value.Length == 0) ? null : Convert.ToString(value);
				}
			}
			
			public System.String Sku
			{
				get
				{
					System.String data = entity.Sku;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					entity.Sku = (value == null || value.Length == 0) ? null : Convert.ToString(value);
				}
			}
			
			public System.String Approved
			{
				get
				{
					System.Boolean? data = entity.Approved;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					// Convert.ToBoolean accepts "true" or "false" in any case; other text, such as
					// "1", throws FormatException.
					entity.Approved = (value == null || value.Length == 0) ? default(System.Boolean?) : Convert.ToBoolean(value);
				}
			}
			
			public System.String ModifiedBy
			{
				get
				{
					System.Int32? data = entity.ModifiedBy;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					// "12" yields 12; text outside the Int32 range throws OverflowException.
					entity.ModifiedBy = (value == null || value.Length == 0) ? default(System.Int32?) : Convert.ToInt32(value);
				}
			}
			
			public System.String ModifiedOn
			{
				get
				{
					System.DateTime? data = entity.ModifiedOn;
					// Convert.ToString formats with the current culture, and the setter parses
					// with it too, so a round trip depends on the machine's culture settings.
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					entity.ModifiedOn = (value == null || value.Length == 0) ? default(System.DateTime?) : Convert.ToDateTime(value);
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
					entity.CreatedOn = (value == null || value.Length == 0) ? default(System.DateTime?) : Convert.ToDateTime(value);
				}
			}			
			
			private esKits entity;
		}
	}
}
