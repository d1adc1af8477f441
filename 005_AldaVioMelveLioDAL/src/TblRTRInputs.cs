/*
 * Defines the entity for one row of tblRTRInputs, which is built on EntitySpaces. esTblRTRInputs
 * holds typed property accessors over the row, a string view (esStrings) that parses text into
 * those types, and loading by the InputID key through either dynamic SQL or a stored procedure.
 * TblRTRInputs supplies the metadata and a cached query object. Before a query runs, InitQuery
 * attaches it to the entity, so its results pass back through OnQueryLoaded into this entity's
 * row. Any load that returns more than one row throws.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	abstract public class esTblRTRInputs : esEntity
	{
		#region Virtual/Overriden Dynamic Query Method

		/// <summary>
		/// The base returns null; a subclass must override this, as TblRTRInputs does, before the
		/// dynamic-SQL load path can run.
		/// </summary>
		virtual protected esTblRTRInputsQuery GetDynamicQuery()
		{
			return null;
		}

		#endregion
		
		public esTblRTRInputs() 
		{

		}
	
		public esTblRTRInputs(DataRow row) : base(row) 
		{

		}
		
		#region LoadByPrimaryKey
		
		/// <summary>
		/// Loads an entity by it's primary key.
		/// </summary>
		/// <returns>True if an entity was loaded, False if an entity was not loaded.</returns>
		public virtual bool LoadByPrimaryKey(System.Int32 inputID)
		{
			// The connection's access type chooses the path: DynamicSQL builds a WHERE query, and
			// any other value calls the metadata's load-by-key stored procedure.
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(inputID);
			else
				return LoadByPrimaryKeyStoredProcedure(inputID);
		}

		/// <summary>
		/// Loads an entity by it's primary key.
		/// </summary>
		/// <param name="sqlAccessType">An instance of esSqlAccessType enum, that tells DataProvider which database query mechanism to use.</param>
		/// <returns>True if an entity was loaded, False if an entity was not loaded.</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int32 inputID)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(inputID);
			else
				return LoadByPrimaryKeyStoredProcedure(inputID);
		}

		private bool LoadByPrimaryKeyDynamic(System.Int32 inputID)
		{
			// Uses the cached query from GetDynamicQuery, so the condition is added to whatever
			// that query already holds.
			esTblRTRInputsQuery query = this.GetDynamicQuery();
			query.Where(query.InputID == inputID);
			
			return query.Load();
		}
		private bool LoadByPrimaryKeyStoredProcedure(System.Int32 inputID)
		{
			esParameters parms = new esParameters(); 
			// The parameter name must match the one the stored procedure expects.
			parms.Add("InputID", inputID);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#endregion
		
		#region Properties

		/// <summary>
		/// Each key is treated as a property name and goes through SetProperty, so an unknown key
		/// throws partway through the loop and leaves earlier keys already set.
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
			// Creates a row on first use, so properties can be set on an entity that was never
			// loaded.
			if (this.Row == null) this.AddNew();
			
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null and string values take the string path, where str parses the text, e.g.
				// SetProperty("DisplayOrder", "12") stores Int16 12 and null clears the column.
				// String values for SColLineage and SLineage match no case here and are ignored.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					switch (name)
					{				
						case "EquipmentID": this.str.EquipmentID = (string)value; break;							
						case "Name": this.str.Name = (string)value; break;							
						case "Type": this.str.Type = (string)value; break;							
						case "Conn": this.str.Conn = (string)value; break;							
						case "InputID": this.str.InputID = (string)value; break;							
						case "DisplayOrder": this.str.DisplayOrder = (string)value; break;							
						case "PinType": this.str.PinType = (string)value; break;							
						case "SGeneration": this.str.SGeneration = (string)value; break;							
						case "SGUID": this.str.SGUID = (string)value; break;
					}
				}
				else
				{
					switch (name)
					{
						case "EquipmentID":
						
							// Typed values must match the exact runtime type name. An Int64 5
							// passed for EquipmentID fails this test and is ignored without error,
							// as is any non-string value for Name, Type, Conn or PinType.
							if ((value == null || value.GetType().ToString() == "System.Int32"))
								this.EquipmentID = (System.Int32?)value;
							break;
						
						case "InputID":
						
							if ((value == null || value.GetType().ToString() == "System.Int32"))
								this.InputID = (System.Int32?)value;
							break;
						
						case "DisplayOrder":
						
							if ((value == null || value.GetType().ToString() == "System.Int16"))
								this.DisplayOrder = (System.Int16?)value;
							break;
						
						case "SColLineage":
						
							if ((value == null || value.GetType().ToString() == "System.Byte[]"))
								this.SColLineage = (System.Byte[])value;
							break;
						
						case "SGeneration":
						
							if ((value == null || value.GetType().ToString() == "System.Int32"))
								this.SGeneration = (System.Int32?)value;
							break;
						
						case "SGUID":
						
							if ((value == null || value.GetType().ToString() == "System.Guid"))
								this.SGUID = (System.Guid?)value;
							break;
						
						case "SLineage":
						
							if ((value == null || value.GetType().ToString() == "System.Byte[]"))
								this.SLineage = (System.Byte[])value;
							break;
						default:
							break;
					}
				}
			}
			else
			{
				// A name with no column metadata is written straight into the DataRow if the table
				// has such a column, for example an extra column from a joined query; otherwise
				// the call throws.
				if (this.Row.Table.Columns.Contains(name))
				{
					this.Row[name] = value;
				}
				else
				{
					throw new Exception("SetProperty Error: '" + name + "' not found");
    			}
			}
		}
		
		/// <summary>
		/// Maps to tblRTRInputs.EquipmentID
		/// </summary>
		virtual public System.Int32? EquipmentID
		{
			// Each property reads and writes the row through the base typed accessors, keyed by
			// the column name constant.
			get
			{
				return base.GetSystemInt32(TblRTRInputsMetadata.ColumnNames.EquipmentID);
			}

			set
			{
				base.SetSystemInt32(TblRTRInputsMetadata.ColumnNames.EquipmentID, value);
			}
		}
		
		/// <summary>
		/// Maps to tblRTRInputs.Name
		/// </summary>
		virtual public System.String Name
		{
			get
			{
				return base.GetSystemString(TblRTRInputsMetadata.ColumnNames.Name);
			}

			set
			{
				base.SetSystemString(TblRTRInputsMetadata.ColumnNames.Name, value);
			}
		}
		
		/// <summary>
		/// Maps to tblRTRInputs.Type
		/// </summary>
		virtual public System.String Type
		{
			get
			{
				return base.GetSystemString(TblRTRInputsMetadata.ColumnNames.Type);
			}

			set
			{
				base.SetSystemString(TblRTRInputsMetadata.ColumnNames.Type, value);
			}
		}
		
		/// <summary>
		/// Maps to tblRTRInputs.Conn
		/// </summary>
		virtual public System.String Conn
		{
			get
			{
				return base.GetSystemString(TblRTRInputsMetadata.ColumnNames.Conn);
			}
			
			set
			{
				base.SetSystemString(TblRTRInputsMetadata.ColumnNames.Conn, value);
			}
		}
		
		/// <summary>
		/// Maps to tblRTRInputs.InputID
		/// </summary>
		virtual public System.Int32? InputID
		{
			get
			{
				return base.GetSystemInt32(TblRTRInputsMetadata.ColumnNames.InputID);
			}
			
			set
			{
				base.SetSystemInt32(TblRTRInputsMetadata.ColumnNames.InputID, value);
			}
		}
		
		/// <summary>
		/// Maps to tblRTRInputs.DisplayOrder
		/// </summary>
		virtual public System.Int16? DisplayOrder
		{
			// DisplayOrder is the only 16-bit column, so it uses the Int16 accessors.
			get
			{
				return base.GetSystemInt16(TblRTRInputsMetadata.ColumnNames.DisplayOrder);
			}
			
			set
			{
				base.SetSystemInt16(TblRTRInputsMetadata.ColumnNames.DisplayOrder, value);
			}
		}
		
		/// <summary>
		/// Maps to tblRTRInputs.PinType
		/// </summary>
		virtual public System.String PinType
		{
			get
			{
				return base.GetSystemString(TblRTRInputsMetadata.ColumnNames.PinType);
			}
			
			set
			{
				base.SetSystemString(TblRTRInputsMetadata.ColumnNames.PinType, value);
			}
		}
		
		/// <summary>
		/// Maps to tblRTRInputs.s_ColLineage
		/// </summary>
		virtual public System.Byte[] SColLineage
		{
			// The two lineage columns are byte arrays and have no counterpart in the esStrings
			// view.
			get
			{
				return base.GetSystemByteArray(TblRTRInputsMetadata.ColumnNames.SColLineage);
			}
			
			set
			{
				base.SetSystemByteArray(TblRTRInputsMetadata.ColumnNames.SColLineage, value);
			}
		}
		
		/// <summary>
		/// Maps to tblRTRInputs.s_Generation
		/// </summary>
		virtual public System.Int32? SGeneration
		{
			get
			{
				return base.GetSystemInt32(TblRTRInputsMetadata.ColumnNames.SGeneration);
			}
			
			set
			{
				base.SetSystemInt32(TblRTRInputsMetadata.ColumnNames.SGeneration, value);
			}
		}
		
		/// <summary>
		/// Maps to tblRTRInputs.s_GUID
		/// </summary>
		virtual public System.Guid? SGUID
		{
			get
			{
				return base.GetSystemGuid(TblRTRInputsMetadata.ColumnNames.SGUID);
			}
			
			set
			{
				base.SetSystemGuid(TblRTRInputsMetadata.ColumnNames.SGUID, value);
			}
		}
		
		/// <summary>
		/// Maps to tblRTRInputs.s_Lineage
		/// </summary>
		virtual public System.Byte[] SLineage
		{
			get
			{
				return base.GetSystemByteArray(TblRTRInputsMetadata.ColumnNames.SLineage);
			}
			
			set
			{
				base.SetSystemByteArray(TblRTRInputsMetadata.ColumnNames.SLineage, value);
			}
		}

		/// <summary>
		/// Provides access to the strongly typed properties.
		/// </summary>
		[BrowsableAttribute( false )]
		public esStrings str
		{
			// Created on first access. Because the field is NonSerialized, a deserialized entity
			// gets a new view the next time it asks for one.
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
		
		#endregion
		
		#region String Properties
		
		/// <summary>
		/// A string view over the entity: getters turn null into an empty string, and setters turn
		/// null or "" into a null column and otherwise convert the text.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esTblRTRInputs entity)
			{
				this.entity = entity;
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
					// Convert.ToInt32 throws FormatException for text such as "abc" and
					// OverflowException for values beyond the Int32 range.
					if(value == null || value.Length == 0) 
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
					if(value == null || value.Length == 0) 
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
					if(value == null || value.Length == 0) 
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
					if(value == null || value.Length == 0) 
						entity.Conn = null;
					else
						entity.Conn = System.Convert.ToString(value);
				}
			}
				
			public System.String InputID
			{
				get
				{
					System.Int32? data = entity.InputID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.InputID = null;
					else
						entity.InputID = System.Convert.ToInt32(value);
				}
			}
				
			public System.String DisplayOrder
			{
				get
				{
					System.Int16? data = entity.DisplayOrder;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// The range is Int16, so "40000" throws OverflowException.
					if(value == null || value.Length == 0) 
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
					if(value == null || value.Length == 0) 
						entity.PinType = null;
					else
						entity.PinType = System.Convert.ToString(value);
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
					// new Guid(value) throws FormatException if the text is not in a Guid format.
					if(value == null || value.Length == 0) 
						entity.SGUID = null;
					else
						entity.SGUID = new System.Guid(value);
				}
			}
			

			private esTblRTRInputs entity;
		}
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Sends the query's results to OnQueryLoaded and makes the query use this entity's
		/// connection; this must run before the query loads.
		/// </summary>
		protected void InitQuery(esTblRTRInputsQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
	
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The rows are copied into the entity before the count check, so on failure the entity
			// already holds all the rows that were returned.
			bool dataFound = this.PopulateEntity(table);
			
			if (this.RowCount > 1)
			{
				throw new Exception("esTblRTRInputs can only hold one record of data");
			}
			
			return dataFound;
		}
		#endregion
	}

	[Serializable]
	[System.Diagnostics.DebuggerDisplay("TblRTRInputs ({InputID})")]
	public class TblRTRInputs : esTblRTRInputs
	{
		/// <summary>
		/// Used internally by the entity's hierarchical properties.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			// Returns an empty list, so the entity has no hierarchical child properties.
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			return props;
		}

		/// <summary>
		/// The three key hooks do nothing because this entity has no related entities whose keys
		/// need to be copied around a save.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
		}

		protected override void ApplyPostSaveKeys()
		{
		}

		protected override void ApplyPostOneSaveKeys()
		{
		}

		public TblRTRInputs()
		{

		}

		public TblRTRInputs(DataRow row) : base(row)
		{

		}

		/// <summary>
		/// Points column lookups and provider maps at the TblRTRInputsMetadata singleton.
		/// </summary>
		override protected IMetadata Meta
		{
			get
			{
				return TblRTRInputsMetadata.Meta();
			}
		}

		/// <summary>
		/// Shares the query field with the Query property, so LoadByPrimaryKey and callers work on
		/// the same cached query and its conditions.
		/// </summary>
		override protected esTblRTRInputsQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblRTRInputsQuery();
				this.InitQuery(query);
			}
			return this.query;
		}

		[BrowsableAttribute( false )]
		public TblRTRInputsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblRTRInputsQuery();
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}

		/// <summary>
		/// Clears the cached query, so the next access to Query or GetDynamicQuery builds a new one
		/// with no conditions.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}

		/// <summary>
		/// Replaces the cached query with the caller's query and attaches it to this entity. Query
		/// then returns that same object, and its Load result is returned.
		/// </summary>
		public bool Load(TblRTRInputsQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		private TblRTRInputsQuery query;
	}
}
