/*
 * Generated base for a single building row. It provides typed properties over the BuildingID,
 * CampusID, Building and s_ replication columns, and loads by primary key through either a dynamic
 * query or a stored procedure. Name-based setters route values to the typed properties, and the
 * nested esStrings class exposes the same values as text. InitQuery wires each query to
 * OnQueryLoaded, which fills the entity and rejects results with more than one row. The dynamic
 * load path needs GetDynamicQuery overridden, because this version returns null.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.ComponentModel;
using AldaVio.OldProject.DAL;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.OldProject.DAL
{
    [Serializable]
	abstract public class esTblBuilding : esEntity
	{
		virtual protected esTblBuildingQuery GetDynamicQuery()
		{
			return null;
		}

		public esTblBuilding()
		{

		}
		
		public esTblBuilding(DataRow row) : base(row)
		{

		}

		#region LoadByPrimaryKey
		
		/// <summary>
		/// Chooses the path from the connection's SqlAccessType: DynamicSQL builds a query, and any
		/// other value calls the load-by-key stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(int buildingID)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
    			return LoadByPrimaryKeyDynamic(buildingID);
    		else
    			return LoadByPrimaryKeyStoredProcedure(buildingID);
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, int buildingID)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
    			return LoadByPrimaryKeyDynamic(buildingID);
    		else
    			return LoadByPrimaryKeyStoredProcedure(buildingID);
		}

		/// <summary>
		/// Relies on the derived GetDynamicQuery, since the base version returns null.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(int buildingID)
		{
			esTblBuildingQuery query = this.GetDynamicQuery();
			query.Where(query.BuildingID == buildingID);
			return query.Load();
		}
		
		/// <summary>
		/// Calls the procedure named in es.spLoadByPrimaryKey with a single parameter named
		/// BuildingID.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(int buildingID)
		{
			esParameters parms = new esParameters();
			parms.Add("BuildingID", buildingID);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region Dynamic Avoidance Logic

		/// <summary>
		/// Applies each entry through SetProperty. An unknown name throws partway through, leaving
		/// the entries already handled applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}
		
		public override void SetProperty(string name, object value)
		{
			// Creates a row first so the property writes have somewhere to go.
			if(this.Row == null) this.AddNew();

			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
									
			if (col != null)
			{
				// Null and string values go through the esStrings converters; for example, "42"
				// for CampusID becomes 42, and an empty string becomes null. Names without a case
				// here, such as SColLineage, are left unchanged.
				if (value == null || value.GetType().ToString() == "System.String")
				{
				    // Use the strongly typed property
					switch (name)
					{
						case "BuildingID":			this.str.BuildingID = (string)value; break;							
						case "CampusID":			this.str.CampusID = (string)value; break;							
						case "Building":			this.str.Building = (string)value; break;							
						case "SGeneration":			this.str.SGeneration = (string)value; break;							
						case "SGUID":			this.str.SGUID = (string)value; break;							
					}
				}
				else
				{
				    // Use the strongly typed property
					switch (name)
					{
						// Other values are written only when their runtime type matches exactly; a
						// long 5 given for BuildingID is ignored without error.
						case "BuildingID":
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.BuildingID = (System.Int32?)value;
							break;
						
						case "CampusID":
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.CampusID = (System.Int32?)value;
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
						
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// No Match was found in the MetaData so we will set
				// the raw underlying row
				this.Row[name] = value;
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}

		}
		#endregion
		
		#region Properties
	
		public virtual System.Int32? BuildingID
		{
			get
			{
				return this.GetSystemInt32("BuildingID");
			}
			
			set
			{
				this.SetSystemInt32("BuildingID", value);
			}
		}
		
		public virtual System.Int32? CampusID
		{
			get
			{
				return this.GetSystemInt32("CampusID");
			}
			
			set
			{
				// When SetSystemInt32 returns true, the cached campus is dropped, so
				// UpToTblCampusByCampusID reloads for the new key.
				if(this.SetSystemInt32("CampusID", value))
				    this._UpToTblCampusByCampusID = null;
			}
		}			
		
		public virtual System.String Building
		{
			get
			{
				return this.GetSystemString("Building");
			}
			
			set
			{
				this.SetSystemString("Building", value);
			}
		}
		
		/// <summary>
		/// The s_ column names differ from the property names, which drop the prefix.
		/// </summary>
		public virtual System.Byte[] SColLineage
		{
			get
			{
				return this.GetSystemByteArray("s_ColLineage");
			}
			
			set
			{
				this.SetSystemByteArray("s_ColLineage", value);
			}
		}
		
		public virtual System.Int32? SGeneration
		{
			get
			{
				return this.GetSystemInt32("s_Generation");
			}
			
			set
			{
				this.SetSystemInt32("s_Generation", value);
			}
		}
		
		public virtual System.Guid? SGUID
		{
			get
			{
				return this.GetSystemGuid("s_GUID");
			}
			
			set
			{
				this.SetSystemGuid("s_GUID", value);
			}
		}
		
		public virtual System.Byte[] SLineage
		{
			get
			{
				return this.GetSystemByteArray("s_Lineage");
			}
			
			set
			{
				this.SetSystemByteArray("s_Lineage", value);
			}
		}
		#endregion

		#region String Properties
		
		
		/// <summary>
		/// Created on first use and not serialized, so after deserialization a new wrapper is built
		/// on demand.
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
			public esStrings(esTblBuilding entity)
			{
				this.entity = entity;
			}
			
			public System.String BuildingID
			{
				get
				{
					System.Int32? data = entity.BuildingID;
					// Null reads as an empty string; otherwise the number's text is returned.
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
			
				set
				{
					// Empty or null text clears the value. Other text goes through
					// Convert.ToInt32, which throws FormatException for input such as "abc".
					if(value == null || value.Length == 0)
					    entity.BuildingID = null;
					else
						entity.BuildingID = Convert.ToInt32(value);
				}
			}
			
			public System.String CampusID
			{
				get
				{
					System.Int32? data = entity.CampusID;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0)
					    entity.CampusID = null;
					else
						entity.CampusID = Convert.ToInt32(value);
				}
			}
			
			public System.String Building
			{
				get
				{
					System.String data = entity.Building;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0)
					    entity.Building = null;
					else
						entity.Building = Convert.ToString(value);
				}
			}
			
			public System.String SGeneration
			{
				get
				{
					System.Int32? data = entity.SGeneration;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0)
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
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
			
				set
				{
					// Non-empty text must parse as a Guid, or the Guid constructor throws.
					if(value == null || value.Length == 0)
					    entity.SGUID = null;
					else
						entity.SGUID = new Guid(value);
				}
			}
			
			private esTblBuilding entity;
		}
		#endregion
		

		
		#region Query Logic
		/// <summary>
		/// Routes the query's results into this entity and gives the query the entity's connection.
		/// It must run on a query before that query loads.
		/// </summary>
		protected void InitQuery(esTblBuildingQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The table is applied before the row check, so a multi-row result is already in the
			// entity when the exception is thrown. A query matching two buildings ends in that
			// exception.
			bool dataFound = this.PopulateEntity(table);
			
			if (this.RowCount > 1)
			{
				throw new Exception("esTblBuilding can only hold one record of data");
			}
			
			return dataFound;
		}
		#endregion
		
		[NonSerialized]
		private esStrings esstrings;

		/// <summary>
		/// Cached campus, used by the navigation property on TblBuilding and cleared by the
		/// CampusID setter.
		/// </summary>
		[CLSCompliant(false)]
		internal protected TblCampus _UpToTblCampusByCampusID;
	}
}
