/*
 * Base for the TblCkt entity: typed properties over the row's columns, string views of them,
 * primary-key loading, and the hook that fills the entity from a query result. LoadByPrimaryKey
 * takes one of two paths. The dynamic SQL path uses the query from GetDynamicQuery, which is null
 * here and comes from TblCkt; the other path calls the stored procedure named by
 * es.spLoadByPrimaryKey. InitQuery points a query's load callback at OnQueryLoaded and its
 * connection at this entity's, so a loaded DataTable goes through PopulateEntity. SetProperty
 * routes a name and value to the typed or string properties.
 */
namespace AldaVio.OldProject.DAL
{
	using System;
	using System.Collections;
	using System.Data;
	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;

	[Serializable]
	public abstract class esTblCkt : esEntity
	{
		/// <summary>
		/// Not serialized; the str getter builds a new one when it finds this null.
		/// </summary>
		[NonSerialized]
		private esTblCkt.esStrings esstrings;

		#region  Dynamic Query
		
		/// <summary>
		/// Returns null here, and LoadByPrimaryKeyDynamic calls it, so the dynamic path needs a
		/// subclass that overrides it.
		/// </summary>
		protected virtual esTblCktQuery GetDynamicQuery()
		{
			return null;
		}
		#endregion
		
				
		#region  Constructors
			
		public esTblCkt()
		{
		}
		
		public esTblCkt(DataRow row) : base(row)
		{
		}

		#endregion
		

		#region LoadByPrimaryKeyDynamic
		
		/// <summary>
		/// The connection's SqlAccessType picks the path; any value other than DynamicSQL goes to
		/// the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(int cktID)
		{
			if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return this.LoadByPrimaryKeyDynamic(cktID);	
			}
			else
			{
				return this.LoadByPrimaryKeyStoredProcedure(cktID);
			}
		}
		
		/// <summary>
		/// Same choice, but the caller's access type is used instead of the connection's setting.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, int cktID)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return this.LoadByPrimaryKeyDynamic(cktID);	
			}
			else
			{
				return this.LoadByPrimaryKeyStoredProcedure(cktID);
			}
		}

		/// <summary>
		/// Adds a cktID condition to the cached query; once InitQuery has wired it, the query's
		/// Load fills this entity through OnQueryLoaded.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(int cktID)
		{
			esTblCktQuery query = this.GetDynamicQuery();
			query.Where(query.CktID == cktID);			
			return query.Load();
		}
		#endregion
		
		#region LoadByPrimaryKeyStoredProcedure
		
		private bool LoadByPrimaryKeyStoredProcedure(int cktID)
		{
			esParameters parms = new esParameters();
			parms.Add("cktID", cktID);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		

		#region SetProperties
		
		/// <summary>
		/// Applies each key through SetProperty, so an unknown name throws partway, leaving the
		/// earlier keys already set; a key that is not a string fails the cast.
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
			// With no row yet, AddNew is called before any column is touched.
			if (this.Row == null) this.AddNew();

			// Metadata is searched by property name; names it lacks but the row's table has are
			// written raw, and anything else throws.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null and string values go through the str wrappers, so "42" for CktID becomes 42
				// and "" becomes null. A name with no case in the switch taken is silently
				// ignored, for example a string for SColLineage or an int for CktNO.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						case "CktID":		this.str.CktID = (string)value; break;
						
						case "CktNO":		this.str.CktNO = (string)value; break;
						
						case "CktSrc":		this.str.CktSrc = (string)value; break;
						
						case "CktDst":		this.str.CktDst = (string)value; break;
						
						case "CableNos":		this.str.CableNos = (string)value; break;
						
						case "SGeneration":		this.str.SGeneration = (string)value; break;
						
						case "SGUID":		this.str.SGUID = (string)value; break;
					}
				}
				else
				{
					switch (name)
					{

						case "CktID":
						
							// The type name must match exactly, so a long or short passed for
							// CktID is ignored rather than converted.
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.CktID = (System.Int32?)value;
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
				// Raw write that bypasses the typed setters, for columns the table has but the
				// metadata does not describe.
				this.Row[name] = value;
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		#endregion
		

		#region Properties
	
		/// <summary>
		/// The base accessors take column names that differ from the property names: cktID here,
		/// and s_ColLineage, s_Generation, s_GUID and s_Lineage below.
		/// </summary>
		public virtual System.Int32? CktID
		{
			get
			{
				return base.GetSystemInt32("cktID");
			}
			
			set
			{
				base.SetSystemInt32("cktID", value);
			}
		}
		
		public virtual System.String CktNO
		{
			get
			{
				return base.GetSystemString("CktNO");
			}
			
			set
			{
				base.SetSystemString("CktNO", value);
			}
		}
		
		public virtual System.String CktSrc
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
		
		public virtual System.String CktDst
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
		
		public virtual System.String CableNos
		{
			get
			{
				return base.GetSystemString("CableNos");
			}
			
			set
			{
				base.SetSystemString("CableNos", value);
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
		/// Created on first access and reused; it reads and writes through this entity and holds no
		/// column data of its own.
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
		/// Each member reads null as an empty string and writes null or empty text as null; any
		/// other text is converted to the column's type.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esTblCkt entity)
			{
				this.entity = entity;
			}				
			
			public System.String CktID
			{
				get
				{
					System.Int32? data = entity.CktID;
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToInt32 throws FormatException for text such as "abc" and
					// OverflowException for values above 2147483647.
					if (value == null || value.Length == 0) 
						entity.CktID = null;
					else
						entity.CktID = Convert.ToInt32(value);
				}
			}
			
			public System.String CktNO
			{
				get
				{
					System.String data = entity.CktNO;
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.CktNO = null;
					else
						entity.CktNO = Convert.ToString(value);
				}
			}
			
			public System.String CktSrc
			{
				get
				{
					System.String data = entity.CktSrc;
					if (data == null) return String.Empty;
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
					if (data == null) return String.Empty;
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
			
			public System.String CableNos
			{
				get
				{
					System.String data = entity.CableNos;
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.CableNos = null;
					else
						entity.CableNos = Convert.ToString(value);
				}
			}
			
			public System.String SGeneration
			{
				get
				{
					System.Int32? data = entity.SGeneration;
					if (data == null) return String.Empty;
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
			
			public System.String SGUID
			{
				get
				{
					System.Guid? data = entity.SGUID;
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
				
				set
				{
					// new Guid throws FormatException on text that is not in a GUID format.
					if (value == null || value.Length == 0) 
						entity.SGUID = null;
					else
						entity.SGUID = new Guid(value);
				}
			}
			/// <summary>
			/// Owning entity; every property of this class reads and writes through it.
			/// </summary>
			private esTblCkt entity;
		}
		#endregion
	
		#region Query Logic
		
		/// <summary>
		/// Must run before a query loads, so that its result fills this entity and it uses this
		/// entity's connection.
		/// </summary>
		protected void InitQuery(esTblCktQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// PopulateEntity runs before the count check, so with two or more rows the entity is
			// already filled when the exception is thrown.
			bool val = this.PopulateEntity(table);
			if (this.RowCount > 1) 
			{
				throw new Exception("esTblCkt can only hold one record of data");
			}
			return val;
		}
		#endregion
	}
}
