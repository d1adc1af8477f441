/*
 * Base entity for one TblJF row. It loads a single record by its Int32 key, through either a
 * dynamic query or a stored procedure depending on the access type, and exposes each column as a
 * typed property that reads and writes the row by the column names in TblJFMetadata. Dynamic
 * loading runs through a query that InitQuery binds to this entity, so the query's result table
 * comes back through OnQueryLoaded, which rejects more than one row. For metadata columns,
 * SetProperty and the nested esStrings class give name-based and text-based access that end up in
 * the same typed property setters. Subclasses supply the concrete query by overriding
 * GetDynamicQuery.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	/// <summary>
	/// Abstract because the dynamic load path needs a subclass override of GetDynamicQuery, as
	/// TblJF provides, since this class's own version returns null.
	/// </summary>
	[Serializable]
	abstract public class esTblJF : esEntity
	{
		/// <summary>
		/// Cached text view, created on first use of str; marked NonSerialized so it is left out of
		/// serialized copies and rebuilt on demand afterward.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		/// <summary>
		/// LoadByPrimaryKeyDynamic calls Where on the result directly, so a subclass that keeps
		/// this null-returning version fails on the dynamic path; TblJF overrides it to create its
		/// query lazily and bind it with InitQuery.
		/// </summary>
		virtual protected esTblJFQuery GetDynamicQuery()
		{
			return null;
		}

		public esTblJF() : base()
		{
		}

		public esTblJF(DataRow row) : base(row)
		{		
		}

		
		
		/// <summary>
		/// Loads an entity from the database by performing a query returning a single row that matches the
		/// primary key specification.
		/// </summary>	
		/// <returns>Returns true on success, false if the pk is not found or on failure.</returns>
		virtual public bool LoadByPrimaryKey(System.Int32 jfid)
		{
			// The path follows the access type set on this entity's connection; the overload below
			// lets a caller choose the path per call instead.
			if(es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByPrimaryKeyDynamic(jfid);
			}
			else
			{
				return LoadByPrimaryKeyStoredProcedure(jfid);
			}
		}

		/// <summary>
		/// Ignores the connection's access type; any value other than DynamicSQL takes the stored
		/// procedure path.
		/// </summary>
		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int32 jfid)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(jfid);
			else
				return LoadByPrimaryKeyStoredProcedure(jfid);
		}

		private bool LoadByPrimaryKeyDynamic(System.Int32 jfid)
		{
			// In TblJF this is the entity's cached query, already bound by InitQuery so its Load
			// feeds the result back into this entity through OnQueryLoaded.
			esTblJFQuery query = this.GetDynamicQuery();
			// Builds the key filter from the query item for the JFID column, e.g. jfid 7 gives a
			// condition that the column equals 7.
			query.Where(query.Jfid == jfid);
			// If the filter somehow matched more than one row, OnQueryLoaded throws instead of
			// this returning.
			return query.Load();
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Int32 jfid)
		{
   			// The key is passed under the parameter name JFID, so the procedure named by
   			// es.spLoadByPrimaryKey has to accept a parameter of that name.
   			esParameters parms = new esParameters();
			parms.Add("JFID", jfid);		
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		/// <summary>
		/// It is not recommended that you use this method, setting properties by name is 
		/// VERY slow compared to using the Property Accessors exposed by the class.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			// Keys are applied one at a time through SetProperty, so an unknown name throws
			// partway through and leaves earlier keys already set; a non-string key fails the
			// foreach cast.
			foreach(string key in values.Keys)
			{
				SetProperty(key, values[key]);
			}
		}
		
		/// <summary>
		/// Sets a property by its name.
		/// </summary>
		/// <param name="name">Column Name</param>
		/// <param name="value">The value.</param>
		public override void SetProperty(string name, object value)
		{
			// If the user calls SetProperty before a Load or AddNew we do an AddNew automatically
			if(this.Row == null)
				this.AddNew();
			
			// Find the Column using the PropertyName
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			// Names found in the metadata go through typed setters; any other name is tried as a
			// raw column of the row's table in the else branch.
			if(col != null)
			{
				// The test compares the runtime type name, so null and strings take this path,
				// e.g. "12" for JFRows goes through str.JFRows and is parsed to 12, while null for
				// a listed name sets that property to null.
				if(value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{

						// Each case hands the text to the matching esStrings setter, which turns
						// empty text into null, parses numbers with Convert.ToInt32 and GUIDs with
						// new Guid, and throws on text that does not parse.
						case "Jfid": this.str.Jfid = (string)value; break; 
						case "JackFieldID": this.str.JackFieldID = (string)value; break; 
						case "JFSysName": this.str.JFSysName = (string)value; break; 
						case "JFSysID": this.str.JFSysID = (string)value; break; 
						case "JFRows": this.str.JFRows = (string)value; break; 
						case "JFCols": this.str.JFCols = (string)value; break; 
						case "JFLoc": this.str.JFLoc = (string)value; break; 
						case "JFEl": this.str.JFEl = (string)value; break; 
						case "JFConn": this.str.JFConn = (string)value; break; 
						case "SignalType": this.str.SignalType = (string)value; break; 
						case "RowStartLetter": this.str.RowStartLetter = (string)value; break; 
						case "ColStartNo": this.str.ColStartNo = (string)value; break; 
						case "FrontConn": this.str.FrontConn = (string)value; break; 
						case "RearConn": this.str.RearConn = (string)value; break; 
						case "Sheet": this.str.Sheet = (string)value; break; 
						case "SGeneration": this.str.SGeneration = (string)value; break; 
						case "SGUID": this.str.SGUID = (string)value; break; 
					}
				}
				else
				{
					// A non-string value is assigned only when its runtime type name matches the
					// property's type exactly; e.g. a long 5L for Jfid fails the test, and the
					// case breaks without assigning or raising an error.
					switch (name)
					{
						case "Jfid": if (value == null || value.GetType().ToString() == "System.Int32")
									this.Jfid = (System.Int32?)value;
									break;
						
						case "JackFieldID": if (value == null || value.GetType().ToString() == "System.Int32")
									this.JackFieldID = (System.Int32?)value;
									break;
						
						case "JFRows": if (value == null || value.GetType().ToString() == "System.Int32")
									this.JFRows = (System.Int32?)value;
									break;
						
						case "JFCols": if (value == null || value.GetType().ToString() == "System.Int32")
									this.JFCols = (System.Int32?)value;
									break;
						
						case "ColStartNo": if (value == null || value.GetType().ToString() == "System.Int32")
									this.ColStartNo = (System.Int32?)value;
									break;
						
						// Byte array columns have no case in the string switch above, so this
						// branch is how SetProperty assigns them.
						case "SColLineage": if (value == null || value.GetType().ToString() == "System.Byte[]")
									this.SColLineage = (System.Byte[])value;
									break;
						
						case "SGeneration": if (value == null || value.GetType().ToString() == "System.Int32")
									this.SGeneration = (System.Int32?)value;
									break;
						
						// A Guid value is assigned as is; a GUID in text form takes the string
						// path above and is parsed there.
						case "SGUID": if (value == null || value.GetType().ToString() == "System.Guid")
									this.SGUID = (System.Guid?)value;
									break;
						
						case "SLineage": if (value == null || value.GetType().ToString() == "System.Byte[]")
									this.SLineage = (System.Byte[])value;
									break;
					}
				}
			}
			else
			{
				// Covers names unknown to the metadata that still exist as columns in the row's
				// table; the value is written to the DataRow unchanged, without the typed
				// conversions above.
				if (this.Row.Table.Columns.Contains(name))
				{
					this.Row[name] = value;
				}
				else
				{
					// Reached when the name is neither a metadata property nor a column of the
					// row's table.
					throw new Exception("SetProperty Error: '" + name + "' not found");
				}
			}
		}
		
		/// <summary>
		/// Maps to TblJF.JFID
		/// </summary>
		virtual public System.Int32? Jfid
		{
			get
			{
				// The column name comes from TblJFMetadata.ColumnNames, the same constant the Jfid
				// query item in esTblJFQuery uses, so entity and query refer to one column.
				return base.GetSystemInt32(TblJFMetadata.ColumnNames.Jfid);
			}
			
			set
			{
				// SetProperty and str.Jfid both end up here, so every way of setting the key
				// writes through this one call.
				base.SetSystemInt32(TblJFMetadata.ColumnNames.Jfid, value);
			}
		}
		
		/// <summary>
		/// Maps to TblJF.JackFieldID
		/// </summary>
		virtual public System.Int32? JackFieldID
		{
			get
			{
				return base.GetSystemInt32(TblJFMetadata.ColumnNames.JackFieldID);
			}
			
			set
			{
				base.SetSystemInt32(TblJFMetadata.ColumnNames.JackFieldID, value);
			}
		}
		
		/// <summary>
		/// Maps to TblJF.JFSysName
		/// </summary>
		virtual public System.String JFSysName
		{
			get
			{
				return base.GetSystemString(TblJFMetadata.ColumnNames.JFSysName);
			}
			
			set
			{
				base.SetSystemString(TblJFMetadata.ColumnNames.JFSysName, value);
			}
		}
		
		/// <summary>
		/// Maps to TblJF.JFSysID
		/// </summary>
		virtual public System.String JFSysID
		{
			get
			{
				return base.GetSystemString(TblJFMetadata.ColumnNames.JFSysID);
			}
			
			set
			{
				base.SetSystemString(TblJFMetadata.ColumnNames.JFSysID, value);
			}
		}
		
		/// <summary>
		/// Maps to TblJF.JFRows
		/// </summary>
		virtual public System.Int32? JFRows
		{
			get
			{
				return base.GetSystemInt32(TblJFMetadata.ColumnNames.JFRows);
			}
			
			set
			{
				base.SetSystemInt32(TblJFMetadata.ColumnNames.JFRows, value);
			}
		}
		
		/// <summary>
		/// Maps to TblJF.JFCols
		/// </summary>
		virtual public System.Int32? JFCols
		{
			get
			{
				return base.GetSystemInt32(TblJFMetadata.ColumnNames.JFCols);
			}
			
			set
			{
				base.SetSystemInt32(TblJFMetadata.ColumnNames.JFCols, value);
			}
		}
		
		/// <summary>
		/// Maps to TblJF.JFLoc
		/// </summary>
		virtual public System.String JFLoc
		{
			get
			{
				return base.GetSystemString(TblJFMetadata.ColumnNames.JFLoc);
			}
			
			set
			{
				base.SetSystemString(TblJFMetadata.ColumnNames.JFLoc, value);
			}
		}
		
		/// <summary>
		/// Maps to TblJF.JFEl
		/// </summary>
		virtual public System.String JFEl
		{
			get
			{
				return base.GetSystemString(TblJFMetadata.ColumnNames.JFEl);
			}
			
			set
			{
				base.SetSystemString(TblJFMetadata.ColumnNames.JFEl, value);
			}
		}
		
		/// <summary>
		/// Maps to TblJF.JFConn
		/// </summary>
		virtual public System.String JFConn
		{
			get
			{
				return base.GetSystemString(TblJFMetadata.ColumnNames.JFConn);
			}
			
			set
			{
				base.SetSystemString(TblJFMetadata.ColumnNames.JFConn, value);
			}
		}
		
		/// <summary>
		/// Maps to TblJF.SignalType
		/// </summary>
		virtual public System.String SignalType
		{
			get
			{
				return base.GetSystemString(TblJFMetadata.ColumnNames.SignalType);
			}
			
			set
			{
				base.SetSystemString(TblJFMetadata.ColumnNames.SignalType, value);
			}
		}
		
		/// <summary>
		/// Maps to TblJF.RowStartLetter
		/// </summary>
		virtual public System.String RowStartLetter
		{
			get
			{
				return base.GetSystemString(TblJFMetadata.ColumnNames.RowStartLetter);
			}
			
			set
			{
				base.SetSystemString(TblJFMetadata.ColumnNames.RowStartLetter, value);
			}
		}
		
		/// <summary>
		/// Maps to TblJF.ColStartNo
		/// </summary>
		virtual public System.Int32? ColStartNo
		{
			get
			{
				return base.GetSystemInt32(TblJFMetadata.ColumnNames.ColStartNo);
			}
			
			set
			{
				base.SetSystemInt32(TblJFMetadata.ColumnNames.ColStartNo, value);
			}
		}
		
		/// <summary>
		/// Maps to TblJF.FrontConn
		/// </summary>
		virtual public System.String FrontConn
		{
			get
			{
				return base.GetSystemString(TblJFMetadata.ColumnNames.FrontConn);
			}
			
			set
			{
				base.SetSystemString(TblJFMetadata.ColumnNames.FrontConn, value);
			}
		}
		
		/// <summary>
		/// Maps to TblJF.RearConn
		/// </summary>
		virtual public System.String RearConn
		{
			get
			{
				return base.GetSystemString(TblJFMetadata.ColumnNames.RearConn);
			}
			
			set
			{
				base.SetSystemString(TblJFMetadata.ColumnNames.RearConn, value);
			}
		}
		
		/// <summary>
		/// Maps to TblJF.SHEET
		/// </summary>
		virtual public System.String Sheet
		{
			get
			{
				return base.GetSystemString(TblJFMetadata.ColumnNames.Sheet);
			}
			
			set
			{
				base.SetSystemString(TblJFMetadata.ColumnNames.Sheet, value);
			}
		}
		
		/// <summary>
		/// Maps to TblJF.s_ColLineage
		/// </summary>
		virtual public System.Byte[] SColLineage
		{
			// This column has no counterpart in esStrings, so by name it can only be set with a
			// byte[] value.
			get
			{
				return base.GetSystemByteArray(TblJFMetadata.ColumnNames.SColLineage);
			}
			
			set
			{
				base.SetSystemByteArray(TblJFMetadata.ColumnNames.SColLineage, value);
			}
		}
		
		/// <summary>
		/// Maps to TblJF.s_Generation
		/// </summary>
		virtual public System.Int32? SGeneration
		{
			get
			{
				return base.GetSystemInt32(TblJFMetadata.ColumnNames.SGeneration);
			}
			
			set
			{
				base.SetSystemInt32(TblJFMetadata.ColumnNames.SGeneration, value);
			}
		}
		
		/// <summary>
		/// Maps to TblJF.s_GUID
		/// </summary>
		virtual public System.Guid? SGUID
		{
			// Its text form in esStrings parses with new Guid, so this property is what both the
			// typed and text paths write.
			get
			{
				return base.GetSystemGuid(TblJFMetadata.ColumnNames.SGUID);
			}
			
			set
			{
				base.SetSystemGuid(TblJFMetadata.ColumnNames.SGUID, value);
			}
		}
		
		/// <summary>
		/// Maps to TblJF.s_Lineage
		/// </summary>
		virtual public System.Byte[] SLineage
		{
			get
			{
				return base.GetSystemByteArray(TblJFMetadata.ColumnNames.SLineage);
			}
			
			set
			{
				base.SetSystemByteArray(TblJFMetadata.ColumnNames.SLineage, value);
			}
		}
		
		/// <summary>
		/// Text view used by SetProperty for null and string input; created lazily and kept for the
		/// life of this entity instance.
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
		/// Binds a query to this entity: the load delegate routes the query's result table into
		/// PopulateEntity through OnQueryLoaded, and the query takes this entity's connection.
		/// TblJF calls this whenever it creates or receives a query, before any Load.
		/// </summary>
		protected void InitQuery(esTblJFQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// PopulateEntity runs first, so on a multi-row result the rows are already in the
			// entity when the exception below is raised.
			bool retVal = this.PopulateEntity(table);

			// One entity holds one record; e.g. a filter on JFCols that matches three rows gives
			// RowCount 3 and throws, so multi-row queries belong on TblJFCollection.
			if (this.RowCount > 1)
			{
				throw new Exception("esTblJF can only hold one record of data");
			}

			return retVal;
		}
			
		#region String Properties
		
		/// <summary>
		/// Text facade over the entity's typed properties: getters show null as an empty string and
		/// other values through ToString, and setters turn null or empty text into null and convert
		/// anything else to the column type.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esTblJF entity)
			{
				this.entity = entity;
			}
			
			/// <summary>
			/// E.g. Jfid 42 reads as "42" and a null Jfid as empty text; setting "42" stores 42 and
			/// "" stores null, while text like "4x" or a number beyond the Int32 range throws from
			/// Convert.ToInt32.
			/// </summary>
			public System.String Jfid
			{
				get
				{
					System.Int32? data = entity.Jfid;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Jfid = null;
					else
						entity.Jfid = Convert.ToInt32(value);
				}
			}
		
			public System.String JackFieldID
			{
				get
				{
					System.Int32? data = entity.JackFieldID;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.JackFieldID = null;
					else
						entity.JackFieldID = Convert.ToInt32(value);
				}
			}
		
			/// <summary>
			/// For string columns the setter also maps empty text to null, so this view can never
			/// store an empty string.
			/// </summary>
			public System.String JFSysName
			{
				get
				{
					System.String data = entity.JFSysName;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.JFSysName = null;
					else
						entity.JFSysName = Convert.ToString(value);
				}
			}
		
			public System.String JFSysID
			{
				get
				{
					System.String data = entity.JFSysID;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.JFSysID = null;
					else
						entity.JFSysID = Convert.ToString(value);
				}
			}
		
			public System.String JFRows
			{
				get
				{
					System.Int32? data = entity.JFRows;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.JFRows = null;
					else
						entity.JFRows = Convert.ToInt32(value);
				}
			}
		
			public System.String JFCols
			{
				get
				{
					System.Int32? data = entity.JFCols;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.JFCols = null;
					else
						entity.JFCols = Convert.ToInt32(value);
				}
			}
		
			public System.String JFLoc
			{
				get
				{
					System.String data = entity.JFLoc;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.JFLoc = null;
					else
						entity.JFLoc = Convert.ToString(value);
				}
			}
		
			public System.String JFEl
			{
				get
				{
					System.String data = entity.JFEl;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.JFEl = null;
					else
						entity.JFEl = Convert.ToString(value);
				}
			}
		
			public System.String JFConn
			{
				get
				{
					System.String data = entity.JFConn;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.JFConn = null;
					else
						entity.JFConn = Convert.ToString(value);
				}
			}
		
			public System.String SignalType
			{
				get
				{
					System.String data = entity.SignalType;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.SignalType = null;
					else
						entity.SignalType = Convert.ToString(value);
				}
			}
		
			public System.String RowStartLetter
			{
				get
				{
					System.String data = entity.RowStartLetter;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.RowStartLetter = null;
					else
						entity.RowStartLetter = Convert.ToString(value);
				}
			}
		
			public System.String ColStartNo
			{
				get
				{
					System.Int32? data = entity.ColStartNo;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ColStartNo = null;
					else
						entity.ColStartNo = Convert.ToInt32(value);
				}
			}
		
			public System.String FrontConn
			{
				get
				{
					System.String data = entity.FrontConn;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.FrontConn = null;
					else
						entity.FrontConn = Convert.ToString(value);
				}
			}
		
			public System.String RearConn
			{
				get
				{
					System.String data = entity.RearConn;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.RearConn = null;
					else
						entity.RearConn = Convert.ToString(value);
				}
			}
		
			public System.String Sheet
			{
				get
				{
					System.String data = entity.Sheet;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Sheet = null;
					else
						entity.Sheet = Convert.ToString(value);
				}
			}
		
			public System.String SGeneration
			{
				get
				{
					System.Int32? data = entity.SGeneration;
					return data == null ? System.String.Empty : data.ToString();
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
			/// Reads in the default Guid text format; the setter parses with new Guid, which throws
			/// on text that is not a valid GUID.
			/// </summary>
			public System.String SGUID
			{
				get
				{
					System.Guid? data = entity.SGUID;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.SGUID = null;
					else
						entity.SGUID = new Guid(value);
				}
			}
			

			/// <summary>
			/// The entity this view reads and writes; set once in the constructor.
			/// </summary>
			private esTblJF entity;
		}
		#endregion
		
	}
}
