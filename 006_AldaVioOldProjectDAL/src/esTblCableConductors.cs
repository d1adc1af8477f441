/*
 * Column-level behaviour of one cable-conductor row on the EntitySpaces entity base. Loading by
 * the integer PtoPID key goes through either a query supplied by a subclass or a stored procedure.
 * Query results arrive in OnQueryLoaded, which rejects more than one row. Typed properties read
 * and write the current row through the base accessors, while the nested esStrings wrapper exposes
 * the same columns as text and converts in both directions. SetProperty sends each name/value pair
 * to one of these two layers by the value's runtime type, and falls back to the raw row for
 * columns the metadata lacks.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{
	/// <summary>
	/// Abstract, so a subclass provides the metadata and the concrete query; this class supplies
	/// the properties, the key loading and the single-row check.
	/// </summary>
	[Serializable]
	abstract public class esTblCableConductors : esEntity
	{
		/// <summary>
		/// Returns null here, but LoadByPrimaryKeyDynamic calls Where on the result. A subclass
		/// that loads with dynamic SQL therefore has to override this and return a query already
		/// wired through InitQuery.
		/// </summary>
		virtual protected esTblCableConductorsQuery GetDynamicQuery()
		{
			return null;
		}
		
		public esTblCableConductors()
		{
		}
		
		public esTblCableConductors(DataRow row) : base(row)
		{
		}
		
		/// <summary>
		/// Picks the load path from the access type set on this entity's connection: DynamicSQL
		/// builds a WHERE on PtoPID, and any other value calls the stored procedure. Returns
		/// whatever the chosen load reports.
		/// </summary>
		public virtual bool LoadByPrimaryKey(int ptoPID)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(ptoPID);
			else
				return LoadByPrimaryKeyStoredProcedure(ptoPID);
		}
		
		/// <summary>
		/// Same dispatch as the overload above, but the caller names the access type and the
		/// connection's setting is not consulted.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, int ptoPID)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(ptoPID);
			else
				return LoadByPrimaryKeyStoredProcedure(ptoPID);
		}
		
		/// <summary>
		/// Adds PtoPID == key to the query from GetDynamicQuery and loads it. When that query was
		/// wired through InitQuery, the rows come back to OnQueryLoaded, which fills this entity
		/// and throws if the key matched more than one row.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(int ptoPID)
		{
			esTblCableConductorsQuery query = this.GetDynamicQuery();
			query.Where(query.PtoPID == ptoPID);
			return query.Load();
		}
		
		/// <summary>
		/// Passes the key in a parameter named PtoPID to the stored procedure named by
		/// es.spLoadByPrimaryKey and returns the base Load result.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(int ptoPID)
		{
			esParameters parms = new esParameters();
			parms.Add("PtoPID",ptoPID);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		/// <summary>
		/// Applies each dictionary key through SetProperty in enumeration order. An unknown name
		/// throws partway through and leaves the earlier keys already set, and a key that is not a
		/// string fails the foreach cast.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach(string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Values that are null or strings go through the esStrings text setters, which parse them.
		/// Other values reach the typed properties only when their exact runtime type matches the
		/// column's.
		/// </summary>
		public override void SetProperty(string name, object value)
		{		
			// Creates a row first when the entity has none, so a value set on a fresh entity
			// starts a new record; the Row access in the fallback branch below also relies on
			// this.
			if(this.Row == null) this.AddNew();
			
			// Looks the name up by property name in the metadata; only names missing there fall
			// through to the raw DataRow check below.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// This compares the exact type name, and null also lands here. For example,
				// SetProperty("CableID", null) runs str.CableID = null, which clears the column,
				// and SetProperty("PtoPID", "42") ends up storing the integer 42.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					switch (name)
					{
						// Names with no case here, such as SColLineage and SLineage, fall out of
						// the switch, so a string or null for them changes nothing.
						case "PtoPID": this.str.PtoPID = (string)value; break;
						case "CableID": this.str.CableID = (string)value; break;
						case "Conn1": this.str.Conn1 = (string)value; break;
						case "Pin1": this.str.Pin1 = (string)value; break;
						case "Function1": this.str.Function1 = (string)value; break;
						case "Conn2": this.str.Conn2 = (string)value; break;
						case "Pin2": this.str.Pin2 = (string)value; break;
						case "Function2": this.str.Function2 = (string)value; break;
						case "CableManu": this.str.CableManu = (string)value; break;
						case "CablePN": this.str.CablePN = (string)value; break;
						case "Conductor": this.str.Conductor = (string)value; break;
						case "ColorCode": this.str.ColorCode = (string)value; break;
						case "PairNumber": this.str.PairNumber = (string)value; break;
						case "PairColorCode": this.str.PairColorCode = (string)value; break;
						case "Gauge": this.str.Gauge = (string)value; break;
						case "Notes": this.str.Notes = (string)value; break;
						case "Conn1JumperedTo": this.str.Conn1JumperedTo = (string)value; break;
						case "Conn2JumperedTo": this.str.Conn2JumperedTo = (string)value; break;
						case "TerminationMethod1": this.str.TerminationMethod1 = (string)value; break;
						case "TerminationMethod2": this.str.TerminationMethod2 = (string)value; break;
						case "DetailSheet": this.str.DetailSheet = (string)value; break;
						case "CreatedBy": this.str.CreatedBy = (string)value; break;
						case "CurrentProjectRevision": this.str.CurrentProjectRevision = (string)value; break;
						case "User1": this.str.User1 = (string)value; break;
						case "User2": this.str.User2 = (string)value; break;
						case "User3": this.str.User3 = (string)value; break;
						case "User4": this.str.User4 = (string)value; break;
						case "SGeneration": this.str.SGeneration = (string)value; break;
						case "SGUID": this.str.SGUID = (string)value; break;
					}
				}
				else
				{
					// Only the six non-string columns are handled, and each tests the exact type
					// name. A boxed long 5L for PtoPID matches no test and is dropped, as is a
					// non-string value for a text column such as Conn1.
					switch (name)
					{
						case "PtoPID": 
							if (value == null || value.GetType().ToString() == "System.Int32") 
								this.PtoPID = (System.Int32?)value;
							break; 
						case "CableID": 
							if (value == null || value.GetType().ToString() == "System.Int32") 
								this.CableID = (System.Int32?)value;
							break; 
						case "SColLineage": 
							if (value == null || value.GetType().ToString() == "System.Byte[]") 
								this.SColLineage = (byte[])value;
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
								this.SLineage = (byte[])value;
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
				// Names known neither to the metadata nor to the row's table raise a plain
				// Exception carrying the name.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}		
	
		#region Properties
	
		/// <summary>
		/// PtoPID is the key column: LoadByPrimaryKeyDynamic filters on it and the stored-procedure
		/// path passes it as the PtoPID parameter. Like every typed property here, it reads and
		/// writes through the base helpers under the column name from TblCableConductorsMetadata.
		/// </summary>
		public virtual System.Int32? PtoPID
		{
			get
			{
				return base.GetSystemInt32(TblCableConductorsMetadata.ColumnNames.PtoPID);
			}
			
			set
			{
				base.SetSystemInt32(TblCableConductorsMetadata.ColumnNames.PtoPID, value);
			}
		}

		/// <summary>
		/// CableID is an integer column. SetProperty assigns it directly only from a boxed Int32,
		/// while a string value goes through str.CableID, which parses it.
		/// </summary>
		public virtual System.Int32? CableID
		{
			get
			{
				return base.GetSystemInt32(TblCableConductorsMetadata.ColumnNames.CableID);
			}
			
			set
			{
				base.SetSystemInt32(TblCableConductorsMetadata.ColumnNames.CableID, value);
			}
		}

		/// <summary>
		/// SetProperty assigns string columns such as Conn1 only from a string or null, by way of
		/// str, which turns an empty string into null before it reaches this setter.
		/// </summary>
		public virtual System.String Conn1
		{
			get
			{
				return base.GetSystemString(TblCableConductorsMetadata.ColumnNames.Conn1);
			}
			
			set
			{
				base.SetSystemString(TblCableConductorsMetadata.ColumnNames.Conn1, value);
			}
		}

		public virtual System.String Pin1
		{
			get
			{
				return base.GetSystemString(TblCableConductorsMetadata.ColumnNames.Pin1);
			}
			
			set
			{
				base.SetSystemString(TblCableConductorsMetadata.ColumnNames.Pin1, value);
			}
		}

		public virtual System.String Function1
		{
			get
			{
				return base.GetSystemString(TblCableConductorsMetadata.ColumnNames.Function1);
			}
			
			set
			{
				base.SetSystemString(TblCableConductorsMetadata.ColumnNames.Function1, value);
			}
		}

		public virtual System.String Conn2
		{
			get
			{
				return base.GetSystemString(TblCableConductorsMetadata.ColumnNames.Conn2);
			}
			
			set
			{
				base.SetSystemString(TblCableConductorsMetadata.ColumnNames.Conn2, value);
			}
		}

		public virtual System.String Pin2
		{
			get
			{
				return base.GetSystemString(TblCableConductorsMetadata.ColumnNames.Pin2);
			}
			
			set
			{
				base.SetSystemString(TblCableConductorsMetadata.ColumnNames.Pin2, value);
			}
		}

		public virtual System.String Function2
		{
			get
			{
				return base.GetSystemString(TblCableConductorsMetadata.ColumnNames.Function2);
			}
			
			set
			{
				base.SetSystemString(TblCableConductorsMetadata.ColumnNames.Function2, value);
			}
		}

		public virtual System.String CableManu
		{
			get
			{
				return base.GetSystemString(TblCableConductorsMetadata.ColumnNames.CableManu);
			}
			
			set
			{
				base.SetSystemString(TblCableConductorsMetadata.ColumnNames.CableManu, value);
			}
		}

		public virtual System.String CablePN
		{
			get
			{
				return base.GetSystemString(TblCableConductorsMetadata.ColumnNames.CablePN);
			}
			
			set
			{
				base.SetSystemString(TblCableConductorsMetadata.ColumnNames.CablePN, value);
			}
		}

		public virtual System.String Conductor
		{
			get
			{
				return base.GetSystemString(TblCableConductorsMetadata.ColumnNames.Conductor);
			}
			
			set
			{
				base.SetSystemString(TblCableConductorsMetadata.ColumnNames.Conductor, value);
			}
		}

		public virtual System.String ColorCode
		{
			get
			{
				return base.GetSystemString(TblCableConductorsMetadata.ColumnNames.ColorCode);
			}
			
			set
			{
				base.SetSystemString(TblCableConductorsMetadata.ColumnNames.ColorCode, value);
			}
		}

		public virtual System.String PairNumber
		{
			get
			{
				return base.GetSystemString(TblCableConductorsMetadata.ColumnNames.PairNumber);
			}
			
			set
			{
				base.SetSystemString(TblCableConductorsMetadata.ColumnNames.PairNumber, value);
			}
		}

		public virtual System.String PairColorCode
		{
			get
			{
				return base.GetSystemString(TblCableConductorsMetadata.ColumnNames.PairColorCode);
			}
			
			set
			{
				base.SetSystemString(TblCableConductorsMetadata.ColumnNames.PairColorCode, value);
			}
		}

		public virtual System.String Gauge
		{
			get
			{
				return base.GetSystemString(TblCableConductorsMetadata.ColumnNames.Gauge);
			}
			
			set
			{
				base.SetSystemString(TblCableConductorsMetadata.ColumnNames.Gauge, value);
			}
		}

		public virtual System.String Notes
		{
			get
			{
				return base.GetSystemString(TblCableConductorsMetadata.ColumnNames.Notes);
			}
			
			set
			{
				base.SetSystemString(TblCableConductorsMetadata.ColumnNames.Notes, value);
			}
		}

		public virtual System.String Conn1JumperedTo
		{
			get
			{
				return base.GetSystemString(TblCableConductorsMetadata.ColumnNames.Conn1JumperedTo);
			}
			
			set
			{
				base.SetSystemString(TblCableConductorsMetadata.ColumnNames.Conn1JumperedTo, value);
			}
		}

		public virtual System.String Conn2JumperedTo
		{
			get
			{
				return base.GetSystemString(TblCableConductorsMetadata.ColumnNames.Conn2JumperedTo);
			}
			
			set
			{
				base.SetSystemString(TblCableConductorsMetadata.ColumnNames.Conn2JumperedTo, value);
			}
		}

		public virtual System.String TerminationMethod1
		{
			get
			{
				return base.GetSystemString(TblCableConductorsMetadata.ColumnNames.TerminationMethod1);
			}
			
			set
			{
				base.SetSystemString(TblCableConductorsMetadata.ColumnNames.TerminationMethod1, value);
			}
		}

		public virtual System.String TerminationMethod2
		{
			get
			{
				return base.GetSystemString(TblCableConductorsMetadata.ColumnNames.TerminationMethod2);
			}
			
			set
			{
				base.SetSystemString(TblCableConductorsMetadata.ColumnNames.TerminationMethod2, value);
			}
		}

		public virtual System.String DetailSheet
		{
			get
			{
				return base.GetSystemString(TblCableConductorsMetadata.ColumnNames.DetailSheet);
			}
			
			set
			{
				base.SetSystemString(TblCableConductorsMetadata.ColumnNames.DetailSheet, value);
			}
		}

		public virtual System.String CreatedBy
		{
			get
			{
				return base.GetSystemString(TblCableConductorsMetadata.ColumnNames.CreatedBy);
			}
			
			set
			{
				base.SetSystemString(TblCableConductorsMetadata.ColumnNames.CreatedBy, value);
			}
		}

		public virtual System.String CurrentProjectRevision
		{
			get
			{
				return base.GetSystemString(TblCableConductorsMetadata.ColumnNames.CurrentProjectRevision);
			}
			
			set
			{
				base.SetSystemString(TblCableConductorsMetadata.ColumnNames.CurrentProjectRevision, value);
			}
		}

		public virtual System.String User1
		{
			get
			{
				return base.GetSystemString(TblCableConductorsMetadata.ColumnNames.User1);
			}
			
			set
			{
				base.SetSystemString(TblCableConductorsMetadata.ColumnNames.User1, value);
			}
		}

		public virtual System.String User2
		{
			get
			{
				return base.GetSystemString(TblCableConductorsMetadata.ColumnNames.User2);
			}
			
			set
			{
				base.SetSystemString(TblCableConductorsMetadata.ColumnNames.User2, value);
			}
		}

		public virtual System.String User3
		{
			get
			{
				return base.GetSystemString(TblCableConductorsMetadata.ColumnNames.User3);
			}
			
			set
			{
				base.SetSystemString(TblCableConductorsMetadata.ColumnNames.User3, value);
			}
		}

		public virtual System.String User4
		{
			get
			{
				return base.GetSystemString(TblCableConductorsMetadata.ColumnNames.User4);
			}
			
			set
			{
				base.SetSystemString(TblCableConductorsMetadata.ColumnNames.User4, value);
			}
		}

		/// <summary>
		/// Byte-array columns have no text form in esStrings, so SetProperty can set them only from
		/// a byte[] value.
		/// </summary>
		public virtual System.Byte[] SColLineage
		{
			get
			{
				return base.GetSystemByteArray(TblCableConductorsMetadata.ColumnNames.SColLineage);
			}
			
			set
			{
				base.SetSystemByteArray(TblCableConductorsMetadata.ColumnNames.SColLineage, value);
			}
		}

		/// <summary>
		/// SGeneration is stored as an integer but also has a text setter, so SetProperty accepts
		/// either an Int32 or a numeric string for it.
		/// </summary>
		public virtual System.Int32? SGeneration
		{
			get
			{
				return base.GetSystemInt32(TblCableConductorsMetadata.ColumnNames.SGeneration);
			}
			
			set
			{
				base.SetSystemInt32(TblCableConductorsMetadata.ColumnNames.SGeneration, value);
			}
		}

		/// <summary>
		/// SGUID accepts a Guid through SetProperty, or a Guid string through str.SGUID, which
		/// parses it with the Guid constructor.
		/// </summary>
		public virtual System.Guid? SGUID
		{
			get
			{
				return base.GetSystemGuid(TblCableConductorsMetadata.ColumnNames.SGUID);
			}
			
			set
			{
				base.SetSystemGuid(TblCableConductorsMetadata.ColumnNames.SGUID, value);
			}
		}

		public virtual System.Byte[] SLineage
		{
			get
			{
				return base.GetSystemByteArray(TblCableConductorsMetadata.ColumnNames.SLineage);
			}
			
			set
			{
				base.SetSystemByteArray(TblCableConductorsMetadata.ColumnNames.SLineage, value);
			}
		}

		#endregion
	
		#region String Properties
		
		/// <summary>
		/// Created on first access and then cached. Its backing field is not serialized, so after
		/// deserialization the next access builds a new wrapper around this entity.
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
		
		/// <summary>
		/// Binds a query to this entity: rows the query loads are handed to OnQueryLoaded, and the
		/// query runs on this entity's own connection.
		/// </summary>
		protected void InitQuery(esTblCableConductorsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}

		#region Query Logic
		/// <summary>
		/// Fills the entity from the loaded table and then rejects more than one row. The check
		/// runs after PopulateEntity, so when it throws the entity already holds the extra rows;
		/// for zero or one row it returns PopulateEntity's result.
		/// </summary>
		[DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			bool val = this.PopulateEntity(table);

			if (this.RowCount > 1)
			{
				throw new Exception("esTblCableConductors can only hold one record of data");
			}

			return val;
		}

		#endregion
		
		/// <summary>
		/// Not serialized because the wrapper is only a view over this entity, and str rebuilds it
		/// on demand.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		
		/// <summary>
		/// Text view over the entity's columns. Getters turn null into an empty string, and setters
		/// turn null or empty text into null before converting the text to the column's type.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esTblCableConductors entity)
			{
				this.entity = entity;
			}
			
			/// <summary>
			/// Empty or null text clears the key. Other text goes through Convert.ToInt32, so "17"
			/// stores 17, "abc" throws FormatException and "3000000000" throws OverflowException.
			/// </summary>
			public System.String PtoPID
			{
				get
				{
					System.Int32? data = entity.PtoPID;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.PtoPID = null;
					else
						entity.PtoPID = Convert.ToInt32(value);
				}
			}
				
			/// <summary>
			/// Same parsing rules as PtoPID; the result reaches the row through the typed CableID
			/// property.
			/// </summary>
			public System.String CableID
			{
				get
				{
					System.Int32? data = entity.CableID;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.CableID = null;
					else
						entity.CableID = Convert.ToInt32(value);
				}
			}
				
			/// <summary>
			/// For text columns the conversions change nothing, so only the empty-to-null rule
			/// applies: setting "" stores null, and reading it back yields "".
			/// </summary>
			public System.String Conn1
			{
				get
				{
					System.String data = entity.Conn1;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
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
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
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
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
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
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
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
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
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
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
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
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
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
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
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
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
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
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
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
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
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
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.PairColorCode = null;
					else
						entity.PairColorCode = Convert.ToString(value);
				}
			}
				
			public System.String Gauge
			{
				get
				{
					System.String data = entity.Gauge;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Gauge = null;
					else
						entity.Gauge = Convert.ToString(value);
				}
			}
				
			/// <summary>
			/// Because empty text becomes null here, setting a text column to an empty string has
			/// to go through the typed property instead of this wrapper.
			/// </summary>
			public System.String Notes
			{
				get
				{
					System.String data = entity.Notes;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Notes = null;
					else
						entity.Notes = Convert.ToString(value);
				}
			}
				
			public System.String Conn1JumperedTo
			{
				get
				{
					System.String data = entity.Conn1JumperedTo;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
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
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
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
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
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
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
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
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.DetailSheet = null;
					else
						entity.DetailSheet = Convert.ToString(value);
				}
			}
				
			public System.String CreatedBy
			{
				get
				{
					System.String data = entity.CreatedBy;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.CreatedBy = null;
					else
						entity.CreatedBy = Convert.ToString(value);
				}
			}
				
			public System.String CurrentProjectRevision
			{
				get
				{
					System.String data = entity.CurrentProjectRevision;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.CurrentProjectRevision = null;
					else
						entity.CurrentProjectRevision = Convert.ToString(value);
				}
			}
				
			public System.String User1
			{
				get
				{
					System.String data = entity.User1;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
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
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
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
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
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
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.User4 = null;
					else
						entity.User4 = Convert.ToString(value);
				}
			}
				
			/// <summary>
			/// Parses with Convert.ToInt32 like the key columns. A stored 0 reads back as "0", not
			/// as empty, since only null maps to the empty string.
			/// </summary>
			public System.String SGeneration
			{
				get
				{
					System.Int32? data = entity.SGeneration;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.SGeneration = null;
					else
						entity.SGeneration = Convert.ToInt32(value);
				}
			}
				
			/// <summary>
			/// Reading formats the Guid through Convert.ToString, which gives its default
			/// hyphenated form. Writing uses the Guid constructor, which throws FormatException for
			/// text it cannot parse.
			/// </summary>
			public System.String SGUID
			{
				get
				{
					System.Guid? data = entity.SGUID;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.SGUID = null;
					else
						entity.SGUID = new System.Guid(value);
				}
			}
			
			/// <summary>
			/// Back reference set once by the constructor. Every property reads and writes through
			/// it, so the wrapper reflects the entity's current row.
			/// </summary>
			private esTblCableConductors entity;
		}		
	}
}
