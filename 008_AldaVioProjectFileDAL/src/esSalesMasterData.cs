/*
 * Defines the base entity for a sales master row, with typed nullable properties over the row
 * columns that esEntity stores. It also provides change notification, loading by primary key
 * through dynamic SQL or a stored procedure, a name-based setter and a string view (esStrings).
 * Queries are wired through InitQuery, so loaded tables flow into OnQueryLoaded and then
 * PopulateEntity, which may yield at most one row. Setting ProjectID clears the cached parent
 * ProjectInfo field, which the derived class fills and uses.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esSalesMasterData : esEntity, INotifyPropertyChanged
	{
		/// <summary>
		/// Marked NonSerialized so subscribers are not carried along when the entity is serialized.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Derived types must override this, since LoadByPrimaryKeyDynamic uses the returned query
		/// without a null check.
		/// </summary>
		virtual protected esSalesMasterDataQuery GetDynamicQuery()
		{
			return null;
		}

		public esSalesMasterData() : base()
		{
		}
		
		public esSalesMasterData(DataRow row) : base(row)
		{
		}

		/// <summary>
		/// The connection's SqlAccessType picks the path; any value other than DynamicSQL goes to
		/// the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid salesMasterGUID)
		{
			if(es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(salesMasterGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(salesMasterGUID);
		}

		/// <summary>
		/// Same as the overload above, except that the caller chooses the access type instead of
		/// the connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid salesMasterGUID)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(salesMasterGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(salesMasterGUID);
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid salesMasterGUID)
		{
            // Returns whether the filtered query loaded a row; OnQueryLoaded throws if more than
            // one matches.
            esSalesMasterDataQuery query = GetDynamicQuery();
            query.Where(query.SalesMasterGUID == salesMasterGUID);
			return query.Load();
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid salesMasterGUID)
		{
			// The parameter name must match the stored procedure's parameter, and the procedure
			// name comes from es.spLoadByPrimaryKey.
			esParameters parms = new esParameters();
			parms.Add("SalesMasterGUID",salesMasterGUID);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		// Override
		public override void SetProperties(IDictionary values)
		{
			// Each key must be a string (otherwise the foreach cast throws) and is applied in turn
			// through SetProperty.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		// Override
		public override void SetProperty(string name, object value)
		{
            // Creates an empty row first, so that setting a property on a fresh entity has
            // somewhere to store the value.
            if (this.Row == null) this.AddNew();
            
            // Metadata columns take the typed paths. Names that are only present in the DataTable
            // are written straight into the row, and unknown names throw.
            esColumnMetadata col = Meta.Columns.FindByPropertyName(name);

			if (col != null)
			{
                // Null or string values go through str, which parses them. For example,
                // "ProjectID" with "" sets null, while a malformed GUID string makes new Guid
                // throw FormatException.
                if (value == null || value.GetType().ToString() == "System.String")
                {
                    // Use the strongly typed property
                    switch (name)
                    {
						case "SalesMasterGUID": this.str.SalesMasterGUID = (string)value; break;							
						case "DocType": this.str.DocType = (string)value; break;							
						case "DocNo": this.str.DocNo = (string)value; break;							
						case "Order": this.str.Order = (string)value; break;							
						case "JobNo": this.str.JobNo = (string)value; break;							
						case "ProjectName": this.str.ProjectName = (string)value; break;							
						case "SellToName": this.str.SellToName = (string)value; break;							
						case "RelatedProjectNo": this.str.RelatedProjectNo = (string)value; break;							
						case "FileName": this.str.FileName = (string)value; break;							
						case "ProjectID": this.str.ProjectID = (string)value; break;							
						case "FilePath": this.str.FilePath = (string)value; break;							
						case "CreatedOn": this.str.CreatedOn = (string)value; break;							
						case "ModifiedOn": this.str.ModifiedOn = (string)value; break;							
						case "RepGUID": this.str.RepGUID = (string)value; break;							
                        default: break;
                    }
                }
                else
                {
                    // Non-string values are accepted only for the five Guid and DateTime columns,
                    // and only when the runtime type matches exactly. An int or a DateTimeOffset
                    // is silently ignored, as is any non-string value for a string column.
                    switch (name)
                    {                        
						case "SalesMasterGUID":
						
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.SalesMasterGUID = (System.Guid?)value;
							break;
						
						case "ProjectID":
						
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.ProjectID = (System.Guid?)value;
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
						
                        default:
                            break;
                    }
                }
            }
            else if (Row.Table.Columns.Contains(name))
			{
				Row[name] = value;
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}	
		
		
		/// <summary>
		/// Like every typed property below, this reads and writes through esEntity and raises
		/// PropertyChanged only when the base setter reports that the value actually changed.
		/// </summary>
		public virtual System.Guid? SalesMasterGUID
		{
			get
			{
				return base.GetSystemGuid("SalesMasterGUID");
			}
			
			set
			{
				if(base.SetSystemGuid("SalesMasterGUID", value))
					OnPropertyChanged("SalesMasterGUID");
			}
		}		
		
		public virtual System.String DocType
		{
			get
			{
				return base.GetSystemString("DocType");
			}
			
			set
			{
				if(base.SetSystemString("DocType", value))
					OnPropertyChanged("DocType");
			}
		}		
		
		public virtual System.String DocNo
		{
			get
			{
				return base.GetSystemString("DocNo");
			}
			
			set
			{
				if(base.SetSystemString("DocNo", value))
					OnPropertyChanged("DocNo");
			}
		}		
		
		public virtual System.String Order
		{
			get
			{
				return base.GetSystemString("Order");
			}
			
			set
			{
				if(base.SetSystemString("Order", value))
					OnPropertyChanged("Order");
			}
		}		
		
		public virtual System.String JobNo
		{
			get
			{
				return base.GetSystemString("JobNo");
			}
			
			set
			{
				if(base.SetSystemString("JobNo", value))
					OnPropertyChanged("JobNo");
			}
		}		
		
		public virtual System.String ProjectName
		{
			get
			{
				return base.GetSystemString("ProjectName");
			}
			
			set
			{
				if(base.SetSystemString("ProjectName", value))
					OnPropertyChanged("ProjectName");
			}
		}		
		
		public virtual System.String SellToName
		{
			get
			{
				return base.GetSystemString("SellToName");
			}
			
			set
			{
				if(base.SetSystemString("SellToName", value))
					OnPropertyChanged("SellToName");
			}
		}		
		
		public virtual System.String RelatedProjectNo
		{
			get
			{
				return base.GetSystemString("RelatedProjectNo");
			}
			
			set
			{
				if(base.SetSystemString("RelatedProjectNo", value))
					OnPropertyChanged("RelatedProjectNo");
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
					OnPropertyChanged("FileName");
			}
		}		
		
		public virtual System.Guid? ProjectID
		{
			get
			{
				return base.GetSystemGuid("ProjectID");
			}
			
			set
			{
				// On a real change, the cached parent is dropped, so UpToProjectInfoByProjectID
				// reloads for the new ID; notifications go out for both the parent and the ID.
				if(base.SetSystemGuid("ProjectID", value))
				{
					this._UpToProjectInfoByProjectID = null;
					this.OnPropertyChanged("UpToProjectInfoByProjectID");
					OnPropertyChanged("ProjectID");
				}
			}
		}		
		
		public virtual System.String FilePath
		{
			get
			{
				return base.GetSystemString("FilePath");
			}
			
			set
			{
				if(base.SetSystemString("FilePath", value))
					OnPropertyChanged("FilePath");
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
		
		public virtual System.Guid? RepGUID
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
		/// Shared with the derived class, which fills it lazily, while the ProjectID setter here
		/// clears it.
		/// </summary>
		[CLSCompliant(false)]
		internal protected ProjectInfo _UpToProjectInfoByProjectID;
		
		[BrowsableAttribute( false )]
		public esStrings str
		{
			// Created lazily. The backing field is NonSerialized, so after deserialization it is
			// rebuilt on first use.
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
		/// Must run before a query loads: it routes loaded tables into this entity and gives the
		/// query the entity's connection.
		/// </summary>
		protected void InitQuery(esSalesMasterDataQuery query)
		{
            query.OnLoadDelegate = this.OnQueryLoaded;
            query.es.Connection = ((IEntity)this).Connection;
		}
		
		[DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			bool retVal = this.PopulateEntity(table);

			if (this.RowCount > 1)
			{
				throw new Exception("esSalesMasterData can only hold one record of data");
			}

			return retVal;
		}
		#endregion
		
		[NonSerialized]
		private esStrings esstrings;

		[Serializable]
		sealed public class esStrings
		{
			/// <summary>
			/// Each property reads and writes through the entity's typed properties, so change
			/// notification and the ProjectID cache clearing still happen.
			/// </summary>
			public esStrings(esSalesMasterData entity)
			{
				this.entity = entity;
			}
			
			/// <summary>
			/// Null becomes an empty string, and a value uses Guid.ToString's default hyphenated
			/// form. On set, null or empty gives null and other text must parse as a GUID.
			/// </summary>
			public System.String SalesMasterGUID
			{
				get
				{
					System.Guid? data = entity.SalesMasterGUID;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						this.entity.SalesMasterGUID = null;
					else
						this.entity.SalesMasterGUID = new System.Guid(value);
				}
			}
			
			public System.String DocType
			{
				get
				{
					System.String data = entity.DocType;
					return data == null ? string.Empty : data.ToString();
				}
				
				// For string columns an empty string is stored as null, so "" and null read back
				// the same, both as an empty string.
				set
				{
					if (value == null || value.Length == 0) 
						this.entity.DocType = null;
					else
						this.entity.DocType = Convert.ToString(value);
				}
			}
			
			public System.String DocNo
			{
				get
				{
					System.String data = entity.DocNo;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						this.entity.DocNo = null;
					else
						this.entity.DocNo = Convert.ToString(value);
				}
			}
			
			public System.String Order
			{
				get
				{
					System.String data = entity.Order;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						this.entity.Order = null;
					else
						this.entity.Order = Convert.ToString(value);
				}
			}
			
			public System.String JobNo
			{
				get
				{
					System.String data = entity.JobNo;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						this.entity.JobNo = null;
					else
						this.entity.JobNo = Convert.ToString(value);
				}
			}
			
			public System.String ProjectName
			{
				get
				{
					System.String data = entity.ProjectName;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						this.entity.ProjectName = null;
					else
						this.entity.ProjectName = Convert.ToString(value);
				}
			}
			
			public System.String SellToName
			{
				get
				{
					System.String data = entity.SellToName;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						this.entity.SellToName = null;
					else
						this.entity.SellToName = Convert.ToString(value);
				}
			}
			
			public System.String RelatedProjectNo
			{
				get
				{
					System.String data = entity.RelatedProjectNo;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						this.entity.RelatedProjectNo = null;
					else
						this.entity.RelatedProjectNo = Convert.ToString(value);
				}
			}
			
			public System.String FileName
			{
				get
				{
					System.String data = entity.FileName;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						this.entity.FileName = null;
					else
						this.entity.FileName = Convert.ToString(value);
				}
			}
			
			public System.String ProjectID
			{
				get
				{
					System.Guid? data = entity.ProjectID;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						this.entity.ProjectID = null;
					else
						this.entity.ProjectID = new System.Guid(value);
				}
			}
			
			public System.String FilePath
			{
				get
				{
					System.String data = entity.FilePath;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						this.entity.FilePath = null;
					else
						this.entity.FilePath = Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// ToString and Convert.ToDateTime both use the current culture, so a round trip
			/// through this property depends on the culture it runs under.
			/// </summary>
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						this.entity.CreatedOn = null;
					else
						this.entity.CreatedOn = Convert.ToDateTime(value);
				}
			}
			
			public System.String ModifiedOn
			{
				get
				{
					System.DateTime? data = entity.ModifiedOn;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						this.entity.ModifiedOn = null;
					else
						this.entity.ModifiedOn = Convert.ToDateTime(value);
				}
			}
			
			public System.String RepGUID
			{
				get
				{
					System.Guid? data = entity.RepGUID;
					return data == null ? string.Empty : data.ToString();
				}
				
				// Same rule as SalesMasterGUID: empty clears the value, and other text must parse
				// as a GUID or new Guid throws.
				set
				{
					if (value == null || value.Length == 0) 
						this.entity.RepGUID = null;
					else
						this.entity.RepGUID = new System.Guid(value);
				}
			}
			

			/// <summary>
			/// The owning entity, set once by the constructor; the wrapper stores no values itself.
			/// </summary>
			private esSalesMasterData entity;
		}

    }

}
