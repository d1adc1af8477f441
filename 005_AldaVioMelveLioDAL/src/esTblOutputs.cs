/*
 * Base entity for one outputs row. Typed nullable properties read and write the row through the
 * esEntity accessors, keyed by column name, and the nested esStrings wrapper exposes the same
 * columns as text. Loading by key goes either through a dynamic query, which a subclass supplies
 * through GetDynamicQuery, or through the stored procedure named in the metadata. InitQuery
 * connects a query to this entity, so results arrive through OnQueryLoaded, which rejects more
 * than one row. SetProperty assigns by property name and routes each value according to its
 * runtime type.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	abstract public class esTblOutputs : esEntity
	{
		/// <summary>
		/// Returns null here. LoadByPrimaryKeyDynamic dereferences the result, so the dynamic path
		/// needs a subclass override such as the one in TblOutputs.
		/// </summary>
		protected virtual esTblOutputsQuery GetDynamicQuery()
		{
			return null;
		}

		public esTblOutputs()
		{
		}

		public esTblOutputs(DataRow row)
			: base(row)
		{
		}

		 /// <summary>
		 /// Picks the path from the entity's connection setting: DynamicSQL builds a Where on
		 /// OutputID, and any other access type calls the load-by-key stored procedure.
		 /// </summary>
		 public virtual bool LoadByPrimaryKey(System.Int32 outputID)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(outputID);
			else
				return this.LoadByPrimaryKeyStoredProcedure(outputID);
		}
			
		/// <summary>
		/// Same as the overload above, but the caller chooses the access type instead of the
		/// connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int32 outputID)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(outputID);
			else
				return this.LoadByPrimaryKeyStoredProcedure(outputID);
		}
				
		
		private bool LoadByPrimaryKeyDynamic(System.Int32 outputID)
		{
			esTblOutputsQuery query = this.GetDynamicQuery();
			query.Where(query.OutputID == outputID);
			return query.Load();
		}

		/// <summary>
		/// Passes the key as parameter "OutputID" to the procedure named by es.spLoadByPrimaryKey
		/// and loads the result into this entity.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int32 outputID)
		{
			esParameters parms = new esParameters();
			parms.Add("OutputID", outputID);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#region IEntity Members

		/// <summary>
		/// Assigns each key through SetProperty in the dictionary's enumeration order. The first
		/// unknown name throws and leaves the earlier assignments in place.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}

		public override void SetProperty(string name, object value)
		{
			// Creates a row first when the entity has none, so setting a property on an empty
			// entity starts a new record.
			if (this.Row == null) this.AddNew();

			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null and string values go through the str wrapper, which parses text into the
				// column type, e.g. SetProperty("DisplayOrder", "7") ends as Convert.ToInt16("7")
				// = 7. SColLineage and SLineage have no case here, so a null or string value for
				// them changes nothing.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					switch (name)
					{
						
						case "EquipmentID": this.str.EquipmentID = (string)value; break;							
						case "Name": this.str.Name = (string)value; break;							
						case "Type": this.str.Type = (string)value; break;							
						case "Conn": this.str.Conn = (string)value; break;							
						case "OutputID": this.str.OutputID = (string)value; break;							
						case "DisplayOrder": this.str.DisplayOrder = (string)value; break;							
						case "PinType": this.str.PinType = (string)value; break;							
						case "SGeneration": this.str.SGeneration = (string)value; break;							
						case "SGUID": this.str.SGUID = (string)value; break;
					}
				}
				else
				{
					// Other values are applied only when their runtime type name matches the
					// column type exactly. A boxed int 7 for DisplayOrder is System.Int32, not
					// System.Int16, so it is skipped without error. Name, Type, Conn and PinType
					// have no case here, so non-string values for them are ignored.
					switch (name)
					{
						
						case "EquipmentID": 
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.EquipmentID = (System.Nullable<System.Int32>)value;
							break;
						
						case "OutputID": 
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.OutputID = (System.Nullable<System.Int32>)value;
							break;
						
						case "DisplayOrder": 
						
							if (value == null || value.GetType().ToString() == "System.Int16")
								this.DisplayOrder = (System.Nullable<System.Int16>)value;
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
			else if (this.Row.Table.Columns.Contains(name))
		    {    
		        // A name that is not a mapped property but is a column of the row's table is
		        // written raw, with no type check.
		        this.Row[name] = value;
            }
			else
			{
				// Anything that is neither a property nor a table column is an error, so an
				// unknown name is not silently dropped.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}		
		#endregion
		

		#region Properties

	
		/// <summary>
		/// Each typed property reads and writes the current row through the base accessor for its
		/// type, keyed by the column name from TblOutputsMetadata.
		/// </summary>
		public virtual System.Nullable<System.Int32> EquipmentID
		{
			get
			{
				return base.GetSystemInt32(TblOutputsMetadata.ColumnNames.EquipmentID);
			}
			
			set
			{
			    base.SetSystemInt32(TblOutputsMetadata.ColumnNames.EquipmentID, value);
			}
		}
		
		public virtual System.String Name
		{
			get
			{
				return base.GetSystemString(TblOutputsMetadata.ColumnNames.Name);
			}
			
			set
			{
			    base.SetSystemString(TblOutputsMetadata.ColumnNames.Name, value);
			}
		}
		
		public virtual System.String Type
		{
			get
			{
				return base.GetSystemString(TblOutputsMetadata.ColumnNames.Type);
			}
			
			set
			{
			    base.SetSystemString(TblOutputsMetadata.ColumnNames.Type, value);
			}
		}
		
		public virtual System.String Conn
		{
			get
			{
				return base.GetSystemString(TblOutputsMetadata.ColumnNames.Conn);
			}
			
			set
			{
			    base.SetSystemString(TblOutputsMetadata.ColumnNames.Conn, value);
			}
		}
		
		public virtual System.Nullable<System.Int32> OutputID
		{
			get
			{
				return base.GetSystemInt32(TblOutputsMetadata.ColumnNames.OutputID);
			}
			
			set
			{
			    base.SetSystemInt32(TblOutputsMetadata.ColumnNames.OutputID, value);
			}
		}
		
		public virtual System.Nullable<System.Int16> DisplayOrder
		{
			get
			{
				return base.GetSystemInt16(TblOutputsMetadata.ColumnNames.DisplayOrder);
			}
			
			set
			{
			    base.SetSystemInt16(TblOutputsMetadata.ColumnNames.DisplayOrder, value);
			}
		}
		
		public virtual System.String PinType
		{
			get
			{
				return base.GetSystemString(TblOutputsMetadata.ColumnNames.PinType);
			}
			
			set
			{
			    base.SetSystemString(TblOutputsMetadata.ColumnNames.PinType, value);
			}
		}
		
		/// <summary>
		/// Byte-array columns have no text form in esStrings.
		/// </summary>
		public virtual System.Byte[] SColLineage
		{
			get
			{
				return base.GetSystemByteArray(TblOutputsMetadata.ColumnNames.SColLineage);
			}
			
			set
			{
			    base.SetSystemByteArray(TblOutputsMetadata.ColumnNames.SColLineage, value);
			}
		}
		
		public virtual System.Nullable<System.Int32> SGeneration
		{
			get
			{
				return base.GetSystemInt32(TblOutputsMetadata.ColumnNames.SGeneration);
			}
			
			set
			{
			    base.SetSystemInt32(TblOutputsMetadata.ColumnNames.SGeneration, value);
			}
		}
		
		public virtual System.Nullable<System.Guid> SGUID
		{
			get
			{
				return base.GetSystemGuid(TblOutputsMetadata.ColumnNames.SGUID);
			}
			
			set
			{
			    base.SetSystemGuid(TblOutputsMetadata.ColumnNames.SGUID, value);
			}
		}
		
		public virtual System.Byte[] SLineage
		{
			get
			{
				return base.GetSystemByteArray(TblOutputsMetadata.ColumnNames.SLineage);
			}
			
			set
			{
			    base.SetSystemByteArray(TblOutputsMetadata.ColumnNames.SLineage, value);
			}
		}
		
		#endregion

		#region String Properties

		/// <summary>
		/// Created on first access. The field is NonSerialized, so after deserialization the
		/// wrapper is rebuilt here rather than carried over.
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

		[NonSerialized]
		private esStrings esstrings;

		/// <summary>
		/// Text view over the entity's columns. Getters turn null into an empty string; setters
		/// turn null or an empty string into null and otherwise convert the text. Bad text
		/// therefore throws, e.g. "abc" for OutputID throws FormatException and "40000" for
		/// DisplayOrder throws OverflowException.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esTblOutputs entity)
			{
				this.entity = entity;
			}
			
			public System.String EquipmentID
			{
				get
				{
					System.Nullable<System.Int32> data = entity.EquipmentID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value == System.String.Empty) 
						entity.EquipmentID = null;
					else
						entity.EquipmentID = System.Convert.ToInt32(value);
				}
			}
			
			public System.String Name
			{
				get
				{
					System.String data = entity.Name;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value == System.String.Empty) 
						entity.Name = null;
					else
						entity.Name = System.Convert.ToString(value);
				}
			}
			
			public System.String Type
			{
				get
				{
					System.String data = entity.Type;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value == System.String.Empty) 
						entity.Type = null;
					else
						entity.Type = System.Convert.ToString(value);
				}
			}
			
			public System.String Conn
			{
				get
				{
					System.String data = entity.Conn;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value == System.String.Empty) 
						entity.Conn = null;
					else
						entity.Conn = System.Convert.ToString(value);
				}
			}
			
			public System.String OutputID
			{
				get
				{
					System.Nullable<System.Int32> data = entity.OutputID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value == System.String.Empty) 
						entity.OutputID = null;
					else
						entity.OutputID = System.Convert.ToInt32(value);
				}
			}
			
			public System.String DisplayOrder
			{
				get
				{
					System.Nullable<System.Int16> data = entity.DisplayOrder;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value == System.String.Empty) 
						entity.DisplayOrder = null;
					else
						entity.DisplayOrder = System.Convert.ToInt16(value);
				}
			}
			
			public System.String PinType
			{
				get
				{
					System.String data = entity.PinType;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value == System.String.Empty) 
						entity.PinType = null;
					else
						entity.PinType = System.Convert.ToString(value);
				}
			}
			
			public System.String SGeneration
			{
				get
				{
					System.Nullable<System.Int32> data = entity.SGeneration;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value == System.String.Empty) 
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
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// The text must be in a format the Guid constructor accepts, otherwise it
					// throws FormatException.
					if(value == null || value == System.String.Empty) 
						entity.SGUID = null;
					else
						entity.SGUID = new System.Guid(value);
				}
			}
			
			/// <summary>
			/// The owning entity; every getter and setter forwards to its typed properties.
			/// </summary>
			private esTblOutputs entity;
		}
		#endregion
		
  		#region Query Logic
		/// <summary>
		/// Points the query's load callback at this entity and gives the query this entity's
		/// connection, so running the query fills this object. TblOutputs calls this when it first
		/// builds a query and in Load.
		/// </summary>
		protected void InitQuery(esTblOutputsQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection; 
		}

		/// <summary>
		/// Fills the entity from the result table, then rejects results with more than one row. The
		/// throw happens only after PopulateEntity has run.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			bool retVal = this.PopulateEntity(table);

			if (this.RowCount > 1)
			{
				throw new Exception("esTblOutputs can only hold one record of data");
			}
			
			return retVal;
		}
		#endregion	
	}
}
