/*
 * Base entity for one row of the pins table. It exposes each column as a nullable typed property
 * backed by the framework's row accessors, plus a string view (str) that formats and parses those
 * same properties. LoadByPrimaryKey fetches a row by PinOutKey in one of two ways, chosen by the
 * connection's access type: through a dynamic query from GetDynamicQuery, or through the stored
 * procedure named in the metadata. InitQuery wires each query so that its results arrive in
 * OnQueryLoaded, which fills this entity and rejects more than one row. SetProperty and
 * SetProperties route name/value pairs to the string view, the typed properties or raw row
 * columns.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;


namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	abstract public class esTblPins : esEntity
	{
		#region Query Logic
		/// <summary>
		/// Returns null here. TblPins overrides it to return its cached, initialised TblPinsQuery,
		/// and LoadByPrimaryKeyDynamic depends on such an override.
		/// </summary>
		protected virtual esTblPinsQuery GetDynamicQuery()
		{
			return null;
		}
		
		/// <summary>
		/// Must run on a query before it is loaded. It points the query's load callback at
		/// OnQueryLoaded, so results fill this entity, and gives the query this entity's
		/// connection.
		/// </summary>
		protected void InitQuery(esTblPinsQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// PopulateEntity runs before the row check. A query matching three rows therefore
			// fills the entity and then throws, while zero rows returns whatever PopulateEntity
			// reported.
			bool dataFound = this.PopulateEntity(table);
			
			if (this.RowCount > 1)
			{
				throw new Exception("esTblPins can only hold one record of data");
			}
			
			return dataFound;
		}
		
    	#endregion
		
		public esTblPins()
		{
		}
		
		public esTblPins(DataRow row)
			: base(row)
		{
		}
    
		#region Convenience LoadBy
		
		/// <summary>
		/// Chooses the load path from the connection's SqlAccessType. DynamicSQL filters a query on
		/// PinOutKey, and any other value calls the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(int pinOutKey)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(pinOutKey);
			else
				return this.LoadByPrimaryKeyStoredProcedure(pinOutKey);
		}
		
		/// <summary>
		/// Works like the overload above, except that the caller chooses the access type and the
		/// connection setting is ignored.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, int pinOutKey)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(pinOutKey);
			else
				return this.LoadByPrimaryKeyStoredProcedure(pinOutKey);
		}
		
		private bool LoadByPrimaryKeyDynamic(int pinOutKey)
		{
			esTblPinsQuery query = this.GetDynamicQuery();
			// Adds an equality filter on the PinOutKey column. Load then runs the query, and the
			// result arrives through OnQueryLoaded.
			query.Where(query.PinOutKey == pinOutKey);
			return query.Load();
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(int pinOutKey)
		{			
			esParameters parms = new esParameters();
			// The parameter is named PinOutKey, and the procedure name comes from
			// es.spLoadByPrimaryKey in the provider metadata.
			parms.Add("PinOutKey", pinOutKey);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		/// <summary>
		/// Applies each entry through SetProperty. Every key must be a string, because the foreach
		/// casts each key and a non-string key throws InvalidCastException.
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
			// Creates a row first, so there is a row to write into and a table whose columns the
			// fallback below can test.
			if (this.Row == null) this.AddNew();
			
			// Known property names are matched through metadata. Any other name is tried as a raw
			// column of the row's table and otherwise rejected.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			
			if (col != null)
			{
                // Null and string values go through the str view, which parses text. For example,
                // SetProperty("PinOutKey", "42") sets PinOutKey to 42, while "" or null sets it to
                // null. Names with no case in this switch, such as SLineage, are left unchanged.
                if (value == null || value.GetType().ToString() == "System.String")
                {
                    switch (name)
                    {
                        
                        case "PinOutKey" :
                        
                            if (value == null || value.GetType().ToString() == "System.String")
							{
								this.str.PinOutKey = (string)value;
								break;
							}
							break;
                        
                        case "ConnectorKey" :
                        
                            if (value == null || value.GetType().ToString() == "System.String")
							{
								this.str.ConnectorKey = (string)value;
								break;
							}
							break;
                        
                        case "ConnectorName" :
                        
                            if (value == null || value.GetType().ToString() == "System.String")
							{
								this.str.ConnectorName = (string)value;
								break;
							}
							break;
                        
                        case "ProfileName" :
                        
                            if (value == null || value.GetType().ToString() == "System.String")
							{
								this.str.ProfileName = (string)value;
								break;
							}
							break;
                        
                        case "PinNumber" :
                        
                            if (value == null || value.GetType().ToString() == "System.String")
							{
								this.str.PinNumber = (string)value;
								break;
							}
							break;
                        
                        case "Function" :
                        
                            if (value == null || value.GetType().ToString() == "System.String")
							{
								this.str.Function = (string)value;
								break;
							}
							break;
                        
                        case "Conductor" :
                        
                            if (value == null || value.GetType().ToString() == "System.String")
							{
								this.str.Conductor = (string)value;
								break;
							}
							break;
                        
                        case "JumperedTo" :
                        
                            if (value == null || value.GetType().ToString() == "System.String")
							{
								this.str.JumperedTo = (string)value;
								break;
							}
							break;
                        
                        case "SGeneration" :
                        
                            if (value == null || value.GetType().ToString() == "System.String")
							{
								this.str.SGeneration = (string)value;
								break;
							}
							break;
                        
                        case "SGUID" :
                        
                            if (value == null || value.GetType().ToString() == "System.String")
							{
								this.str.SGUID = (string)value;
								break;
							}
							break;
                    }
                }
                else
                {
                    // Use the strongly typed property
                    switch (name)
                    {
                        
                        // A value is assigned only when its runtime type name matches exactly. A
                        // long 42L has type System.Int64, so it is skipped for PinOutKey without
                        // error. Text properties such as ConnectorName have no case here, so a
                        // non-string value for them changes nothing.
                        case "PinOutKey" :
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.PinOutKey = (System.Int32?)value;
								break;
                        
                        case "ConnectorKey" :
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.ConnectorKey = (System.Int32?)value;
								break;
                        
                        case "SColLineage" :
						
							if (value == null || value.GetType().ToString() == "System.Byte[]")
								this.SColLineage = (System.Byte[])value;
								break;
                        
                        case "SGeneration" :
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.SGeneration = (System.Int32?)value;
								break;
                        
                        case "SGUID" :
						
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.SGUID = (System.Guid?)value;
								break;
                        
                        case "SLineage" :
						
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
				// Writes directly to the DataRow column, bypassing the typed setters.
				this.Row[name] = value;
			}
			else
			{
				// Reached only when the name is neither a mapped property nor a column of the
				// row's table.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
    	}
		
		
		/// <summary>
		/// Nullable Int32 over the PinOutKey column, read and written through the base class
		/// accessors keyed by column name.
		/// </summary>
		public virtual System.Int32? PinOutKey
		{
			get
			{
				return base.GetSystemInt32("PinOutKey");
			}
			
			set
			{
				base.SetSystemInt32("PinOutKey", value);
			}
		}
		
		public virtual System.Int32? ConnectorKey
		{
			get
			{
				return base.GetSystemInt32("ConnectorKey");
			}
			
			set
			{
				base.SetSystemInt32("ConnectorKey", value);
			}
		}
		
		/// <summary>
		/// Text columns use the string accessors. The same pattern repeats for ProfileName,
		/// PinNumber, Function, Conductor and JumperedTo.
		/// </summary>
		public virtual System.String ConnectorName
		{
			get
			{
				return base.GetSystemString("ConnectorName");
			}
			
			set
			{
				base.SetSystemString("ConnectorName", value);
			}
		}
		
		public virtual System.String ProfileName
		{
			get
			{
				return base.GetSystemString("ProfileName");
			}
			
			set
			{
				base.SetSystemString("ProfileName", value);
			}
		}
		
		public virtual System.String PinNumber
		{
			get
			{
				return base.GetSystemString("PinNumber");
			}
			
			set
			{
				base.SetSystemString("PinNumber", value);
			}
		}
		
		public virtual System.String Function
		{
			get
			{
				return base.GetSystemString("Function");
			}
			
			set
			{
				base.SetSystemString("Function", value);
			}
		}
		
		public virtual System.String Conductor
		{
			get
			{
				return base.GetSystemString("Conductor");
			}
			
			set
			{
				base.SetSystemString("Conductor", value);
			}
		}
		
		public virtual System.String JumperedTo
		{
			get
			{
				return base.GetSystemString("JumperedTo");
			}
			
			set
			{
				base.SetSystemString("JumperedTo", value);
			}
		}
		
		/// <summary>
		/// From here on the property names drop the underscore, but the accessors are keyed by the
		/// column names s_ColLineage, s_Generation, s_GUID and s_Lineage, the same names
		/// esTblPinsQuery uses.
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
		
		public virtual System.Int32? SGeneration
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
		
		public virtual System.Guid? SGUID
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

		#region String Property Names
		/// <summary>
		/// Created on first access and bound to this entity. The backing field is NonSerialized, so
		/// it is null after deserialization and is recreated here.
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
		#endregion
				
		#region esStrings
		/// <summary>
		/// String view of the entity. Every getter returns String.Empty for a null value. Every
		/// setter maps null or "" to null and otherwise converts the text and assigns it through
		/// the typed property, so all writes still pass through the entity's accessors.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esTblPins entity)
			{
				this.entity = entity;
			}
			
			#region PinOutKey
			
			public System.String PinOutKey
			{
				get
				{
					System.Int32? data = entity.PinOutKey;
					// For example, PinOutKey 7 reads as "7" and a null key reads as "".
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						entity.PinOutKey = null;
					}
					else
					{
						// Convert.ToInt32 throws FormatException for text such as "abc" and
						// OverflowException for "3000000000", which exceeds Int32.MaxValue. The
						// entity is not changed in either case.
						entity.PinOutKey = System.Convert.ToInt32(value);
					}
				}
			}
			#endregion
				
			#region ConnectorKey
			
			public System.String ConnectorKey
			{
				get
				{
					System.Int32? data = entity.ConnectorKey;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						entity.ConnectorKey = null;
					}
					else
					{
						entity.ConnectorKey = System.Convert.ToInt32(value);
					}
				}
			}
			#endregion
				
			#region ConnectorName
			
			public System.String ConnectorName
			{
				get
				{
					System.String data = entity.ConnectorName;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						entity.ConnectorName = null;
					}
					else
					{
						entity.ConnectorName = System.Convert.ToString(value);
					}
				}
			}
			#endregion
				
			#region ProfileName
			
			public System.String ProfileName
			{
				get
				{
					System.String data = entity.ProfileName;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						entity.ProfileName = null;
					}
					else
					{
						entity.ProfileName = System.Convert.ToString(value);
					}
				}
			}
			#endregion
				
			#region PinNumber
			
			public System.String PinNumber
			{
				get
				{
					System.String data = entity.PinNumber;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						entity.PinNumber = null;
					}
					else
					{
						entity.PinNumber = System.Convert.ToString(value);
					}
				}
			}
			#endregion
				
			#region Function
			
			public System.String Function
			{
				get
				{
					System.String data = entity.Function;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						entity.Function = null;
					}
					else
					{
						entity.Function = System.Convert.ToString(value);
					}
				}
			}
			#endregion
				
			#region Conductor
			
			public System.String Conductor
			{
				get
				{
					System.String data = entity.Conductor;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						entity.Conductor = null;
					}
					else
					{
						entity.Conductor = System.Convert.ToString(value);
					}
				}
			}
			#endregion
				
			#region JumperedTo
			
			public System.String JumperedTo
			{
				get
				{
					System.String data = entity.JumperedTo;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						entity.JumperedTo = null;
					}
					else
					{
						entity.JumperedTo = System.Convert.ToString(value);
					}
				}
			}
			#endregion
				
			#region SGeneration
			
			public System.String SGeneration
			{
				get
				{
					System.Int32? data = entity.SGeneration;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						entity.SGeneration = null;
					}
					else
					{
						// Follows the same parsing rules as PinOutKey, including the exceptions
						// for non-numeric or too large text.
						entity.SGeneration = System.Convert.ToInt32(value);
					}
				}
			}
			#endregion
				
			#region SGUID
			
			public System.String SGUID
			{
				get
				{
					System.Guid? data = entity.SGUID;
					// Convert.ToString gives the Guid in its standard hyphenated form.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						entity.SGUID = null;
					}
					else
					{
						// The Guid string constructor throws FormatException for text that is not
						// a recognised Guid format, leaving the entity unchanged.
						entity.SGUID = new Guid(value);
					}
				}
			}
			#endregion
			

			/// <summary>
			/// The entity that every conversion reads from and writes to, set once by the
			/// constructor.
			/// </summary>
			private esTblPins entity;
		}
		#endregion
		
		/// <summary>
		/// Excluded from serialization; the str getter recreates it on demand.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
	}
}
