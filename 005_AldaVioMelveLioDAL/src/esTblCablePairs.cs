/*
 * Defines the typed base for a single cable pair row. Nullable properties read and write named
 * columns through the base entity, SetProperty routes loosely typed values by property name, and
 * the nested esStrings view exposes every non-binary column as text. Loading by PairID goes
 * through either a dynamic query from GetDynamicQuery or a stored procedure, chosen by the access
 * type. Loaded query results arrive in OnQueryLoaded, which fills the entity and rejects more than
 * one row. The cached parent cable type field lives here so that the CableTypeID setter can clear
 * it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.MelveLio.DAL;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	abstract public class esTblCablePairs : esEntity
	{
		public esTblCablePairs()
		{
		}	
	
		public esTblCablePairs(DataRow row) : base(row)
		{
		}	
	
        #region LoadByPrimaryKey
        /// <summary>
        /// Any access type other than DynamicSQL, read from the entity's connection, takes the
        /// stored procedure path; the result of either path is returned unchanged.
        /// </summary>
        public virtual bool LoadByPrimaryKey(System.Int32 pairID)
        {
            if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(pairID);
            else
                return LoadByPrimaryKeyStoredProcedure(pairID);
        }

        /// <summary>
        /// Same choice, but the caller's access type overrides the connection setting.
        /// </summary>
        public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int32 pairID)
        {
            if(sqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(pairID);
            else
                return LoadByPrimaryKeyStoredProcedure(pairID);
        }

		#region Private Methods 

	    private bool LoadByPrimaryKeyDynamic(System.Int32 pairID)
        {
            // GetDynamicQuery returns null in this class, so this path needs a subclass that
            // overrides it; the condition is added to the query that subclass caches, so any
            // conditions already on it also apply.
            esTblCablePairsQuery query = this.GetDynamicQuery();
            query.Where(query.PairID == pairID);
            return query.Load();
        }

		private bool LoadByPrimaryKeyStoredProcedure(System.Int32 pairID)
		{
            // The key is sent as one parameter named PairID to the procedure named by
            // es.spLoadByPrimaryKey.
            esParameters parms = new esParameters();
            parms.Add("PairID",pairID);
			return base.Load(esQueryType.StoredProcedure, base.es.spLoadByPrimaryKey, parms);
		}		
		#endregion		

        #endregion
        
        #region SetProperties
        
		public override void SetProperties(IDictionary values)
		{
			// Keys must be strings; each pair is applied through SetProperty in the dictionary's
			// order, so a bad name throws after the earlier names have already been set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{                
            // An entity with no row gets one first so the values have somewhere to go.
            if (this.Row == null) this.AddNew();

            esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);

			if (col != null)
			{
				// Null and strings go through the esStrings setters, which parse text and turn
				// null or empty into a null column; for example PairNumber "12" stores 12, while
				// "abc" makes Convert.ToInt32 throw. Names with no case here, such as SColLineage
				// and SLineage, are left unchanged.
				if (value == null || value.GetType().ToString() == "System.String")
				{
		            switch (name)
		            {	
                        case "PairID": this.str.PairID = (string)value; break; 
                        case "CableTypeID": this.str.CableTypeID = (string)value; break; 
                        case "PairNumber": this.str.PairNumber = (string)value; break; 
                        case "PairColorCode": this.str.PairColorCode = (string)value; break; 
                        case "ConductorNumber": this.str.ConductorNumber = (string)value; break; 
                        case "ConductorColor": this.str.ConductorColor = (string)value; break; 
                        case "ConductorGauge": this.str.ConductorGauge = (string)value; break; 
                        case "Note": this.str.Note = (string)value; break; 
                        case "SGeneration": this.str.SGeneration = (string)value; break; 
                        case "SGUID": this.str.SGUID = (string)value; break; 
		            }
				}
				else
				{
		            // Other values are stored only when their runtime type matches the column
		            // exactly, so an Int64 for PairID or any non-string for a text column like
		            // Note is skipped without error.
		            switch (name)
		            {	
						case "PairID":
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.PairID = (System.Int32?)value;
							break;
						
						case "CableTypeID":
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.CableTypeID = (System.Int32?)value;
							break;
						
						case "PairNumber":
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.PairNumber = (System.Int32?)value;
							break;
						
						
						case "SColLineage":
						
							// Byte arrays can be set only through this typed path, since the
							// string path has no case for them.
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
                // Set the value anyway since it might be an aggregate
			    this.Row[name] = value;                
            }
            else
			{
	            // Names that are neither a known property nor a column of the row's table end
	            // here.
	            throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		#endregion
        
        #region CompiledQuery
		#region Properties	
	    /// <summary>
	    /// Typed properties read and write their column by name through the base accessors; the
	    /// nullable and reference types let a column be read or written as null.
	    /// </summary>
	    public virtual System.Int32? PairID
	    {
            get
            {
                return base.GetSystemInt32("PairID");
            }
            
            set
            {
            	base.SetSystemInt32("PairID", value);
            }
        }
        
	    public virtual System.Int32? CableTypeID
	    {
            get
            {
                return base.GetSystemInt32("CableTypeID");
            }
            
            set
            {
            	// When SetSystemInt32 returns true, the cached parent cable type is dropped, so
            	// UpToTblCableTypesByCableTypeID reloads it with the new key on its next read.
            	if(base.SetSystemInt32("CableTypeID", value))
            	{
            		_UpToTblCableTypesByCableTypeID = null;
            	}
            }
        }
        
	    public virtual System.Int32? PairNumber
	    {
            get
            {
                return base.GetSystemInt32("PairNumber");
            }
            
            set
            {
            	base.SetSystemInt32("PairNumber", value);
            }
        }
        
	    public virtual System.String PairColorCode
	    {
            get
            {
                return base.GetSystemString("PairColorCode");
            }
            
            set
            {
            	base.SetSystemString("PairColorCode", value);
            }
        }
        
	    public virtual System.String ConductorNumber
	    {
            get
            {
                return base.GetSystemString("ConductorNumber");
            }
            
            set
            {
            	base.SetSystemString("ConductorNumber", value);
            }
        }
        
	    public virtual System.String ConductorColor
	    {
            get
            {
                return base.GetSystemString("ConductorColor");
            }
            
            set
            {
            	base.SetSystemString("ConductorColor", value);
            }
        }
        
	    public virtual System.String ConductorGauge
	    {
            get
            {
                return base.GetSystemString("ConductorGauge");
            }
            
            set
            {
            	base.SetSystemString("ConductorGauge", value);
            }
        }
        
	    public virtual System.String Note
	    {
            get
            {
                return base.GetSystemString("Note");
            }
            
            set
            {
            	base.SetSystemString("Note", value);
            }
        }
        
	    /// <summary>
	    /// From here on the column names carry an s_ prefix, so SColLineage reads column
	    /// s_ColLineage; SetProperty matches on the property name, not the column name.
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
        	
		#endregion
		
		#region String Properties

        /// <summary>
        /// Created on first use and then kept; since the backing field is not serialized, a
        /// deserialized entity builds a new one here.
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
		/// Text view of the entity: getters give an empty string for null and setters store null
		/// for an empty string, so a null PairID reads as "" and writing "" back restores null,
		/// while 7 reads as "7".
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esTblCablePairs entity)
			{
				this.entity = entity;
			}
			
	        public System.String PairID
	        {
                get
                {
                    System.Int32? data = entity.PairID;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }
                
                set
                {
			        // Non-numeric text throws FormatException, and numbers outside the Int32
			        // range, such as "3000000000", throw OverflowException from Convert.ToInt32.
			        if(string.IsNullOrEmpty(value))
			            entity.PairID = null;
			        else
			            entity.PairID = System.Convert.ToInt32(value);
                }
            }
	        public System.String CableTypeID
	        {
                get
                {
                    System.Int32? data = entity.CableTypeID;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }
                
                set
                {
			        // Goes through entity.CableTypeID, so a changed key also clears the cached
			        // parent.
			        if(string.IsNullOrEmpty(value))
			            entity.CableTypeID = null;
			        else
			            entity.CableTypeID = System.Convert.ToInt32(value);
                }
            }
	        public System.String PairNumber
	        {
                get
                {
                    System.Int32? data = entity.PairNumber;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }
                
                set
                {
			        if(string.IsNullOrEmpty(value))
			            entity.PairNumber = null;
			        else
			            entity.PairNumber = System.Convert.ToInt32(value);
                }
            }
	        public System.String PairColorCode
	        {
                get
                {
                    System.String data = entity.PairColorCode;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }
                
                set
                {
			        if(string.IsNullOrEmpty(value))
			            entity.PairColorCode = null;
			        else
			            entity.PairColorCode = System.Convert.ToString(value);
                }
            }
	        public System.String ConductorNumber
	        {
                get
                {
                    System.String data = entity.ConductorNumber;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }
                
                set
                {
			        if(string.IsNullOrEmpty(value))
			            entity.ConductorNumber = null;
			        else
			            entity.ConductorNumber = System.Convert.ToString(value);
                }
            }
	        public System.String ConductorColor
	        {
                get
                {
                    System.String data = entity.ConductorColor;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }
                
                set
                {
			        if(string.IsNullOrEmpty(value))
			            entity.ConductorColor = null;
			        else
			            entity.ConductorColor = System.Convert.ToString(value);
                }
            }
	        public System.String ConductorGauge
	        {
                get
                {
                    System.String data = entity.ConductorGauge;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }
                
                set
                {
			        if(string.IsNullOrEmpty(value))
			            entity.ConductorGauge = null;
			        else
			            entity.ConductorGauge = System.Convert.ToString(value);
                }
            }
	        public System.String Note
	        {
                get
                {
                    System.String data = entity.Note;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }
                
                set
                {
			        if(string.IsNullOrEmpty(value))
			            entity.Note = null;
			        else
			            entity.Note = System.Convert.ToString(value);
                }
            }
	        public System.String SGeneration
	        {
                get
                {
                    System.Int32? data = entity.SGeneration;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }
                
                set
                {
			        if(string.IsNullOrEmpty(value))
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
                    // A Guid converts to its default hyphenated text form.
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }
                
                set
                {
			        // Text that is not in a format the Guid constructor accepts throws
			        // FormatException.
			        if(string.IsNullOrEmpty(value))
			            entity.SGUID = null;
			        else
			            entity.SGUID = new System.Guid(value);
                }
            }
			
			/// <summary>
			/// The entity whose properties this view reads and writes, set once in the constructor.
			/// </summary>
			private esTblCablePairs entity;
		}
		#endregion
		
		#region Query Logic
		protected void InitQuery(esTblCablePairsQuery query)
		{
			// Routing the query's load callback here makes rows returned by Load populate this
			// entity, and the query uses the entity's own connection.
			query.OnLoadDelegate = this.OnQueryLoaded;
            query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// RowCount is checked after PopulateEntity has taken the table, so a result of two or
			// more rows throws here, while zero or one row returns PopulateEntity's result.
			bool dataFound = this.PopulateEntity(table);
			
			if (this.RowCount > 1)
			{
				 throw new Exception("esTblCablePairs can only hold one record of data");
			}
			
			return dataFound;
		}
		#endregion
		
		[NonSerialized]
		private esStrings esstrings;
		#endregion
		
		#region Foreign Key Properties

		/// <summary>
		/// Cache of the parent cable type shared with TblCablePairs: its getter or setter fills it,
		/// and the CableTypeID setter here clears it.
		/// </summary>
		[CLSCompliant(false)]
		protected internal TblCableTypes _UpToTblCableTypesByCableTypeID;
		#endregion

        /// <summary>
        /// Returns null here; a subclass supplies the query that LoadByPrimaryKeyDynamic builds on.
        /// </summary>
        protected virtual esTblCablePairsQuery GetDynamicQuery()
        {
            return null;
        }
	}
}
