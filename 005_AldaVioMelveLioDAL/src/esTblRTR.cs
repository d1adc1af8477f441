/*
 * Provides the abstract, column-typed base for an entity holding one row of the TblRTR table,
 * built on the EntitySpaces esEntity class. Typed properties read and write row columns through
 * esEntity's Get/SetSystem helpers, keyed by database column name. The nested esStrings class
 * layers text conversion over those properties, and SetProperty routes a name and value to the
 * string path, the typed path or the raw DataRow. Loading by EquipmentID runs either a dynamic
 * query that a derived class supplies or a stored procedure, chosen by the access type. A query
 * wired by InitQuery calls back into OnQueryLoaded, which fills this entity and rejects any result
 * with more than one row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.MelveLio.DAL
{
    /// <summary>
    /// Serializable as a whole except for the lazily built string wrapper, which is marked
    /// NonSerialized further down and rebuilt on demand.
    /// </summary>
    [Serializable]
    abstract public class esTblRTR : esEntity
    {
        /// <summary>
        /// The base version returns null, so the dynamic load path needs a subclass override that
        /// returns a query already passed through InitQuery. With this version, the Where call in
        /// LoadByPrimaryKeyDynamic would run on a null reference.
        /// </summary>
        virtual protected esTblRTRQuery GetDynamicQuery()
        {
            return null;
        }

        public esTblRTR()
        {
        }

        /// <summary>
        /// Hands an existing DataRow to esEntity so that the entity wraps that row. Nothing else is
        /// set up here.
        /// </summary>
        public esTblRTR(DataRow row) : base(row)
        {
        }

        /// <summary>
        /// 	Loads an entity by it's primary key if it has one. 
        /// </summary>
        /// <remarks>
        /// If you want to optimize performance and just load a scalar, use an 
        /// esTblRTRQuery instead with a Where clause on a unique index.
        /// </remarks>
        /// <param name="equipmentID">
        ///		The EquipmentID of the row to load.
        /// </param>
        /// <returns>
        ///		True if successful.
        /// </returns>
        public virtual bool LoadByPrimaryKey(int equipmentID)
        {
            // The connection's configured access type picks the load path. Any value other than
            // DynamicSQL, including StoredProcedures, goes to the stored-procedure path.
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(equipmentID); 
            else
                return LoadByPrimaryKeyStoredProcedure(equipmentID);        
        }

        /// <summary>
        ///		Loads an entity by it's primary key if it has one. 
        /// </summary>
        /// <remarks>
        /// If you want to optimize performance and just load a scalar, use an 
        /// esTblRTRQuery instead with a Where clause on a unique index.
        /// </remarks>
        /// <param name="sqlAccessType">
        ///        DynamicSQL or StoredProcedures. Overrides the global ConnectionInfo setting.
        /// </param>
        /// <param name="equipmentID">
        ///		The EquipmentID of the row to load.
        /// </param>
        /// <returns>
        ///		True if successful.
        /// </returns>
        public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, int equipmentID)
        {
            // Uses the same dispatch as the one-argument overload, but the caller's sqlAccessType
            // replaces the connection setting for this call only. Again, anything but DynamicSQL
            // selects the stored procedure.
            if (sqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(equipmentID); 
            else
                return LoadByPrimaryKeyStoredProcedure(equipmentID);        
        }

        /// <summary>
        /// Loads through the query object supplied by the subclass. The rows it returns reach this
        /// entity through the load delegate that InitQuery set to OnQueryLoaded, so the one-row
        /// check applies on this path.
        /// </summary>
        private bool LoadByPrimaryKeyDynamic(int equipmentID)
        {
            // In TblRTR this is the query cached on the entity, the same object exposed as its
            // Query property, until QueryReset clears it.
            esTblRTRQuery query = this.GetDynamicQuery();            
            // Restricts the query to rows whose EquipmentID equals the requested key before it
            // runs.
            query.Where(query.EquipmentID == equipmentID);
            // Returns whatever the query's Load reports. The entity's data itself arrives through
            // OnQueryLoaded, not through this return value.
            return query.Load();
        }
	    
        /// <summary>
        /// Runs the stored procedure named in es.spLoadByPrimaryKey with one parameter. The name
        /// "EquipmentID" has to match the procedure's parameter name for the key to bind.
        /// </summary>
        private bool LoadByPrimaryKeyStoredProcedure(int equipmentID)
        {
            esParameters parms = new esParameters();
            parms.Add("EquipmentID",equipmentID);
            // Calls esEntity's own Load directly instead of going through a query object. This
            // path therefore does not pass through the delegate that InitQuery attaches to
            // queries.
            return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);        
        }
	    
        /// <summary>
        /// Sets each property named in the dictionary to its value.
        /// </summary>
        /// <param name="values">
        ///		Property names mapped to the values to set.
        /// </param>
        public override void SetProperties(IDictionary values)
        {
            // Applies each entry in the dictionary's key order through SetProperty. Every key must
            // be a string, because the typed foreach casts each key and a non-string throws. The
            // first name that is neither a mapped property nor a row column stops the loop with
            // SetProperty's exception, and entries applied before it stay set.
            foreach (string propertyName in values.Keys)
            {
                this.SetProperty(propertyName, values[propertyName]);
            }
        }

        /// <summary>
        /// This method is a generic "Set" function for this entity. String values go through the
        /// string properties; typed values are set when their type matches the column and are
        /// ignored otherwise. Names that are not mapped properties are set directly on the row.
        /// </summary>
        /// <param name="name">
        ///   The column name to set
        ///     
        /// </param>
        /// <param name="value">
        ///    The column name's value to set
        /// </param>
        public override void SetProperty(string name, object value)
        {
            // With no current row, AddNew is called before anything is written. The writes below
            // and the Row.Table lookup in the unmapped branch rely on a row being present.
            if (this.Row == null)
                this.AddNew();

            // Looks the name up in the entity's column metadata by property name. A miss sends the
            // call to the raw-row branch at the end.
            esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);

            if (col != null)
            {
                // Null and string values take the string path and are converted by the esStrings
                // wrappers. The test compares the exact runtime type name, so any other object,
                // including a boxed int, goes to the typed switch instead.
                if (value == null || value.GetType().ToString() == "System.String")
                {
                    // Use the strongly typed property
                    switch (name)
                    {
                        // Each case delegates to the matching esStrings property, which turns null
                        // or "" into a database null and parses numeric and Guid text. For
                        // example, "EquipmentID" with "42" stores 42, while "abc" throws a
                        // FormatException from Convert.ToInt32.
                        case "ManufacturerID": this.str.ManufacturerID = (string)value; break;
                        case "EquipmentID": this.str.EquipmentID = (string)value; break;
                        case "RTRName": this.str.RTRName = (string)value; break;
                        case "RTRDescription": this.str.RTRDescription = (string)value; break;
                        case "RTRInXp": this.str.RTRInXp = (string)value; break;
                        case "RTROutXp": this.str.RTROutXp = (string)value; break;
                        case "RTRInConn": this.str.RTRInConn = (string)value; break;
                        case "RTROutConn": this.str.RTROutConn = (string)value; break;
                        case "RTRSignalType": this.str.RTRSignalType = (string)value; break;
                        case "EquipmentType": this.str.EquipmentType = (string)value; break;
                        case "EquipmentWeight": this.str.EquipmentWeight = (string)value; break;
                        case "EquipmentWeightValue": this.str.EquipmentWeightValue = (string)value; break;
                        case "EquipmentH": this.str.EquipmentH = (string)value; break;
                        case "EquipmentHValue": this.str.EquipmentHValue = (string)value; break;
                        case "EquipmentW": this.str.EquipmentW = (string)value; break;
                        case "EquipmentWValue": this.str.EquipmentWValue = (string)value; break;
                        case "EquipmentD": this.str.EquipmentD = (string)value; break;
                        case "EquipmentDValue": this.str.EquipmentDValue = (string)value; break;
                        case "EquipmentP": this.str.EquipmentP = (string)value; break;
                        case "EquipmentPValue": this.str.EquipmentPValue = (string)value; break;
                        case "EquipmentV": this.str.EquipmentV = (string)value; break;
                        case "EquipmentVValue": this.str.EquipmentVValue = (string)value; break;
                        case "RTRVendor1": this.str.RTRVendor1 = (string)value; break;
                        case "RTRVendor2": this.str.RTRVendor2 = (string)value; break;
                        case "RTRCost1": this.str.RTRCost1 = (string)value; break;
                        case "RTRCost2": this.str.RTRCost2 = (string)value; break;
                        case "SGeneration": this.str.SGeneration = (string)value; break;
                        // SColLineage and SLineage have no case in this switch. A string or null
                        // passed for them falls through and leaves the row unchanged.
                        case "SGUID": this.str.SGUID = (string)value; break;
                    }
                }
                else
                {
                    // A typed value is written only when its runtime type matches the column type
                    // exactly, with no conversion. For example, 42L or (short)42 for EquipmentID
                    // is skipped without any error.
                    switch (name)
                    {
                        case "EquipmentID":

                            if (value == null || value.GetType().ToString() == "System.Int32")
                                this.EquipmentID = (System.Int32?)value;
                            break;

                            
                        // RTRInXp and RTROutXp are Int16 columns, so only a boxed short is
                        // accepted. A plain literal such as 5 is boxed as Int32 and is ignored
                        // here.
                        case "RTRInXp":

                            if (value == null || value.GetType().ToString() == "System.Int16")
                                this.RTRInXp = (System.Int16?)value;
                            break;

                            
                        case "RTROutXp":

                            if (value == null || value.GetType().ToString() == "System.Int16")
                                this.RTROutXp = (System.Int16?)value;
                            break;

                            
                        // The weight and dimension columns accept only a boxed Int32. To set them
                        // from text, pass a string so the esStrings parse above handles it.
                        case "EquipmentWeight":

                            if (value == null || value.GetType().ToString() == "System.Int32")
                                this.EquipmentWeight = (System.Int32?)value;
                            break;

                            
                        case "EquipmentH":

                            if (value == null || value.GetType().ToString() == "System.Int32")
                                this.EquipmentH = (System.Int32?)value;
                            break;

                            
                        case "EquipmentW":

                            if (value == null || value.GetType().ToString() == "System.Int32")
                                this.EquipmentW = (System.Int32?)value;
                            break;

                            
                        case "EquipmentD":

                            if (value == null || value.GetType().ToString() == "System.Int32")
                                this.EquipmentD = (System.Int32?)value;
                            break;

                            
                        case "EquipmentP":

                            if (value == null || value.GetType().ToString() == "System.Int32")
                                this.EquipmentP = (System.Int32?)value;
                            break;

                            
                        case "EquipmentV":

                            if (value == null || value.GetType().ToString() == "System.Int32")
                                this.EquipmentV = (System.Int32?)value;
                            break;

                            
                        // Cost columns accept only a boxed decimal. A double such as 12.5 is
                        // ignored rather than converted, while 12.5m is stored.
                        case "RTRCost1":

                            if (value == null || value.GetType().ToString() == "System.Decimal")
                                this.RTRCost1 = (System.Decimal?)value;
                            break;

                            
                        case "RTRCost2":

                            if (value == null || value.GetType().ToString() == "System.Decimal")
                                this.RTRCost2 = (System.Decimal?)value;
                            break;

                            
                        // Only an actual byte[] matches the type name "System.Byte[]"; any other
                        // array or collection of bytes is ignored.
                        case "SColLineage":

                            if (value == null || value.GetType().ToString() == "System.Byte[]")
                                this.SColLineage = (System.Byte[])value;
                            break;

                            
                        case "SGeneration":

                            if (value == null || value.GetType().ToString() == "System.Int32")
                                this.SGeneration = (System.Int32?)value;
                            break;

                            
                        // Stores a Guid object directly. A GUID given as text would have taken the
                        // string branch and been parsed by str.SGUID.
                        case "SGUID":

                            if (value == null || value.GetType().ToString() == "System.Guid")
                                this.SGUID = (System.Guid?)value;
                            break;

                            
                        case "SLineage":

                            if (value == null || value.GetType().ToString() == "System.Byte[]")
                                this.SLineage = (System.Byte[])value;
                            break;

                            
                        // Mapped names whose columns hold strings, such as ManufacturerID or
                        // RTRName, have no typed case. Passing them a non-string object ends here
                        // with nothing written.
                        default:
                            break;
                    }
                }
            }
            else
            {
                // For a name with no column metadata, the value goes straight into the DataRow if
                // its table has a column of that name, with no type check at all. Otherwise the
                // call fails.
                if (this.Row.Table.Columns.Contains(name))
                {
                    this.Row[name] = value;
                }
                else
                {					
                    // The thrown base Exception carries the unknown name in its message. Any
                    // earlier writes, including the row added by AddNew, are not undone.
                    throw new Exception("SetProperty Error: '" + name + "' not found");
                }
            }		
        }
        /// <summary>
        /// 	Maps to TblRTR.ManufacturerID
        /// </summary>
        virtual public System.String ManufacturerID
        {
            get
            {
                // Reads the column by its database name through esEntity's typed string accessor.
                // Every typed property below follows this pattern, using the helper for its column
                // type.
                return base.GetSystemString("ManufacturerID");
            }
            
            set
            {
    			// Writes through the typed setter keyed by the same column name. Both the
    			// esStrings wrapper and SetProperty's typed branch end up in setters like this
    			// one.
    			base.SetSystemString("ManufacturerID", value);
            }
        }
        
        /// <summary>
        /// 	Maps to TblRTR.EquipmentID
        /// </summary>
        virtual public System.Int32? EquipmentID
        {
            get
            {
                // EquipmentID is the key both LoadByPrimaryKey paths filter on. Its nullable type
                // lets a database null be represented.
                return base.GetSystemInt32("EquipmentID");
            }
            
            set
            {
    			base.SetSystemInt32("EquipmentID", value);
            }
        }
        
        /// <summary>
        /// 	Maps to TblRTR.RTRName
        /// </summary>
        virtual public System.String RTRName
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
        
        /// <summary>
        /// 	Maps to TblRTR.RTRDescription
        /// </summary>
        virtual public System.String RTRDescription
        {
            get
            {
                return base.GetSystemString("RTRDescription");
            }
            
            set
            {
    			base.SetSystemString("RTRDescription", value);
            }
        }
        
        /// <summary>
        /// 	Maps to TblRTR.RTRInXp
        /// </summary>
        virtual public System.Int16? RTRInXp
        {
            get
            {
                // An Int16 column, unlike the Int32 dimension columns. This is why SetProperty and
                // esStrings handle RTRInXp and RTROutXp with short types.
                return base.GetSystemInt16("RTRInXp");
            }
            
            set
            {
    			base.SetSystemInt16("RTRInXp", value);
            }
        }
        
        /// <summary>
        /// 	Maps to TblRTR.RTROutXp
        /// </summary>
        virtual public System.Int16? RTROutXp
        {
            get
            {
                return base.GetSystemInt16("RTROutXp");
            }
            
            set
            {
    			base.SetSystemInt16("RTROutXp", value);
            }
        }
        
        /// <summary>
        /// 	Maps to TblRTR.RTRInConn
        /// </summary>
        virtual public System.String RTRInConn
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
        
        /// <summary>
        /// 	Maps to TblRTR.RTROutConn
        /// </summary>
        virtual public System.String RTROutConn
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
        
        /// <summary>
        /// 	Maps to TblRTR.RTRSignalType
        /// </summary>
        virtual public System.String RTRSignalType
        {
            get
            {
                return base.GetSystemString("RTRSignalType");
            }
            
            set
            {
    			base.SetSystemString("RTRSignalType", value);
            }
        }
        
        /// <summary>
        /// 	Maps to TblRTR.EquipmentType
        /// </summary>
        virtual public System.String EquipmentType
        {
            get
            {
                return base.GetSystemString("EquipmentType");
            }
            
            set
            {
    			base.SetSystemString("EquipmentType", value);
            }
        }
        
        /// <summary>
        /// 	Maps to TblRTR.EquipmentWeight
        /// </summary>
        virtual public System.Int32? EquipmentWeight
        {
            get
            {
                // EquipmentWeight holds an integer, while EquipmentWeightValue beside it is a
                // separate string column with its own property and wrapper. The same pairing holds
                // for H, W, D, P and V.
                return base.GetSystemInt32("EquipmentWeight");
            }
            
            set
            {
    			base.SetSystemInt32("EquipmentWeight", value);
            }
        }
        
        /// <summary>
        /// 	Maps to TblRTR.EquipmentWeightValue
        /// </summary>
        virtual public System.String EquipmentWeightValue
        {
            get
            {
                return base.GetSystemString("EquipmentWeightValue");
            }
            
            set
            {
    			base.SetSystemString("EquipmentWeightValue", value);
            }
        }
        
        /// <summary>
        /// 	Maps to TblRTR.EquipmentH
        /// </summary>
        virtual public System.Int32? EquipmentH
        {
            get
            {
                return base.GetSystemInt32("EquipmentH");
            }
            
            set
            {
    			base.SetSystemInt32("EquipmentH", value);
            }
        }
        
        /// <summary>
        /// 	Maps to TblRTR.EquipmentHValue
        /// </summary>
        virtual public System.String EquipmentHValue
        {
            get
            {
                return base.GetSystemString("EquipmentHValue");
            }
            
            set
            {
    			base.SetSystemString("EquipmentHValue", value);
            }
        }
        
        /// <summary>
        /// 	Maps to TblRTR.EquipmentW
        /// </summary>
        virtual public System.Int32? EquipmentW
        {
            get
            {
                return base.GetSystemInt32("EquipmentW");
            }
            
            set
            {
    			base.SetSystemInt32("EquipmentW", value);
            }
        }
        
        /// <summary>
        /// 	Maps to TblRTR.EquipmentWValue
        /// </summary>
        virtual public System.String EquipmentWValue
        {
            get
            {
                return base.GetSystemString("EquipmentWValue");
            }
            
            set
            {
    			base.SetSystemString("EquipmentWValue", value);
            }
        }
        
        /// <summary>
        /// 	Maps to TblRTR.EquipmentD
        /// </summary>
        virtual public System.Int32? EquipmentD
        {
            get
            {
                return base.GetSystemInt32("EquipmentD");
            }
            
            set
            {
    			base.SetSystemInt32("EquipmentD", value);
            }
        }
        
        /// <summary>
        /// 	Maps to TblRTR.EquipmentDValue
        /// </summary>
        virtual public System.String EquipmentDValue
        {
            get
            {
                return base.GetSystemString("EquipmentDValue");
            }
            
            set
            {
    			base.SetSystemString("EquipmentDValue", value);
            }
        }
        
        /// <summary>
        /// 	Maps to TblRTR.EquipmentP
        /// </summary>
        virtual public System.Int32? EquipmentP
        {
            get
            {
                return base.GetSystemInt32("EquipmentP");
            }
            
            set
            {
    			base.SetSystemInt32("EquipmentP", value);
            }
        }
        
        /// <summary>
        /// 	Maps to TblRTR.EquipmentPValue
        /// </summary>
        virtual public System.String EquipmentPValue
        {
            get
            {
                return base.GetSystemString("EquipmentPValue");
            }
            
            set
            {
    			base.SetSystemString("EquipmentPValue", value);
            }
        }
        
        /// <summary>
        /// 	Maps to TblRTR.EquipmentV
        /// </summary>
        virtual public System.Int32? EquipmentV
        {
            get
            {
                return base.GetSystemInt32("EquipmentV");
            }
            
            set
            {
    			base.SetSystemInt32("EquipmentV", value);
            }
        }
        
        /// <summary>
        /// 	Maps to TblRTR.EquipmentVValue
        /// </summary>
        virtual public System.String EquipmentVValue
        {
            get
            {
                return base.GetSystemString("EquipmentVValue");
            }
            
            set
            {
    			base.SetSystemString("EquipmentVValue", value);
            }
        }
        
        /// <summary>
        /// 	Maps to TblRTR.RTRVendor1
        /// </summary>
        virtual public System.String RTRVendor1
        {
            get
            {
                return base.GetSystemString("RTRVendor1");
            }
            
            set
            {
    			base.SetSystemString("RTRVendor1", value);
            }
        }
        
        /// <summary>
        /// 	Maps to TblRTR.RTRVendor2
        /// </summary>
        virtual public System.String RTRVendor2
        {
            get
            {
                return base.GetSystemString("RTRVendor2");
            }
            
            set
            {
    			base.SetSystemString("RTRVendor2", value);
            }
        }
        
        /// <summary>
        /// 	Maps to TblRTR.RTRCost1
        /// </summary>
        virtual public System.Decimal? RTRCost1
        {
            get
            {
                // A decimal column read through the decimal helper. Its esStrings wrapper formats
                // and parses it with Convert, which follows the current culture.
                return base.GetSystemDecimal("RTRCost1");
            }
            
            set
            {
    			base.SetSystemDecimal("RTRCost1", value);
            }
        }
        
        /// <summary>
        /// 	Maps to TblRTR.RTRCost2
        /// </summary>
        virtual public System.Decimal? RTRCost2
        {
            get
            {
                return base.GetSystemDecimal("RTRCost2");
            }
            
            set
            {
    			base.SetSystemDecimal("RTRCost2", value);
            }
        }
        
        /// <summary>
        /// 	Maps to TblRTR.s_ColLineage
        /// </summary>
        virtual public System.Byte[] SColLineage
        {
            get
            {
                // The property name SColLineage differs from the column name s_ColLineage. The
                // string here must be the database column name, while SetProperty switches on the
                // property name.
                return base.GetSystemByteArray("s_ColLineage");
            }
            
            set
            {
    			base.SetSystemByteArray("s_ColLineage", value);
            }
        }
        
        /// <summary>
        /// 	Maps to TblRTR.s_Generation
        /// </summary>
        virtual public System.Int32? SGeneration
        {
            get
            {
                // The same split applies here: SGeneration is the name used in SetProperty and
                // esStrings, while the row is keyed by s_Generation.
                return base.GetSystemInt32("s_Generation");
            }
            
            set
            {
    			base.SetSystemInt32("s_Generation", value);
            }
        }
        
        /// <summary>
        /// 	Maps to TblRTR.s_GUID
        /// </summary>
        virtual public System.Guid? SGUID
        {
            get
            {
                // A nullable Guid column. Text for it is parsed by the Guid constructor in the
                // esStrings wrapper.
                return base.GetSystemGuid("s_GUID");
            }
            
            set
            {
    			base.SetSystemGuid("s_GUID", value);
            }
        }
        
        /// <summary>
        /// 	Maps to TblRTR.s_Lineage
        /// </summary>
        virtual public System.Byte[] SLineage
        {
            get
            {
                // This byte-array column has no esStrings counterpart, so it can only be set by
                // assigning this property or passing an actual byte[] to SetProperty.
                return base.GetSystemByteArray("s_Lineage");
            }
            
            set
            {
    			base.SetSystemByteArray("s_Lineage", value);
            }
        }

        #region String Properties

        /// <summary>
        /// Gives string views of the columns, for example for text-based editing. Hidden from
        /// property browsers by Browsable(false).
        /// </summary>
        [BrowsableAttribute( false )]
        public esStrings str
        {
            get
            {
                // The wrapper is created on first access and reused after that. It is also
                // recreated after deserialization, since the field is not serialized.
                if (esstrings == null)
                {
                    esstrings = new esStrings(this);
                }
                return esstrings;
            }
        }
        /// <summary>
        /// Kept out of serialized data, so a deserialized entity starts with this field null and
        /// the str getter builds a fresh wrapper pointing at the new instance.
        /// </summary>
        [NonSerialized]
        private esStrings esstrings;

        /// <summary>
        /// Acts purely as a facade and stores no column values itself. Every get or set goes to the
        /// owning entity's typed property, so the two views never disagree.
        /// </summary>
        [Serializable]
        sealed public class esStrings
        {

            #region General

            /// <summary>
            /// Records the entity being wrapped. All later property calls go through this
            /// reference.
            /// </summary>
            public esStrings(esTblRTR entity)
            {
                this.entity = entity;
            }
            #endregion

            #region ManufacturerID
            /// <summary>
            /// Maps to TblRTR.ManufacturerID 
            /// </summary>
    		public System.String ManufacturerID
    		{
                get
                {
                    System.String data = entity.ManufacturerID;
                    // The getter turns a null column into String.Empty, so a database null and an
                    // empty string look the same to readers. Convert.ToString returns a string
                    // argument unchanged.
                    return (data == null) ? String.Empty : System.Convert.ToString(data);
                }
                set
                {
                    // The setter turns null or "" into a database null and stores any other text
                    // as is. An empty string therefore never reaches the column through this
                    // wrapper.
                    if (value == null || value.Length == 0)
                        entity.ManufacturerID = null;
                    else
                        entity.ManufacturerID = System.Convert.ToString(value);
                }
    		}
    		#endregion
    		
    		#region EquipmentID
            /// <summary>
            /// Maps to TblRTR.EquipmentID 
            /// </summary>
    		public System.String EquipmentID
    		{
                get
                {
                    System.Int32? data = entity.EquipmentID;
                    // Numbers are formatted with Convert.ToString, so 42 becomes "42" and a null
                    // EquipmentID becomes "".
                    return (data == null) ? String.Empty : System.Convert.ToString(data);
                }
                set
                {
                    // Non-empty text is parsed with Convert.ToInt32, so "007" gives 7. "4.5" or
                    // "abc" throws FormatException and "3000000000" throws OverflowException, and
                    // in each failing case nothing is written.
                    if (value == null || value.Length == 0)
                        entity.EquipmentID = null;
                    else
                        entity.EquipmentID = System.Convert.ToInt32(value);
                }
    		}
    		#endregion
    		
    		#region RTRName
            /// <summary>
            /// Maps to TblRTR.RTRName 
            /// </summary>
    		public System.String RTRName
    		{
                get
                {
                    System.String data = entity.RTRName;
                    return (data == null) ? String.Empty : System.Convert.ToString(data);
                }
                set
                {
                    if (value == null || value.Length == 0)
                        entity.RTRName = null;
                    else
                        entity.RTRName = System.Convert.ToString(value);
                }
    		}
    		#endregion
    		
    		#region RTRDescription
            /// <summary>
            /// Maps to TblRTR.RTRDescription 
            /// </summary>
    		public System.String RTRDescription
    		{
                get
                {
                    System.String data = entity.RTRDescription;
                    return (data == null) ? String.Empty : System.Convert.ToString(data);
                }
                set
                {
                    if (value == null || value.Length == 0)
                        entity.RTRDescription = null;
                    else
                        entity.RTRDescription = System.Convert.ToString(value);
                }
    		}
    		#endregion
    		
    		#region RTRInXp
            /// <summary>
            /// Maps to TblRTR.RTRInXp 
            /// </summary>
    		public System.String RTRInXp
    		{
                get
                {
                    System.Int16? data = entity.RTRInXp;
                    return (data == null) ? String.Empty : System.Convert.ToString(data);
                }
                set
                {
                    // Parsing follows the Int16 range: "32767" is stored, but "40000" throws
                    // OverflowException and RTRInXp keeps its previous value.
                    if (value == null || value.Length == 0)
                        entity.RTRInXp = null;
                    else
                        entity.RTRInXp = System.Convert.ToInt16(value);
                }
    		}
    		#endregion
    		
    		#region RTROutXp
            /// <summary>
            /// Maps to TblRTR.RTROutXp 
            /// </summary>
    		public System.String RTROutXp
    		{
                get
                {
                    System.Int16? data = entity.RTROutXp;
                    // Mirrors the RTRInXp getter: a null Int16 gives "", otherwise the decimal
                    // digits of the short.
                    return (data == null) ? String.Empty : System.Convert.ToString(data);
                }
                set
                {
                    if (value == null || value.Length == 0)
                        entity.RTROutXp = null;
                    else
                        entity.RTROutXp = System.Convert.ToInt16(value);
                }
    		}
    		#endregion
    		
    		#region RTRInConn
            /// <summary>
            /// Maps to TblRTR.RTRInConn 
            /// </summary>
    		public System.String RTRInConn
    		{
                get
                {
                    System.String data = entity.RTRInConn;
                    return (data == null) ? String.Empty : System.Convert.ToString(data);
                }
                set
                {
                    if (value == null || value.Length == 0)
                        entity.RTRInConn = null;
                    else
                        entity.RTRInConn = System.Convert.ToString(value);
                }
    		}
    		#endregion
    		
    		#region RTROutConn
            /// <summary>
            /// Maps to TblRTR.RTROutConn 
            /// </summary>
    		public System.String RTROutConn
    		{
                get
                {
                    System.String data = entity.RTROutConn;
                    return (data == null) ? String.Empty : System.Convert.ToString(data);
                }
                set
                {
                    if (value == null || value.Length == 0)
                        entity.RTROutConn = null;
                    else
                        entity.RTROutConn = System.Convert.ToString(value);
                }
    		}
    		#endregion
    		
    		#region RTRSignalType
            /// <summary>
            /// Maps to TblRTR.RTRSignalType 
            /// </summary>
    		public System.String RTRSignalType
    		{
                get
                {
                    System.String data = entity.RTRSignalType;
                    return (data == null) ? String.Empty : System.Convert.ToString(data);
                }
                set
                {
                    if (value == null || value.Length == 0)
                        entity.RTRSignalType = null;
                    else
                        entity.RTRSignalType = System.Convert.ToString(value);
                }
    		}
    		#endregion
    		
    		#region EquipmentType
            /// <summary>
            /// Maps to TblRTR.EquipmentType 
            /// </summary>
    		public System.String EquipmentType
    		{
                get
                {
                    System.String data = entity.EquipmentType;
                    return (data == null) ? String.Empty : System.Convert.ToString(data);
                }
                set
                {
                    if (value == null || value.Length == 0)
                        entity.EquipmentType = null;
                    else
                        entity.EquipmentType = System.Convert.ToString(value);
                }
    		}
    		#endregion
    		
    		#region EquipmentWeight
            /// <summary>
            /// Maps to TblRTR.EquipmentWeight 
            /// </summary>
    		public System.String EquipmentWeight
    		{
                get
                {
                    System.Int32? data = entity.EquipmentWeight;
                    return (data == null) ? String.Empty : System.Convert.ToString(data);
                }
                set
                {
                    // The weight and dimension setters share the Int32 rules. Empty text clears
                    // the column, and non-numeric text throws before the entity changes.
                    if (value == null || value.Length == 0)
                        entity.EquipmentWeight = null;
                    else
                        entity.EquipmentWeight = System.Convert.ToInt32(value);
                }
    		}
    		#endregion
    		
    		#region EquipmentWeightValue
            /// <summary>
            /// Maps to TblRTR.EquipmentWeightValue 
            /// </summary>
    		public System.String EquipmentWeightValue
    		{
                get
                {
                    System.String data = entity.EquipmentWeightValue;
                    // A plain string column, so the getter only replaces null with "" and the
                    // setter only maps "" to null. No parsing is involved.
                    return (data == null) ? String.Empty : System.Convert.ToString(data);
                }
                set
                {
                    if (value == null || value.Length == 0)
                        entity.EquipmentWeightValue = null;
                    else
                        entity.EquipmentWeightValue = System.Convert.ToString(value);
                }
    		}
    		#endregion
    		
    		#region EquipmentH
            /// <summary>
            /// Maps to TblRTR.EquipmentH 
            /// </summary>
    		public System.String EquipmentH
    		{
                get
                {
                    System.Int32? data = entity.EquipmentH;
                    return (data == null) ? String.Empty : System.Convert.ToString(data);
                }
                set
                {
                    if (value == null || value.Length == 0)
                        entity.EquipmentH = null;
                    else
                        entity.EquipmentH = System.Convert.ToInt32(value);
                }
    		}
    		#endregion
    		
    		#region EquipmentHValue
            /// <summary>
            /// Maps to TblRTR.EquipmentHValue 
            /// </summary>
    		public System.String EquipmentHValue
    		{
                get
                {
                    System.String data = entity.EquipmentHValue;
                    return (data == null) ? String.Empty : System.Convert.ToString(data);
                }
                set
                {
                    if (value == null || value.Length == 0)
                        entity.EquipmentHValue = null;
                    else
                        entity.EquipmentHValue = System.Convert.ToString(value);
                }
    		}
    		#endregion
    		
    		#region EquipmentW
            /// <summary>
            /// Maps to TblRTR.EquipmentW 
            /// </summary>
    		public System.String EquipmentW
    		{
                get
                {
                    System.Int32? data = entity.EquipmentW;
                    return (data == null) ? String.Empty : System.Convert.ToString(data);
                }
                set
                {
                    if (value == null || value.Length == 0)
                        entity.EquipmentW = null;
                    else
                        entity.EquipmentW = System.Convert.ToInt32(value);
                }
    		}
    		#endregion
    		
    		#region EquipmentWValue
            /// <summary>
            /// Maps to TblRTR.EquipmentWValue 
            /// </summary>
    		public System.String EquipmentWValue
    		{
                get
                {
                    System.String data = entity.EquipmentWValue;
                    return (data == null) ? String.Empty : System.Convert.ToString(data);
                }
                set
                {
                    if (value == null || value.Length == 0)
                        entity.EquipmentWValue = null;
                    else
                        entity.EquipmentWValue = System.Convert.ToString(value);
                }
    		}
    		#endregion
    		
    		#region EquipmentD
            /// <summary>
            /// Maps to TblRTR.EquipmentD 
            /// </summary>
    		public System.String EquipmentD
    		{
                get
                {
                    System.Int32? data = entity.EquipmentD;
                    return (data == null) ? String.Empty : System.Convert.ToString(data);
                }
                set
                {
                    if (value == null || value.Length == 0)
                        entity.EquipmentD = null;
                    else
                        entity.EquipmentD = System.Convert.ToInt32(value);
                }
    		}
    		#endregion
    		
    		#region EquipmentDValue
            /// <summary>
            /// Maps to TblRTR.EquipmentDValue 
            /// </summary>
    		public System.String EquipmentDValue
    		{
                get
                {
                    System.String data = entity.EquipmentDValue;
                    return (data == null) ? String.Empty : System.Convert.ToString(data);
                }
                set
                {
                    if (value == null || value.Length == 0)
                        entity.EquipmentDValue = null;
                    else
                        entity.EquipmentDValue = System.Convert.ToString(value);
                }
    		}
    		#endregion
    		
    		#region EquipmentP
            /// <summary>
            /// Maps to TblRTR.EquipmentP 
            /// </summary>
    		public System.String EquipmentP
    		{
                get
                {
                    System.Int32? data = entity.EquipmentP;
                    return (data == null) ? String.Empty : System.Convert.ToString(data);
                }
                set
                {
                    if (value == null || value.Length == 0)
                        entity.EquipmentP = null;
                    else
                        entity.EquipmentP = System.Convert.ToInt32(value);
                }
    		}
    		#endregion
    		
    		#region EquipmentPValue
            /// <summary>
            /// Maps to TblRTR.EquipmentPValue 
            /// </summary>
    		public System.String EquipmentPValue
    		{
                get
                {
                    System.String data = entity.EquipmentPValue;
                    return (data == null) ? String.Empty : System.Convert.ToString(data);
                }
                set
                {
                    if (value == null || value.Length == 0)
                        entity.EquipmentPValue = null;
                    else
                        entity.EquipmentPValue = System.Convert.ToString(value);
                }
    		}
    		#endregion
    		
    		#region EquipmentV
            /// <summary>
            /// Maps to TblRTR.EquipmentV 
            /// </summary>
    		public System.String EquipmentV
    		{
                get
                {
                    System.Int32? data = entity.EquipmentV;
                    return (data == null) ? String.Empty : System.Convert.ToString(data);
                }
                set
                {
                    if (value == null || value.Length == 0)
                        entity.EquipmentV = null;
                    else
                        entity.EquipmentV = System.Convert.ToInt32(value);
                }
    		}
    		#endregion
    		
    		#region EquipmentVValue
            /// <summary>
            /// Maps to TblRTR.EquipmentVValue 
            /// </summary>
    		public System.String EquipmentVValue
    		{
                get
                {
                    System.String data = entity.EquipmentVValue;
                    return (data == null) ? String.Empty : System.Convert.ToString(data);
                }
                set
                {
                    if (value == null || value.Length == 0)
                        entity.EquipmentVValue = null;
                    else
                        entity.EquipmentVValue = System.Convert.ToString(value);
                }
    		}
    		#endregion
    		
    		#region RTRVendor1
            /// <summary>
            /// Maps to TblRTR.RTRVendor1 
            /// </summary>
    		public System.String RTRVendor1
    		{
                get
                {
                    System.String data = entity.RTRVendor1;
                    return (data == null) ? String.Empty : System.Convert.ToString(data);
                }
                set
                {
                    if (value == null || value.Length == 0)
                        entity.RTRVendor1 = null;
                    else
                        entity.RTRVendor1 = System.Convert.ToString(value);
                }
    		}
    		#endregion
    		
    		#region RTRVendor2
            /// <summary>
            /// Maps to TblRTR.RTRVendor2 
            /// </summary>
    		public System.String RTRVendor2
    		{
                get
                {
                    System.String data = entity.RTRVendor2;
                    return (data == null) ? String.Empty : System.Convert.ToString(data);
                }
                set
                {
                    if (value == null || value.Length == 0)
                        entity.RTRVendor2 = null;
                    else
                        entity.RTRVendor2 = System.Convert.ToString(value);
                }
    		}
    		#endregion
    		
    		#region RTRCost1
            /// <summary>
            /// Maps to TblRTR.RTRCost1 
            /// </summary>
    		public System.String RTRCost1
    		{
                get
                {
                    System.Decimal? data = entity.RTRCost1;
                    // The decimal is formatted with the current culture, so 1.5m may read back as
                    // "1.5" or "1,5" depending on the thread's culture settings.
                    return (data == null) ? String.Empty : System.Convert.ToString(data);
                }
                set
                {
                    // Convert.ToDecimal parses with the current culture as well. Text produced by
                    // the getter on the same machine reads back to the same value, while text
                    // written under another culture may parse differently or throw.
                    if (value == null || value.Length == 0)
                        entity.RTRCost1 = null;
                    else
                        entity.RTRCost1 = System.Convert.ToDecimal(value);
                }
    		}
    		#endregion
    		
    		#region RTRCost2
            /// <summary>
            /// Maps to TblRTR.RTRCost2 
            /// </summary>
    		public System.String RTRCost2
    		{
                get
                {
                    System.Decimal? data = entity.RTRCost2;
                    return (data == null) ? String.Empty : System.Convert.ToString(data);
                }
                set
                {
                    if (value == null || value.Length == 0)
                        entity.RTRCost2 = null;
                    else
                        entity.RTRCost2 = System.Convert.ToDecimal(value);
                }
    		}
    		#endregion
    		
    		#region SGeneration
            /// <summary>
            /// Maps to TblRTR.s_Generation 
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
                    // The same Int32 parsing rules apply to the s_Generation column, which this
                    // wrapper reaches through the SGeneration property.
                    if (value == null || value.Length == 0)
                        entity.SGeneration = null;
                    else
                        entity.SGeneration = System.Convert.ToInt32(value);
                }
    		}
    		#endregion
    		
    		#region SGUID
            /// <summary>
            /// Maps to TblRTR.s_GUID 
            /// </summary>
    		public System.String SGUID
    		{
                get
                {
                    System.Guid? data = entity.SGUID;
                    // Convert.ToString on a Guid gives the standard hyphenated form, which the
                    // setter's Guid constructor accepts back unchanged.
                    return (data == null) ? String.Empty : System.Convert.ToString(data);
                }
                set
                {
                    // The Guid constructor parses the text. A malformed value throws
                    // FormatException and leaves SGUID as it was.
                    if (value == null || value.Length == 0)
                        entity.SGUID = null;
                    else
                        entity.SGUID = new System.Guid(value);
                }
    		}
    		#endregion


			/// <summary>
			/// The back-reference is set once in the constructor and never replaced.
			/// </summary>
			private esTblRTR entity;
		}
		#endregion
	
		#region Query Logic
		/// <summary>
		/// Wires a query to this entity. The load delegate routes the query's result table to
		/// OnQueryLoaded, and copying the connection makes the query run on the same connection as
		/// the entity. TblRTR calls this for every query it creates or accepts, before any load.
		/// </summary>
		protected void InitQuery(esTblRTRQuery query)
		{
			// Without this assignment, a query's rows would have no route back to this entity when
			// the query loads.
			query.OnLoadDelegate = this.OnQueryLoaded;
			// Reads the entity's connection through the IEntity interface and gives the query that
			// same connection object.
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		/// <summary>
		/// DebuggerNonUserCode marks this callback as non-user code, so the debugger by default
		/// does not step into it.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// Fills the entity from the returned table first. The count check below runs on the
			// populated entity, so an oversized result has already been loaded when the exception
			// is thrown.
			bool val = this.PopulateEntity(table);
			
			// A result with more than one row, for example three matching rows, makes this throw.
			// Zero or one row passes, and the value from PopulateEntity goes back to the query's
			// Load.
			if (this.RowCount > 1)
			{
				throw new Exception("esTblRTR can only hold one record of data");
			}
			
			return val;
		}
		#endregion
		

	}
}
