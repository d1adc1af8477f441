/*
 * Gives the drawing entity its typed columns, a string view of them and its load paths.
 * LoadByPrimaryKey chooses dynamic SQL or a stored procedure. The dynamic path needs a subclass to
 * supply a query through GetDynamicQuery, and InitQuery wires such a query so its loaded table
 * comes back through OnQueryLoaded into this entity. SetProperty sends name and value pairs either
 * through the esStrings view, which parses text, or straight to the typed properties. Those
 * properties read and write row columns whose names sometimes differ from the property names.
 */
#region Using directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

#endregion

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblDrawings : esEntity
	{
		/// <summary>
		/// Returns null here, and the dynamic load path calls this without a null check, so a
		/// subclass must override it, as TblDrawings does, before LoadByPrimaryKeyDynamic can run.
		/// </summary>
		protected virtual esTblDrawingsQuery GetDynamicQuery()
		{
			return null;
		}

		public esTblDrawings()
		{

		}
	
		public esTblDrawings(DataRow row) : base(row)
		{
		
		}

		#region LoadByPrimaryKey

		/// <summary>
		/// Only DynamicSQL takes the dynamic path; every other access type falls through to the
		/// stored procedure load. The access type comes from this entity's connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(int drawingID)
		{
			switch (this.es.Connection.SqlAccessType)
			{
				case esSqlAccessType.DynamicSQL:
					return LoadByPrimaryKeyDynamic(drawingID);
				default:
					return LoadByPrimaryKeyStoredProcedure(drawingID);
			}					
		}

		/// <summary>
		/// Same dispatch as the overload above, except that the caller chooses the access type
		/// instead of the connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, int drawingID)
		{
			switch (sqlAccessType)
			{
				case esSqlAccessType.DynamicSQL:
					return LoadByPrimaryKeyDynamic(drawingID);
				default:
					return LoadByPrimaryKeyStoredProcedure(drawingID);
			}					
		}

		private bool LoadByPrimaryKeyDynamic(int drawingID)
		{
			esTblDrawingsQuery query = this.GetDynamicQuery();
			// Filters the query to rows whose DrawingID equals the key; for a query from
			// TblDrawings, its InitQuery wiring makes OnQueryLoaded fill this entity and reject
			// more than one row.
			query.Where(query.DrawingID == drawingID);

			return query.Load();
		}
			
		private bool LoadByPrimaryKeyStoredProcedure(int drawingID)
		{
			esParameters parms = new esParameters();
			// The key is passed as the single parameter named DrawingID to the procedure named by
			// es.spLoadByPrimaryKey.
			parms.Add("DrawingID", drawingID);
		    return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
		
		/// <summary>
		/// Keys are applied one at a time through SetProperty, so an unknown name throws partway
		/// through and leaves the earlier keys already set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}

		public override void SetProperty(string name, object value)
		{
			// Makes sure a row exists before any value is written or the row's table is checked
			// below.
			if (this.Row == null) this.AddNew();

			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);

		    if (col != null)
			{
				// Null and string values go through the esStrings view, which parses text:
				// SetProperty("DrawingID", "42") stores 42, and "" or null stores null. A null for
				// SColLineage or SLineage matches no case here and changes nothing, as does any
				// name without a case.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{				
						case "DrawingID": this.str.DrawingID = (string)value; break;							
						case "ProjectsID": this.str.ProjectsID = (string)value; break;							
						case "DrawingName": this.str.DrawingName = (string)value; break;							
						case "DrawingShort": this.str.DrawingShort = (string)value; break;
                        case "DrawingLong": this.str.DrawingLong = (string)value; break;
                        case "CurrentRevision": this.str.CurrentRevision = (string)value; break;
                        case "DrawingType": this.str.DrawingType = (string)value; break;
                        case "DrawingNumber": this.str.DrawingNumber = (string)value; break;
                        case "Fscm": this.str.Fscm = (string)value; break;
                        case "SheetPrefix": this.str.SheetPrefix = (string)value; break;
                        case "DrawingPath": this.str.DrawingPath = (string)value; break;
                        case "Locked": this.str.Locked = (string)value; break;
                        case "LockedBy": this.str.LockedBy = (string)value; break;
                        case "SGUID": this.str.SGUID = (string)value; break;
						case "SGeneration": this.str.SGeneration = (string)value; break;
					}
				}
				else
				{	
					// Here the value's runtime type must exactly match the column type or the
					// value is ignored without error, so a long 5 for DrawingID, or a non-string
					// value for a name without a case such as DrawingName, changes nothing.
					switch (name)
					{
						case "DrawingID":
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.DrawingID = (System.Int32?)value;
							break;
						case "ProjectsID":
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.ProjectsID = (System.Int32?)value;
							break;
						case "CurrentRevision":
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.CurrentRevision = (System.Int32?)value;
							break;
						case "DrawingType":
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.DrawingType = (System.Int32?)value;
							break;
						case "Locked":
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.Locked = (System.Boolean?)value;
							break;
						case "SGUID":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.SGUID = (System.Guid?)value;
							break;
						case "SColLineage":
							if (value == null || value.GetType().ToString() == "System.Byte[]")
								this.SColLineage = (System.Byte[])value;
							break;
						case "SGeneration":
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.SGeneration = (System.Int32?)value;
							break;
						case "SLineage":
							if (value == null || value.GetType().ToString() == "System.Byte[]")
								this.SLineage = (System.Byte[])value;
							break;
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// A name unknown to the metadata can still be written raw when the row's table has
				// a column with exactly that name.
				this.Row[name] = value;
			}
			else
			{
				// Reached only when the name is neither a metadata property nor a column of the
				// row's table.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		/// <summary>
		/// Each typed property reads or writes one row column through the base class helpers. The
		/// column name passed is the storage name, which differs from the property name for Fscm
		/// (FSCM) and for the S properties (s_GUID, s_ColLineage, s_Generation, s_Lineage).
		/// </summary>
		public virtual System.Int32? DrawingID
		{
			get
			{
				return base.GetSystemInt32("DrawingID");
			}
			
			set
			{
				base.SetSystemInt32("DrawingID", value);
			}
		}
		
		public virtual System.Int32? ProjectsID
		{
			get
			{
				return base.GetSystemInt32("ProjectsID");
			}
			
			set
			{
				base.SetSystemInt32("ProjectsID", value);
			}
		}
		
		public virtual System.String DrawingName
		{
			get
			{
				return base.GetSystemString("DrawingName");
			}
			
			set
			{
				base.SetSystemString("DrawingName", value);
			}
		}
		
		public virtual System.String DrawingShort
		{
			get
			{
				return base.GetSystemString("DrawingShort");
			}
			
			set
			{
				base.SetSystemString("DrawingShort", value);
			}
		}
		
		public virtual System.String DrawingLong
		{
			get
			{
				return base.GetSystemString("DrawingLong");
			}
			
			set
			{
				base.SetSystemString("DrawingLong", value);
			}
		}
		
		public virtual System.Int32? CurrentRevision
		{
			get
			{
				return base.GetSystemInt32("CurrentRevision");
			}
			
			set
			{
				base.SetSystemInt32("CurrentRevision", value);
			}
		}

		public virtual System.Int32? DrawingType
		{
			get
			{
				return base.GetSystemInt32("DrawingType");
			}
			
			set
			{
				base.SetSystemInt32("DrawingType", value);
			}
		}
		
		public virtual System.String DrawingNumber
		{
			get
			{
				return base.GetSystemString("DrawingNumber");
			}
			
			set
			{
				base.SetSystemString("DrawingNumber", value);
			}
		}
		
		public virtual System.String Fscm
		{
			get
			{
				return base.GetSystemString("FSCM");
			}
			
			set
			{
				base.SetSystemString("FSCM", value);
			}
		}
		
		public virtual System.String SheetPrefix
		{
			get
			{
				return base.GetSystemString("SheetPrefix");
			}
			
			set
			{
				base.SetSystemString("SheetPrefix", value);
			}
		}
		
		public virtual System.String DrawingPath
		{
			get
			{
				return base.GetSystemString("DrawingPath");
			}
			
			set
			{
				base.SetSystemString("DrawingPath", value);
			}
		}
		
		public virtual System.Boolean? Locked
		{
			get
			{
				return base.GetSystemBoolean("Locked");
			}
			
			set
			{
				base.SetSystemBoolean("Locked", value);
			}
		}

		public virtual System.String LockedBy
		{
			get
			{
				return base.GetSystemString("LockedBy");
			}

			set
			{
				base.SetSystemString("LockedBy", value);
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
		/// Created on first read and reused after that; the backing field is NonSerialized, so
		/// after deserialization this getter builds a new view over the same entity.
		/// </summary>
		[Browsable(false)]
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

		#region esStrings
		/// <summary>
		/// String view over the entity. Getters turn null into String.Empty, so null and empty
		/// cannot be told apart on read. Setters turn null or empty input into null and otherwise
		/// parse the text. SColLineage and SLineage have no string form here.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esTblDrawings entity)
			{
				this.entity = entity;
			}
			public System.String DrawingID
			{
				get
				{
					System.Int32? data = entity.DrawingID;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty or null clears the column; otherwise Convert.ToInt32 throws
					// FormatException for text like "abc" and OverflowException beyond the Int32
					// range, such as "3000000000"; the other numeric setters below behave the
					// same.
					if (value == null || value.Length == 0) 
						entity.DrawingID = null;
					else
						entity.DrawingID = Convert.ToInt32(value);
				}
			}
			
			public System.String ProjectsID
			{
				get
				{
					System.Int32? data = entity.ProjectsID;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.ProjectsID = null;
					else
						entity.ProjectsID = Convert.ToInt32(value);
				}
			}
			
			public System.String DrawingName
			{
				get
				{
					System.String data = entity.DrawingName;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.DrawingName = null;
					else
						entity.DrawingName = Convert.ToString(value);
				}
			}
			
			public System.String DrawingShort
			{
				get
				{
					System.String data = entity.DrawingShort;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.DrawingShort = null;
					else
						entity.DrawingShort = Convert.ToString(value);
				}
			}
			
			public System.String DrawingLong
			{
				get
				{
					System.String data = entity.DrawingLong;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.DrawingLong = null;
					else
						entity.DrawingLong = Convert.ToString(value);
				}
			}
			
			public System.String CurrentRevision
			{
				get
				{
					System.Int32? data = entity.CurrentRevision;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.CurrentRevision = null;
					else
						entity.CurrentRevision = Convert.ToInt32(value);
				}
			}
			
			public System.String DrawingType
			{
				get
				{
					System.Int32? data = entity.DrawingType;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.DrawingType = null;
					else
						entity.DrawingType = Convert.ToInt32(value);
				}
			}
			
			public System.String DrawingNumber
			{
				get
				{
					System.String data = entity.DrawingNumber;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.DrawingNumber = null;
					else
						entity.DrawingNumber = Convert.ToString(value);
				}
			}
			
			public System.String Fscm
			{
				get
				{
					System.String data = entity.Fscm;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.Fscm = null;
					else
						entity.Fscm = Convert.ToString(value);
				}
			}
			
			public System.String SheetPrefix
			{
				get
				{
					System.String data = entity.SheetPrefix;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.SheetPrefix = null;
					else
						entity.SheetPrefix = Convert.ToString(value);
				}
			}
			
			public System.String DrawingPath
			{
				get
				{
					System.String data = entity.DrawingPath;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.DrawingPath = null;
					else
						entity.DrawingPath = Convert.ToString(value);
				}
			}
			
			public System.String Locked
			{
				get
				{
					System.Boolean? data = entity.Locked;
					// Reads back as "True" or "False", which Convert.ToBoolean in the setter
					// accepts in any letter case; other text such as "1" or "yes" throws
					// FormatException.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.Locked = null;
					else
						entity.Locked = Convert.ToBoolean(value);
				}
			}
			
			public System.String LockedBy
			{
				get
				{
					System.String data = entity.LockedBy;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.LockedBy = null;
					else
						entity.LockedBy = Convert.ToString(value);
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
					// new Guid parses the text and throws FormatException when it is not in a
					// recognized GUID format.
					if (value == null || value.Length == 0) 
						entity.SGUID = null;
					else
						entity.SGUID = new Guid(value);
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
					if (value == null || value.Length == 0) 
						entity.SGeneration = null;
					else
						entity.SGeneration = Convert.ToInt32(value);
				}
			}
			

			/// <summary>
			/// The entity whose properties this view reads and writes; the constructor sets it
			/// once.
			/// </summary>
			private esTblDrawings entity;
		}
		#endregion
		
		[NonSerialized]
		private esStrings esstrings;

		/// <summary>
		/// Must run on a query before it loads: it makes the query hand its result table to
		/// OnQueryLoaded and gives it this entity's connection.
		/// </summary>
		protected void InitQuery(esTblDrawingsQuery query)
		{	
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
	#region Query Logic
		[DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			
			// PopulateEntity runs before the row count check, so a result of two or more rows
			// throws only after PopulateEntity has been given the table.
			bool retVal = this.PopulateEntity(table);

			// An entity holds one record, so a result with more than one row is rejected by
			// exception.
			if (this.RowCount > 1)
			{
				throw new Exception("esTblDrawings can only hold one record of data");
			}

			return retVal;
		}
	#endregion
		

	}
}
