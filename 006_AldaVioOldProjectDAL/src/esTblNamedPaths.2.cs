using System;
using System.Collections;
using System.Data;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;




namespace AldaVio.OldProject.DAL
{
	/// <summary>
	/// Abstract entity for one row of tblNamedPaths. The subclass has to override GetDynamicQuery,
	/// because this base returns null and the dynamic load path would fail on it.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("TblNamedPaths ({NamedPathID})")]
	abstract public class esTblNamedPaths : EntitySpaces.Core.esEntity
	{
		#region GetDynamicQuery

		/// <summary>
		/// Returns null here. LoadByPrimaryKeyDynamic dereferences the result, so any subclass that
		/// loads dynamically must return a real query.
		/// </summary>
		virtual protected esTblNamedPathsQuery GetDynamicQuery()
		{
			return null;
		}
		
		#endregion

		#region Constructors

		public esTblNamedPaths()
		{
		}

		public esTblNamedPaths(DataRow row)
			: base(row)
		{
		}

		#endregion
			
		#region LoadBy Functions
		
		#region LoadByPrimaryKey
		
		/// <summary>
 		/// Loads a single row from the database using it's Primary Key. If a row is found
 		/// then this object is populated with that row.
		/// </summary>
 		/// <param name="namedPathID">A <see cref="System.Int32"/> type.</param>
		/// <returns>If a row is found it will return true, false otherwise.</returns>
		virtual public bool LoadByPrimaryKey(System.Int32 namedPathID)
		{
			// Only StoredProcedure takes the procedure path. Every other access type falls through
			// to dynamic SQL, which is the reverse default of esTblPID.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.StoredProcedure)
				return LoadByPrimaryKeyStoredProcedure(namedPathID);
			else
				return LoadByPrimaryKeyDynamic(namedPathID);
		}
		
		/// <summary>
 		/// Loads a single row from the database using it's Primary Key. If a row is found
 		/// then this object is populated with that row.
		/// </summary>
 		/// <param name="sqlAccessType">An override to the execution context.</param>
 		/// <param name="namedPathID">A <see cref="System.Int32"/> type.</param>
		/// <returns>If a row is found it will return true, false otherwise.</returns>
		public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int32 namedPathID)
		{
			if (sqlAccessType == esSqlAccessType.StoredProcedure)
				return LoadByPrimaryKeyStoredProcedure(namedPathID);
			else
				return LoadByPrimaryKeyDynamic(namedPathID);
		}

        private bool LoadByPrimaryKeyDynamic(System.Int32 namedPathID)
		{
            esTblNamedPathsQuery query = this.GetDynamicQuery();
            // Filters on the primary key. OnQueryLoaded throws if more than one row comes back.
            query.Where(query.NamedPathID == namedPathID);
			return query.Load();
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Int32 namedPathID)
		{			
			esParameters parms = new esParameters();
			// The parameter name has to match what the load procedure expects.
			parms.Add("NamedPathID",namedPathID);
			
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#endregion

		#endregion
		
		#region Properties
			
		/// <summary>
		/// Maps to tblNamedPaths.NamedPath
		/// </summary>
		virtual public System.String NamedPath
		{
			get
			{
				// Reads through the metadata column-name constant, so renaming a column only means
				// changing ColumnNames.
				return base.GetSystemString(TblNamedPathsMetadata.ColumnNames.NamedPath);
			}
			
			set
			{
				base.SetSystemString(TblNamedPathsMetadata.ColumnNames.NamedPath, value);
			}
		}
		
			
		/// <summary>
		/// Maps to tblNamedPaths.PathLength
		/// </summary>
		virtual public System.Int32? PathLength
		{
			get
			{
				return base.GetSystemInt32(TblNamedPathsMetadata.ColumnNames.PathLength);
			}
			
			set
			{
				base.SetSystemInt32(TblNamedPathsMetadata.ColumnNames.PathLength, value);
			}
		}
		
			
		/// <summary>
		/// Maps to tblNamedPaths.PathLengthValue
		/// </summary>
		virtual public System.String PathLengthValue
		{
			get
			{
				return base.GetSystemString(TblNamedPathsMetadata.ColumnNames.PathLengthValue);
			}
			
			set
			{
				base.SetSystemString(TblNamedPathsMetadata.ColumnNames.PathLengthValue, value);
			}
		}
		
			
		/// <summary>
		/// Maps to tblNamedPaths.SlopFactor
		/// </summary>
		virtual public System.Double? SlopFactor
		{
			get
			{
				return base.GetSystemDouble(TblNamedPathsMetadata.ColumnNames.SlopFactor);
			}
			
			set
			{
				base.SetSystemDouble(TblNamedPathsMetadata.ColumnNames.SlopFactor, value);
			}
		}
		
			
		/// <summary>
		/// Maps to tblNamedPaths.End1EntryPosition
		/// </summary>
		virtual public System.String End1EntryPosition
		{
			get
			{
				return base.GetSystemString(TblNamedPathsMetadata.ColumnNames.End1EntryPosition);
			}
			
			set
			{
				base.SetSystemString(TblNamedPathsMetadata.ColumnNames.End1EntryPosition, value);
			}
		}
		
			
		/// <summary>
		/// Maps to tblNamedPaths.End2EntryPosition
		/// </summary>
		virtual public System.String End2EntryPosition
		{
			get
			{
				return base.GetSystemString(TblNamedPathsMetadata.ColumnNames.End2EntryPosition);
			}
			
			set
			{
				base.SetSystemString(TblNamedPathsMetadata.ColumnNames.End2EntryPosition, value);
			}
		}
		
			
		/// <summary>
		/// Maps to tblNamedPaths.ServiceLoopLength
		/// </summary>
		virtual public System.Int32? ServiceLoopLength
		{
			get
			{
				return base.GetSystemInt32(TblNamedPathsMetadata.ColumnNames.ServiceLoopLength);
			}
			
			set
			{
				base.SetSystemInt32(TblNamedPathsMetadata.ColumnNames.ServiceLoopLength, value);
			}
		}
		
			
		/// <summary>
		/// Maps to tblNamedPaths.End1RackSpaces
		/// </summary>
		virtual public System.Int32? End1RackSpaces
		{
			get
			{
				return base.GetSystemInt32(TblNamedPathsMetadata.ColumnNames.End1RackSpaces);
			}
			
			set
			{
				base.SetSystemInt32(TblNamedPathsMetadata.ColumnNames.End1RackSpaces, value);
			}
		}
		
			
		/// <summary>
		/// Maps to tblNamedPaths.End2RackSpaces
		/// </summary>
		virtual public System.Int32? End2RackSpaces
		{
			get
			{
				return base.GetSystemInt32(TblNamedPathsMetadata.ColumnNames.End2RackSpaces);
			}
			
			set
			{
				base.SetSystemInt32(TblNamedPathsMetadata.ColumnNames.End2RackSpaces, value);
			}
		}
		
			
		/// <summary>
		/// Maps to tblNamedPaths.s_ColLineage
		/// </summary>
		virtual public System.Byte[] SColLineage
		{
			get
			{
				return base.GetSystemByteArray(TblNamedPathsMetadata.ColumnNames.SColLineage);
			}
			
			set
			{
				base.SetSystemByteArray(TblNamedPathsMetadata.ColumnNames.SColLineage, value);
			}
		}
		
			
		/// <summary>
		/// Maps to tblNamedPaths.s_Generation
		/// </summary>
		virtual public System.Int32? SGeneration
		{
			get
			{
				return base.GetSystemInt32(TblNamedPathsMetadata.ColumnNames.SGeneration);
			}
			
			set
			{
				base.SetSystemInt32(TblNamedPathsMetadata.ColumnNames.SGeneration, value);
			}
		}
		
			
		/// <summary>
		/// Maps to tblNamedPaths.s_GUID
		/// </summary>
		virtual public System.Guid? SGUID
		{
			get
			{
				return base.GetSystemGuid(TblNamedPathsMetadata.ColumnNames.SGUID);
			}
			
			set
			{
				base.SetSystemGuid(TblNamedPathsMetadata.ColumnNames.SGUID, value);
			}
		}
		
			
		/// <summary>
		/// Maps to tblNamedPaths.s_Lineage
		/// </summary>
		virtual public System.Byte[] SLineage
		{
			get
			{
				return base.GetSystemByteArray(TblNamedPathsMetadata.ColumnNames.SLineage);
			}
			
			set
			{
				base.SetSystemByteArray(TblNamedPathsMetadata.ColumnNames.SLineage, value);
			}
		}
		
		
		#endregion

		#region String Properties

		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// An entity with no row gets a new one first, so SetProperty on a fresh object creates
			// the record instead of failing.
			if (this.Row == null) this.AddNew();
			
			// The lookup is by property name, not column name. "SColLineage" matches, but
			// "s_ColLineage" drops to the raw-row branch.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null and string values go through the str converters, where empty or null
				// becomes DBNull and text is parsed. For example, "12" becomes PathLength 12, and
				// "abc" throws FormatException.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						
						case "NamedPath": 			this.str.NamedPath = (System.String)value; break;
						
						case "PathLength": 			this.str.PathLength = (System.String)value; break;
						
						case "PathLengthValue": 			this.str.PathLengthValue = (System.String)value; break;
						
						case "SlopFactor": 			this.str.SlopFactor = (System.String)value; break;
						
						case "End1EntryPosition": 			this.str.End1EntryPosition = (System.String)value; break;
						
						case "End2EntryPosition": 			this.str.End2EntryPosition = (System.String)value; break;
						
						case "ServiceLoopLength": 			this.str.ServiceLoopLength = (System.String)value; break;
						
						case "End1RackSpaces": 			this.str.End1RackSpaces = (System.String)value; break;
						
						case "End2RackSpaces": 			this.str.End2RackSpaces = (System.String)value; break;
						
						case "SGeneration": 			this.str.SGeneration = (System.String)value; break;
						
						// SColLineage and SLineage have no string case, so string or null values
						// for them are silently ignored.
						case "SGUID": 			this.str.SGUID = (System.String)value; break;
					}
				}
				else
				{
					switch (name)
					{
						
						// Typed values are set only when the runtime type matches exactly. For
						// example, a long 5 for PathLength is silently dropped, not converted.
						case "PathLength": 
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.PathLength = (System.Int32?)value;
							break;
						
						case "SlopFactor": 
						
							if (value == null || value.GetType().ToString() == "System.Double")
								this.SlopFactor = (System.Double?)value;
							break;
						
						case "ServiceLoopLength": 
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.ServiceLoopLength = (System.Int32?)value;
							break;
						
						case "End1RackSpaces": 
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.End1RackSpaces = (System.Int32?)value;
							break;
						
						case "End2RackSpaces": 
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.End2RackSpaces = (System.Int32?)value;
							break;
						
						case "SColLineage": 
						
							if (value == null || value.GetType().ToString() == "System.Byte[]")
								this.SColLineage = (System.Byte[])value;
							break;
						
						case "SGeneration": 
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.SGeneration = (System.Int32?)value;
							break;
						
						case "SGUID": 
						
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.SGUID = (System.Guid?)value;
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
				this.Row[name] = value;
			}
			else
			{
				// Any name that matches neither a property nor a column is rejected.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		
		/// <summary>
		/// Converts between this objects data with the assign string value.
		/// </summary>
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created lazily and marked NonSerialized, so after deserialization it is rebuilt
				// on first use.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		
		[NonSerialized]
		private esStrings esstrings = null;
		
		/// <summary>
		/// Provides strong type access to the data. All of the properties in
		/// this nested class returns a string type. You must handle the translation
		/// between the typed object and its string representation.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esTblNamedPaths entity)
			{
				this.entity = entity;
			}
			
			#region NamedPath
			
			/// <summary>
			/// Maps to tblNamedPaths.NamedPath
			/// </summary>
			public System.String NamedPath
			{
				get
				{
					System.String data = entity.NamedPath;
					// Null comes back as an empty string, so callers can't tell null from ""
					// through str.
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// An empty string stores null, never "". Together with the getter, this makes
					// "" and null round-trip identically.
					if (value == null || value.Length == 0) 			
						this.entity.NamedPath = null;
					else
					{
						this.entity.NamedPath = System.Convert.ToString(value);
					}
				}
			}
			
			#endregion
			
			#region PathLength
			
			/// <summary>
			/// Maps to tblNamedPaths.PathLength
			/// </summary>
			public System.String PathLength
			{
				get
				{
					System.Int32? data = entity.PathLength;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 			
						this.entity.PathLength = null;
					else
					{
						// Parses with the current culture. Values outside Int32 range throw
						// OverflowException.
						this.entity.PathLength = System.Convert.ToInt32(value);
					}
				}
			}
			
			#endregion
			
			#region PathLengthValue
			
			/// <summary>
			/// Maps to tblNamedPaths.PathLengthValue
			/// </summary>
			public System.String PathLengthValue
			{
				get
				{
					System.String data = entity.PathLengthValue;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 			
						this.entity.PathLengthValue = null;
					else
					{
						this.entity.PathLengthValue = System.Convert.ToString(value);
					}
				}
			}
			
			#endregion
			
			#region SlopFactor
			
			/// <summary>
			/// Maps to tblNamedPaths.SlopFactor
			/// </summary>
			public System.String SlopFactor
			{
				get
				{
					System.Double? data = entity.SlopFactor;
					// The double is formatted in the current culture. For example, 1.5 may read
					// "1,5" and then parse back differently on a machine with another culture.
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 			
						this.entity.SlopFactor = null;
					else
					{
						this.entity.SlopFactor = System.Convert.ToDouble(value);
					}
				}
			}
			
			#endregion
			
			#region End1EntryPosition
			
			/// <summary>
			/// Maps to tblNamedPaths.End1EntryPosition
			/// </summary>
			public System.String End1EntryPosition
			{
				get
				{
					System.String data = entity.End1EntryPosition;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 			
						this.entity.End1EntryPosition = null;
					else
					{
						this.entity.End1EntryPosition = System.Convert.ToString(value);
					}
				}
			}
			
			#endregion
			
			#region End2EntryPosition
			
			/// <summary>
			/// Maps to tblNamedPaths.End2EntryPosition
			/// </summary>
			public System.String End2EntryPosition
			{
				get
				{
					System.String data = entity.End2EntryPosition;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 			
						this.entity.End2EntryPosition = null;
					else
					{
						this.entity.End2EntryPosition = System.Convert.ToString(value);
					}
				}
			}
			
			#endregion
			
			#region ServiceLoopLength
			
			/// <summary>
			/// Maps to tblNamedPaths.ServiceLoopLength
			/// </summary>
			public System.String ServiceLoopLength
			{
				get
				{
					System.Int32? data = entity.ServiceLoopLength;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 			
						this.entity.ServiceLoopLength = null;
					else
					{
						this.entity.ServiceLoopLength = System.Convert.ToInt32(value);
					}
				}
			}
			
			#endregion
			
			#region End1RackSpaces
			
			/// <summary>
			/// Maps to tblNamedPaths.End1RackSpaces
			/// </summary>
			public System.String End1RackSpaces
			{
				get
				{
					System.Int32? data = entity.End1RackSpaces;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 			
						this.entity.End1RackSpaces = null;
					else
					{
						this.entity.End1RackSpaces = System.Convert.ToInt32(value);
					}
				}
			}
			
			#endregion
			
			#region End2RackSpaces
			
			/// <summary>
			/// Maps to tblNamedPaths.End2RackSpaces
			/// </summary>
			public System.String End2RackSpaces
			{
				get
				{
					System.Int32? data = entity.End2RackSpaces;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 			
						this.entity.End2RackSpaces = null;
					else
					{
						this.entity.End2RackSpaces = System.Convert.ToInt32(value);
					}
				}
			}
			
			#endregion
			
			#region SGeneration
			
			/// <summary>
			/// Maps to tblNamedPaths.s_Generation
			/// </summary>
			public System.String SGeneration
			{
				get
				{
					System.Int32? data = entity.SGeneration;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 			
						this.entity.SGeneration = null;
					else
					{
						this.entity.SGeneration = System.Convert.ToInt32(value);
					}
				}
			}
			
			#endregion
			
			#region SGUID
			
			/// <summary>
			/// Maps to tblNamedPaths.s_GUID
			/// </summary>
			public System.String SGUID
			{
				get
				{
					System.Guid? data = entity.SGUID;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 			
						this.entity.SGUID = null;
					else
					{
						// The Guid constructor throws FormatException on text that isn't a GUID.
						this.entity.SGUID = new System.Guid(value);
					}
				}
			}
			
			#endregion
			
			
			private esTblNamedPaths entity;
		}
		#endregion
		
		#region IHierarchical Properties

		
		/// <summary>
		/// There are no child relations, so the list is always empty.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			return props;
		}		
		#endregion

		#region ApplyPreSaveKeys, ApplyPostSaveKeys, ApplyPostOneSaveKeys Methods

		/// <summary>
		/// No keys are propagated before or after a save; this table has no foreign-key hookups
		/// here.
		/// </summary>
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
		protected void InitQuery(esTblNamedPathsQuery query)
		{
			query.OnLoadDelegate  = new esDynamicQuery.QueryLoadedDelegate(OnQueryLoaded);
			query.es.Connection = ((IEntity)this).Connection;
		}
		
        [System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
            // Any result with more than one row throws after populating. A zero-row result returns
            // val, which is false when nothing was found.
            bool val = this.PopulateEntity(table);
			
			if (this.RowCount > 1)
			{
				throw new Exception("esTblNamedPaths can only hold one record of data");
			}
			
			return val;
		}
		#endregion
	}
}
