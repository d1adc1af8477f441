/*
 * Base entity for one tblNamedPaths row. Values sit in an underlying DataRow and are reached
 * through typed properties or the string view str. Loading either runs a dynamic query, whose
 * results return through OnQueryLoaded, or runs the configured stored procedure. SetProperty
 * routes loosely typed values, such as binding dictionaries, to the matching typed or string
 * setter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblNamedPaths : esEntity
	{		
		/// <summary>
		/// Returns null here. LoadByPrimaryKeyDynamic calls Where on this result, so a subclass
		/// must override it before dynamic loading works.
		/// </summary>
		virtual protected esTblNamedPathsQuery GetDynamicQuery()
		{
			return null;
		}
		
		public esTblNamedPaths()
		{
		}
		
		public esTblNamedPaths(DataRow row)
			: base(row)
		{
		}
		
		#region LoadByPrimaryKey
		
		/// <summary>
		/// Picks dynamic SQL or the stored procedure from the connection's SqlAccessType; any value
		/// other than DynamicSQL goes to the stored procedure.
		/// </summary>
		virtual public bool LoadByPrimaryKey(System.Int32 namedPathID)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(namedPathID);
			else
				return LoadByPrimaryKeyStoredProcedure(namedPathID);
		}

		/// <summary>
		/// Same as the overload above, but the caller picks the access type instead of the
		/// connection.
		/// </summary>
		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int32 namedPathID)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(namedPathID);
			else
				return LoadByPrimaryKeyStoredProcedure(namedPathID);
		}
		
		/// <summary>
		/// Filters the shared query on NamedPathID. The result comes back through OnQueryLoaded,
		/// which throws if more than one row matches.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int32 namedPathID)
		{
			esTblNamedPathsQuery query = this.GetDynamicQuery();
			query.Where(query.NamedPathID == namedPathID);
			return query.Load();
		}
		
		/// <summary>
		/// The parameter is named NamedPathID, and the procedure name comes from the provider
		/// metadata.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int32 namedPathID)
		{
			esParameters parms = new esParameters();
			parms.Add("NamedPathID", namedPathID);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion

		#region SetProperties

		/// <summary>
		/// Calls SetProperty once per key; an unknown key throws partway through, leaving the
		/// earlier values already set.
		/// </summary>
		override public void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Starts a new row if none exists. Null or string values go through the str converters, so
		/// "12" for PathLength becomes 12 and "" becomes null. A value of any other type is stored
		/// only if its runtime type matches exactly: a long 12 for PathLength, or a string for
		/// SColLineage, is silently ignored. Names missing from metadata but present in the
		/// DataTable are written raw; anything else throws.
		/// </summary>
		override public void SetProperty(string name, object value)
		{
			if(base.Row == null) this.AddNew();
			
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				if(value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						case "NamedPathID" : this.str.NamedPathID = (string)value; break;							
						case "NamedPath" : this.str.NamedPath = (string)value; break;							
						case "PathLength" : this.str.PathLength = (string)value; break;							
						case "PathLengthValue" : this.str.PathLengthValue = (string)value; break;							
						case "SlopFactor" : this.str.SlopFactor = (string)value; break;							
						case "End1EntryPosition" : this.str.End1EntryPosition = (string)value; break;							
						case "End2EntryPosition" : this.str.End2EntryPosition = (string)value; break;							
						case "ServiceLoopLength" : this.str.ServiceLoopLength = (string)value; break;							
						case "End1RackSpaces" : this.str.End1RackSpaces = (string)value; break;							
						case "End2RackSpaces" : this.str.End2RackSpaces = (string)value; break;							
						case "SGeneration" : this.str.SGeneration = (string)value; break;							
						case "SGUID" : this.str.SGUID = (string)value; break;							
					}
				}
				else
				{
					switch (name)
					{
						case "NamedPathID" : if (value == null || value.GetType().ToString() == "System.Int32") this.NamedPathID = (System.Int32?)value; break;							
						case "PathLength" : if (value == null || value.GetType().ToString() == "System.Int32") this.PathLength = (System.Int32?)value; break;							
						case "SlopFactor" : if (value == null || value.GetType().ToString() == "System.Double") this.SlopFactor = (System.Double?)value; break;							
						case "ServiceLoopLength" : if (value == null || value.GetType().ToString() == "System.Int32") this.ServiceLoopLength = (System.Int32?)value; break;							
						case "End1RackSpaces" : if (value == null || value.GetType().ToString() == "System.Int32") this.End1RackSpaces = (System.Int32?)value; break;							
						case "End2RackSpaces" : if (value == null || value.GetType().ToString() == "System.Int32") this.End2RackSpaces = (System.Int32?)value; break;							
						case "SColLineage" : if (value == null || value.GetType().ToString() == "System.Byte[]") this.SColLineage = (System.Byte[])value; break;							
						case "SGeneration" : if (value == null || value.GetType().ToString() == "System.Int32") this.SGeneration = (System.Int32?)value; break;							
						case "SGUID" : if (value == null || value.GetType().ToString() == "System.Guid") this.SGUID = (System.Guid?)value; break;							
						case "SLineage" : if (value == null || value.GetType().ToString() == "System.Byte[]") this.SLineage = (System.Byte[])value; break;							
					}
				}
			}
			else if (base.Row.Table.Columns.Contains(name))
			{
				base.Row[name] = value;
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion
		
		#region Properties

		/// <summary>
		/// Columns without an s_ prefix share their property name; SColLineage, SGeneration, SGUID
		/// and SLineage map to the underscored column names.
		/// </summary>
		public virtual System.Int32? NamedPathID
		{
			get
			{
				return base.GetSystemInt32("NamedPathID");
			}
			
			set
			{
				base.SetSystemInt32("NamedPathID", value);
			}
		}
		
		public virtual System.String NamedPath
		{
			get
			{
				return base.GetSystemString("NamedPath");
			}
			
			set
			{
				base.SetSystemString("NamedPath", value);
			}
		}
		
		public virtual System.Int32? PathLength
		{
			get
			{
				return base.GetSystemInt32("PathLength");
			}
			
			set
			{
				base.SetSystemInt32("PathLength", value);
			}
		}
		
		public virtual System.String PathLengthValue
		{
			get
			{
				return base.GetSystemString("PathLengthValue");
			}
			
			set
			{
				base.SetSystemString("PathLengthValue", value);
			}
		}
		
		public virtual System.Double? SlopFactor
		{
			get
			{
				return base.GetSystemDouble("SlopFactor");
			}
			
			set
			{
				base.SetSystemDouble("SlopFactor", value);
			}
		}
		
		public virtual System.String End1EntryPosition
		{
			get
			{
				return base.GetSystemString("End1EntryPosition");
			}
			
			set
			{
				base.SetSystemString("End1EntryPosition", value);
			}
		}
		
		public virtual System.String End2EntryPosition
		{
			get
			{
				return base.GetSystemString("End2EntryPosition");
			}
			
			set
			{
				base.SetSystemString("End2EntryPosition", value);
			}
		}
		
		public virtual System.Int32? ServiceLoopLength
		{
			get
			{
				return base.GetSystemInt32("ServiceLoopLength");
			}
			
			set
			{
				base.SetSystemInt32("ServiceLoopLength", value);
			}
		}
		
		public virtual System.Int32? End1RackSpaces
		{
			get
			{
				return base.GetSystemInt32("End1RackSpaces");
			}
			
			set
			{
				base.SetSystemInt32("End1RackSpaces", value);
			}
		}
		
		public virtual System.Int32? End2RackSpaces
		{
			get
			{
				return base.GetSystemInt32("End2RackSpaces");
			}
			
			set
			{
				base.SetSystemInt32("End2RackSpaces", value);
			}
		}
		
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

		#endregion

		#region String Properties

		/// <summary>
		/// Not serialized; the str getter rebuilds it on first use after deserialization.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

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
		
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esTblNamedPaths entity)
			{
				this.entity = entity;
			}
			public System.String NamedPathID
			{
				get
				{
					System.Int32? data = entity.NamedPathID;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Text that is not an integer makes Convert.ToInt32 throw FormatException, and
					// a value outside Int32 range throws OverflowException. The same holds for the
					// other integer columns.
					if( value == null || value.Length == 0)  
						entity.NamedPathID = null;
					else	
						entity.NamedPathID = Convert.ToInt32(value);
				}
			}

			public System.String NamedPath
			{
				get
				{
					System.String data = entity.NamedPath;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if( value == null || value.Length == 0)  
						entity.NamedPath = null;
					else	
						entity.NamedPath = Convert.ToString(value);
				}
			}

			public System.String PathLength
			{
				get
				{
					System.Int32? data = entity.PathLength;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if( value == null || value.Length == 0)  
						entity.PathLength = null;
					else	
						entity.PathLength = Convert.ToInt32(value);
				}
			}

			public System.String PathLengthValue
			{
				get
				{
					System.String data = entity.PathLengthValue;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if( value == null || value.Length == 0)  
						entity.PathLengthValue = null;
					else	
						entity.PathLengthValue = Convert.ToString(value);
				}
			}

			public System.String SlopFactor
			{
				get
				{
					System.Double? data = entity.SlopFactor;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if( value == null || value.Length == 0)  
						entity.SlopFactor = null;
					else	
						entity.SlopFactor = Convert.ToDouble(value);
				}
			}

			public System.String End1EntryPosition
			{
				get
				{
					System.String data = entity.End1EntryPosition;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if( value == null || value.Length == 0)  
						entity.End1EntryPosition = null;
					else	
						entity.End1EntryPosition = Convert.ToString(value);
				}
			}

			public System.String End2EntryPosition
			{
				get
				{
					System.String data = entity.End2EntryPosition;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if( value == null || value.Length == 0)  
						entity.End2EntryPosition = null;
					else	
						entity.End2EntryPosition = Convert.ToString(value);
				}
			}

			public System.String ServiceLoopLength
			{
				get
				{
					System.Int32? data = entity.ServiceLoopLength;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if( value == null || value.Length == 0)  
						entity.ServiceLoopLength = null;
					else	
						entity.ServiceLoopLength = Convert.ToInt32(value);
				}
			}

			public System.String End1RackSpaces
			{
				get
				{
					System.Int32? data = entity.End1RackSpaces;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if( value == null || value.Length == 0)  
						entity.End1RackSpaces = null;
					else	
						entity.End1RackSpaces = Convert.ToInt32(value);
				}
			}

			public System.String End2RackSpaces
			{
				get
				{
					System.Int32? data = entity.End2RackSpaces;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if( value == null || value.Length == 0)  
						entity.End2RackSpaces = null;
					else	
						entity.End2RackSpaces = Convert.ToInt32(value);
				}
			}

			public System.String SGeneration
			{
				get
				{
					System.Int32? data = entity.SGeneration;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if( value == null || value.Length == 0)  
						entity.SGeneration = null;
					else	
						entity.SGeneration = Convert.ToInt32(value);
				}
			}

			public System.String SGUID
			{
				get
				{
					System.Guid? data = entity.SGUID;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// The Guid constructor throws FormatException on text that is not a GUID.
					if( value == null || value.Length == 0)  
						entity.SGUID = null;
					else	
						entity.SGUID = new Guid(value);
				}
			}

			private esTblNamedPaths entity;
		}
		#endregion
		#region IHierarchical Properties

		
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			return props;
		}		
		#endregion

		#region ApplyPreSaveKeys, ApplyPostSaveKeys, ApplyPostOneSaveKeys Methods

		protected override void ApplyPreSaveKeys()
		{
		}
		
		protected override void ApplyPostSaveKeys()
		{
		}

		protected override void ApplyPostOneSaveKeys()
		{
		}
		
		#endregion


		#region Query Logic
		/// <summary>
		/// Must run before a query loads, so that results populate this entity over this entity's
		/// connection.
		/// </summary>
		protected void InitQuery(esTblNamedPathsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}

		/// <summary>
		/// Fills the entity from the result table, then throws if more than one row arrived,
		/// because one entity holds one record. The return value is whatever PopulateEntity
		/// reports.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]		
		protected bool OnQueryLoaded(DataTable table)
		{
			bool val = this.PopulateEntity(table);
			if(this.RowCount > 1)
			{
				throw new Exception("esTblNamedPaths can only hold one record of data");
			}
			return val;
		}		
		#endregion
		
	}
}
