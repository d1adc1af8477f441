using System;
using System.Collections;
using System.ComponentModel;
using System.Data;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblTodo : esEntity
	{
		/// <summary>
		/// The base returns null, so the dynamic load path needs a derived class that overrides
		/// this; with null, the Where call below throws NullReferenceException.
		/// </summary>
		virtual protected esTblTodoQuery GetDynamicQuery()
		{
			return null;
		}

		public esTblTodo()
		{

		}

		public esTblTodo(DataRow row)
			: base(row)
		{

		}
				
		#region LoadByPrimaryKey
		/// <summary>
		/// Takes the access type from the entity's connection; the overload below lets the caller
		/// choose instead.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int32 key)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(key);
			else
				return LoadByPrimaryKeyStoredProcedure(key);
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int32 key)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(key);
			else
				return LoadByPrimaryKeyStoredProcedure(key);
		}

		private bool LoadByPrimaryKeyDynamic(System.Int32 key)
		{
			esTblTodoQuery query = this.GetDynamicQuery();		
			// Filters on the key column and returns what the query's Load reports.
			query.Where(query.Key == key);			
			return query.Load();
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Int32 key)
		{
			esParameters parms = new esParameters();
			// Passes the key under the parameter name "key" to the procedure whose name the
			// entity's es settings hold.
			parms.Add("key", key);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}		
		#endregion

 		#region SetProperties
		public override void SetProperties(IDictionary values)
		{
			foreach (string key in values.Keys)
			{
				this.SetProperty(key, values[key]);
			}
		}
		
		public override void SetProperty(string name, object value)
		{
			// Creates a row first, so setting a property on an empty entity starts a new record.
			if (this.Row == null)
				this.AddNew();
	
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null and string values go through the str view, which parses text into the typed
				// value: "7" set on SGeneration becomes 7, and "" becomes null. Names not listed
				// in this switch are left unchanged.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{				
						case "Key":						this.str.Key = (string)value; break;							
						case "Description":						this.str.Description = (string)value; break;							
						case "Status":						this.str.Status = (string)value; break;							
						case "AssignedTo":						this.str.AssignedTo = (string)value; break;							
						case "SGeneration":						this.str.SGeneration = (string)value; break;							
						case "SGUID":						this.str.SGUID = (string)value; break;
					}
				}
				else
				{
					// Other values are assigned only when their runtime type matches exactly; a
					// long passed for Key fails the System.Int32 check and is skipped without
					// error.
					switch (name)
					{				
						case "Key":
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.Key = (System.Nullable<System.Int32>)value;
							break;
						case "SColLineage":
							if (value == null || value.GetType().ToString() == "System.Byte[]")
								this.SColLineage = (System.Byte[])value;
							break;
						case "SGeneration":
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.SGeneration = (System.Nullable<System.Int32>)value;
							break;
						case "SGUID":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.SGUID = (System.Nullable<System.Guid>)value;
							break;
						case "SLineage":
							if (value == null || value.GetType().ToString() == "System.Byte[]")
								this.SLineage = (System.Byte[])value;
							break;
					}
				}
			}
			else
			{
				// A name that is not a metadata property can still be written to the DataRow as a
				// column name; otherwise an exception is thrown.
				if (this.Row.Table.Columns.Contains(name))
					this.Row[name] = value;							
				else
					throw new Exception("SetProperty Error: '" + name + "' not found");			
			}
		}
		#endregion
						
		#region Properties
	
		/// <summary>
		/// Reads and writes the column named "key", while the property and the SetProperty case use
		/// "Key".
		/// </summary>
		virtual public System.Nullable<System.Int32> Key
		{
			get
			{
				return base.GetSystemInt32("key");
			}
			
			set
			{
				base.SetSystemInt32("key", value);
			}
		}
		
		virtual public System.String Description
		{
			get
			{
				return base.GetSystemString("Description");
			}
			
			set
			{
				base.SetSystemString("Description", value);
			}
		}
		
		virtual public System.String Status
		{
			get
			{
				return base.GetSystemString("Status");
			}
			
			set
			{
				base.SetSystemString("Status", value);
			}
		}
		
		virtual public System.String AssignedTo
		{
			get
			{
				return base.GetSystemString("AssignedTo");
			}
			
			set
			{
				base.SetSystemString("AssignedTo", value);
			}
		}
		
		/// <summary>
		/// Like SGeneration, SGUID and SLineage, this drops the s_ prefix of the column it reads.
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
		
		#region esStrings
		/// <summary>
		/// Hidden from property browsers; it is created on first use and cached in esstrings.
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
		public sealed class esStrings
		{
			public esStrings(esTblTodo entity)
			{
				this.entity = entity;
			}
			
	
			/// <summary>
			/// Null reads as an empty string. Setting null or empty stores null; other text goes
			/// through Convert.ToInt32, which throws FormatException for non-integer text, so "42"
			/// stores 42.
			/// </summary>
			public System.String Key
			{
				get
				{
					System.Nullable<System.Int32> data = entity.Key;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0) 
						entity.Key = null;
					else
						entity.Key = System.Convert.ToInt32(value);
				}
			}
				
			public System.String Description
			{
				get
				{
					System.String data = entity.Description;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0) 
						entity.Description = null;
					else
						entity.Description = System.Convert.ToString(value);
				}
			}
				
			public System.String Status
			{
				get
				{
					System.String data = entity.Status;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0) 
						entity.Status = null;
					else
						entity.Status = System.Convert.ToString(value);
				}
			}
				
			public System.String AssignedTo
			{
				get
				{
					System.String data = entity.AssignedTo;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0) 
						entity.AssignedTo = null;
					else
						entity.AssignedTo = System.Convert.ToString(value);
				}
			}
				
			public System.String SGeneration
			{
				get
				{
					System.Nullable<System.Int32> data = entity.SGeneration;
					return data == null ? String.Empty : System.Convert.ToString(data);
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
					System.Nullable<System.Guid> data = entity.SGUID;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Non-empty text must be in a format the Guid constructor accepts, or it
					// throws FormatException.
					if(value == null || value.Length == 0) 
						entity.SGUID = null;
					else
						entity.SGUID = new System.Guid(value);
				}
			}			

			private esTblTodo entity;
		}
		#endregion
		
		#region String Properties
		
		/// <summary>
		/// Not serialised; after deserialisation it is null and the str getter builds it again.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings = null;

		#endregion
		#endregion

		#region Query Logic		
		/// <summary>
		/// Sends the query's loaded table to OnQueryLoaded and gives the query this entity's
		/// connection.
		/// </summary>
		protected void InitQuery(esTblTodoQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The table is loaded into the entity before the row count is checked, so a result
			// with two or more rows throws only after populating.
			bool val = this.PopulateEntity(table);

			if (this.RowCount > 1)
			{
				throw new Exception("esTblTodo can only hold one record of data");
			}

			return val;
		}
		#endregion				
	}
}
