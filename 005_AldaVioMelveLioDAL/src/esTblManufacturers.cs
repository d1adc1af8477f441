/*
 * Abstract base for the manufacturer entity, mapping each table column to a typed property over
 * the underlying DataRow. A primary-key load runs either a dynamic query, supplied by a subclass
 * through GetDynamicQuery, or a stored procedure, chosen by access type. SetProperty routes values
 * by name through the esStrings text view or the typed properties, and falls back to the raw row
 * for unmapped columns. InitQuery ties a query to this entity's connection and to OnQueryLoaded,
 * which fills the entity and rejects results with more than one row.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Data.OleDb;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	abstract public class esTblManufacturers : esEntity
	{
		/// <summary>
		/// Returns null here, so a subclass must override it with a real query before the dynamic
		/// primary-key load can run, since that load calls Where on the result directly.
		/// </summary>
		virtual protected esTblManufacturersQuery GetDynamicQuery()
		{
			return null;
		}
		
		public esTblManufacturers()
		{

		}
		
		public esTblManufacturers(DataRow row)
			: base(row)
		{
			
		}

		#region LoadBy Primary Key Functions
		
		/// <summary>
		/// The connection's SqlAccessType picks the route: DynamicSQL builds a filtered query, and
		/// any other value runs the stored procedure. Returns whether the load succeeded.
		/// </summary>
		virtual public bool LoadByPrimaryKey(string manufacturerID)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(manufacturerID);
			else
				return LoadByPrimaryKeyStoredProcedure(manufacturerID);
		}

		/// <summary>
		/// Makes the same choice as the other overload, but from the given access type instead of
		/// the connection's setting.
		/// </summary>
		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, string manufacturerID)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(manufacturerID);
			else
				return LoadByPrimaryKeyStoredProcedure(manufacturerID);
		}

		/// <summary>
		/// Adds an equality filter on ManufacturerID to the subclass's query and loads it; the
		/// result passes through OnQueryLoaded, so a key that matches several rows throws there.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(string manufacturerID)
		{
			esTblManufacturersQuery query = this.GetDynamicQuery();
			query.Where(query.ManufacturerID == manufacturerID);
			return query.Load();
		}

		/// <summary>
		/// Passes the key as a parameter named ManufacturerID to the procedure named by
		/// es.spLoadByPrimaryKey.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(string manufacturerID)
		{
			esParameters parms = new esParameters();
			parms.Add("ManufacturerID", manufacturerID);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region SetProperties
		/// <summary>
		/// Applies the dictionary's entries one at a time through SetProperty. Every key must be a
		/// string, and an unknown name throws partway through, leaving the earlier values already
		/// set.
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
			// Creates a row first, so a new entity can accept values before anything has been
			// loaded.
			if(this.Row == null) this.AddNew();
			
			// Names found in the metadata go through the typed setters below; other names are
			// written straight to the row if its table has such a column.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null) 
			{
				// Null and string values go through the text view, which parses text into the
				// column's type: "true" for DisplayInEquipment becomes true, and "" becomes null.
				// Names with no case in this switch, such as ManufacturerImage, leave the entity
				// unchanged.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						case "ManufacturerID":				this.str.ManufacturerID = (string)value; break;						
						case "ManufacturerName":			this.str.ManufacturerName = (string)value; break;						
						case "DisplayInEquipment":			this.str.DisplayInEquipment = (string)value; break;						
						case "DisplayInJackFields":			this.str.DisplayInJackFields = (string)value; break;						
						case "DisplayInRouters":			this.str.DisplayInRouters = (string)value; break;						
						case "DisplayInCableTypes":			this.str.DisplayInCableTypes = (string)value; break;						
						case "DisplayInJBoxes":				this.str.DisplayInJBoxes = (string)value; break;						
						case "ManfacturerWebSite":			this.str.ManfacturerWebSite = (string)value; break;						
						case "SGeneration":					this.str.SGeneration = (string)value; break;						
						case "SGUID":						this.str.SGUID = (string)value; break;						
						case "GenManfacturerWebSite":		this.str.GenManfacturerWebSite = (string)value; break;						
						case "GenManufacturerImage":		this.str.GenManufacturerImage = (string)value; break;
					}
				}
				else
				{
					// Other values are assigned only when their runtime type matches the property
					// exactly. For example, an Int64 for SGeneration fails the System.Int32 check
					// and is skipped without error, and names with no case here, such as
					// ManufacturerID, are ignored.
					switch (name)
					{
						case "DisplayInEquipment":
							
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.DisplayInEquipment = (System.Nullable<System.Boolean>)value;
							break;
						case "DisplayInJackFields":
							
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.DisplayInJackFields = (System.Nullable<System.Boolean>)value;
							break;
						case "DisplayInRouters":
							
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.DisplayInRouters = (System.Nullable<System.Boolean>)value;
							break;
						case "DisplayInCableTypes":
							
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.DisplayInCableTypes = (System.Nullable<System.Boolean>)value;
							break;
						case "DisplayInJBoxes":
							
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.DisplayInJBoxes = (System.Nullable<System.Boolean>)value;
							break;
						// Byte-array columns can only be set in this branch, and only from an
						// actual byte[] value.
						case "ManufacturerImage":
							
							if (value == null || value.GetType().ToString() == "System.Byte[]")
								this.ManufacturerImage = (System.Byte[])value;
							break;
						case "SColLineage":
							
							if (value == null || value.GetType().ToString() == "System.Byte[]")
								this.SColLineage = (System.Byte[])value;
							break;
						case "SGeneration":
							
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.SGeneration = (System.Nullable<System.Int32>)value;
							break;
						// The runtime type must be Guid; a GUID passed as a string takes the text
						// branch instead and is parsed there.
						case "SGUID":
							
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.SGUID = (System.Nullable<System.Guid>)value;
							break;
						case "SLineage":
							
							if (value == null || value.GetType().ToString() == "System.Byte[]")
								this.SLineage = (System.Byte[])value;
							break;
						case "GenManfacturerWebSite":
							
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.GenManfacturerWebSite = (System.Nullable<System.Int32>)value;
							break;
						case "GenManufacturerImage":
							
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.GenManufacturerImage = (System.Nullable<System.Int32>)value;
							break;
					}
				}
			}
			else
			{
				// A column that the row's table has but the metadata lacks is written raw, with no
				// type check.
				if (this.Row.Table.Columns.Contains(name))
				{
					this.Row[name] = value;
				}
				else
				{
					// Neither the metadata nor the row's table knows this name.
					throw new Exception("SetProperty Error: '" + name + "' not found");
				}
			}
		}	
		#endregion
				
		#region Properties	
	
		/// <summary>
		/// Each property reads and writes its column through the base typed accessors, using the
		/// column name given in the call.
		/// </summary>
		public virtual System.String ManufacturerID
		{
			get
			{
				return base.GetSystemString("ManufacturerID");
			}
			
			set
			{
				base.SetSystemString("ManufacturerID", value);
			}
		}
		
		public virtual System.String ManufacturerName
		{
			get
			{
				return base.GetSystemString("ManufacturerName");
			}
			
			set
			{
				base.SetSystemString("ManufacturerName", value);
			}
		}
		
		public virtual System.Nullable<System.Boolean> DisplayInEquipment
		{
			get
			{
				return base.GetSystemBoolean("DisplayInEquipment");
			}
			
			set
			{
				base.SetSystemBoolean("DisplayInEquipment", value);
			}
		}
		
		public virtual System.Nullable<System.Boolean> DisplayInJackFields
		{
			get
			{
				return base.GetSystemBoolean("DisplayInJackFields");
			}
			
			set
			{
				base.SetSystemBoolean("DisplayInJackFields", value);
			}
		}
		
		public virtual System.Nullable<System.Boolean> DisplayInRouters
		{
			get
			{
				return base.GetSystemBoolean("DisplayInRouters");
			}
			
			set
			{
				base.SetSystemBoolean("DisplayInRouters", value);
			}
		}
		
		public virtual System.Nullable<System.Boolean> DisplayInCableTypes
		{
			get
			{
				return base.GetSystemBoolean("DisplayInCableTypes");
			}
			
			set
			{
				base.SetSystemBoolean("DisplayInCableTypes", value);
			}
		}
		
		public virtual System.Nullable<System.Boolean> DisplayInJBoxes
		{
			get
			{
				return base.GetSystemBoolean("DisplayInJBoxes");
			}
			
			set
			{
				base.SetSystemBoolean("DisplayInJBoxes", value);
			}
		}
		
		public virtual System.String ManfacturerWebSite
		{
			get
			{
				return base.GetSystemString("ManfacturerWebSite");
			}
			
			set
			{
				base.SetSystemString("ManfacturerWebSite", value);
			}
		}
		
		/// <summary>
		/// Has no counterpart in the esStrings view, so it can only be set from a byte array.
		/// </summary>
		public virtual System.Byte[] ManufacturerImage
		{
			get
			{
				return base.GetSystemByteArray("ManufacturerImage");
			}
			
			set
			{
				base.SetSystemByteArray("ManufacturerImage", value);
			}
		}
		
		/// <summary>
		/// The property and column names differ from here on: SColLineage reads and writes the
		/// column s_ColLineage.
		/// </summary>
		public virtual System.Byte[] SColLineage
		{
			get
			{
				return base.GetSystemByteArray("s_ColLineage");
			}
			
			set
			{
				base.SetSystemByteArray("s_ColLineage", value);
			}
		}
		
		public virtual System.Nullable<System.Int32> SGeneration
		{
			get
			{
				return base.GetSystemInt32("s_Generation");
			}
			
			set
			{
				base.SetSystemInt32("s_Generation", value);
			}
		}
		
		public virtual System.Nullable<System.Guid> SGUID
		{
			get
			{
				return base.GetSystemGuid("s_GUID");
			}
			
			set
			{
				base.SetSystemGuid("s_GUID", value);
			}
		}
		
		public virtual System.Byte[] SLineage
		{
			get
			{
				return base.GetSystemByteArray("s_Lineage");
			}
			
			set
			{
				base.SetSystemByteArray("s_Lineage", value);
			}
		}
		
		/// <summary>
		/// An Int32 column of its own, separate from the string ManfacturerWebSite column.
		/// </summary>
		public virtual System.Nullable<System.Int32> GenManfacturerWebSite
		{
			get
			{
				return base.GetSystemInt32("Gen_ManfacturerWebSite");
			}
			
			set
			{
				base.SetSystemInt32("Gen_ManfacturerWebSite", value);
			}
		}
		
		public virtual System.Nullable<System.Int32> GenManufacturerImage
		{
			get
			{
				return base.GetSystemInt32("Gen_ManufacturerImage");
			}
			
			set
			{
				base.SetSystemInt32("Gen_ManufacturerImage", value);
			}
		}
		#endregion
		
		#region String Properties

		/// <summary>
		/// Created on first access and then kept; its backing field is not serialized, so a
		/// deserialized entity builds a new one when first asked.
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
		/// Text view of the entity. Getters turn null into "" and format any other value, while
		/// setters turn null or "" into null and parse anything else into the column's type.
		/// Byte-array columns have no member here.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esTblManufacturers entity)
			{
				this.entity = entity;
			}
			
			
			public System.String ManufacturerID
			{
				get
				{
					System.String data = entity.ManufacturerID;
					// For a string column the conversion returns the same text, so the only change
					// is null becoming "".
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ManufacturerID = null;
					else
						entity.ManufacturerID = System.Convert.ToString(value);
				}
			}
				
			public System.String ManufacturerName
			{
				get
				{
					System.String data = entity.ManufacturerName;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ManufacturerName = null;
					else
						entity.ManufacturerName = System.Convert.ToString(value);
				}
			}
				
			public System.String DisplayInEquipment
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.DisplayInEquipment;
					// A value that is set formats as "True" or "False".
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToBoolean accepts "True" or "False" in any letter case, with
					// surrounding spaces allowed; other text such as "1" throws FormatException.
					if(value == null || value.Length == 0)
						entity.DisplayInEquipment = null;
					else
						entity.DisplayInEquipment = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String DisplayInJackFields
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.DisplayInJackFields;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DisplayInJackFields = null;
					else
						entity.DisplayInJackFields = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String DisplayInRouters
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.DisplayInRouters;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DisplayInRouters = null;
					else
						entity.DisplayInRouters = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String DisplayInCableTypes
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.DisplayInCableTypes;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DisplayInCableTypes = null;
					else
						entity.DisplayInCableTypes = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String DisplayInJBoxes
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.DisplayInJBoxes;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DisplayInJBoxes = null;
					else
						entity.DisplayInJBoxes = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String ManfacturerWebSite
			{
				get
				{
					System.String data = entity.ManfacturerWebSite;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ManfacturerWebSite = null;
					else
						entity.ManfacturerWebSite = System.Convert.ToString(value);
				}
			}
				
			public System.String SGeneration
			{
				get
				{
					System.Nullable<System.Int32> data = entity.SGeneration;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Parses with the current culture: "42" gives 42, and text that is not numeric
					// or is out of Int32 range throws.
					if(value == null || value.Length == 0)
						entity.SGeneration = null;
					else
						entity.SGeneration = System.Convert.ToInt32(value);
				}
			}
				
			public System.String SGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.SGUID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// The text must be in a format the Guid constructor accepts, otherwise it
					// throws FormatException.
					if(value == null || value.Length == 0)
						entity.SGUID = null;
					else
						entity.SGUID = new System.Guid(value);
				}
			}
				
			public System.String GenManfacturerWebSite
			{
				get
				{
					System.Nullable<System.Int32> data = entity.GenManfacturerWebSite;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.GenManfacturerWebSite = null;
					else
						entity.GenManfacturerWebSite = System.Convert.ToInt32(value);
				}
			}
				
			public System.String GenManufacturerImage
			{
				get
				{
					System.Nullable<System.Int32> data = entity.GenManufacturerImage;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.GenManufacturerImage = null;
					else
						entity.GenManufacturerImage = System.Convert.ToInt32(value);
				}
			}
			

			/// <summary>
			/// The entity this view reads and writes; every member passes straight through to that
			/// entity's typed property.
			/// </summary>
			private esTblManufacturers entity;
		}
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Must run before a query loads: it sends the load result to OnQueryLoaded and gives the
		/// query this entity's connection.
		/// </summary>
		protected void InitQuery(esTblManufacturersQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;	
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			bool retVal = this.PopulateEntity(table);
			
			if(this.RowCount > 1)
			{
				throw new Exception("esTblManufacturers can only hold one record of data");
			}
			
			return retVal;
		}
		#endregion
				
		/// <summary>
		/// Kept out of serialization and rebuilt on demand by str.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings = null;
	}
}
