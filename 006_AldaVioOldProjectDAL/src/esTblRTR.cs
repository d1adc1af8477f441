/*
 * Defines the base RTR entity, which offers nullable typed properties over the columns of its row,
 * loading by RTRID and setting values by name. LoadByPrimaryKey runs either dynamic SQL, built on
 * the query from GetDynamicQuery, or a stored procedure, chosen by the connection's or the
 * caller's access type. SetProperty routes a value by name: null or text goes to the esStrings
 * view, which converts to and from text, and other values go to the typed properties. A name
 * missing from the metadata falls back to a raw row column. InitQuery ties a query to the entity,
 * so the loaded table passes through OnQueryLoaded, which rejects more than one row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Diagnostics;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblRTR : esEntity
	{
		public esTblRTR()
		{
		}

		public esTblRTR(DataRow row)
			: base(row)
		{
		}
	
		/// <summary>
		/// The dynamic load path calls Where on this result, so dynamic loading needs a subclass
		/// override that returns a real query. TblRTR supplies one.
		/// </summary>
		protected virtual esTblRTRQuery GetDynamicQuery()
		{
			return null;
		}
		
		/// <summary>
		/// Picks the path from the connection's SqlAccessType. DynamicSQL builds a query, and any
		/// other value calls the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(int rtrid)
		{
			if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(rtrid);		
			else
				return LoadByPrimaryKeyStoredProcedure(rtrid);
		}

		/// <summary>
		/// Makes the same choice, but by the access type the caller passes rather than the
		/// connection's.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, int rtrid)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(rtrid);		
			else
				return LoadByPrimaryKeyStoredProcedure(rtrid);
		}

		/// <summary>
		/// In TblRTR the query returned is the cached one that InitQuery has wired up, so the
		/// result goes through OnQueryLoaded into this entity. For example, LoadByPrimaryKey(5)
		/// adds the condition RTRID = 5 and loads.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(int rtrid)
		{
			esTblRTRQuery query = this.GetDynamicQuery();
			query.Where(query.Rtrid == rtrid);
			return query.Load();
		}

		/// <summary>
		/// Passes the key as parameter RTRID to the procedure named by es.spLoadByPrimaryKey.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(int rtrid)
		{
			esParameters parms = new esParameters();
			parms.Add("RTRID",rtrid);
			return base.Load(esQueryType.StoredProcedure, base.es.spLoadByPrimaryKey, parms);
		}

		/// <summary>
		/// Applies each pair in turn through SetProperty. An unknown name throws partway through
		/// and leaves the values set before it in place.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
	
		/// <summary>
		/// Creates a row first if the entity has none. For a name the metadata knows, null or a
		/// string goes through the esStrings setters, which parse the text. Any other value is
		/// applied only when its runtime type matches the column type exactly. For example,
		/// ("RTRNum", "42") stores 42 and ("RTRNum", 42L) changes nothing without error. A name
		/// absent from the metadata is written raw if the row has such a column; otherwise the
		/// method throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Row == null) this.AddNew();
			
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);

			if (col != null)
			{
				// Null always takes this branch. SColLineage and SLineage have no case here, so a
				// null or a string for them is dropped without effect.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						case "RTRNum": this.str.RTRNum = (string)value; break;							
						case "RTRName": this.str.RTRName = (string)value; break;							
						case "RTRLayer": this.str.RTRLayer = (string)value; break;							
						case "RTRInXP": this.str.RTRInXP = (string)value; break;							
						case "RTROutXP": this.str.RTROutXP = (string)value; break;							
						case "Rtrid": this.str.Rtrid = (string)value; break;							
						case "Signal": this.str.Signal = (string)value; break;							
						case "RTRLoc": this.str.RTRLoc = (string)value; break;							
						case "RTREl": this.str.RTREl = (string)value; break;							
						case "RTRInConn": this.str.RTRInConn = (string)value; break;							
						case "RTROutConn": this.str.RTROutConn = (string)value; break;							
						case "RTRAlias": this.str.RTRAlias = (string)value; break;							
						case "EquipmentID": this.str.EquipmentID = (string)value; break;							
						case "SGeneration": this.str.SGeneration = (string)value; break;							
						case "SGUID": this.str.SGUID = (string)value; break;
					}
				}
				else
				{
					// A non-string value for a text column such as RTRName matches no case and is
					// ignored.
					switch (name)
					{
						case "RTRNum": 
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.RTRNum = (System.Int32?)value;
							break;
						case "RTRInXP": 
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.RTRInXP = (System.Int32?)value;
							break;
						case "Rtrid": 
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.Rtrid = (System.Int32?)value;
							break;
						case "EquipmentID": 
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.EquipmentID = (System.Int32?)value;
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
				// Columns that the row has but the metadata does not map are written as given,
				// with no conversion by this class.
				this.Row[name] = value;
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}	

		/// <summary>
		/// Each typed property reads and writes its named column of the current row through the
		/// base helpers, and nullable types let a missing value come back as null. Most use the
		/// property name as the column name, but Rtrid uses RTRID and the S-prefixed properties use
		/// s_ columns.
		/// </summary>
		public virtual System.Int32? RTRNum
		{
			get
			{
				return base.GetSystemInt32("RTRNum");
			}
			
			set
			{
				base.SetSystemInt32("RTRNum", value);
			}
		}
		
		public virtual System.String RTRName
		{
			get
			{
				return base.GetSystemString("RTRName");
			}
			
			set
			{
				base.SetSystemString("RTRName", value);
			}
		}
		
		public virtual System.String RTRLayer
		{
			get
			{
				return base.GetSystemString("RTRLayer");
			}
			
			set
			{
				base.SetSystemString("RTRLayer", value);
			}
		}
		
		public virtual System.Int32? RTRInXP
		{
			get
			{
				return base.GetSystemInt32("RTRInXP");
			}
			
			set
			{
				base.SetSystemInt32("RTRInXP", value);
			}
		}
		
		public virtual System.String RTROutXP
		{
			get
			{
				return base.GetSystemString("RTROutXP");
			}
			
			set
			{
				base.SetSystemString("RTROutXP", value);
			}
		}
		
		public virtual System.Int32? Rtrid
		{
			get
			{
				return base.GetSystemInt32("RTRID");
			}
			
			set
			{
				base.SetSystemInt32("RTRID", value);
			}
		}
		
		public virtual System.String Signal
		{
			get
			{
				return base.GetSystemString("Signal");
			}
			
			set
			{
				base.SetSystemString("Signal", value);
			}
		}
		
		public virtual System.String RTRLoc
		{
			get
			{
				return base.GetSystemString("RTRLoc");
			}
			
			set
			{
				base.SetSystemString("RTRLoc", value);
			}
		}
		
		public virtual System.String RTREl
		{
			get
			{
				return base.GetSystemString("RTREl");
			}
			
			set
			{
				base.SetSystemString("RTREl", value);
			}
		}
		
		public virtual System.String RTRInConn
		{
			get
			{
				return base.GetSystemString("RTRInConn");
			}
			
			set
			{
				base.SetSystemString("RTRInConn", value);
			}
		}
		
		public virtual System.String RTROutConn
		{
			get
			{
				return base.GetSystemString("RTROutConn");
			}
			
			set
			{
				base.SetSystemString("RTROutConn", value);
			}
		}
		
		public virtual System.String RTRAlias
		{
			get
			{
				return base.GetSystemString("RTRAlias");
			}
			
			set
			{
				base.SetSystemString("RTRAlias", value);
			}
		}
		
		public virtual System.Int32? EquipmentID
		{
			get
			{
				return base.GetSystemInt32("EquipmentID");
			}
			
			set
			{
				base.SetSystemInt32("EquipmentID", value);
			}
		}
		
		/// <summary>
		/// The byte-array columns have no text form in esStrings, so they can only be set by name
		/// with an actual byte array.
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
		
		/// <summary>
		/// Created on first use. Its field is NonSerialized, so after deserialization this getter
		/// builds a new view rather than restoring one.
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
		
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esTblRTR entity)
			{
				this.entity = entity;
			}
			
			public System.String RTRNum
			{
				get
				{
					System.Int32? data = entity.RTRNum;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Only a null or zero-length string clears the value; whitespace such as " "
					// goes to Convert.ToInt32 and throws.
					if(value == null || value.Length == 0)
						entity.RTRNum = null;
					else
						entity.RTRNum = System.Convert.ToInt32(value);
				}
			}
			
			public System.String RTRName
			{
				get
				{
					System.String data = entity.RTRName;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.RTRName = null;
					else
						entity.RTRName = System.Convert.ToString(value);
				}
			}
			
			public System.String RTRLayer
			{
				get
				{
					System.String data = entity.RTRLayer;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.RTRLayer = null;
					else
						entity.RTRLayer = System.Convert.ToString(value);
				}
			}
			
			public System.String RTRInXP
			{
				get
				{
					System.Int32? data = entity.RTRInXP;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.RTRInXP = null;
					else
						entity.RTRInXP = System.Convert.ToInt32(value);
				}
			}
			
			public System.String RTROutXP
			{
				get
				{
					System.String data = entity.RTROutXP;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.RTROutXP = null;
					else
						entity.RTROutXP = System.Convert.ToString(value);
				}
			}
			
			public System.String Rtrid
			{
				get
				{
					System.Int32? data = entity.Rtrid;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Rtrid = null;
					else
						entity.Rtrid = System.Convert.ToInt32(value);
				}
			}
			
			public System.String Signal
			{
				get
				{
					System.String data = entity.Signal;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Signal = null;
					else
						entity.Signal = System.Convert.ToString(value);
				}
			}
			
			public System.String RTRLoc
			{
				get
				{
					System.String data = entity.RTRLoc;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.RTRLoc = null;
					else
						entity.RTRLoc = System.Convert.ToString(value);
				}
			}
			
			public System.String RTREl
			{
				get
				{
					System.String data = entity.RTREl;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.RTREl = null;
					else
						entity.RTREl = System.Convert.ToString(value);
				}
			}
			
			public System.String RTRInConn
			{
				get
				{
					System.String data = entity.RTRInConn;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.RTRInConn = null;
					else
						entity.RTRInConn = System.Convert.ToString(value);
				}
			}
			
			public System.String RTROutConn
			{
				get
				{
					System.String data = entity.RTROutConn;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.RTROutConn = null;
					else
						entity.RTROutConn = System.Convert.ToString(value);
				}
			}
			
			public System.String RTRAlias
			{
				get
				{
					System.String data = entity.RTRAlias;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.RTRAlias = null;
					else
						entity.RTRAlias = System.Convert.ToString(value);
				}
			}
			
			public System.String EquipmentID
			{
				get
				{
					System.Int32? data = entity.EquipmentID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.EquipmentID = null;
					else
						entity.EquipmentID = System.Convert.ToInt32(value);
				}
			}
			
			public System.String SGeneration
			{
				get
				{
					System.Int32? data = entity.SGeneration;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.SGeneration = null;
					else
						entity.SGeneration = System.Convert.ToInt32(value);
				}
			}
			
			public System.String SGUID
			{
				get
				{
					System.Guid? data = entity.SGUID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Text on write must be in a format the Guid constructor accepts. On read, the
					// value comes back in Guid's default string form.
					if(value == null || value.Length == 0)
						entity.SGUID = null;
					else
						entity.SGUID = new System.Guid(value);
				}
			}
			

			private esTblRTR entity;
		}
		
		[NonSerialized]
		private esStrings esstrings;

		/// <summary>
		/// Must run before a query loads. It routes the loaded table to OnQueryLoaded and gives the
		/// query this entity's connection. The Query property, GetDynamicQuery and Load each call
		/// it on any query they install.
		/// </summary>
		protected void InitQuery(esTblRTRQuery query)
		{
			query.OnLoadDelegate =  new esDynamicQuery.QueryLoadedDelegate(OnQueryLoaded);
			query.es.Connection = ((IEntity)this).Connection;
		}


		/// <summary>
		/// Fills the entity from the table before counting rows. A result with several rows
		/// therefore throws only after PopulateEntity has run. An empty result does not throw, and
		/// PopulateEntity's return value is passed back.
		/// </summary>
		[DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
	        {
			bool val = this.PopulateEntity(table);
	
			if (this.RowCount > 1)
			{
				throw new Exception("esTblRTR can only hold one record of data");
			}
	
			return val; 
		}
	}
}
