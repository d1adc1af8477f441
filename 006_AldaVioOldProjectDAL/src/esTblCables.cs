/*
 * Maps one row of a cables table onto a typed EntitySpaces entity, and lets callers read and write
 * its columns either as typed nullable values or as text. Loading by primary key runs either a
 * dynamic query or a stored procedure, chosen from an access type. A query prepared through
 * InitQuery hands its DataTable to OnQueryLoaded, which fills the entity and throws once more than
 * one row has come in. Each typed property reads and writes its column through the base class's
 * typed accessors, and the nested esStrings view converts between those values and text, treating
 * null and the empty string alike. SetProperty sends a name and value pair to the string view, to
 * a typed property or to the raw row, depending on the value's runtime type.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections;
using AldaVio.OldProject.DAL;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{
	/// <summary>
	/// Abstract and serializable. The cached string view below is left out of serialization and is
	/// rebuilt when next needed.
	/// </summary>
	[Serializable]
	abstract public class esTblCables : EntitySpaces.Core.esEntity
	{
		/// <summary>
		/// Cache for the view that str hands out. It is marked non-serialized, so after
		/// deserialization it is null and the str getter builds a fresh one bound to this entity.
		/// </summary>
		[NonSerialized]
		private esTblCables.esStrings esstrings;

		/// <summary>
		/// Returns null at this level, so the dynamic-SQL path of LoadByPrimaryKey needs a derived
		/// class that overrides this to return a query. Without that, LoadByPrimaryKeyDynamic fails
		/// with a NullReferenceException on its Where call.
		/// </summary>
		virtual protected esTblCablesQuery GetDynamicQuery()
		{
			return null;
		}

		/// <summary>
		/// Starts with no row. SetProperty adds one through AddNew on first use.
		/// </summary>
		public esTblCables()
		{
		}

		public esTblCables(DataRow row)
			: base(row)
		{
		}

		#region LoadByPrimaryKey
		
		/// <summary>
		/// Loads the row whose CableID matches. The access type is read from this entity's
		/// connection at call time, and the bool comes straight from whichever load runs.
		/// </summary>
		public virtual bool LoadByPrimaryKey(int cableID)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(cableID);
			else
				return LoadByPrimaryKeyStoredProcedure(cableID);

		}

        /// <summary>
        /// Same lookup as the overload above, but the caller's access type replaces the connection
        /// setting. For example, passing DynamicSQL takes the query path even when the connection
        /// is set for stored procedures.
        /// </summary>
        public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, int cableID)
        {
            if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(cableID);
			else
				return LoadByPrimaryKeyStoredProcedure(cableID);
        }
        
		private bool LoadByPrimaryKeyDynamic(int cableID)
		{
			esTblCablesQuery query = this.GetDynamicQuery();
			// Adds one equality filter on the key column. For example, cableID 42 limits the load
			// to rows whose CableID equals 42.
			query.Where(query.CableID == cableID);
			// If the query was prepared with InitQuery, its rows reach this entity through
			// OnQueryLoaded, which throws when more than one row matches.
			return query.Load();
		}

		/// <summary>
		/// Builds no query object, so GetDynamicQuery plays no part on this path. The procedure
		/// name comes from es.spLoadByPrimaryKey rather than being fixed here.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(int cableID)
		{
			esParameters parms = new esParameters();
			// The parameter name CableID matches the key column the procedure is given.
			parms.Add("CableID",cableID);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion LoadByPrimaryKey

		#region SetProperties
        
		/// <summary>
		/// Applies the entries one at a time, in the dictionary's key order. Every key must be a
		/// string or the foreach cast throws InvalidCastException. An unknown name throws from
		/// SetProperty after earlier entries have already been written.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// The value's runtime type picks the route. Null or a string goes through the str view,
		/// which parses text into the column's type. Any other value must be exactly the column's
		/// CLR type, or it is ignored without error. Names without metadata fall back to a raw
		/// write on a DataRow column of that name.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			// Makes sure a row exists, so every later branch has a row to write into and Row.Table
			// can be inspected.
			if (this.Row == null) this.AddNew();

			// The switch cases below use property names such as Sheet and SGUID, not column names
			// such as SHEET and s_GUID, so name must be a property name to reach them.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);

			if (col != null)
			{
				// Compares the type's full name, so only an exact System.String takes this branch.
				// Null lands here too, and the str setters turn null or empty text into a null
				// column value.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Each case forwards to the matching esStrings setter, which converts the
					// text. For example, Length with "12" becomes Length = 12, while "abc" makes
					// Convert.ToInt32 throw FormatException. SColLineage and SLineage have no case
					// here, so a string or null for them writes nothing.
					switch (name)
					{
		   				case "CableTypeManu": this.str.CableTypeManu = (string)value; break; 							
		   				case "CableType": this.str.CableType = (string)value; break; 							
		   				case "CableID": this.str.CableID = (string)value; break; 							
		   				case "CableNoPrefix": this.str.CableNoPrefix = (string)value; break; 							
		   				case "CableNo": this.str.CableNo = (string)value; break; 							
		   				case "CableNoSuffix": this.str.CableNoSuffix = (string)value; break; 							
		   				case "SRCSys": this.str.SRCSys = (string)value; break; 							
		   				case "DestSys": this.str.DestSys = (string)value; break; 							
		   				case "SRCPin": this.str.SRCPin = (string)value; break; 							
		   				case "DestPin": this.str.DestPin = (string)value; break; 							
		   				case "SRCLoc": this.str.SRCLoc = (string)value; break; 							
		   				case "DestLoc": this.str.DestLoc = (string)value; break; 							
		   				case "SRCConn": this.str.SRCConn = (string)value; break; 							
		   				case "DestConn": this.str.DestConn = (string)value; break; 							
		   				case "INTEGRATOR": this.str.INTEGRATOR = (string)value; break; 							
		   				case "Sheet": this.str.Sheet = (string)value; break; 							
		   				case "SRCAlias": this.str.SRCAlias = (string)value; break; 							
		   				case "DSTAlias": this.str.DSTAlias = (string)value; break; 							
		   				case "Available": this.str.Available = (string)value; break; 							
		   				case "SignalType": this.str.SignalType = (string)value; break; 							
		   				case "Length": this.str.Length = (string)value; break; 							
		   				case "ReplacedBY": this.str.ReplacedBY = (string)value; break; 							
		   				case "MultiCore": this.str.MultiCore = (string)value; break; 							
		   				case "AvailableCores": this.str.AvailableCores = (string)value; break; 							
		   				case "DateOriginated": this.str.DateOriginated = (string)value; break; 							
		   				case "DateModified": this.str.DateModified = (string)value; break; 							
		   				case "ProjectRevision": this.str.ProjectRevision = (string)value; break; 							
		   				case "CreatedBy": this.str.CreatedBy = (string)value; break; 							
		   				case "User1": this.str.User1 = (string)value; break; 							
		   				case "SGeneration": this.str.SGeneration = (string)value; break; 							
		   				case "User2": this.str.User2 = (string)value; break; 							
		   				case "SGUID": this.str.SGUID = (string)value; break; 							
		   				case "User3": this.str.User3 = (string)value; break; 							
		   				case "User4": this.str.User4 = (string)value; break; 							
		   				case "NamedPath": this.str.NamedPath = (string)value; break; 							
		   				case "CktNo": this.str.CktNo = (string)value; break; 							
		   				case "CktSrc": this.str.CktSrc = (string)value; break; 							
		   				case "CktDst": this.str.CktDst = (string)value; break; 							
		   				case "CktID": this.str.CktID = (string)value; break; 							
					}
				}
				else
				{
					// Handles non-string values. Each case accepts only the exact CLR type of its
					// column, checked by type name. For example, a long 5 for CableID has type
					// System.Int64, fails the check and leaves the column unchanged without an
					// error. Names with no case here, including every text-only column, fall to
					// default and are ignored.
					switch (name)
					{
						case "CableID":
		
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.CableID = (System.Nullable<System.Int32>)value;
							break;
						
						case "Available":
		
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.Available = (System.Nullable<System.Boolean>)value;
							break;
						
						case "Length":
		
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.Length = (System.Nullable<System.Int32>)value;
							break;
						
						case "MultiCore":
		
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.MultiCore = (System.Nullable<System.Boolean>)value;
							break;
						
						case "AvailableCores":
		
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.AvailableCores = (System.Nullable<System.Boolean>)value;
							break;
						
						case "DateOriginated":
		
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.DateOriginated = (System.Nullable<System.DateTime>)value;
							break;
						
						case "DateModified":
		
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.DateModified = (System.Nullable<System.DateTime>)value;
							break;
						
						// The byte-array columns can be set only through this branch, and only
						// with a System.Byte[] value.
						case "SColLineage":
		
							if (value == null || value.GetType().ToString() == "System.Byte[]")
								this.SColLineage = (System.Byte[])value;
							break;
						
						case "SGeneration":
		
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.SGeneration = (System.Nullable<System.Int32>)value;
							break;
						
						// A Guid value is set directly here. Text for this column goes through the
						// string branch and is parsed with new Guid instead.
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
				// Columns that are in the DataTable but unknown to the metadata get the value as
				// it is, with no type check or conversion at this level.
				this.Row[name] = value;
			}
			else
			{
				// Neither the metadata nor the row's table knows the name, so the call fails
				// rather than dropping the value.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}	
	
		#endregion
		
		/// <summary>
		/// Each typed property reads and writes one column through the base class's typed accessor,
		/// keyed by the column name in the string literal. That name usually equals the property
		/// name; the exceptions are noted where they occur.
		/// </summary>
		virtual public string CableTypeManu
		{
			get
			{
				return base.GetSystemString("CableTypeManu");
			}
			
			set
			{
				base.SetSystemString("CableTypeManu", value);
			}
		}
		
		virtual public string CableType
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
		
		/// <summary>
		/// Key column used by both LoadByPrimaryKey paths. It is nullable, like every value-typed
		/// column here.
		/// </summary>
		virtual public System.Nullable<System.Int32> CableID
		{
			get
			{
				return base.GetSystemInt32("CableID");
			}
			
			set
			{
				base.SetSystemInt32("CableID", value);
			}
		}
		
		virtual public string CableNoPrefix
		{
			get
			{
				return base.GetSystemString("CableNoPrefix");
			}
			
			set
			{
				base.SetSystemString("CableNoPrefix", value);
			}
		}
		
		virtual public string CableNo
		{
			get
			{
				return base.GetSystemString("CableNo");
			}
			
			set
			{
				base.SetSystemString("CableNo", value);
			}
		}
		
		virtual public string CableNoSuffix
		{
			get
			{
				return base.GetSystemString("CableNoSuffix");
			}
			
			set
			{
				base.SetSystemString("CableNoSuffix", value);
			}
		}
		
		virtual public string SRCSys
		{
			get
			{
				return base.GetSystemString("SRCSys");
			}
			
			set
			{
				base.SetSystemString("SRCSys", value);
			}
		}
		
		virtual public string DestSys
		{
			get
			{
				return base.GetSystemString("DestSys");
			}
			
			set
			{
				base.SetSystemString("DestSys", value);
			}
		}
		
		virtual public string SRCPin
		{
			get
			{
				return base.GetSystemString("SRCPin");
			}
			
			set
			{
				base.SetSystemString("SRCPin", value);
			}
		}
		
		virtual public string DestPin
		{
			get
			{
				return base.GetSystemString("DestPin");
			}
			
			set
			{
				base.SetSystemString("DestPin", value);
			}
		}
		
		virtual public string SRCLoc
		{
			get
			{
				return base.GetSystemString("SRCLoc");
			}
			
			set
			{
				base.SetSystemString("SRCLoc", value);
			}
		}
		
		virtual public string DestLoc
		{
			get
			{
				return base.GetSystemString("DestLoc");
			}
			
			set
			{
				base.SetSystemString("DestLoc", value);
			}
		}
		
		virtual public string SRCConn
		{
			get
			{
				return base.GetSystemString("SRCConn");
			}
			
			set
			{
				base.SetSystemString("SRCConn", value);
			}
		}
		
		virtual public string DestConn
		{
			get
			{
				return base.GetSystemString("DestConn");
			}
			
			set
			{
				base.SetSystemString("DestConn", value);
			}
		}
		
		/// <summary>
		/// The column name differs from the property name only in letter case: iNTEGRATOR.
		/// </summary>
		virtual public string INTEGRATOR
		{
			get
			{
				return base.GetSystemString("iNTEGRATOR");
			}
			
			set
			{
				base.SetSystemString("iNTEGRATOR", value);
			}
		}
		
		/// <summary>
		/// Backed by the column SHEET. SetProperty and esStrings address it as Sheet.
		/// </summary>
		virtual public string Sheet
		{
			get
			{
				return base.GetSystemString("SHEET");
			}
			
			set
			{
				base.SetSystemString("SHEET", value);
			}
		}
		
		virtual public string SRCAlias
		{
			get
			{
				return base.GetSystemString("SRCAlias");
			}
			
			set
			{
				base.SetSystemString("SRCAlias", value);
			}
		}
		
		virtual public string DSTAlias
		{
			get
			{
				return base.GetSystemString("DSTAlias");
			}
			
			set
			{
				base.SetSystemString("DSTAlias", value);
			}
		}
		
		/// <summary>
		/// Three distinct states: true, false and null. The string view renders them as True, False
		/// and empty text.
		/// </summary>
		virtual public System.Nullable<System.Boolean> Available
		{
			get
			{
				return base.GetSystemBoolean("Available");
			}
			
			set
			{
				base.SetSystemBoolean("Available", value);
			}
		}
		
		virtual public string SignalType
		{
			get
			{
				return base.GetSystemString("SignalType");
			}
			
			set
			{
				base.SetSystemString("SignalType", value);
			}
		}
		
		virtual public System.Nullable<System.Int32> Length
		{
			get
			{
				return base.GetSystemInt32("Length");
			}
			
			set
			{
				base.SetSystemInt32("Length", value);
			}
		}
		
		virtual public string ReplacedBY
		{
			get
			{
				return base.GetSystemString("ReplacedBY");
			}
			
			set
			{
				base.SetSystemString("ReplacedBY", value);
			}
		}
		
		virtual public System.Nullable<System.Boolean> MultiCore
		{
			get
			{
				return base.GetSystemBoolean("MultiCore");
			}
			
			set
			{
				base.SetSystemBoolean("MultiCore", value);
			}
		}
		
		virtual public System.Nullable<System.Boolean> AvailableCores
		{
			get
			{
				return base.GetSystemBoolean("AvailableCores");
			}
			
			set
			{
				base.SetSystemBoolean("AvailableCores", value);
			}
		}
		
		/// <summary>
		/// The string view formats and parses this value with Convert, which follows the current
		/// culture, so the same date can render as different text on different machines.
		/// </summary>
		virtual public System.Nullable<System.DateTime> DateOriginated
		{
			get
			{
				return base.GetSystemDateTime("DateOriginated");
			}
			
			set
			{
				base.SetSystemDateTime("DateOriginated", value);
			}
		}
		
		virtual public System.Nullable<System.DateTime> DateModified
		{
			get
			{
				return base.GetSystemDateTime("DateModified");
			}
			
			set
			{
				base.SetSystemDateTime("DateModified", value);
			}
		}
		
		virtual public string ProjectRevision
		{
			get
			{
				return base.GetSystemString("ProjectRevision");
			}
			
			set
			{
				base.SetSystemString("ProjectRevision", value);
			}
		}
		
		virtual public string CreatedBy
		{
			get
			{
				return base.GetSystemString("CreatedBy");
			}
			
			set
			{
				base.SetSystemString("CreatedBy", value);
			}
		}
		
		/// <summary>
		/// Backed by the column s_ColLineage. Like SLineage, it has no esStrings counterpart and
		/// can be set through SetProperty only with a byte array.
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
		
		virtual public string User1
		{
			get
			{
				return base.GetSystemString("User1");
			}
			
			set
			{
				base.SetSystemString("User1", value);
			}
		}
		
		/// <summary>
		/// Backed by the column s_Generation.
		/// </summary>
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
		
		virtual public string User2
		{
			get
			{
				return base.GetSystemString("User2");
			}
			
			set
			{
				base.SetSystemString("User2", value);
			}
		}
		
		/// <summary>
		/// Backed by the column s_GUID.
		/// </summary>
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
		
		virtual public string User3
		{
			get
			{
				return base.GetSystemString("User3");
			}
			
			set
			{
				base.SetSystemString("User3", value);
			}
		}
		
		/// <summary>
		/// Backed by the column s_Lineage.
		/// </summary>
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
		
		virtual public string User4
		{
			get
			{
				return base.GetSystemString("User4");
			}
			
			set
			{
				base.SetSystemString("User4", value);
			}
		}
		
		virtual public string NamedPath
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
		
		virtual public string CktNo
		{
			get
			{
				return base.GetSystemString("CktNo");
			}
			
			set
			{
				base.SetSystemString("CktNo", value);
			}
		}
		
		virtual public string CktSrc
		{
			get
			{
				return base.GetSystemString("CktSrc");
			}
			
			set
			{
				base.SetSystemString("CktSrc", value);
			}
		}
		
		virtual public string CktDst
		{
			get
			{
				return base.GetSystemString("CktDst");
			}
			
			set
			{
				base.SetSystemString("CktDst", value);
			}
		}
		
		virtual public string CktID
		{
			get
			{
				return base.GetSystemString("CktID");
			}
			
			set
			{
				base.SetSystemString("CktID", value);
			}
		}
		
		/// <summary>
		/// The attribute hides this from designer property grids. The view is created on first
		/// access and reused after that, so every caller shares one view bound to this entity.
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
		/// Prepares a query to fill this entity. Its loaded DataTable is handed to OnQueryLoaded,
		/// and the query runs on this entity's own connection.
		/// </summary>
		protected void InitQuery(esTblCablesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		/// <summary>
		/// The attribute marks this callback as non-user code, so the debugger steps over it by
		/// default.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The entity is populated before the row count is checked. With two matching rows, the
			// entity has already been filled when the exception is thrown.
			bool retVal = this.PopulateEntity(table);

			// One entity holds one record. For example, a filter matching three rows gives
			// RowCount 3 and throws, while zero rows passes and returns whatever PopulateEntity
			// reported.
			if (this.RowCount > 1)
			{
				throw new Exception("esTblCables can only hold one record of data");
			}
								
			return retVal;		
		}
		

		#region esStrings
		
		/// <summary>
		/// Text view over the entity's typed properties, used by SetProperty for string input.
		/// Getters turn null into empty text. Setters turn null or empty text into null and
		/// otherwise parse the text into the column's type, so "" and null cannot be told apart
		/// once written.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esTblCables entity)
			{
				this.entity = entity;
			}
			
			/// <summary>
			/// The owning entity. Every getter and setter reads or writes through it, so it must
			/// not be null.
			/// </summary>
			private esTblCables entity;
			
			public System.String CableTypeManu
			{
				get
				{
					System.String data = entity.CableTypeManu;
					// Null becomes empty text. Passing that text back through the setter maps it
					// to null again.
					if (data == null)
						return String.Empty;
		
					return Convert.ToString(data);
				}
				
				set
				{
					// Empty text is stored as null, so setting "" clears the column rather than
					// saving an empty string.
					if (value == null || value.Length == 0)
						entity.CableTypeManu = null;
					else
						entity.CableTypeManu = Convert.ToString(value);
				}
			}
			
			public System.String CableType
			{
				get
				{
					System.String data = entity.CableType;
					if (data == null)
						return String.Empty;
		
					return Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.CableType = null;
					else
						entity.CableType = Convert.ToString(value);
				}
			}
			
			public System.String CableID
			{
				get
				{
					System.Nullable<System.Int32> data = entity.CableID;
					if (data == null)
						return String.Empty;
		
					return Convert.ToString(data);
				}
				
				// Text is parsed with Convert.ToInt32. "42" gives 42, "4.2" throws
				// FormatException, and "3000000000" throws OverflowException because it exceeds
				// Int32.MaxValue.
				set
				{
					if (value == null || value.Length == 0)
						entity.CableID = null;
					else
						entity.CableID = Convert.ToInt32(value);
				}
			}
			
			public System.String CableNoPrefix
			{
				get
				{
					System.String data = entity.CableNoPrefix;
					if (data == null)
						return String.Empty;
		
					return Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.CableNoPrefix = null;
					else
						entity.CableNoPrefix = Convert.ToString(value);
				}
			}
			
			public System.String CableNo
			{
				get
				{
					System.String data = entity.CableNo;
					if (data == null)
						return String.Empty;
		
					return Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.CableNo = null;
					else
						entity.CableNo = Convert.ToString(value);
				}
			}
			
			public System.String CableNoSuffix
			{
				get
				{
					System.String data = entity.CableNoSuffix;
					if (data == null)
						return String.Empty;
		
					return Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.CableNoSuffix = null;
					else
						entity.CableNoSuffix = Convert.ToString(value);
				}
			}
			
			public System.String SRCSys
			{
				get
				{
					System.String data = entity.SRCSys;
					if (data == null)
						return String.Empty;
		
					return Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.SRCSys = null;
					else
						entity.SRCSys = Convert.ToString(value);
				}
			}
			
			public System.String DestSys
			{
				get
				{
					System.String data = entity.DestSys;
					if (data == null)
						return String.Empty;
		
					return Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.DestSys = null;
					else
						entity.DestSys = Convert.ToString(value);
				}
			}
			
			public System.String SRCPin
			{
				get
				{
					System.String data = entity.SRCPin;
					if (data == null)
						return String.Empty;
		
					return Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.SRCPin = null;
					else
						entity.SRCPin = Convert.ToString(value);
				}
			}
			
			public System.String DestPin
			{
				get
				{
					System.String data = entity.DestPin;
					if (data == null)
						return String.Empty;
		
					return Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.DestPin = null;
					else
						entity.DestPin = Convert.ToString(value);
				}
			}
			
			public System.String SRCLoc
			{
				get
				{
					System.String data = entity.SRCLoc;
					if (data == null)
						return String.Empty;
		
					return Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.SRCLoc = null;
					else
						entity.SRCLoc = Convert.ToString(value);
				}
			}
			
			public System.String DestLoc
			{
				get
				{
					System.String data = entity.DestLoc;
					if (data == null)
						return String.Empty;
		
					return Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.DestLoc = null;
					else
						entity.DestLoc = Convert.ToString(value);
				}
			}
			
			public System.String SRCConn
			{
				get
				{
					System.String data = entity.SRCConn;
					if (data == null)
						return String.Empty;
		
					return Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.SRCConn = null;
					else
						entity.SRCConn = Convert.ToString(value);
				}
			}
			
			public System.String DestConn
			{
				get
				{
					System.String data = entity.DestConn;
					if (data == null)
						return String.Empty;
		
					return Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.DestConn = null;
					else
						entity.DestConn = Convert.ToString(value);
				}
			}
			
			public System.String INTEGRATOR
			{
				get
				{
					System.String data = entity.INTEGRATOR;
					if (data == null)
						return String.Empty;
		
					return Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.INTEGRATOR = null;
					else
						entity.INTEGRATOR = Convert.ToString(value);
				}
			}
			
			public System.String Sheet
			{
				get
				{
					System.String data = entity.Sheet;
					if (data == null)
						return String.Empty;
		
					return Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.Sheet = null;
					else
						entity.Sheet = Convert.ToString(value);
				}
			}
			
			public System.String SRCAlias
			{
				get
				{
					System.String data = entity.SRCAlias;
					if (data == null)
						return String.Empty;
		
					return Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.SRCAlias = null;
					else
						entity.SRCAlias = Convert.ToString(value);
				}
			}
			
			public System.String DSTAlias
			{
				get
				{
					System.String data = entity.DSTAlias;
					if (data == null)
						return String.Empty;
		
					return Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.DSTAlias = null;
					else
						entity.DSTAlias = Convert.ToString(value);
				}
			}
			
			public System.String Available
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.Available;
					if (data == null)
						return String.Empty;
		
					return Convert.ToString(data);
				}
				
				// Convert.ToBoolean accepts only True or False, in any letter case. For example,
				// "true" works, while "1" or "yes" throws FormatException.
				set
				{
					if (value == null || value.Length == 0)
						entity.Available = null;
					else
						entity.Available = Convert.ToBoolean(value);
				}
			}
			
			public System.String SignalType
			{
				get
				{
					System.String data = entity.SignalType;
					if (data == null)
						return String.Empty;
		
					return Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.SignalType = null;
					else
						entity.SignalType = Convert.ToString(value);
				}
			}
			
			public System.String Length
			{
				get
				{
					System.Nullable<System.Int32> data = entity.Length;
					if (data == null)
						return String.Empty;
		
					return Convert.ToString(data);
				}
				
				// Parsed as Int32 in the same way as CableID. Leading and trailing whitespace
				// around the digits is accepted.
				set
				{
					if (value == null || value.Length == 0)
						entity.Length = null;
					else
						entity.Length = Convert.ToInt32(value);
				}
			}
			
			public System.String ReplacedBY
			{
				get
				{
					System.String data = entity.ReplacedBY;
					if (data == null)
						return String.Empty;
		
					return Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ReplacedBY = null;
					else
						entity.ReplacedBY = Convert.ToString(value);
				}
			}
			
			public System.String MultiCore
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.MultiCore;
					if (data == null)
						return String.Empty;
		
					return Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.MultiCore = null;
					else
						entity.MultiCore = Convert.ToBoolean(value);
				}
			}
			
			public System.String AvailableCores
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.AvailableCores;
					if (data == null)
						return String.Empty;
		
					return Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.AvailableCores = null;
					else
						entity.AvailableCores = Convert.ToBoolean(value);
				}
			}
			
			public System.String DateOriginated
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.DateOriginated;
					if (data == null)
						return String.Empty;
		
					return Convert.ToString(data);
				}
				
				// Parsed with Convert.ToDateTime under the current culture. Text that culture
				// cannot read throws FormatException.
				set
				{
					if (value == null || value.Length == 0)
						entity.DateOriginated = null;
					else
						entity.DateOriginated = Convert.ToDateTime(value);
				}
			}
			
			public System.String DateModified
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.DateModified;
					if (data == null)
						return String.Empty;
		
					return Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.DateModified = null;
					else
						entity.DateModified = Convert.ToDateTime(value);
				}
			}
			
			public System.String ProjectRevision
			{
				get
				{
					System.String data = entity.ProjectRevision;
					if (data == null)
						return String.Empty;
		
					return Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ProjectRevision = null;
					else
						entity.ProjectRevision = Convert.ToString(value);
				}
			}
			
			public System.String CreatedBy
			{
				get
				{
					System.String data = entity.CreatedBy;
					if (data == null)
						return String.Empty;
		
					return Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.CreatedBy = null;
					else
						entity.CreatedBy = Convert.ToString(value);
				}
			}
			
			public System.String User1
			{
				get
				{
					System.String data = entity.User1;
					if (data == null)
						return String.Empty;
		
					return Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.User1 = null;
					else
						entity.User1 = Convert.ToString(value);
				}
			}
			
			public System.String SGeneration
			{
				get
				{
					System.Nullable<System.Int32> data = entity.SGeneration;
					if (data == null)
						return String.Empty;
		
					return Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.SGeneration = null;
					else
						entity.SGeneration = Convert.ToInt32(value);
				}
			}
			
			public System.String User2
			{
				get
				{
					System.String data = entity.User2;
					if (data == null)
						return String.Empty;
		
					return Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.User2 = null;
					else
						entity.User2 = Convert.ToString(value);
				}
			}
			
			public System.String SGUID
			{
				// Renders the Guid in its default hyphenated form, which the setter below parses
				// back.
				get
				{
					System.Nullable<System.Guid> data = entity.SGUID;
					if (data == null)
						return String.Empty;
		
					return Convert.ToString(data);
				}
				
				// Parsed with the Guid constructor, because Convert offers no Guid conversion.
				// Malformed text throws FormatException.
				set
				{
					if (value == null || value.Length == 0)
						entity.SGUID = null;
					else
						entity.SGUID = new Guid(value);
				}
			}
			
			public System.String User3
			{
				get
				{
					System.String data = entity.User3;
					if (data == null)
						return String.Empty;
		
					return Convert.ToString(data);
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
					if (data == null)
						return String.Empty;
		
					return Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.User4 = null;
					else
						entity.User4 = Convert.ToString(value);
				}
			}
			
			public System.String NamedPath
			{
				get
				{
					System.String data = entity.NamedPath;
					if (data == null)
						return String.Empty;
		
					return Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.NamedPath = null;
					else
						entity.NamedPath = Convert.ToString(value);
				}
			}
			
			public System.String CktNo
			{
				get
				{
					System.String data = entity.CktNo;
					if (data == null)
						return String.Empty;
		
					return Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.CktNo = null;
					else
						entity.CktNo = Convert.ToString(value);
				}
			}
			
			public System.String CktSrc
			{
				get
				{
					System.String data = entity.CktSrc;
					if (data == null)
						return String.Empty;
		
					return Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.CktSrc = null;
					else
						entity.CktSrc = Convert.ToString(value);
				}
			}
			
			public System.String CktDst
			{
				get
				{
					System.String data = entity.CktDst;
					if (data == null)
						return String.Empty;
		
					return Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.CktDst = null;
					else
						entity.CktDst = Convert.ToString(value);
				}
			}
			
			public System.String CktID
			{
				get
				{
					System.String data = entity.CktID;
					if (data == null)
						return String.Empty;
		
					return Convert.ToString(data);
				}
				
				// Only length zero counts as empty. Whitespace-only text such as "  " is stored
				// unchanged, like any other non-empty text for the plain string columns.
				set
				{
					if (value == null || value.Length == 0)
						entity.CktID = null;
					else
						entity.CktID = Convert.ToString(value);
				}
			}
			

		}
		#endregion	
		
		
	}
}
