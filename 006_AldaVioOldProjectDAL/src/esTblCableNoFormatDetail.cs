/*
 * Abstract base for the TblCableNoFormatDetail entity: typed properties that read and write named
 * columns of the current row, a string view (str) over them, primary key loading, and the hook
 * that fills the entity from a query result. LoadByPrimaryKey chooses between a dynamic query from
 * GetDynamicQuery, which a derived class supplies, and the stored procedure named by
 * es.spLoadByPrimaryKey. SetProperty routes untyped values either to str or to the typed setters,
 * according to their runtime type. A query passed through InitQuery delivers its loaded table to
 * OnQueryLoaded, which puts the data into this entity.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.OldProject.DAL

{
	[Serializable]
	abstract public class esTblCableNoFormatDetail : esEntity
	{
		#region Protected Query Factory
		
		/// <summary>
		/// Returns null here, and LoadByPrimaryKeyDynamic uses the result directly, so dynamic SQL
		/// loading depends on a derived class overriding this.
		/// </summary>
		protected virtual esTblCableNoFormatDetailQuery GetDynamicQuery()
		{
			return null;
		}

		#endregion  
		
		#region LoadBy Functions 
		
		public virtual bool LoadByPrimaryKey(Int32 id)
		{
			// The access type comes from the entity's connection; any value other than DynamicSQL
			// takes the stored procedure route.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}
		
		/// <summary>
		/// Same choice as the overload above, but the caller picks the access type for each call
		/// instead of using the connection setting.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, Int32 id)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		private bool LoadByPrimaryKeyDynamic(Int32 id)
		{
			// The Where goes onto the derived class's cached query object, the same one its Query
			// property returns.
			esTblCableNoFormatDetailQuery query = this.GetDynamicQuery();
			query.Where(query.Id == id);
			return query.Load();
		}

		private bool LoadByPrimaryKeyStoredProcedure(Int32 id)
		{
			// The key is passed as a parameter named ID to the stored procedure whose name the
			// entity's es settings hold.
			esParameters parms = new esParameters();
			parms.Add("ID",id);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		
		
		#region Properties

		/// <summary>
		/// Applies each dictionary entry through SetProperty; an unknown key throws there and stops
		/// the loop, and entries applied before it stay set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}

		public override void SetProperty(string name, object value)
		{
			// A row is created first, so a value set on a fresh entity has somewhere to go.
			if (this.Row == null) this.AddNew();

			// The lookup is by property name (Id, SColLineage), not by column name (ID,
			// s_ColLineage).
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null and strings go through str, which parses the text; for example
				// SetProperty("Order", "12") sets Order to 12, and "" or null sets it to null.
				// SColLineage and SLineage have no case here, so a string or null for them changes
				// nothing.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{

						case "Id": this.str.Id = (string)value; break; 
						case "CableFormat": this.str.CableFormat = (string)value; break; 
						case "Field": this.str.Field = (string)value; break; 
						case "Sequential": this.str.Sequential = (string)value; break; 
						case "SeqOn": this.str.SeqOn = (string)value; break; 
						case "Format": this.str.Format = (string)value; break; 
						case "AllowNull": this.str.AllowNull = (string)value; break; 
						case "UserEdit": this.str.UserEdit = (string)value; break; 
						case "AlwaysDisplay": this.str.AlwaysDisplay = (string)value; break; 
						case "Order": this.str.Order = (string)value; break; 
						case "SGeneration": this.str.SGeneration = (string)value; break; 
						case "SGUID": this.str.SGUID = (string)value; break; 
					}
				}
				else
				{
					// Other values are stored only when their runtime type matches the column
					// exactly: an Int32 for Id is stored, but a long or short for Id matches no
					// test and is ignored without error.
					switch (name)
					{
						case "Id":
							
								if (value == null || value.GetType().ToString() == "System.Int32")
									this.Id = (Int32?)value;
								break;
						case "Sequential":
							
								if (value == null || value.GetType().ToString() == "System.Boolean")
									this.Sequential = (Boolean?)value;
								break;
						case "AllowNull":
							
								if (value == null || value.GetType().ToString() == "System.Boolean")
									this.AllowNull = (Boolean?)value;
								break;
						case "UserEdit":
							
								if (value == null || value.GetType().ToString() == "System.Boolean")
									this.UserEdit = (Boolean?)value;
								break;
						case "AlwaysDisplay":
							
								if (value == null || value.GetType().ToString() == "System.Boolean")
									this.AlwaysDisplay = (Boolean?)value;
								break;
						case "Order":
							
								if (value == null || value.GetType().ToString() == "System.Int32")
									this.Order = (Int32?)value;
								break;
						case "SColLineage":
							
								if (value == null || value.GetType().ToString() == "System.Byte[]")
									this.SColLineage = (Byte[])value;
								break;
						case "SGeneration":
							
								if (value == null || value.GetType().ToString() == "System.Int32")
									this.SGeneration = (Int32?)value;
								break;
						case "SGUID":
							
								if (value == null || value.GetType().ToString() == "System.Guid")
									this.SGUID = (Guid?)value;
								break;
						case "SLineage":
							
								if (value == null || value.GetType().ToString() == "System.Byte[]")
									this.SLineage = (Byte[])value;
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
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}	
		
		/// <summary>
		/// Each property reads and writes its column of the current row through the base's typed
		/// getters and setters; the nullable types carry a database null as null.
		/// </summary>
		public virtual Int32? Id
		{
			get
			{
				return base.GetSystemInt32("ID");
			}
			
			set
			{
				base.SetSystemInt32("ID", value);
			}
		}
		
		public virtual String CableFormat
		{
			get
			{
				return base.GetSystemString("CableFormat");
			}
			
			set
			{
				base.SetSystemString("CableFormat", value);
			}
		}
		
		public virtual String Field
		{
			get
			{
				return base.GetSystemString("Field");
			}
			
			set
			{
				base.SetSystemString("Field", value);
			}
		}
		
		public virtual Boolean? Sequential
		{
			get
			{
				return base.GetSystemBoolean("Sequential");
			}
			
			set
			{
				base.SetSystemBoolean("Sequential", value);
			}
		}
		
		public virtual String SeqOn
		{
			get
			{
				return base.GetSystemString("SeqOn");
			}
			
			set
			{
				base.SetSystemString("SeqOn", value);
			}
		}
		
		public virtual String Format
		{
			get
			{
				return base.GetSystemString("Format");
			}
			
			set
			{
				base.SetSystemString("Format", value);
			}
		}
		
		public virtual Boolean? AllowNull
		{
			get
			{
				return base.GetSystemBoolean("AllowNull");
			}
			
			set
			{
				base.SetSystemBoolean("AllowNull", value);
			}
		}
		
		public virtual Boolean? UserEdit
		{
			get
			{
				return base.GetSystemBoolean("UserEdit");
			}
			
			set
			{
				base.SetSystemBoolean("UserEdit", value);
			}
		}
		
		public virtual Boolean? AlwaysDisplay
		{
			get
			{
				return base.GetSystemBoolean("AlwaysDisplay");
			}
			
			set
			{
				base.SetSystemBoolean("AlwaysDisplay", value);
			}
		}
		
		public virtual Int32? Order
		{
			get
			{
				return base.GetSystemInt32("Order");
			}
			
			set
			{
				base.SetSystemInt32("Order", value);
			}
		}
		
		/// <summary>
		/// These property names drop the underscore of their s_ columns: SColLineage maps to
		/// s_ColLineage, and SGeneration, SGUID and SLineage map the same way.
		/// </summary>
		public virtual Byte[] SColLineage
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
		
		public virtual Int32? SGeneration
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
		
		public virtual Guid? SGUID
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
		
		public virtual Byte[] SLineage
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
		/// Built on first use and kept in esstrings, a NonSerialized field, so after
		/// deserialization the field is null and this getter builds a new view.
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
		/// String view of the entity: each getter turns null into an empty string, and each setter
		/// turns null or empty text into null and otherwise parses the text into the column's type.
		/// SColLineage and SLineage have no string form.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esTblCableNoFormatDetail entity)
			{
				this.entity = entity;
			}		
			public System.String Id
			{
				get
				{
					System.Nullable<System.Int32> data = entity.Id;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Text that is not an integer makes Convert.ToInt32 throw FormatException, and
					// a number beyond the Int32 range throws OverflowException; in both cases Id
					// is left unchanged.
					if (value == null || value.Length == 0) 
						entity.Id = null;
					else
						entity.Id = Convert.ToInt32(value);
				}
			}
			
			public System.String CableFormat
			{
				get
				{
					System.String data = entity.CableFormat;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.CableFormat = null;
					else
						entity.CableFormat = Convert.ToString(value);
				}
			}
			
			public System.String Field
			{
				get
				{
					System.String data = entity.Field;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.Field = null;
					else
						entity.Field = Convert.ToString(value);
				}
			}
			
			public System.String Sequential
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.Sequential;
					// Convert.ToString of a Boolean gives "True" or "False", which the setter
					// accepts back.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToBoolean accepts "true" or "false" in any letter case, but "1" or
					// "yes" throws FormatException.
					if (value == null || value.Length == 0) 
						entity.Sequential = null;
					else
						entity.Sequential = Convert.ToBoolean(value);
				}
			}
			
			public System.String SeqOn
			{
				get
				{
					System.String data = entity.SeqOn;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.SeqOn = null;
					else
						entity.SeqOn = Convert.ToString(value);
				}
			}
			
			public System.String Format
			{
				get
				{
					System.String data = entity.Format;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.Format = null;
					else
						entity.Format = Convert.ToString(value);
				}
			}
			
			public System.String AllowNull
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.AllowNull;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.AllowNull = null;
					else
						entity.AllowNull = Convert.ToBoolean(value);
				}
			}
			
			public System.String UserEdit
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserEdit;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.UserEdit = null;
					else
						entity.UserEdit = Convert.ToBoolean(value);
				}
			}
			
			public System.String AlwaysDisplay
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.AlwaysDisplay;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.AlwaysDisplay = null;
					else
						entity.AlwaysDisplay = Convert.ToBoolean(value);
				}
			}
			
			public System.String Order
			{
				get
				{
					System.Nullable<System.Int32> data = entity.Order;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.Order = null;
					else
						entity.Order = Convert.ToInt32(value);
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
					// new Guid accepts the standard text forms, such as 32 hex digits with or
					// without hyphens; other text throws FormatException.
					if (value == null || value.Length == 0) 
						entity.SGUID = null;
					else
						entity.SGUID = new Guid(value);
				}
			}
			
			/// <summary>
			/// The entity whose properties this view reads and writes; it is set once by the
			/// constructor.
			/// </summary>
			private esTblCableNoFormatDetail entity;
		}
		#endregion
		
		#region Query Logic

		/// <summary>
		/// Assigns OnQueryLoaded as the load callback and copies this entity's connection onto the
		/// query, so the query runs on the same connection the entity uses.
		/// </summary>
		protected void InitQuery(esTblCableNoFormatDetailQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}

		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// PopulateEntity fills this entity from the table first, so the row-count check below
			// runs against data that is already loaded.
			bool val = this.PopulateEntity(table);

			// A result with several rows, such as an unfiltered query over a table that holds more
			// than one row, ends in an exception; one row or none passes and returns
			// PopulateEntity's result.
			if (this.RowCount > 1)
			{
				throw new Exception("esTblCableNoFormatDetail can only hold one record of data");
			}

			return val;
		}
		#endregion

		
		[NonSerialized]
		private esStrings esstrings = null;
		#region Constructors

		/// <summary>
		/// The DataRow constructor binds the entity to an existing row, as the collection's
		/// CreateEntityForCollection does.
		/// </summary>
		public esTblCableNoFormatDetail() : base() { }
		public esTblCableNoFormatDetail(DataRow row) : base(row) { }
		#endregion
		
	}
}
