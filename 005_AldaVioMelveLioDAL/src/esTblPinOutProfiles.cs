/*
 * Defines the abstract base entity for one row of the TblPinOutProfiles table on top of
 * EntitySpaces' esEntity. Each typed property reads and writes its column through the base class's
 * typed getters and setters, keyed by the column names in TblPinOutProfilesMetadata. Loading by
 * primary key runs either a dynamic query or a stored procedure, chosen by SQL access type.
 * InitQuery wires a dynamic query to this entity, so that when the query loads, OnQueryLoaded
 * fills the entity and rejects results with more than one row. SetProperty and the nested
 * esStrings class let callers set columns by name or as text, converting text to the column's type
 * and turning empty text into null.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.MelveLio.DAL
{
	
	/// <summary>
	/// Encapsulates the 'TblPinOutProfiles' table
	/// </summary>
	
	[Serializable]
	public abstract class esTblPinOutProfiles : esEntity
	{
		/// <summary>
		/// Marked NonSerialized, so after deserialization this field is null; the str getter then
		/// builds a new esStrings for the entity on first use.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		
		
	    
        /// <summary>
        /// The base version returns null, and LoadByPrimaryKeyDynamic calls Where on the result, so
        /// the dynamic load path depends on a subclass override; TblPinOutProfiles supplies one
        /// that returns its cached, initialized query.
        /// </summary>
        protected virtual esTblPinOutProfilesQuery GetDynamicQuery()
		{
			return null;
		}
        
		public esTblPinOutProfiles()
		{
		}

		/// <summary>
		/// Seeds the entity from an existing DataRow through esEntity, so no load call is needed
		/// before the properties are read.
		/// </summary>
		public esTblPinOutProfiles(DataRow row) : base(row)
		{
		} 
	 
	    
		/// <summary>
		/// The branch is picked from the entity's own connection: DynamicSQL builds a query in
		/// code, and any other access type calls the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(int ptoPKey)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(ptoPKey);
			else
				return LoadByPrimaryKeyStoredProcedure(ptoPKey);
		}
		
		/// <summary>
		/// Same as the overload above, but the caller picks the access type instead of the
		/// connection setting.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, int ptoPKey)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(ptoPKey);
			else
				return LoadByPrimaryKeyStoredProcedure(ptoPKey);
		}
		
		/// <summary>
		/// Uses the query from GetDynamicQuery, which in the subclass already has InitQuery
		/// applied, so its Load feeds OnQueryLoaded and fills this entity.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(int ptoPKey)
		{
			esTblPinOutProfilesQuery query = this.GetDynamicQuery();
			// Adds an equality filter on the key column; the esQueryItem from query.PtoPKey turns
			// the == comparison into a filter that Where accepts.
			query.Where(query.PtoPKey == ptoPKey);
			// Returns what Load reports, which comes back through OnQueryLoaded from
			// PopulateEntity.
			return query.Load();
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(int ptoPKey)
		{
			// The key goes in as the single parameter named PtoPKey, and the procedure name comes
			// from es.spLoadByPrimaryKey.
			esParameters parms = new esParameters();
			parms.Add("PtoPKey", ptoPKey);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
	    /// <summary>
	    /// Maps the values of the database records into our object 
	    /// and sets the EntityState of this instance to EntityState.Unchanged. 
	    /// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			// Entries are applied one at a time through SetProperty, so an unknown name throws
			// partway through and leaves the entries before it already set; a key that is not a
			// string fails the cast in the foreach.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// A new entity has no row yet; AddNew creates one so the writes below have a target.
			if (this.Row == null) this.AddNew();
			
			// The lookup is by property name, so callers pass names such as "PtoPKey", matched
			// against the metadata's property names.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null) 
			{			
				// Null and string values go through the esStrings converters. For example,
				// SetProperty("PtoPKey", "42") reaches str.PtoPKey, which parses it to the integer
				// 42, and SetProperty("Conn1", null) sets Conn1 to null.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{	
				
		  				case "PtoPKey": 
						
							this.str.PtoPKey = (string)value;
							break; 						
		
						case "PinoutProfileName": 
						
							this.str.PinoutProfileName = (string)value;
							break; 						
		
						case "Conn1": 
						
							this.str.Conn1 = (string)value;
							break; 						
		
						case "Pin1": 
						
							this.str.Pin1 = (string)value;
							break; 						
		
						case "Function1": 
						
							this.str.Function1 = (string)value;
							break; 						
		
						case "Conn2": 
						
							this.str.Conn2 = (string)value;
							break; 						
		
						case "Pin2": 
						
							this.str.Pin2 = (string)value;
							break; 						
		
						case "Function2": 
						
							this.str.Function2 = (string)value;
							break; 						
		
						case "CableManu": 
						
							this.str.CableManu = (string)value;
							break; 						
		
						case "CablePN": 
						
							this.str.CablePN = (string)value;
							break; 						
		
						case "Conductor": 
						
							this.str.Conductor = (string)value;
							break; 						
		
						case "ColorCode": 
						
							this.str.ColorCode = (string)value;
							break; 						
		
						case "PairNumber": 
						
							this.str.PairNumber = (string)value;
							break; 						
		
						case "PairColorCode": 
						
							this.str.PairColorCode = (string)value;
							break; 						
		
						case "Notes": 
						
							this.str.Notes = (string)value;
							break; 						
		
						case "Gauge": 
						
							this.str.Gauge = (string)value;
							break; 						
		
						case "Conn1JumperedTo": 
						
							this.str.Conn1JumperedTo = (string)value;
							break; 						
		
						case "Conn2JumperedTo": 
						
							this.str.Conn2JumperedTo = (string)value;
							break; 						
		
						case "TerminationMethod1": 
						
							this.str.TerminationMethod1 = (string)value;
							break; 						
		
						case "TerminationMethod2": 
						
							this.str.TerminationMethod2 = (string)value;
							break; 						
		
						case "DetailSheet": 
						
							this.str.DetailSheet = (string)value;
							break; 						
		
						case "SGeneration": 
						
							this.str.SGeneration = (string)value;
							break; 						
		
						case "SGUID": 
						
							this.str.SGUID = (string)value;
							break; 
						
						// Only the names listed above have a text converter, so a string given for
						// SColLineage or SLineage ends here and changes nothing.
						default:
							break;
					}					
				}
				else
				{
					// Typed values are assigned only when their runtime type's full name matches
					// the column exactly. For example, a long 42L for PtoPKey fails the
					// "System.Int32" test and is dropped without error, and string columns such as
					// Conn1 have no case here, so a non-string value for them is ignored too.
					switch (name)
					{
						case "PtoPKey":
						
						if (value == null || value.GetType().ToString() == "System.Int32")
							this.PtoPKey = (System.Int32?)value;
						break;
						
						// Byte-array columns accept only a Byte[] value; they have no text form in
						// esStrings.
						case "SColLineage":
						
						if (value == null || value.GetType().ToString() == "System.Byte[]")
							this.SColLineage = (Byte[])value;
						break;
						
						case "SGeneration":
						
						if (value == null || value.GetType().ToString() == "System.Int32")
							this.SGeneration = (System.Int32?)value;
						break;
						
						case "SGUID":
						
						// A Guid is taken only as a boxed System.Guid; text such as a GUID string
						// goes through the string branch and esStrings.SGUID instead.
						if (value == null || value.GetType().ToString() == "System.Guid")
							this.SGUID = (System.Guid?)value;
						break;
						
						case "SLineage":
						
						if (value == null || value.GetType().ToString() == "System.Byte[]")
							this.SLineage = (Byte[])value;
						break;
				
						default:
							break;
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// A name unknown to the metadata but present as a column of the loaded DataTable
				// is written to the row as given, with no type check or conversion.
				this.Row[name] = value;
			}
			else
			{
				// Any other name is an error, and the message includes the name that was passed.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}	
		
		
		/// <summary>
		/// Nullable so the key can stay unset. The getter and setter read and write the row column
		/// named in TblPinOutProfilesMetadata, like every column property below.
		/// </summary>
		virtual public System.Int32? PtoPKey
		{
			get
			{
				return base.GetSystemInt32(TblPinOutProfilesMetadata.ColumnNames.PtoPKey);
			}
			
			set
			{
				base.SetSystemInt32(TblPinOutProfilesMetadata.ColumnNames.PtoPKey, value);
			}
		}
		
		virtual public System.String PinoutProfileName
		{
			get
			{
				return base.GetSystemString(TblPinOutProfilesMetadata.ColumnNames.PinoutProfileName);
			}
			
			set
			{
				base.SetSystemString(TblPinOutProfilesMetadata.ColumnNames.PinoutProfileName, value);
			}
		}
		
		virtual public System.String Conn1
		{
			get
			{
				return base.GetSystemString(TblPinOutProfilesMetadata.ColumnNames.Conn1);
			}
			
			set
			{
				base.SetSystemString(TblPinOutProfilesMetadata.ColumnNames.Conn1, value);
			}
		}
		
		virtual public System.String Pin1
		{
			get
			{
				return base.GetSystemString(TblPinOutProfilesMetadata.ColumnNames.Pin1);
			}
			
			set
			{
				base.SetSystemString(TblPinOutProfilesMetadata.ColumnNames.Pin1, value);
			}
		}
		
		virtual public System.String Function1
		{
			get
			{
				return base.GetSystemString(TblPinOutProfilesMetadata.ColumnNames.Function1);
			}
			
			set
			{
				base.SetSystemString(TblPinOutProfilesMetadata.ColumnNames.Function1, value);
			}
		}
		
		virtual public System.String Conn2
		{
			get
			{
				return base.GetSystemString(TblPinOutProfilesMetadata.ColumnNames.Conn2);
			}
			
			set
			{
				base.SetSystemString(TblPinOutProfilesMetadata.ColumnNames.Conn2, value);
			}
		}
		
		virtual public System.String Pin2
		{
			get
			{
				return base.GetSystemString(TblPinOutProfilesMetadata.ColumnNames.Pin2);
			}
			
			set
			{
				base.SetSystemString(TblPinOutProfilesMetadata.ColumnNames.Pin2, value);
			}
		}
		
		virtual public System.String Function2
		{
			get
			{
				return base.GetSystemString(TblPinOutProfilesMetadata.ColumnNames.Function2);
			}
			
			set
			{
				base.SetSystemString(TblPinOutProfilesMetadata.ColumnNames.Function2, value);
			}
		}
		
		virtual public System.String CableManu
		{
			get
			{
				return base.GetSystemString(TblPinOutProfilesMetadata.ColumnNames.CableManu);
			}
			
			set
			{
				base.SetSystemString(TblPinOutProfilesMetadata.ColumnNames.CableManu, value);
			}
		}
		
		virtual public System.String CablePN
		{
			get
			{
				return base.GetSystemString(TblPinOutProfilesMetadata.ColumnNames.CablePN);
			}
			
			set
			{
				base.SetSystemString(TblPinOutProfilesMetadata.ColumnNames.CablePN, value);
			}
		}
		
		virtual public System.String Conductor
		{
			get
			{
				return base.GetSystemString(TblPinOutProfilesMetadata.ColumnNames.Conductor);
			}
			
			set
			{
				base.SetSystemString(TblPinOutProfilesMetadata.ColumnNames.Conductor, value);
			}
		}
		
		virtual public System.String ColorCode
		{
			get
			{
				return base.GetSystemString(TblPinOutProfilesMetadata.ColumnNames.ColorCode);
			}
			
			set
			{
				base.SetSystemString(TblPinOutProfilesMetadata.ColumnNames.ColorCode, value);
			}
		}
		
		virtual public System.String PairNumber
		{
			get
			{
				return base.GetSystemString(TblPinOutProfilesMetadata.ColumnNames.PairNumber);
			}
			
			set
			{
				base.SetSystemString(TblPinOutProfilesMetadata.ColumnNames.PairNumber, value);
			}
		}
		
		virtual public System.String PairColorCode
		{
			get
			{
				return base.GetSystemString(TblPinOutProfilesMetadata.ColumnNames.PairColorCode);
			}
			
			set
			{
				base.SetSystemString(TblPinOutProfilesMetadata.ColumnNames.PairColorCode, value);
			}
		}
		
		virtual public System.String Notes
		{
			get
			{
				return base.GetSystemString(TblPinOutProfilesMetadata.ColumnNames.Notes);
			}
			
			set
			{
				base.SetSystemString(TblPinOutProfilesMetadata.ColumnNames.Notes, value);
			}
		}
		
		virtual public System.String Gauge
		{
			get
			{
				return base.GetSystemString(TblPinOutProfilesMetadata.ColumnNames.Gauge);
			}
			
			set
			{
				base.SetSystemString(TblPinOutProfilesMetadata.ColumnNames.Gauge, value);
			}
		}
		
		virtual public System.String Conn1JumperedTo
		{
			get
			{
				return base.GetSystemString(TblPinOutProfilesMetadata.ColumnNames.Conn1JumperedTo);
			}
			
			set
			{
				base.SetSystemString(TblPinOutProfilesMetadata.ColumnNames.Conn1JumperedTo, value);
			}
		}
		
		virtual public System.String Conn2JumperedTo
		{
			get
			{
				return base.GetSystemString(TblPinOutProfilesMetadata.ColumnNames.Conn2JumperedTo);
			}
			
			set
			{
				base.SetSystemString(TblPinOutProfilesMetadata.ColumnNames.Conn2JumperedTo, value);
			}
		}
		
		virtual public System.String TerminationMethod1
		{
			get
			{
				return base.GetSystemString(TblPinOutProfilesMetadata.ColumnNames.TerminationMethod1);
			}
			
			set
			{
				base.SetSystemString(TblPinOutProfilesMetadata.ColumnNames.TerminationMethod1, value);
			}
		}
		
		virtual public System.String TerminationMethod2
		{
			get
			{
				return base.GetSystemString(TblPinOutProfilesMetadata.ColumnNames.TerminationMethod2);
			}
			
			set
			{
				base.SetSystemString(TblPinOutProfilesMetadata.ColumnNames.TerminationMethod2, value);
			}
		}
		
		virtual public System.String DetailSheet
		{
			get
			{
				return base.GetSystemString(TblPinOutProfilesMetadata.ColumnNames.DetailSheet);
			}
			
			set
			{
				base.SetSystemString(TblPinOutProfilesMetadata.ColumnNames.DetailSheet, value);
			}
		}
		
		/// <summary>
		/// Has no esStrings counterpart, so it can be set only through this property or SetProperty
		/// with a Byte[] value.
		/// </summary>
		virtual public System.Byte[] SColLineage
		{
			get
			{
				return base.GetSystemByteArray(TblPinOutProfilesMetadata.ColumnNames.SColLineage);
			}
			
			set
			{
				base.SetSystemByteArray(TblPinOutProfilesMetadata.ColumnNames.SColLineage, value);
			}
		}
		
		virtual public System.Int32? SGeneration
		{
			get
			{
				return base.GetSystemInt32(TblPinOutProfilesMetadata.ColumnNames.SGeneration);
			}
			
			set
			{
				base.SetSystemInt32(TblPinOutProfilesMetadata.ColumnNames.SGeneration, value);
			}
		}
		
		virtual public System.Guid? SGUID
		{
			get
			{
				return base.GetSystemGuid(TblPinOutProfilesMetadata.ColumnNames.SGUID);
			}
			
			set
			{
				base.SetSystemGuid(TblPinOutProfilesMetadata.ColumnNames.SGUID, value);
			}
		}
		
		virtual public System.Byte[] SLineage
		{
			get
			{
				return base.GetSystemByteArray(TblPinOutProfilesMetadata.ColumnNames.SLineage);
			}
			
			set
			{
				base.SetSystemByteArray(TblPinOutProfilesMetadata.ColumnNames.SLineage, value);
			}
		}
		
		/// <summary>
		/// Created on first access and cached in esstrings, so every call on one entity returns the
		/// same wrapper.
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
		/// Gives a text view of each column. The getters turn null into String.Empty, and the
		/// setters turn null or "" into null before writing. For example, if PtoPKey is null,
		/// str.PtoPKey reads "", and setting it to "" writes null back.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			/// <summary>
			/// Keeps only a reference to the entity, so every read and write goes straight to the
			/// entity's current row and nothing is copied.
			/// </summary>
			public esStrings(esTblPinOutProfiles entity)
			{
				this.entity = entity;
			}
			
			public System.String PtoPKey
			{
				get
				{
					System.Nullable<System.Int32> data = entity.PtoPKey;
					// Example: a key of 42 reads as "42", and an unset key reads as "", so an
					// empty result cannot be told apart from a missing value.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Text that is not a number throws FormatException, and text beyond the Int32
					// range, such as "3000000000", throws OverflowException, before the entity is
					// changed.
					if (value == null || value.Length == 0) 
						entity.PtoPKey = null;
					else
						entity.PtoPKey = Convert.ToInt32(value);
				}
			}
			
			public System.String PinoutProfileName
			{
				get
				{
					System.String data = entity.PinoutProfileName;
					// For string columns Convert.ToString returns the same text, so the only
					// change from the plain property is that null reads as "".
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// An empty string is stored as null, so these columns never hold "" when
					// written through esStrings.
					if (value == null || value.Length == 0) 
						entity.PinoutProfileName = null;
					else
						entity.PinoutProfileName = Convert.ToString(value);
				}
			}
			
			public System.String Conn1
			{
				get
				{
					System.String data = entity.Conn1;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.Conn1 = null;
					else
						entity.Conn1 = Convert.ToString(value);
				}
			}
			
			public System.String Pin1
			{
				get
				{
					System.String data = entity.Pin1;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.Pin1 = null;
					else
						entity.Pin1 = Convert.ToString(value);
				}
			}
			
			public System.String Function1
			{
				get
				{
					System.String data = entity.Function1;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.Function1 = null;
					else
						entity.Function1 = Convert.ToString(value);
				}
			}
			
			public System.String Conn2
			{
				get
				{
					System.String data = entity.Conn2;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.Conn2 = null;
					else
						entity.Conn2 = Convert.ToString(value);
				}
			}
			
			public System.String Pin2
			{
				get
				{
					System.String data = entity.Pin2;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.Pin2 = null;
					else
						entity.Pin2 = Convert.ToString(value);
				}
			}
			
			public System.String Function2
			{
				get
				{
					System.String data = entity.Function2;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.Function2 = null;
					else
						entity.Function2 = Convert.ToString(value);
				}
			}
			
			public System.String CableManu
			{
				get
				{
					System.String data = entity.CableManu;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.CableManu = null;
					else
						entity.CableManu = Convert.ToString(value);
				}
			}
			
			public System.String CablePN
			{
				get
				{
					System.String data = entity.CablePN;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.CablePN = null;
					else
						entity.CablePN = Convert.ToString(value);
				}
			}
			
			public System.String Conductor
			{
				get
				{
					System.String data = entity.Conductor;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.Conductor = null;
					else
						entity.Conductor = Convert.ToString(value);
				}
			}
			
			public System.String ColorCode
			{
				get
				{
					System.String data = entity.ColorCode;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.ColorCode = null;
					else
						entity.ColorCode = Convert.ToString(value);
				}
			}
			
			public System.String PairNumber
			{
				get
				{
					System.String data = entity.PairNumber;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.PairNumber = null;
					else
						entity.PairNumber = Convert.ToString(value);
				}
			}
			
			public System.String PairColorCode
			{
				get
				{
					System.String data = entity.PairColorCode;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.PairColorCode = null;
					else
						entity.PairColorCode = Convert.ToString(value);
				}
			}
			
			public System.String Notes
			{
				get
				{
					System.String data = entity.Notes;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.Notes = null;
					else
						entity.Notes = Convert.ToString(value);
				}
			}
			
			public System.String Gauge
			{
				get
				{
					System.String data = entity.Gauge;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.Gauge = null;
					else
						entity.Gauge = Convert.ToString(value);
				}
			}
			
			public System.String Conn1JumperedTo
			{
				get
				{
					System.String data = entity.Conn1JumperedTo;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.Conn1JumperedTo = null;
					else
						entity.Conn1JumperedTo = Convert.ToString(value);
				}
			}
			
			public System.String Conn2JumperedTo
			{
				get
				{
					System.String data = entity.Conn2JumperedTo;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.Conn2JumperedTo = null;
					else
						entity.Conn2JumperedTo = Convert.ToString(value);
				}
			}
			
			public System.String TerminationMethod1
			{
				get
				{
					System.String data = entity.TerminationMethod1;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.TerminationMethod1 = null;
					else
						entity.TerminationMethod1 = Convert.ToString(value);
				}
			}
			
			public System.String TerminationMethod2
			{
				get
				{
					System.String data = entity.TerminationMethod2;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.TerminationMethod2 = null;
					else
						entity.TerminationMethod2 = Convert.ToString(value);
				}
			}
			
			public System.String DetailSheet
			{
				get
				{
					System.String data = entity.DetailSheet;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.DetailSheet = null;
					else
						entity.DetailSheet = Convert.ToString(value);
				}
			}
			
			public System.String SGeneration
			{
				get
				{
					System.Nullable<System.Int32> data = entity.SGeneration;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Parsed the same way as PtoPKey: empty text clears the value, and text that
					// is not a number or is out of range throws before anything is written.
					if (value == null || value.Length == 0) 
						entity.SGeneration = null;
					else
						entity.SGeneration = Convert.ToInt32(value);
				}
			}
			
			public System.String SGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.SGUID;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// The Guid constructor parses the text and throws FormatException when it is
					// not a valid GUID string; empty text gives null instead of an empty Guid.
					if (value == null || value.Length == 0) 
						entity.SGUID = null;
					else
						entity.SGUID = new Guid(value);
				}
			}
			

			/// <summary>
			/// The entity that each property of this wrapper reads and writes.
			/// </summary>
			private esTblPinOutProfiles entity;
		}
		
		/// <summary>
		/// Must run on a query before its Load so that the results reach this entity;
		/// TblPinOutProfiles calls it both when it creates its cached query and when a caller
		/// passes one to Load.
		/// </summary>
		protected void InitQuery(esTblPinOutProfilesQuery query)
		{
			// Routes the loaded DataTable to OnQueryLoaded, which copies it into this entity.
			query.OnLoadDelegate = this.OnQueryLoaded;
			// The query takes the entity's connection settings, so it runs against the same
			// connection the entity would use.
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The result of PopulateEntity is what the query's Load, and through it
			// LoadByPrimaryKey, returns to the caller.
			bool val = this.PopulateEntity(table);
			// The row count is checked after populating, so when a query matches two rows, the
			// entity already holds the data when the exception is thrown.
			if (this.RowCount > 1) 
			{
				throw new Exception("esTblPinOutProfiles can only hold one record of data");
			}
			return val;
		}	
	}
}
