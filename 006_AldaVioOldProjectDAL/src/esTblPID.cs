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
	/// Abstract entity for one tblPID row. A subclass must supply a real dynamic query.
	/// </summary>
	[Serializable]
	abstract public class esTblPID : EntitySpaces.Core.esEntity
	{
		#region GetDynamicQuery

		virtual protected esTblPIDQuery GetDynamicQuery()
		{
			return null;
		}
		
		#endregion

		#region Constructors

		public esTblPID()
		{
		}

		public esTblPID(DataRow row)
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
 		/// <param name="pid">A <see cref="System.Int32"/> type.</param>
		/// <returns>If a row is found it will return true, false otherwise.</returns>
		virtual public bool LoadByPrimaryKey(System.Int32 pid)
		{
			// Only DynamicSQL uses the dynamic path. Every other access type, including the
			// default, runs the stored procedure, which is the opposite of esTblNamedPaths.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(pid);
			else
				return LoadByPrimaryKeyStoredProcedure(pid);
		}
		
		/// <summary>
 		/// Loads a single row from the database using it's Primary Key. If a row is found
 		/// then this object is populated with that row.
		/// </summary>
 		/// <param name="sqlAccessType">An override to the execution context.</param>
 		/// <param name="pid">A <see cref="System.Int32"/> type.</param>
		/// <returns>If a row is found it will return true, false otherwise.</returns>
		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int32 pid)
		{
			// The explicit override follows the same rule: anything other than DynamicSQL means
			// stored procedure.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(pid);
			else
				return LoadByPrimaryKeyStoredProcedure(pid);
		}

        private bool LoadByPrimaryKeyDynamic(System.Int32 pid)
		{
            esTblPIDQuery query = this.GetDynamicQuery();
            query.Where(query.Pid == pid);
			return query.Load();
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Int32 pid)
		{			
			esParameters parms = new esParameters();
			// The parameter name "PID" has to match the stored procedure's parameter.
			parms.Add("PID",pid);
			
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#endregion

		#endregion
		
		#region Properties

		/// <summary>
		/// Maps to tblPID.SRCSheet
		/// </summary>
		virtual public System.String SRCSheet
		{
			get
			{
				// The column names are literals here, not metadata constants, so a rename must
				// touch every getter and setter.
				return base.GetSystemString("SRCSheet");
			}
			
			set
			{
				base.SetSystemString("SRCSheet", value);
			}
		}
		
		
		/// <summary>
		/// Maps to tblPID.DSTSheet
		/// </summary>
		virtual public System.String DSTSheet
		{
			get
			{
				return base.GetSystemString("DSTSheet");
			}
			
			set
			{
				base.SetSystemString("DSTSheet", value);
			}
		}
		
		/// <summary>
		/// Maps to tblPID.PID
		/// </summary>
		virtual public System.Int32? Pid
		{
			get
			{
				return base.GetSystemInt32("PID");
			}
			
			set
			{
				base.SetSystemInt32("PID", value);
			}
		}
		
		
		/// <summary>
		/// Maps to tblPID.SRCHandle
		/// </summary>
		virtual public System.String SRCHandle
		{
			get
			{
				return base.GetSystemString("SRCHandle");
			}
			
			set
			{
				base.SetSystemString("SRCHandle", value);
			}
		}
		
		
		/// <summary>
		/// Maps to tblPID.DSTHandle
		/// </summary>
		virtual public System.String DSTHandle
		{
			get
			{
				return base.GetSystemString("DSTHandle");
			}
			
			set
			{
				base.SetSystemString("DSTHandle", value);
			}
		}
		
			
		/// <summary>
		/// Maps to tblPID.s_ColLineage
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
		
			
		/// <summary>
		/// Maps to tblPID.s_Generation
		/// </summary>
		virtual public System.Int32? SGeneration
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
		
			
		/// <summary>
		/// Maps to tblPID.s_GUID
		/// </summary>
		virtual public System.Guid? SGUID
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
		
			
		/// <summary>
		/// Maps to tblPID.s_Lineage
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
			// Creates a row on first use, so setting a property on a new entity starts a record.
			if (this.Row == null) this.AddNew();
			
			// Matches on property name, so "Pid" is found and "PID" falls to the raw-row check.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// String and null values go through str. Empty or null stores null, and numeric
				// text is parsed, with bad input throwing.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						
						case "SRCSheet": 			this.str.SRCSheet = (System.String)value; break;
						
						case "DSTSheet": 			this.str.DSTSheet = (System.String)value; break;
						
						// For example, "42" sets Pid to 42, and "" clears it to null.
						case "Pid": 			this.str.Pid = (System.String)value; break;
						
						case "SRCHandle": 			this.str.SRCHandle = (System.String)value; break;
						
						case "DSTHandle": 			this.str.DSTHandle = (System.String)value; break;

						case "SGeneration": 			this.str.SGeneration = (System.String)value; break;
						
						case "SGUID": 			this.str.SGUID = (System.String)value; break;
					}
				}
				else
				{
					switch (name)
					{

						case "Pid":
							// Only an exact Int32 is applied. Other numeric types are silently
							// ignored.
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.Pid = (System.Int32?)value;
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
				// Names that match neither a property nor a column are rejected.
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
				// Lazily created and NonSerialized, so it is rebuilt after deserialization.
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
			public esStrings(esTblPID entity)
			{
				this.entity = entity;
			}
			
			#region SRCSheet
			
			/// <summary>
			/// Maps to tblPID.SRCSheet
			/// </summary>
			public System.String SRCSheet
			{
				get
				{
					System.String data = entity.SRCSheet;
					// Null reads back as an empty string.
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 			
						this.entity.SRCSheet = null;
					else
					{
						this.entity.SRCSheet = System.Convert.ToString(value);
					}
				}
			}
			
			#endregion
			
			#region DSTSheet
			
			/// <summary>
			/// Maps to tblPID.DSTSheet
			/// </summary>
			public System.String DSTSheet
			{
				get
				{
					System.String data = entity.DSTSheet;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 			
						this.entity.DSTSheet = null;
					else
					{
						this.entity.DSTSheet = System.Convert.ToString(value);
					}
				}
			}
			
			#endregion
			
			#region Pid
			
			/// <summary>
			/// Maps to tblPID.PID
			/// </summary>
			public System.String Pid
			{
				get
				{
					System.Int32? data = entity.Pid;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 			
						this.entity.Pid = null;
					else
					{
						// Parses in the current culture. Non-numeric or out-of-range text throws.
						this.entity.Pid = System.Convert.ToInt32(value);
					}
				}
			}
			
			#endregion
			
			#region SRCHandle
			
			/// <summary>
			/// Maps to tblPID.SRCHandle
			/// </summary>
			public System.String SRCHandle
			{
				get
				{
					System.String data = entity.SRCHandle;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 			
						this.entity.SRCHandle = null;
					else
					{
						this.entity.SRCHandle = System.Convert.ToString(value);
					}
				}
			}
			
			#endregion
			
			#region DSTHandle
			
			/// <summary>
			/// Maps to tblPID.DSTHandle
			/// </summary>
			public System.String DSTHandle
			{
				get
				{
					System.String data = entity.DSTHandle;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 			
						this.entity.DSTHandle = null;
					else
					{
						this.entity.DSTHandle = System.Convert.ToString(value);
					}
				}
			}
			
			#endregion

			#region SGeneration
			
			/// <summary>
			/// Maps to tblPID.s_Generation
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
			/// Maps to tblPID.s_GUID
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
						// Throws FormatException if the text isn't a GUID.
						this.entity.SGUID = new System.Guid(value);
					}
				}
			}
			
			#endregion
			
			
			private esTblPID entity;
		}
		#endregion

		#region Query Logic		
		protected void InitQuery(esTblPIDQuery query)
		{
			query.OnLoadDelegate  = new esDynamicQuery.QueryLoadedDelegate(OnQueryLoaded);
			query.es.Connection = ((IEntity)this).Connection;
		}

		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
            // More than one row throws. Zero rows returns false.
            bool val = this.PopulateEntity(table);
			
			if (this.RowCount > 1)
			{
				throw new Exception("esTblPID can only hold one record of data");
			}
			
			return val;
		}
		#endregion
	}
}
