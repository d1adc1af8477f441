/*
 * Holds one row of cable data and exposes each column as a typed property that reads and writes
 * through the base entity's row accessors. Loading by key uses either a dynamic query from the
 * subclass's GetDynamicQuery or a stored procedure, chosen from the connection's access type or
 * from an explicit argument. InitQuery points a query's load callback at OnQueryLoaded and shares
 * this entity's connection, so a loaded table fills this entity and a result of more than one row
 * is rejected. The nested esStrings view converts every column except the two byte-array ones to
 * and from text. SetProperty uses that view for string or null input and assigns typed input
 * directly.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	public abstract class esTblChildCables : esEntity
	{
		/// <summary>
		/// Returns null here, so the dynamic key load depends on a subclass overriding this,
		/// because LoadByPrimaryKeyDynamic calls Where on the result.
		/// </summary>
		protected virtual esTblChildCablesQuery GetDynamicQuery()
		{
			return null;
		}

		public esTblChildCables()
		{
		}
		
		/// <summary>
		/// Wraps an existing DataRow instead of creating or loading one.
		/// </summary>
		public esTblChildCables(DataRow row) : base(row) {}
		
		public virtual bool LoadByPrimaryKey(int cableID)		
		{
			// The access type of this entity's connection decides the path: DynamicSQL builds a
			// filtered query, and any other value calls the stored procedure.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(cableID);
			else
				return LoadByPrimaryKeyStoredProcedure(cableID);
		}

		/// <summary>
		/// Makes the same choice, except that the caller's access type replaces the connection
		/// setting.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, int cableID)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(cableID);
			else
				return LoadByPrimaryKeyStoredProcedure(cableID);
		}

		private bool LoadByPrimaryKeyDynamic(int cableID)
		{
			// The query comes from GetDynamicQuery already wired through InitQuery, so Load hands
			// the result table to OnQueryLoaded, which fills this entity; for example, cableID 7
			// filters on CableID = 7.
			esTblChildCablesQuery query = this.GetDynamicQuery();
			query.Where(query.CableID == cableID);
			return query.Load();
		}

		private bool LoadByPrimaryKeyStoredProcedure(int cableID)
		{
			esParameters parms = new esParameters();
			// The parameter is named CableID with no prefix, and the procedure name comes from
			// this entity's es.spLoadByPrimaryKey setting.
			parms.Add("CableID",cableID);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#region SetProperties Methods
		
		public override void SetProperties(IDictionary values)
		{
			// Each pair goes through SetProperty in the dictionary's order, so an unknown name
			// throws partway through and the pairs before it stay applied.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		public override void SetProperty(string name, object value)
		{
			// A blank entity first gets a new row, so there is somewhere to write the value.
			if (this.Row == null) this.AddNew();
			
			// The name is matched against metadata property names first and is tried as a raw
			// DataTable column only when that lookup fails.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// The test compares the full runtime type name, so null and strings take the text
				// path, where the esStrings setters parse them: "42" for CableID becomes 42, and
				// "" or null becomes null.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						// A name with no case in this switch, including SColLineage and SLineage,
						// leaves the row unchanged.
						case "CableTypeManu": this.str.CableTypeManu = (string)value; break; 							
						case "CableType": this.str.CableType = (string)value; break; 							
						case "CableID": this.str.CableID = (string)value; break; 							
						case "ParentNO": this.str.ParentNO = (string)value; break; 							
						case "CableNo": this.str.CableNo = (string)value; break; 							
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
						case "SGeneration": this.str.SGeneration = (string)value; break; 							
						case "SGUID": this.str.SGUID = (string)value; break; 
					}
				}
				else
				{
					// Non-string input is stored only when its runtime type matches the column
					// exactly. An Int32 for CableID is stored, but a long for CableID or an int
					// for Sheet reaches default and is dropped without an error.
					switch (name)
					{
						case "CableID": if (value == null || value.GetType().ToString() == "System.Int32")
									this.CableID = (System.Nullable<System.Int32>)value;
								break;
						case "ParentNO": if (value == null || value.GetType().ToString() == "System.Int32")
									this.ParentNO = (System.Nullable<System.Int32>)value;
								break;
						case "Available": if (value == null || value.GetType().ToString() == "System.Boolean")
									this.Available = (System.Nullable<System.Boolean>)value;
								break;
						case "SGeneration": if (value == null || value.GetType().ToString() == "System.Int32")
									this.SGeneration = (System.Nullable<System.Int32>)value;
								break;
						case "SGUID": if (value == null || value.GetType().ToString() == "System.Guid")
									this.SGUID = (System.Nullable<System.Guid>)value;
								break;
						// The byte-array columns can be set here only by passing a byte[].
						case "SColLineage": if (value == null || value.GetType().ToString() == "System.Byte[]")
								this.SColLineage = (System.Byte[])value;
							break;
						case "SLineage": if (value == null || value.GetType().ToString() == "System.Byte[]")
									this.SLineage = (System.Byte[])value;
								break;
						
						default:
							break;
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// The metadata does not know this name but the row's table does, so the value is
				// written raw with no type check.
				this.Row[name] = value;
			}
			else
			{
				// Neither the metadata nor the row's table knows the name.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion
		

			
		/// <summary>
		/// Maps to TblChildCables.CableTypeManu
		/// </summary>
		virtual public System.String CableTypeManu
		{
			get
			{
				// Every property below reads and writes the row column named in
				// TblChildCablesMetadata.ColumnNames, so that constant, not the property name,
				// decides which column is used.
				return base.GetSystemString(TblChildCablesMetadata.ColumnNames.CableTypeManu);
			}
			
			set
			{
				base.SetSystemString(TblChildCablesMetadata.ColumnNames.CableTypeManu, value);
			}
		}
		
		/// <summary>
		/// Maps to TblChildCables.CableType
		/// </summary>
		virtual public System.String CableType
		{
			get
			{
				return base.GetSystemString(TblChildCablesMetadata.ColumnNames.CableType);
			}
			
			set
			{
				base.SetSystemString(TblChildCablesMetadata.ColumnNames.CableType, value);
			}
		}
		
		/// <summary>
		/// Maps to TblChildCables.CableID
		/// </summary>
		virtual public System.Int32? CableID
		{
			get
			{
				// CableID is the value that both LoadByPrimaryKey paths filter on.
				return base.GetSystemInt32(TblChildCablesMetadata.ColumnNames.CableID);
			}
			
			set
			{
				base.SetSystemInt32(TblChildCablesMetadata.ColumnNames.CableID, value);
			}
		}
		
		/// <summary>
		/// Maps to TblChildCables.ParentNO
		/// </summary>
		virtual public System.Int32? ParentNO
		{
			get
			{
				return base.GetSystemInt32(TblChildCablesMetadata.ColumnNames.ParentNO);
			}
			
			set
			{
				base.SetSystemInt32(TblChildCablesMetadata.ColumnNames.ParentNO, value);
			}
		}
		
		/// <summary>
		/// Maps to TblChildCables.CableNo
		/// </summary>
		virtual public System.String CableNo
		{
			get
			{
				return base.GetSystemString(TblChildCablesMetadata.ColumnNames.CableNo);
			}
			
			set
			{
				base.SetSystemString(TblChildCablesMetadata.ColumnNames.CableNo, value);
			}
		}
		
		/// <summary>
		/// Maps to TblChildCables.SRCSys
		/// </summary>
		virtual public System.String SRCSys
		{
			get
			{
				return base.GetSystemString(TblChildCablesMetadata.ColumnNames.SRCSys);
			}
			
			set
			{
				base.SetSystemString(TblChildCablesMetadata.ColumnNames.SRCSys, value);
			}
		}
		
		/// <summary>
		/// Maps to TblChildCables.DestSys
		/// </summary>
		virtual public System.String DestSys
		{
			get
			{
				return base.GetSystemString(TblChildCablesMetadata.ColumnNames.DestSys);
			}
			
			set
			{
				base.SetSystemString(TblChildCablesMetadata.ColumnNames.DestSys, value);
			}
		}
		
		/// <summary>
		/// Maps to TblChildCables.SRCPin
		/// </summary>
		virtual public System.String SRCPin
		{
			get
			{
				return base.GetSystemString(TblChildCablesMetadata.ColumnNames.SRCPin);
			}
			
			set
			{
				base.SetSystemString(TblChildCablesMetadata.ColumnNames.SRCPin, value);
			}
		}
		
		/// <summary>
		/// Maps to TblChildCables.DestPin
		/// </summary>
		virtual public System.String DestPin
		{
			get
			{
				return base.GetSystemString(TblChildCablesMetadata.ColumnNames.DestPin);
			}
			
			set
			{
				base.SetSystemString(TblChildCablesMetadata.ColumnNames.DestPin, value);
			}
		}
		
		/// <summary>
		/// Maps to TblChildCables.SRCLoc
		/// </summary>
		virtual public System.String SRCLoc
		{
			get
			{
				return base.GetSystemString(TblChildCablesMetadata.ColumnNames.SRCLoc);
			}
			
			set
			{
				base.SetSystemString(TblChildCablesMetadata.ColumnNames.SRCLoc, value);
			}
		}
		
		/// <summary>
		/// Maps to TblChildCables.DestLoc
		/// </summary>
		virtual public System.String DestLoc
		{
			get
			{
				return base.GetSystemString(TblChildCablesMetadata.ColumnNames.DestLoc);
			}
			
			set
			{
				base.SetSystemString(TblChildCablesMetadata.ColumnNames.DestLoc, value);
			}
		}
		
		/// <summary>
		/// Maps to TblChildCables.SRCConn
		/// </summary>
		virtual public System.String SRCConn
		{
			get
			{
				return base.GetSystemString(TblChildCablesMetadata.ColumnNames.SRCConn);
			}
			
			set
			{
				base.SetSystemString(TblChildCablesMetadata.ColumnNames.SRCConn, value);
			}
		}
		
		/// <summary>
		/// Maps to TblChildCables.DestConn
		/// </summary>
		virtual public System.String DestConn
		{
			get
			{
				return base.GetSystemString(TblChildCablesMetadata.ColumnNames.DestConn);
			}
			
			set
			{
				base.SetSystemString(TblChildCablesMetadata.ColumnNames.DestConn, value);
			}
		}
		
		/// <summary>
		/// Maps to TblChildCables.iNTEGRATOR
		/// </summary>
		virtual public System.String INTEGRATOR
		{
			get
			{
				return base.GetSystemString(TblChildCablesMetadata.ColumnNames.INTEGRATOR);
			}
			
			set
			{
				base.SetSystemString(TblChildCablesMetadata.ColumnNames.INTEGRATOR, value);
			}
		}
		
		/// <summary>
		/// Maps to TblChildCables.SHEET
		/// </summary>
		virtual public System.String Sheet
		{
			get
			{
				return base.GetSystemString(TblChildCablesMetadata.ColumnNames.Sheet);
			}
			
			set
			{
				base.SetSystemString(TblChildCablesMetadata.ColumnNames.Sheet, value);
			}
		}
		
		/// <summary>
		/// Maps to TblChildCables.SRCAlias
		/// </summary>
		virtual public System.String SRCAlias
		{
			get
			{
				return base.GetSystemString(TblChildCablesMetadata.ColumnNames.SRCAlias);
			}
			
			set
			{
				base.SetSystemString(TblChildCablesMetadata.ColumnNames.SRCAlias, value);
			}
		}
		
		/// <summary>
		/// Maps to TblChildCables.DSTAlias
		/// </summary>
		virtual public System.String DSTAlias
		{
			get
			{
				return base.GetSystemString(TblChildCablesMetadata.ColumnNames.DSTAlias);
			}
			
			set
			{
				base.SetSystemString(TblChildCablesMetadata.ColumnNames.DSTAlias, value);
			}
		}
		
		/// <summary>
		/// Maps to TblChildCables.Available
		/// </summary>
		virtual public System.Boolean? Available
		{
			get
			{
				return base.GetSystemBoolean(TblChildCablesMetadata.ColumnNames.Available);
			}
			
			set
			{
				base.SetSystemBoolean(TblChildCablesMetadata.ColumnNames.Available, value);
			}
		}
		
		/// <summary>
		/// Maps to TblChildCables.SignalType
		/// </summary>
		virtual public System.String SignalType
		{
			get
			{
				return base.GetSystemString(TblChildCablesMetadata.ColumnNames.SignalType);
			}
			
			set
			{
				base.SetSystemString(TblChildCablesMetadata.ColumnNames.SignalType, value);
			}
		}
		
		/// <summary>
		/// Maps to TblChildCables.Length
		/// </summary>
		virtual public System.String Length
		{
			get
			{
				// Length is a text column, so no numeric check applies to it here or in its
				// esStrings counterpart.
				return base.GetSystemString(TblChildCablesMetadata.ColumnNames.Length);
			}
			
			set
			{
				base.SetSystemString(TblChildCablesMetadata.ColumnNames.Length, value);
			}
		}
		
		/// <summary>
		/// Maps to TblChildCables.ReplacedBY
		/// </summary>
		virtual public System.String ReplacedBY
		{
			get
			{
				return base.GetSystemString(TblChildCablesMetadata.ColumnNames.ReplacedBY);
			}
			
			set
			{
				base.SetSystemString(TblChildCablesMetadata.ColumnNames.ReplacedBY, value);
			}
		}
		
		/// <summary>
		/// Maps to TblChildCables.s_ColLineage
		/// </summary>
		virtual public System.Byte[] SColLineage
		{
			get
			{
				// SColLineage and SLineage have no esStrings counterpart and can only be set with
				// a byte array.
				return base.GetSystemByteArray(TblChildCablesMetadata.ColumnNames.SColLineage);
			}
			
			set
			{
				base.SetSystemByteArray(TblChildCablesMetadata.ColumnNames.SColLineage, value);
			}
		}
		
		/// <summary>
		/// Maps to TblChildCables.s_Generation
		/// </summary>
		virtual public System.Int32? SGeneration
		{
			get
			{
				return base.GetSystemInt32(TblChildCablesMetadata.ColumnNames.SGeneration);
			}
			
			set
			{
				base.SetSystemInt32(TblChildCablesMetadata.ColumnNames.SGeneration, value);
			}
		}
		
		/// <summary>
		/// Maps to TblChildCables.s_GUID
		/// </summary>
		virtual public System.Guid? SGUID
		{
			get
			{
				return base.GetSystemGuid(TblChildCablesMetadata.ColumnNames.SGUID);
			}
			
			set
			{
				base.SetSystemGuid(TblChildCablesMetadata.ColumnNames.SGUID, value);
			}
		}
		
		/// <summary>
		/// Maps to TblChildCables.s_Lineage
		/// </summary>
		virtual public System.Byte[] SLineage
		{
			get
			{
				return base.GetSystemByteArray(TblChildCablesMetadata.ColumnNames.SLineage);
			}
			
			set
			{
				base.SetSystemByteArray(TblChildCablesMetadata.ColumnNames.SLineage, value);
			}
		}

		#region String Properties
		
		/// <summary>
		/// The view is created on first use and then cached. It holds only a reference to this
		/// entity, so reads through it reflect the current row.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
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
		/// The field is not serialized, so after deserialization it is null and str rebuilds the
		/// view on the next access.
		/// </summary>
		[System.NonSerialized]
		private esStrings esstrings = null;

		/// <summary>
		/// Gives a text view over the entity. Getters turn null into an empty string and format
		/// values with Convert.ToString. Setters turn null or empty input into null and parse
		/// anything else into the column's type.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esTblChildCables entity)
			{
				this.entity = entity;
			}
			
			public System.String CableTypeManu
			{
				get
				{
				
					System.String data = entity.CableTypeManu;
					// Convert.ToString returns a string argument as it is, so this null check is
					// what maps a missing value to "".
					return (data == null) ? String.Empty : System.Convert.ToString(data);
					
				}
				
				set
				{
				
					if (value == null || value.Length == 0)
						entity.CableTypeManu = null;
					else				
						entity.CableTypeManu = System.Convert.ToString(value);
				}
			}
			
			public System.String CableType
			{
				get
				{
				
					System.String data = entity.CableType;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
					
				}
				
				set
				{
				
					if (value == null || value.Length == 0)
						entity.CableType = null;
					else				
						entity.CableType = System.Convert.ToString(value);
				}
			}
			
			public System.String CableID
			{
				get
				{
				
					System.Int32? data = entity.CableID;
					// The boxed number is formatted with the current culture; for example, 1234
					// gives "1234" and null gives "".
					return (data == null) ? String.Empty : System.Convert.ToString(data);
					
				}
				
				set
				{
				
					// Convert.ToInt32 throws FormatException for text such as "abc" or "4.5" and
					// OverflowException for values outside the Int32 range. Text made only of
					// spaces is not treated as empty, so it also throws.
					if (value == null || value.Length == 0)
						entity.CableID = null;
					else				
						entity.CableID = Convert.ToInt32(value);
				}
			}
			
			public System.String ParentNO
			{
				get
				{
				
					System.Int32? data = entity.ParentNO;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
					
				}
				
				set
				{
				
					// ParentNO is parsed with the same rules as CableID.
					if (value == null || value.Length == 0)
						entity.ParentNO = null;
					else				
						entity.ParentNO = Convert.ToInt32(value);
				}
			}
			
			public System.String CableNo
			{
				get
				{
				
					System.String data = entity.CableNo;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
					
				}
				
				set
				{
				
					if (value == null || value.Length == 0)
						entity.CableNo = null;
					else				
						entity.CableNo = System.Convert.ToString(value);
				}
			}
			
			public System.String SRCSys
			{
				get
				{
				
					System.String data = entity.SRCSys;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
					
				}
				
				set
				{
				
					if (value == null || value.Length == 0)
						entity.SRCSys = null;
					else				
						entity.SRCSys = System.Convert.ToString(value);
				}
			}
			
			public System.String DestSys
			{
				get
				{
				
					System.String data = entity.DestSys;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
					
				}
				
				set
				{
				
					if (value == null || value.Length == 0)
						entity.DestSys = null;
					else				
						entity.DestSys = System.Convert.ToString(value);
				}
			}
			
			public System.String SRCPin
			{
				get
				{
				
					System.String data = entity.SRCPin;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
					
				}
				
				set
				{
				
					if (value == null || value.Length == 0)
						entity.SRCPin = null;
					else				
						entity.SRCPin = System.Convert.ToString(value);
				}
			}
			
			public System.String DestPin
			{
				get
				{
				
					System.String data = entity.DestPin;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
					
				}
				
				set
				{
				
					if (value == null || value.Length == 0)
						entity.DestPin = null;
					else				
						entity.DestPin = System.Convert.ToString(value);
				}
			}
			
			public System.String SRCLoc
			{
				get
				{
				
					System.String data = entity.SRCLoc;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
					
				}
				
				set
				{
				
					if (value == null || value.Length == 0)
						entity.SRCLoc = null;
					else				
						entity.SRCLoc = System.Convert.ToString(value);
				}
			}
			
			public System.String DestLoc
			{
				get
				{
				
					System.String data = entity.DestLoc;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
					
				}
				
				set
				{
				
					if (value == null || value.Length == 0)
						entity.DestLoc = null;
					else				
						entity.DestLoc = System.Convert.ToString(value);
				}
			}
			
			public System.String SRCConn
			{
				get
				{
				
					System.String data = entity.SRCConn;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
					
				}
				
				set
				{
				
					if (value == null || value.Length == 0)
						entity.SRCConn = null;
					else				
						entity.SRCConn = System.Convert.ToString(value);
				}
			}
			
			public System.String DestConn
			{
				get
				{
				
					System.String data = entity.DestConn;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
					
				}
				
				set
				{
				
					if (value == null || value.Length == 0)
						entity.DestConn = null;
					else				
						entity.DestConn = System.Convert.ToString(value);
				}
			}
			
			public System.String INTEGRATOR
			{
				get
				{
				
					System.String data = entity.INTEGRATOR;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
					
				}
				
				set
				{
				
					if (value == null || value.Length == 0)
						entity.INTEGRATOR = null;
					else				
						entity.INTEGRATOR = System.Convert.ToString(value);
				}
			}
			
			public System.String Sheet
			{
				get
				{
				
					System.String data = entity.Sheet;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
					
				}
				
				set
				{
				
					if (value == null || value.Length == 0)
						entity.Sheet = null;
					else				
						entity.Sheet = System.Convert.ToString(value);
				}
			}
			
			public System.String SRCAlias
			{
				get
				{
				
					System.String data = entity.SRCAlias;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
					
				}
				
				set
				{
				
					if (value == null || value.Length == 0)
						entity.SRCAlias = null;
					else				
						entity.SRCAlias = System.Convert.ToString(value);
				}
			}
			
			public System.String DSTAlias
			{
				get
				{
				
					System.String data = entity.DSTAlias;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
					
				}
				
				set
				{
				
					if (value == null || value.Length == 0)
						entity.DSTAlias = null;
					else				
						entity.DSTAlias = System.Convert.ToString(value);
				}
			}
			
			public System.String Available
			{
				get
				{
				
					System.Boolean? data = entity.Available;
					// Gives "True" or "False", or "" when the column is null.
					return (data == null) ? String.Empty : System.Convert.ToString(data);
					
				}
				
				set
				{
				
					// Convert.ToBoolean accepts "true" or "false" in any letter case, with
					// surrounding whitespace, and throws FormatException for "1" or "yes".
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
					return (data == null) ? String.Empty : System.Convert.ToString(data);
					
				}
				
				set
				{
				
					if (value == null || value.Length == 0)
						entity.SignalType = null;
					else				
						entity.SignalType = System.Convert.ToString(value);
				}
			}
			
			public System.String Length
			{
				get
				{
				
					System.String data = entity.Length;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
					
				}
				
				set
				{
				
					// value.Length here is the length of the incoming string, not the entity's
					// Length column.
					if (value == null || value.Length == 0)
						entity.Length = null;
					else				
						entity.Length = System.Convert.ToString(value);
				}
			}
			
			public System.String ReplacedBY
			{
				get
				{
				
					System.String data = entity.ReplacedBY;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
					
				}
				
				set
				{
				
					if (value == null || value.Length == 0)
						entity.ReplacedBY = null;
					else				
						entity.ReplacedBY = System.Convert.ToString(value);
				}
			}
			
			public System.String SGeneration
			{
				get
				{
				
					System.Int32? data = entity.SGeneration;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
					
				}
				
				set
				{
				
					// SGeneration is parsed with the same Int32 rules as CableID.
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
				
					System.Guid? data = entity.SGUID;
					// A Guid is formatted in its default form of 32 hex digits with hyphens.
					return (data == null) ? String.Empty : System.Convert.ToString(data);
					
				}
				
				set
				{
				
					// new Guid accepts the standard hex layouts, with or without hyphens or
					// braces, and throws FormatException for anything else.
					if (value == null || value.Length == 0)
						entity.SGUID = null;
					else				
						entity.SGUID = new Guid(value);
				}
			}

			/// <summary>
			/// The entity that every property of this view reads and writes through.
			/// </summary>
			private esTblChildCables entity;
		}
		#endregion

		protected void InitQuery(esTblChildCablesQuery query)
		{
			// This must run before a query loads: the callback sends the loaded table back to this
			// entity, and the query uses the same connection as the entity.
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}

		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The row count is checked after populating, so a result of two or more rows throws,
			// while zero or one row returns PopulateEntity's flag.
			bool retVal = this.PopulateEntity(table);
			
			if (this.RowCount > 1)
			{
				throw new Exception("esTblChildCables can only hold one record of data");
			}
			
			return retVal;
		}

	}
}
