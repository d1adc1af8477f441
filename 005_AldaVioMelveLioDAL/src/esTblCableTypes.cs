/*
 * Holds one cable type record and exposes its columns as typed nullable properties that read and
 * write the entity's current data row through the base class helpers. LoadByPrimaryKey chooses
 * dynamic SQL or a stored procedure. The dynamic path gets its query from a derived class through
 * GetDynamicQuery, and InitQuery routes that query's results back through OnQueryLoaded, which
 * rejects more than one row. SetProperty and the nested esStrings class let callers set columns by
 * name or from text. Text is converted to each column's type, and empty text is treated as null.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections;
using System.ComponentModel;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

using AldaVio.MelveLio.DAL;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	abstract public class esTblCableTypes : esEntity
	{
		public esTblCableTypes()
		{

		}
		
		public esTblCableTypes(DataRow row)
			: base(row)
		{

		}
		
		/// <summary>
		/// Uses the access type configured on the entity's connection; every value other than
		/// DynamicSQL takes the stored procedure path.
		/// </summary>
		virtual public bool LoadByPrimaryKey(int cableTypeID)
		{
			if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(cableTypeID);
			else
				return this.LoadByPrimaryKeyStoredProcedure(cableTypeID);
		}
		
		/// <summary>
		/// Makes the same choice as the overload above, but the caller names the access type
		/// instead of the connection.
		/// </summary>
		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType,  int cableTypeID)
		{
			if(sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(cableTypeID);
			else
				return this.LoadByPrimaryKeyStoredProcedure(cableTypeID);
		}
		
		private bool LoadByPrimaryKeyDynamic(int cableTypeID)
		{
			// The query comes from a derived class's override of GetDynamicQuery; the filter
			// restricts it to the row whose key matches.
			esTblCableTypesQuery query = this.GetDynamicQuery();
			query.Where(query.CableTypeID == cableTypeID);
			return query.Load();
		}

		private bool LoadByPrimaryKeyStoredProcedure(int cableTypeID)
		{
			esParameters parms = new esParameters();
			// The key is passed under the parameter name CableTypeID to the procedure named by
			// es.spLoadByPrimaryKey.
			parms.Add("CableTypeID",cableTypeID);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#region Parameters
		
		/// <summary>
		/// Returns null here; a derived class overrides this to supply a query for this table,
		/// which the dynamic load path depends on.
		/// </summary>
		virtual protected esTblCableTypesQuery GetDynamicQuery()
		{
			return null;
		}
		
		#endregion
		
		#region Properties
	
		/// <summary>
		/// Applies the dictionary's keys one at a time. An unknown name throws from SetProperty
		/// partway through, and the keys applied before it stay set.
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
			// Setting a value needs a row to write into, so an entity with no row gets a new one
			// first.
			if (this.Row == null) this.AddNew();
			
			// The name is matched against the metadata's property names, not its column names.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);

			if (col != null)
			{
				// Null and text both go through the esStrings setters, which convert text to the
				// column's type. For example, SetProperty("CableTypeID", "42") stores the integer
				// 42, and SetProperty("CableType", "") stores null. SColLineage and SLineage have
				// no case in this switch, so null or text for them leaves the row unchanged.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						case "CableTypeID": this.str.CableTypeID = (string)value; break;							
						case "ManufacturerID": this.str.ManufacturerID = (string)value; break;							
						case "CableType": this.str.CableType = (string)value; break;							
						case "CableDescription": this.str.CableDescription = (string)value; break;							
						case "CableMultiCore": this.str.CableMultiCore = (string)value; break;							
						case "CableCoreNumber": this.str.CableCoreNumber = (string)value; break;							
						case "CableCoreScheme": this.str.CableCoreScheme = (string)value; break;							
						case "CableRating": this.str.CableRating = (string)value; break;							
						case "CableConductors": this.str.CableConductors = (string)value; break;							
						case "CableStandardLen": this.str.CableStandardLen = (string)value; break;							
						case "CableWeight": this.str.CableWeight = (string)value; break;							
						case "CableOD": this.str.CableOD = (string)value; break;							
						case "CableCharZ": this.str.CableCharZ = (string)value; break;							
						case "CableGuage": this.str.CableGuage = (string)value; break;							
						case "CableVendor1": this.str.CableVendor1 = (string)value; break;							
						case "CableVendor2": this.str.CableVendor2 = (string)value; break;							
						case "CableCost1": this.str.CableCost1 = (string)value; break;							
						case "CableCost2": this.str.CableCost2 = (string)value; break;							
						case "CableShielding": this.str.CableShielding = (string)value; break;							
						case "SGeneration": this.str.SGeneration = (string)value; break;							
						case "SGUID": this.str.SGUID = (string)value; break;
					}
				}
				else
				{
					// Non-text values are set only when their runtime type matches the column's
					// type exactly. A long given for CableTypeID, or any non-text value for a
					// string column such as CableType, falls through to default and is ignored
					// without error.
					switch (name)
					{
						case "CableTypeID":
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.CableTypeID = (System.Nullable<System.Int32>)value;
							break;
						
						case "CableMultiCore":
						
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.CableMultiCore = (System.Nullable<System.Boolean>)value;
							break;
						
						case "CableCost1":
						
							if (value == null || value.GetType().ToString() == "System.Decimal")
								this.CableCost1 = (System.Nullable<System.Decimal>)value;
							break;
						
						case "CableCost2":
						
							if (value == null || value.GetType().ToString() == "System.Decimal")
								this.CableCost2 = (System.Nullable<System.Decimal>)value;
							break;
						
						case "SColLineage":
						
							if (value == null || value.GetType().ToString() == "System.Byte[]")
								this.SColLineage = (System.Byte[])value;
							break;
						
						case "SGeneration":
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.SGeneration = (System.Nullable<System.Int32>)value;
							break;
						
						case "SGUID":
						
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.SGUID = (System.Nullable<System.Guid>)value;
							break;
						
						case "SLineage":
						
							if (value == null || value.GetType().ToString() == "System.Byte[]")
								this.SLineage = (System.Byte[])value;
							break;
						
						default:
							break;
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// A name with no mapped property that is still a column of the row's table is
				// written raw, with no type check; any other name throws.
				this.Row[name] = value;
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}	
		
		/// <summary>
		/// Each typed property below reads and writes one column of the current row by its column
		/// name through the base helpers, so renaming a column means changing the string in both
		/// accessors.
		/// </summary>
		virtual public System.Nullable<System.Int32> CableTypeID
		{
			get
			{
				return base.GetSystemInt32("CableTypeID");
			}
			
			set
			{
				base.SetSystemInt32("CableTypeID", value);
			}
		}
		
		virtual public System.String ManufacturerID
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
		
		virtual public System.String CableType
		{
			get
			{
				return base.GetSystemString("CableType");
			}
			
			set
			{
				base.SetSystemString("CableType", value);
			}
		}
		
		virtual public System.String CableDescription
		{
			get
			{
				return base.GetSystemString("CableDescription");
			}
			
			set
			{
				base.SetSystemString("CableDescription", value);
			}
		}
		
		virtual public System.Nullable<System.Boolean> CableMultiCore
		{
			get
			{
				return base.GetSystemBoolean("CableMultiCore");
			}
			
			set
			{
				base.SetSystemBoolean("CableMultiCore", value);
			}
		}
		
		virtual public System.String CableCoreNumber
		{
			get
			{
				return base.GetSystemString("CableCoreNumber");
			}
			
			set
			{
				base.SetSystemString("CableCoreNumber", value);
			}
		}
		
		virtual public System.String CableCoreScheme
		{
			get
			{
				return base.GetSystemString("CableCoreScheme");
			}
			
			set
			{
				base.SetSystemString("CableCoreScheme", value);
			}
		}
		
		virtual public System.String CableRating
		{
			get
			{
				return base.GetSystemString("CableRating");
			}
			
			set
			{
				base.SetSystemString("CableRating", value);
			}
		}
		
		virtual public System.String CableConductors
		{
			get
			{
				return base.GetSystemString("CableConductors");
			}
			
			set
			{
				base.SetSystemString("CableConductors", value);
			}
		}
		
		virtual public System.String CableStandardLen
		{
			get
			{
				return base.GetSystemString("CableStandardLen");
			}
			
			set
			{
				base.SetSystemString("CableStandardLen", value);
			}
		}
		
		virtual public System.String CableWeight
		{
			get
			{
				return base.GetSystemString("CableWeight");
			}
			
			set
			{
				base.SetSystemString("CableWeight", value);
			}
		}
		
		virtual public System.String CableOD
		{
			get
			{
				return base.GetSystemString("CableOD");
			}
			
			set
			{
				base.SetSystemString("CableOD", value);
			}
		}
		
		virtual public System.String CableCharZ
		{
			get
			{
				return base.GetSystemString("CableCharZ");
			}
			
			set
			{
				base.SetSystemString("CableCharZ", value);
			}
		}
		
		virtual public System.String CableGuage
		{
			get
			{
				return base.GetSystemString("CableGuage");
			}
			
			set
			{
				base.SetSystemString("CableGuage", value);
			}
		}
		
		virtual public System.String CableVendor1
		{
			get
			{
				return base.GetSystemString("CableVendor1");
			}
			
			set
			{
				base.SetSystemString("CableVendor1", value);
			}
		}
		
		virtual public System.String CableVendor2
		{
			get
			{
				return base.GetSystemString("CableVendor2");
			}
			
			set
			{
				base.SetSystemString("CableVendor2", value);
			}
		}
		
		virtual public System.Nullable<System.Decimal> CableCost1
		{
			get
			{
				return base.GetSystemDecimal("CableCost1");
			}
			
			set
			{
				base.SetSystemDecimal("CableCost1", value);
			}
		}
		
		virtual public System.Nullable<System.Decimal> CableCost2
		{
			get
			{
				return base.GetSystemDecimal("CableCost2");
			}
			
			set
			{
				base.SetSystemDecimal("CableCost2", value);
			}
		}
		
		virtual public System.String CableShielding
		{
			get
			{
				return base.GetSystemString("CableShielding");
			}
			
			set
			{
				base.SetSystemString("CableShielding", value);
			}
		}
		
		/// <summary>
		/// SColLineage, SGeneration, SGUID and SLineage map to columns whose names carry an s_
		/// prefix, so for these the property name and the column name differ.
		/// </summary>
		virtual public System.Byte[] SColLineage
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
		
		virtual public System.Nullable<System.Int32> SGeneration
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
		
		virtual public System.Nullable<System.Guid> SGUID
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
		
		virtual public System.Byte[] SLineage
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

		#endregion
		
		#region String Properties


        /// <summary>
        /// Created on first use and then reused. The backing field is not serialized, so a
        /// deserialized entity builds a new one on next access.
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
        /// Presents every non-binary column of the entity as text. Getters turn null into an empty
        /// string and format other values with ToString. Setters store null for null or empty text
        /// and parse anything else into the column's type. The two byte array columns have no text
        /// form here.
        /// </summary>
        [Serializable]
		sealed public class esStrings
		{
			public esStrings(esTblCableTypes entity)
			{
				this.entity = entity;
			}
			
			public System.String CableTypeID
			{
				get
				{
					System.Nullable<System.Int32> data = entity.CableTypeID;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// For example, "42" stores 42, and "" or null clears the key to null.
					// Non-numeric text makes Convert.ToInt32 throw a FormatException, and a number
					// outside the Int32 range throws an OverflowException.
					entity.CableTypeID = value == null || value == System.String.Empty ? (System.Nullable<System.Int32>)null : Convert.ToInt32(value);
				}
			}
				
			public System.String ManufacturerID
			{
				get
				{
					System.String data = entity.ManufacturerID;
					return data == null ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					// Empty text and null both store null, so reading back through the getter
					// gives an empty string in either case.
					entity.ManufacturerID = value == null || value == System.String.Empty ? (System.String)null : (System.String)value;
				}
			}
				
			public System.String CableType
			{
				get
				{
					System.String data = entity.CableType;
					return data == null ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.CableType = value == null || value == System.String.Empty ? (System.String)null : (System.String)value;
				}
			}
				
			public System.String CableDescription
			{
				get
				{
					System.String data = entity.CableDescription;
					return data == null ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.CableDescription = value == null || value == System.String.Empty ? (System.String)null : (System.String)value;
				}
			}
				
			public System.String CableMultiCore
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.CableMultiCore;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Convert.ToBoolean accepts "True" or "false" in any letter case; text such as
					// "1" or "yes" throws a FormatException.
					entity.CableMultiCore = value == null || value == System.String.Empty ? (System.Nullable<System.Boolean>)null : Convert.ToBoolean(value);
				}
			}
				
			public System.String CableCoreNumber
			{
				get
				{
					System.String data = entity.CableCoreNumber;
					return data == null ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.CableCoreNumber = value == null || value == System.String.Empty ? (System.String)null : (System.String)value;
				}
			}
				
			public System.String CableCoreScheme
			{
				get
				{
					System.String data = entity.CableCoreScheme;
					return data == null ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.CableCoreScheme = value == null || value == System.String.Empty ? (System.String)null : (System.String)value;
				}
			}
				
			public System.String CableRating
			{
				get
				{
					System.String data = entity.CableRating;
					return data == null ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.CableRating = value == null || value == System.String.Empty ? (System.String)null : (System.String)value;
				}
			}
				
			public System.String CableConductors
			{
				get
				{
					System.String data = entity.CableConductors;
					return data == null ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.CableConductors = value == null || value == System.String.Empty ? (System.String)null : (System.String)value;
				}
			}
				
			public System.String CableStandardLen
			{
				get
				{
					System.String data = entity.CableStandardLen;
					return data == null ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.CableStandardLen = value == null || value == System.String.Empty ? (System.String)null : (System.String)value;
				}
			}
				
			public System.String CableWeight
			{
				get
				{
					System.String data = entity.CableWeight;
					return data == null ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.CableWeight = value == null || value == System.String.Empty ? (System.String)null : (System.String)value;
				}
			}
				
			public System.String CableOD
			{
				get
				{
					System.String data = entity.CableOD;
					return data == null ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.CableOD = value == null || value == System.String.Empty ? (System.String)null : (System.String)value;
				}
			}
				
			public System.String CableCharZ
			{
				get
				{
					System.String data = entity.CableCharZ;
					return data == null ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.CableCharZ = value == null || value == System.String.Empty ? (System.String)null : (System.String)value;
				}
			}
				
			public System.String CableGuage
			{
				get
				{
					System.String data = entity.CableGuage;
					return data == null ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.CableGuage = value == null || value == System.String.Empty ? (System.String)null : (System.String)value;
				}
			}
				
			public System.String CableVendor1
			{
				get
				{
					System.String data = entity.CableVendor1;
					return data == null ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.CableVendor1 = value == null || value == System.String.Empty ? (System.String)null : (System.String)value;
				}
			}
				
			public System.String CableVendor2
			{
				get
				{
					System.String data = entity.CableVendor2;
					return data == null ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.CableVendor2 = value == null || value == System.String.Empty ? (System.String)null : (System.String)value;
				}
			}
				
			public System.String CableCost1
			{
				get
				{
					System.Nullable<System.Decimal> data = entity.CableCost1;
					// The decimal is formatted with the current culture, so the text matches what
					// the setter below parses only under the same culture.
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Parsing uses the current culture, so the decimal separator this accepts
					// depends on the thread's culture.
					entity.CableCost1 = value == null || value == System.String.Empty ? (System.Nullable<System.Decimal>)null : Convert.ToDecimal(value);
				}
			}
				
			public System.String CableCost2
			{
				get
				{
					System.Nullable<System.Decimal> data = entity.CableCost2;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					entity.CableCost2 = value == null || value == System.String.Empty ? (System.Nullable<System.Decimal>)null : Convert.ToDecimal(value);
				}
			}
				
			public System.String CableShielding
			{
				get
				{
					System.String data = entity.CableShielding;
					return data == null ? System.String.Empty : (System.String)data;
				}
				
				set
				{
					entity.CableShielding = value == null || value == System.String.Empty ? (System.String)null : (System.String)value;
				}
			}
				
			public System.String SGeneration
			{
				get
				{
					System.Nullable<System.Int32> data = entity.SGeneration;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					entity.SGeneration = value == null || value == System.String.Empty ? (System.Nullable<System.Int32>)null : Convert.ToInt32(value);
				}
			}
				
			public System.String SGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.SGUID;
					// A stored GUID comes back in the hyphenated 36-character form.
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// new Guid accepts the standard text forms of a GUID and throws a
					// FormatException for any other text.
					entity.SGUID = value == null || value == System.String.Empty ? (System.Nullable<System.Guid>)null : new Guid(value);
				}
			}	
			
			private esTblCableTypes entity;
		}	
			
		#endregion
		
		#region Query Logic
		protected void InitQuery(esTblCableTypesQuery query)
		{
			// Routes the query's loaded table back into this entity through OnQueryLoaded and
			// gives the query the entity's own connection, so this must run before the query
			// loads.
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode()]
		protected bool OnQueryLoaded(DataTable table)
		{
			bool val = this.PopulateEntity(table);

			// The entity stands for a single record. A result of two or more rows throws after
			// populating, while zero or one row passes and returns the populate result.
			if (this.RowCount > 1)
			{
				throw new Exception("esTblCableTypes can only hold one record of data");
			}

			return val;
		}
		#endregion
		
        [NonSerialized]
        private esStrings esstrings;
	}
}
