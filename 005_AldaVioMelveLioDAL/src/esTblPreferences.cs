/*
 * Maps one row of a preferences table onto an abstract EntitySpaces entity whose typed properties
 * read and write named columns of the current DataRow through the esEntity getters and setters. A
 * record is loaded by primary key in one of two ways: through a dynamic query, which a derived
 * class must supply by overriding GetDynamicQuery, or through the stored procedure named by
 * es.spLoadByPrimaryKey. InitQuery points a query's results at OnQueryLoaded, which fills the
 * entity and rejects more than one row. SetProperty routes a value by property name either to the
 * typed properties or to the nested esStrings wrapper. That wrapper exposes every property except
 * the two byte-array ones as text, converts on each access, and is created lazily by the str
 * property.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Diagnostics;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using AldaVio.MelveLio.DAL;

namespace AldaVio.MelveLio.DAL
{
	/// <summary>
	/// Holds at most one preferences record, since OnQueryLoaded throws when more rows arrive.
	/// Every value lives in the base entity's Row, so the properties below have no backing fields
	/// of their own. The class is marked Serializable, and esstrings, the only field declared at
	/// this level, is NonSerialized and is rebuilt on demand.
	/// </summary>
	[Serializable()]
	abstract public class esTblPreferences : esEntity
	{
		/// <summary>
		/// Returns null at this level. LoadByPrimaryKeyDynamic calls Where on the result directly,
		/// so the dynamic-SQL path works only once a derived class overrides this to return a
		/// query. InitQuery is the helper here that gives such a query this entity's connection and
		/// its OnQueryLoaded callback.
		/// </summary>
		virtual protected esTblPreferencesQuery GetDynamicQuery()
		{
			return null;
		}

		public esTblPreferences()
		{
		}

		/// <summary>
		/// Passes the row to the esEntity constructor and sets nothing else up; esstrings stays
		/// null until str is first read.
		/// </summary>
		public esTblPreferences(DataRow row)
			: base(row)
		{
		}
		
		/// <summary>
		/// Picks the load path from the connection's configured SqlAccessType. DynamicSQL goes
		/// through a query built by GetDynamicQuery, and every other value goes to the stored
		/// procedure. The bool returned is whatever the chosen path's Load call returns.
		/// </summary>
		virtual public bool LoadByPrimaryKey(System.Int32 prefsKey)
		{
			if(es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
					return LoadByPrimaryKeyDynamic(prefsKey);
				else
					return LoadByPrimaryKeyStoredProcedure(prefsKey);
		}
		
		/// <summary>
		/// Same dispatch as the one-argument overload, except that the caller's sqlAccessType
		/// overrides the connection setting for this single call. For example, passing DynamicSQL
		/// forces the query path even when the connection is configured for stored procedures.
		/// </summary>
		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int32 prefsKey)
		{		
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(prefsKey);
			else
				return LoadByPrimaryKeyStoredProcedure(prefsKey);
		}
			
		
		/// <summary>
		/// Builds a single equality filter on the PrefsKey column and loads it. This requires
		/// GetDynamicQuery to return a non-null query, because the result is used without a check.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int32 prefsKey)
		{
			esTblPreferencesQuery query = this.GetDynamicQuery();
			// The == on a query column builds a filter condition for Where instead of comparing
			// two values here; the condition becomes part of the query before Load runs.
			query.Where(query.PrefsKey == prefsKey);
			// The bool from the query's Load goes back unchanged to the LoadByPrimaryKey caller.
			return query.Load();
		}
		
		/// <summary>
		/// Sends the key as one parameter named PrefsKey to the procedure named by
		/// es.spLoadByPrimaryKey, so that parameter name has to match the one the procedure
		/// declares.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int32 prefsKey)
		{
			esParameters parms = new esParameters();
			parms.Add("PrefsKey",prefsKey);
			// Unlike the dynamic path, which loads through a separate query object, this Load call
			// runs on the entity itself with esQueryType.StoredProcedure.
			return this.Load(esQueryType.StoredProcedure, es.spLoadByPrimaryKey, parms);
		}
		
		/// <summary>
		/// Applies the entries one at a time by calling SetProperty, so every rule there holds per
		/// key: creating a row, routing by type, and throwing for unknown names. The foreach casts
		/// each key to string, so a non-string key throws InvalidCastException. An exception on one
		/// key stops the loop, and the keys before it stay applied in the dictionary's enumeration
		/// order.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}
		
		/// <summary>
		/// Sets one value by name and chooses the setter from the value's runtime type. The lookup
		/// order is column metadata by property name, then a raw column of that name on the row's
		/// table, and otherwise an exception. Within the metadata branch, null or a string goes
		/// through the esStrings text setters and anything else goes through the typed properties.
		/// A value whose name or type matches no case is ignored without error.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			// A row is created first when none exists, so calling this on a fresh entity starts a
			// new record instead of failing on a null Row. The Row.Table check further down
			// depends on this step.
			if (this.Row == null) this.AddNew();
			
			// The lookup uses the property name, such as ScEquipLib or SGUID, not the column names
			// scEquipLib or s_GUID that the property getters pass to the base helpers.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null and strings both take this branch. For example, SetProperty("BlockHeight",
				// "12") runs str.BlockHeight, which calls Convert.ToInt32 and stores 12, while
				// SetProperty("BlockHeight", null) also lands here and clears the column.
				// SColLineage and SLineage have no case in this switch, so a null or string value
				// for either changes nothing.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{		
						// The (string) cast cannot fail here because the branch admits only null
						// or System.String. A parse failure, such as "abc" for an integer column,
						// surfaces as a FormatException from the esStrings setter.
						case "PrefsKey": this.str.PrefsKey = (string)value; break;							
						case "UserID": this.str.UserID = (string)value; break;							
						case "BlockDisplayPrefs": this.str.BlockDisplayPrefs = (string)value; break;							
						case "BlockWidth": this.str.BlockWidth = (string)value; break;							
						case "BlockPinSpacing": this.str.BlockPinSpacing = (string)value; break;							
						case "BlockColor": this.str.BlockColor = (string)value; break;							
						case "BlockBasePoint": this.str.BlockBasePoint = (string)value; break;							
						case "BlockUseDefaultNames": this.str.BlockUseDefaultNames = (string)value; break;							
						case "BlockTearSettings": this.str.BlockTearSettings = (string)value; break;							
						case "BlockHeight": this.str.BlockHeight = (string)value; break;							
						case "BlockColoredPins": this.str.BlockColoredPins = (string)value; break;							
						case "BlockPinWidth": this.str.BlockPinWidth = (string)value; break;							
						case "CablesAutoPoint": this.str.CablesAutoPoint = (string)value; break;							
						case "CablesRepeat": this.str.CablesRepeat = (string)value; break;							
						case "CablesAutoDraw": this.str.CablesAutoDraw = (string)value; break;							
						case "CablesVerifySettings": this.str.CablesVerifySettings = (string)value; break;							
						case "CablesAutoPlace": this.str.CablesAutoPlace = (string)value; break;							
						case "CablesAutoPlaceDist": this.str.CablesAutoPlaceDist = (string)value; break;							
						case "CablesAssignUseDestType": this.str.CablesAssignUseDestType = (string)value; break;							
						case "CablesStartNO": this.str.CablesStartNO = (string)value; break;							
						case "CableTypeDefManu": this.str.CableTypeDefManu = (string)value; break;							
						case "CableTypeDefPN": this.str.CableTypeDefPN = (string)value; break;							
						case "CableSaveEveryTime": this.str.CableSaveEveryTime = (string)value; break;							
						case "CableColorLine": this.str.CableColorLine = (string)value; break;							
						case "CableColorText": this.str.CableColorText = (string)value; break;							
						case "CableSignalLayer": this.str.CableSignalLayer = (string)value; break;							
						case "CableWarnSig": this.str.CableWarnSig = (string)value; break;							
						case "CableAllwaysDisplayOptionAssignment": this.str.CableAllwaysDisplayOptionAssignment = (string)value; break;							
						case "CableWarnConnectorMismatch": this.str.CableWarnConnectorMismatch = (string)value; break;							
						case "PinoutMode": this.str.PinoutMode = (string)value; break;							
						case "ScEquipLib": this.str.ScEquipLib = (string)value; break;							
						case "ScCables": this.str.ScCables = (string)value; break;							
						case "ScJFLib": this.str.ScJFLib = (string)value; break;							
						case "ScRTRLib": this.str.ScRTRLib = (string)value; break;							
						case "ScAssSys": this.str.ScAssSys = (string)value; break;							
						case "ScEditSys": this.str.ScEditSys = (string)value; break;							
						case "ScAssCable": this.str.ScAssCable = (string)value; break;							
						case "ScDelCable": this.str.ScDelCable = (string)value; break;							
						case "ScEditCable": this.str.ScEditCable = (string)value; break;							
						case "ScAssJack": this.str.ScAssJack = (string)value; break;							
						case "ScDelJack": this.str.ScDelJack = (string)value; break;							
						case "ScLinkP": this.str.ScLinkP = (string)value; break;							
						case "ScAddJack": this.str.ScAddJack = (string)value; break;							
						case "ScAddJB": this.str.ScAddJB = (string)value; break;							
						case "ScAddRTR": this.str.ScAddRTR = (string)value; break;							
						case "ScAddP": this.str.ScAddP = (string)value; break;							
						case "ScLinkPCont": this.str.ScLinkPCont = (string)value; break;							
						case "SysNameFMT": this.str.SysNameFMT = (string)value; break;							
						case "UseDefaultJack": this.str.UseDefaultJack = (string)value; break;							
						case "UseDefaultJB": this.str.UseDefaultJB = (string)value; break;							
						case "DefaultJack": this.str.DefaultJack = (string)value; break;							
						case "DefaultJB": this.str.DefaultJB = (string)value; break;							
						case "DisplayJackConn": this.str.DisplayJackConn = (string)value; break;							
						case "JFSpacing": this.str.JFSpacing = (string)value; break;							
						case "AutoAlias": this.str.AutoAlias = (string)value; break;							
						case "GenPersistTBs": this.str.GenPersistTBs = (string)value; break;							
						case "GenHideDeleteWarnings": this.str.GenHideDeleteWarnings = (string)value; break;							
						case "PinoutAssignmentSettings": this.str.PinoutAssignmentSettings = (string)value; break;							
						case "AutoSaveDuration": this.str.AutoSaveDuration = (string)value; break;							
						case "DisplayGettingStartedDialog": this.str.DisplayGettingStartedDialog = (string)value; break;							
						case "SGeneration": this.str.SGeneration = (string)value; break;							
						case "SGUID": this.str.SGUID = (string)value; break;				
					}
				}
				else
				{
					// Reached only for non-null, non-string values. Each case compares the full
					// type name exactly, so the boxed value must already have the column's CLR
					// type; a boxed Int64 5 for PrefsKey matches no test and is dropped without an
					// exception. Text-only columns such as BlockWidth have no case here, so
					// non-string values for them are dropped too.
					switch (name)
					{
						// PrefsKey and UserID accept only a boxed Int32. An Int16 or Decimal
						// holding the same number fails the name test and leaves the row
						// unchanged.
						case "PrefsKey": if (value == null || value.GetType().ToString() == "System.Int32")
									this.PrefsKey = (System.Int32?)value;
								break;
						case "UserID": if (value == null || value.GetType().ToString() == "System.Int32")
									this.UserID = (System.Int32?)value;
								break;
						case "BlockDisplayPrefs": if (value == null || value.GetType().ToString() == "System.Boolean")
									this.BlockDisplayPrefs = (System.Boolean?)value;
								break;
						case "BlockPinSpacing": if (value == null || value.GetType().ToString() == "System.Int16")
									this.BlockPinSpacing = (System.Int16?)value;
								break;
						case "BlockColor": if (value == null || value.GetType().ToString() == "System.Int16")
									this.BlockColor = (System.Int16?)value;
								break;
						case "BlockUseDefaultNames": if (value == null || value.GetType().ToString() == "System.Boolean")
									this.BlockUseDefaultNames = (System.Boolean?)value;
								break;
						case "BlockTearSettings": if (value == null || value.GetType().ToString() == "System.Boolean")
									this.BlockTearSettings = (System.Boolean?)value;
								break;
						case "BlockHeight": if (value == null || value.GetType().ToString() == "System.Int32")
									this.BlockHeight = (System.Int32?)value;
								break;
						case "BlockColoredPins": if (value == null || value.GetType().ToString() == "System.Boolean")
									this.BlockColoredPins = (System.Boolean?)value;
								break;
						// BlockPinWidth is the only Single column. A float such as 2.5f passes the
						// test, but a double 2.5 is ignored.
						case "BlockPinWidth": if (value == null || value.GetType().ToString() == "System.Single")
									this.BlockPinWidth = (System.Single?)value;
								break;
						case "CablesAutoPoint": if (value == null || value.GetType().ToString() == "System.Boolean")
									this.CablesAutoPoint = (System.Boolean?)value;
								break;
						case "CablesRepeat": if (value == null || value.GetType().ToString() == "System.Boolean")
									this.CablesRepeat = (System.Boolean?)value;
								break;
						case "CablesAutoDraw": if (value == null || value.GetType().ToString() == "System.Boolean")
									this.CablesAutoDraw = (System.Boolean?)value;
								break;
						case "CablesVerifySettings": if (value == null || value.GetType().ToString() == "System.Boolean")
									this.CablesVerifySettings = (System.Boolean?)value;
								break;
						case "CablesAutoPlace": if (value == null || value.GetType().ToString() == "System.Boolean")
									this.CablesAutoPlace = (System.Boolean?)value;
								break;
						case "CablesAutoPlaceDist": if (value == null || value.GetType().ToString() == "System.Int16")
									this.CablesAutoPlaceDist = (System.Int16?)value;
								break;
						case "CablesAssignUseDestType": if (value == null || value.GetType().ToString() == "System.Boolean")
									this.CablesAssignUseDestType = (System.Boolean?)value;
								break;
						case "CableSaveEveryTime": if (value == null || value.GetType().ToString() == "System.Boolean")
									this.CableSaveEveryTime = (System.Boolean?)value;
								break;
						case "CableColorLine": if (value == null || value.GetType().ToString() == "System.Boolean")
									this.CableColorLine = (System.Boolean?)value;
								break;
						case "CableColorText": if (value == null || value.GetType().ToString() == "System.Boolean")
									this.CableColorText = (System.Boolean?)value;
								break;
						case "CableSignalLayer": if (value == null || value.GetType().ToString() == "System.Boolean")
									this.CableSignalLayer = (System.Boolean?)value;
								break;
						case "CableWarnSig": if (value == null || value.GetType().ToString() == "System.Boolean")
									this.CableWarnSig = (System.Boolean?)value;
								break;
						case "CableAllwaysDisplayOptionAssignment": if (value == null || value.GetType().ToString() == "System.Boolean")
									this.CableAllwaysDisplayOptionAssignment = (System.Boolean?)value;
								break;
						case "CableWarnConnectorMismatch": if (value == null || value.GetType().ToString() == "System.Boolean")
									this.CableWarnConnectorMismatch = (System.Boolean?)value;
								break;
						case "UseDefaultJack": if (value == null || value.GetType().ToString() == "System.Boolean")
									this.UseDefaultJack = (System.Boolean?)value;
								break;
						case "UseDefaultJB": if (value == null || value.GetType().ToString() == "System.Boolean")
									this.UseDefaultJB = (System.Boolean?)value;
								break;
						case "DisplayJackConn": if (value == null || value.GetType().ToString() == "System.Boolean")
									this.DisplayJackConn = (System.Boolean?)value;
								break;
						case "JFSpacing": if (value == null || value.GetType().ToString() == "System.Int32")
									this.JFSpacing = (System.Int32?)value;
								break;
						case "AutoAlias": if (value == null || value.GetType().ToString() == "System.Boolean")
									this.AutoAlias = (System.Boolean?)value;
								break;
						case "GenPersistTBs": if (value == null || value.GetType().ToString() == "System.Boolean")
									this.GenPersistTBs = (System.Boolean?)value;
								break;
						case "GenHideDeleteWarnings": if (value == null || value.GetType().ToString() == "System.Boolean")
									this.GenHideDeleteWarnings = (System.Boolean?)value;
								break;
						case "DisplayGettingStartedDialog": if (value == null || value.GetType().ToString() == "System.Boolean")
									this.DisplayGettingStartedDialog = (System.Boolean?)value;
								break;
						// This branch is the only SetProperty route to the byte-array columns,
						// because the string switch has no case for them. The value is cast to
						// byte[] and handed to SetSystemByteArray.
						case "SColLineage": if (value == null || value.GetType().ToString() == "System.Byte[]")
									this.SColLineage = (System.Byte[])value;
								break;
						case "SGeneration": if (value == null || value.GetType().ToString() == "System.Int32")
									this.SGeneration = (System.Int32?)value;
								break;
						// This case needs a boxed Guid. A GUID given as text takes the first
						// branch instead, where str.SGUID parses it with the Guid constructor.
						case "SGUID": if (value == null || value.GetType().ToString() == "System.Guid")
									this.SGUID = (System.Guid?)value;
								break;
						case "SLineage": if (value == null || value.GetType().ToString() == "System.Byte[]")
									this.SLineage = (System.Byte[])value;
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
				// A name known neither to the metadata nor to the row's table ends the call here
				// with a plain Exception that names the property.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}

    
		}	
		
		
		/// <summary>
		/// Each typed property reads and writes one column of the current row through the esEntity
		/// helpers, and the nullable type lets the getter report an absent value as null. PrefsKey
		/// is also the column that LoadByPrimaryKey filters on.
		/// </summary>
		public virtual System.Int32? PrefsKey
		{
			get
			{
				// The string given to the base helper is the column name in the row. For most
				// properties it equals the property name; the Sc and s_ groups further down are
				// where the two differ.
				return base.GetSystemInt32("PrefsKey");
			}
			
			set
			{
				base.SetSystemInt32("PrefsKey", value);
			}
		}
		
		public virtual System.Int32? UserID
		{
			get
			{
				return base.GetSystemInt32("UserID");
			}
			
			set
			{
				base.SetSystemInt32("UserID", value);
			}
		}
		
		public virtual System.Boolean? BlockDisplayPrefs
		{
			get
			{
				return base.GetSystemBoolean("BlockDisplayPrefs");
			}
			
			set
			{
				base.SetSystemBoolean("BlockDisplayPrefs", value);
			}
		}
		
		/// <summary>
		/// BlockWidth is stored as text, unlike BlockHeight, which is Int32. Within SetProperty,
		/// only the null-or-string path can reach it.
		/// </summary>
		public virtual System.String BlockWidth
		{
			get
			{
				return base.GetSystemString("BlockWidth");
			}
			
			set
			{
				base.SetSystemString("BlockWidth", value);
			}
		}
		
		public virtual System.Int16? BlockPinSpacing
		{
			get
			{
				return base.GetSystemInt16("BlockPinSpacing");
			}
			
			set
			{
				base.SetSystemInt16("BlockPinSpacing", value);
			}
		}
		
		public virtual System.Int16? BlockColor
		{
			get
			{
				return base.GetSystemInt16("BlockColor");
			}
			
			set
			{
				base.SetSystemInt16("BlockColor", value);
			}
		}
		
		public virtual System.String BlockBasePoint
		{
			get
			{
				return base.GetSystemString("BlockBasePoint");
			}
			
			set
			{
				base.SetSystemString("BlockBasePoint", value);
			}
		}
		
		public virtual System.Boolean? BlockUseDefaultNames
		{
			get
			{
				return base.GetSystemBoolean("BlockUseDefaultNames");
			}
			
			set
			{
				base.SetSystemBoolean("BlockUseDefaultNames", value);
			}
		}
		
		public virtual System.Boolean? BlockTearSettings
		{
			get
			{
				return base.GetSystemBoolean("BlockTearSettings");
			}
			
			set
			{
				base.SetSystemBoolean("BlockTearSettings", value);
			}
		}
		
		public virtual System.Int32? BlockHeight
		{
			get
			{
				return base.GetSystemInt32("BlockHeight");
			}
			
			set
			{
				base.SetSystemInt32("BlockHeight", value);
			}
		}
		
		public virtual System.Boolean? BlockColoredPins
		{
			get
			{
				return base.GetSystemBoolean("BlockColoredPins");
			}
			
			set
			{
				base.SetSystemBoolean("BlockColoredPins", value);
			}
		}
		
		/// <summary>
		/// This is a single-precision value. The esStrings wrapper formats and parses it with
		/// Convert, which follows the current culture's decimal separator.
		/// </summary>
		public virtual System.Single? BlockPinWidth
		{
			get
			{
				return base.GetSystemSingle("BlockPinWidth");
			}
			
			set
			{
				base.SetSystemSingle("BlockPinWidth", value);
			}
		}
		
		public virtual System.Boolean? CablesAutoPoint
		{
			get
			{
				return base.GetSystemBoolean("CablesAutoPoint");
			}
			
			set
			{
				base.SetSystemBoolean("CablesAutoPoint", value);
			}
		}
		
		public virtual System.Boolean? CablesRepeat
		{
			get
			{
				return base.GetSystemBoolean("CablesRepeat");
			}
			
			set
			{
				base.SetSystemBoolean("CablesRepeat", value);
			}
		}
		
		public virtual System.Boolean? CablesAutoDraw
		{
			get
			{
				return base.GetSystemBoolean("CablesAutoDraw");
			}
			
			set
			{
				base.SetSystemBoolean("CablesAutoDraw", value);
			}
		}
		
		public virtual System.Boolean? CablesVerifySettings
		{
			get
			{
				return base.GetSystemBoolean("CablesVerifySettings");
			}
			
			set
			{
				base.SetSystemBoolean("CablesVerifySettings", value);
			}
		}
		
		public virtual System.Boolean? CablesAutoPlace
		{
			get
			{
				return base.GetSystemBoolean("CablesAutoPlace");
			}
			
			set
			{
				base.SetSystemBoolean("CablesAutoPlace", value);
			}
		}
		
		public virtual System.Int16? CablesAutoPlaceDist
		{
			get
			{
				return base.GetSystemInt16("CablesAutoPlaceDist");
			}
			
			set
			{
				base.SetSystemInt16("CablesAutoPlaceDist", value);
			}
		}
		
		public virtual System.Boolean? CablesAssignUseDestType
		{
			get
			{
				return base.GetSystemBoolean("CablesAssignUseDestType");
			}
			
			set
			{
				base.SetSystemBoolean("CablesAssignUseDestType", value);
			}
		}
		
		public virtual System.String CablesStartNO
		{
			get
			{
				return base.GetSystemString("CablesStartNO");
			}
			
			set
			{
				base.SetSystemString("CablesStartNO", value);
			}
		}
		
		public virtual System.String CableTypeDefManu
		{
			get
			{
				return base.GetSystemString("CableTypeDefManu");
			}
			
			set
			{
				base.SetSystemString("CableTypeDefManu", value);
			}
		}
		
		public virtual System.String CableTypeDefPN
		{
			get
			{
				return base.GetSystemString("CableTypeDefPN");
			}
			
			set
			{
				base.SetSystemString("CableTypeDefPN", value);
			}
		}
		
		public virtual System.Boolean? CableSaveEveryTime
		{
			get
			{
				return base.GetSystemBoolean("CableSaveEveryTime");
			}
			
			set
			{
				base.SetSystemBoolean("CableSaveEveryTime", value);
			}
		}
		
		public virtual System.Boolean? CableColorLine
		{
			get
			{
				return base.GetSystemBoolean("CableColorLine");
			}
			
			set
			{
				base.SetSystemBoolean("CableColorLine", value);
			}
		}
		
		public virtual System.Boolean? CableColorText
		{
			get
			{
				return base.GetSystemBoolean("CableColorText");
			}
			
			set
			{
				base.SetSystemBoolean("CableColorText", value);
			}
		}
		
		public virtual System.Boolean? CableSignalLayer
		{
			get
			{
				return base.GetSystemBoolean("CableSignalLayer");
			}
			
			set
			{
				base.SetSystemBoolean("CableSignalLayer", value);
			}
		}
		
		public virtual System.Boolean? CableWarnSig
		{
			get
			{
				return base.GetSystemBoolean("CableWarnSig");
			}
			
			set
			{
				base.SetSystemBoolean("CableWarnSig", value);
			}
		}
		
		public virtual System.Boolean? CableAllwaysDisplayOptionAssignment
		{
			get
			{
				return base.GetSystemBoolean("CableAllwaysDisplayOptionAssignment");
			}
			
			set
			{
				base.SetSystemBoolean("CableAllwaysDisplayOptionAssignment", value);
			}
		}
		
		public virtual System.Boolean? CableWarnConnectorMismatch
		{
			get
			{
				return base.GetSystemBoolean("CableWarnConnectorMismatch");
			}
			
			set
			{
				base.SetSystemBoolean("CableWarnConnectorMismatch", value);
			}
		}
		
		public virtual System.String PinoutMode
		{
			get
			{
				return base.GetSystemString("PinoutMode");
			}
			
			set
			{
				base.SetSystemString("PinoutMode", value);
			}
		}
		
		/// <summary>
		/// The Sc properties map onto columns whose names begin with a lowercase sc; ScEquipLib,
		/// for example, reads scEquipLib. Raw Row access must use the lowercase column name, while
		/// SetProperty expects the property name.
		/// </summary>
		public virtual System.String ScEquipLib
		{
			get
			{
				return base.GetSystemString("scEquipLib");
			}
			
			set
			{
				base.SetSystemString("scEquipLib", value);
			}
		}
		
		public virtual System.String ScCables
		{
			get
			{
				return base.GetSystemString("scCables");
			}
			
			set
			{
				base.SetSystemString("scCables", value);
			}
		}
		
		public virtual System.String ScJFLib
		{
			get
			{
				return base.GetSystemString("scJFLib");
			}
			
			set
			{
				base.SetSystemString("scJFLib", value);
			}
		}
		
		public virtual System.String ScRTRLib
		{
			get
			{
				return base.GetSystemString("scRTRLib");
			}
			
			set
			{
				base.SetSystemString("scRTRLib", value);
			}
		}
		
		public virtual System.String ScAssSys
		{
			get
			{
				return base.GetSystemString("scAssSys");
			}
			
			set
			{
				base.SetSystemString("scAssSys", value);
			}
		}
		
		public virtual System.String ScEditSys
		{
			get
			{
				return base.GetSystemString("scEditSys");
			}
			
			set
			{
				base.SetSystemString("scEditSys", value);
			}
		}
		
		public virtual System.String ScAssCable
		{
			get
			{
				return base.GetSystemString("scAssCable");
			}
			
			set
			{
				base.SetSystemString("scAssCable", value);
			}
		}
		
		public virtual System.String ScDelCable
		{
			get
			{
				return base.GetSystemString("scDelCable");
			}
			
			set
			{
				base.SetSystemString("scDelCable", value);
			}
		}
		
		public virtual System.String ScEditCable
		{
			get
			{
				return base.GetSystemString("scEditCable");
			}
			
			set
			{
				base.SetSystemString("scEditCable", value);
			}
		}
		
		public virtual System.String ScAssJack
		{
			get
			{
				return base.GetSystemString("scAssJack");
			}
			
			set
			{
				base.SetSystemString("scAssJack", value);
			}
		}
		
		public virtual System.String ScDelJack
		{
			get
			{
				return base.GetSystemString("scDelJack");
			}
			
			set
			{
				base.SetSystemString("scDelJack", value);
			}
		}
		
		public virtual System.String ScLinkP
		{
			get
			{
				return base.GetSystemString("scLinkP");
			}
			
			set
			{
				base.SetSystemString("scLinkP", value);
			}
		}
		
		public virtual System.String ScAddJack
		{
			get
			{
				return base.GetSystemString("scAddJack");
			}
			
			set
			{
				base.SetSystemString("scAddJack", value);
			}
		}
		
		public virtual System.String ScAddJB
		{
			get
			{
				return base.GetSystemString("scAddJB");
			}
			
			set
			{
				base.SetSystemString("scAddJB", value);
			}
		}
		
		public virtual System.String ScAddRTR
		{
			get
			{
				return base.GetSystemString("scAddRTR");
			}
			
			set
			{
				base.SetSystemString("scAddRTR", value);
			}
		}
		
		public virtual System.String ScAddP
		{
			get
			{
				return base.GetSystemString("scAddP");
			}
			
			set
			{
				base.SetSystemString("scAddP", value);
			}
		}
		
		public virtual System.String ScLinkPCont
		{
			get
			{
				return base.GetSystemString("scLinkPCont");
			}
			
			set
			{
				base.SetSystemString("scLinkPCont", value);
			}
		}
		
		public virtual System.String SysNameFMT
		{
			get
			{
				return base.GetSystemString("SysNameFMT");
			}
			
			set
			{
				base.SetSystemString("SysNameFMT", value);
			}
		}
		
		public virtual System.Boolean? UseDefaultJack
		{
			get
			{
				return base.GetSystemBoolean("UseDefaultJack");
			}
			
			set
			{
				base.SetSystemBoolean("UseDefaultJack", value);
			}
		}
		
		public virtual System.Boolean? UseDefaultJB
		{
			get
			{
				return base.GetSystemBoolean("UseDefaultJB");
			}
			
			set
			{
				base.SetSystemBoolean("UseDefaultJB", value);
			}
		}
		
		public virtual System.String DefaultJack
		{
			get
			{
				return base.GetSystemString("DefaultJack");
			}
			
			set
			{
				base.SetSystemString("DefaultJack", value);
			}
		}
		
		public virtual System.String DefaultJB
		{
			get
			{
				return base.GetSystemString("DefaultJB");
			}
			
			set
			{
				base.SetSystemString("DefaultJB", value);
			}
		}
		
		public virtual System.Boolean? DisplayJackConn
		{
			get
			{
				return base.GetSystemBoolean("DisplayJackConn");
			}
			
			set
			{
				base.SetSystemBoolean("DisplayJackConn", value);
			}
		}
		
		public virtual System.Int32? JFSpacing
		{
			get
			{
				return base.GetSystemInt32("JFSpacing");
			}
			
			set
			{
				base.SetSystemInt32("JFSpacing", value);
			}
		}
		
		public virtual System.Boolean? AutoAlias
		{
			get
			{
				return base.GetSystemBoolean("AutoAlias");
			}
			
			set
			{
				base.SetSystemBoolean("AutoAlias", value);
			}
		}
		
		public virtual System.Boolean? GenPersistTBs
		{
			get
			{
				return base.GetSystemBoolean("GenPersistTBs");
			}
			
			set
			{
				base.SetSystemBoolean("GenPersistTBs", value);
			}
		}
		
		public virtual System.Boolean? GenHideDeleteWarnings
		{
			get
			{
				return base.GetSystemBoolean("GenHideDeleteWarnings");
			}
			
			set
			{
				base.SetSystemBoolean("GenHideDeleteWarnings", value);
			}
		}
		
		public virtual System.String PinoutAssignmentSettings
		{
			get
			{
				return base.GetSystemString("PinoutAssignmentSettings");
			}
			
			set
			{
				base.SetSystemString("PinoutAssignmentSettings", value);
			}
		}
		
		public virtual System.String AutoSaveDuration
		{
			get
			{
				return base.GetSystemString("AutoSaveDuration");
			}
			
			set
			{
				base.SetSystemString("AutoSaveDuration", value);
			}
		}
		
		public virtual System.Boolean? DisplayGettingStartedDialog
		{
			get
			{
				return base.GetSystemBoolean("DisplayGettingStartedDialog");
			}
			
			set
			{
				base.SetSystemBoolean("DisplayGettingStartedDialog", value);
			}
		}
		
		/// <summary>
		/// The last four properties read columns prefixed with s_; SColLineage, for example, reads
		/// s_ColLineage. The property and column names therefore differ here, as they do in the Sc
		/// group. The two byte-array properties have no text form in esStrings.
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
		
		/// <summary>
		/// SGUID is a nullable Guid stored in column s_GUID. Its text form comes from esStrings,
		/// which parses with the Guid constructor rather than Convert.
		/// </summary>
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
		/// Browsable(false) hides this from property grids. It returns one esStrings per entity,
		/// created on first access, so all text reads and writes go through a single wrapper that
		/// points back at this entity.
		/// </summary>
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// The lazy creation also covers a deserialized entity. Because esstrings is not
				// serialized, it arrives as null and is rebuilt here on the next access.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		
		
		/// <summary>
		/// Left out of serialization because the wrapper holds nothing except its back reference to
		/// the entity, and str can recreate it at any time.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		
		/// <summary>
		/// Prepares a query for this entity. The query's load callback becomes OnQueryLoaded, so
		/// the loaded DataTable fills this object, and the query takes the entity's own connection.
		/// Call this on a query before its Load, for example inside a GetDynamicQuery override.
		/// </summary>
		protected void InitQuery(esTblPreferencesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		/// <summary>
		/// Receives the table a query loaded. It fills the entity first and checks the row count
		/// afterwards, so a query matching two rows populates the entity and then throws. With zero
		/// or one row, the check passes and the result of PopulateEntity is returned.
		/// DebuggerNonUserCode marks the method as non-user code for the debugger.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The bool from PopulateEntity is kept and is returned only after the row-count check
			// passes.
			bool val = this.PopulateEntity(table);			
			
			// The limit is more than one row, so a single row passes, and so does an empty result.
			if (this.RowCount > 1)
			{
				throw new Exception("esTblPreferences can only hold one record of data");
			}
			return val;
		}
				
		/// <summary>
		/// Gives a text view of the entity. Each getter turns the typed value into a string and
		/// shows null as an empty string. Each setter parses text back into the typed property and
		/// clears the value for null or empty text. The wrapper keeps no state except the entity
		/// reference, so any two wrappers over one entity would see the same data.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
		
			/// <summary>
			/// The entity reference is set only here and is never replaced; all conversions read
			/// and write through it.
			/// </summary>
			public esStrings(esTblPreferences entity)
			{
				this.entity = entity;
			}
	
			public System.String PrefsKey
			{
				get
				{
					System.Int32? data = entity.PrefsKey;
					// A PrefsKey of 42 gives "42", and a null key gives "". An empty result always
					// means null here, because no integer formats to an empty string.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Null and empty text both clear the value, so a blank field maps to null
					// rather than 0. Any other text goes to Convert.ToInt32, which throws
					// FormatException for "abc" and OverflowException for values outside Int32's
					// range.
					if(value == null || value.Length == 0)
					{
						entity.PrefsKey = null;
					}
					else
					{
						entity.PrefsKey = Convert.ToInt32(value);
					}
				}
			}
							
			public System.String UserID
			{
				get
				{
					System.Int32? data = entity.UserID;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.UserID = null;
					}
					else
					{
						entity.UserID = Convert.ToInt32(value);
					}
				}
			}
							
			public System.String BlockDisplayPrefs
			{
				get
				{
					System.Boolean? data = entity.BlockDisplayPrefs;
					// Booleans format as "True" or "False", and null formats as "".
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.BlockDisplayPrefs = null;
					}
					else
					{
						// Convert.ToBoolean accepts only "true" or "false" in any letter case,
						// with surrounding whitespace ignored. Text such as "1", "0" or "yes"
						// throws FormatException.
						entity.BlockDisplayPrefs = Convert.ToBoolean(value);
					}
				}
			}
							
			/// <summary>
			/// For text columns, the only conversion is the null rule. Reading returns the stored
			/// text or "", and writing "" stores null, so an empty string never reaches the column
			/// through this wrapper. For example, after str.BlockWidth = "", BlockWidth is null and
			/// str.BlockWidth reads back "".
			/// </summary>
			public System.String BlockWidth
			{
				get
				{
					System.String data = entity.BlockWidth;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.BlockWidth = null;
					}
					else
					{
						// Convert.ToString returns the same text for a string, so non-empty text
						// is stored as given. Whitespace-only text such as " " is not treated as
						// empty and is stored as it is.
						entity.BlockWidth = Convert.ToString(value);
					}
				}
			}
							
			public System.String BlockPinSpacing
			{
				get
				{
					System.Int16? data = entity.BlockPinSpacing;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.BlockPinSpacing = null;
					}
					else
					{
						// Int16 runs from -32768 to 32767. "40000" therefore throws
						// OverflowException here, though the same text would fit the Int32 setter
						// of BlockHeight.
						entity.BlockPinSpacing = Convert.ToInt16(value);
					}
				}
			}
							
			public System.String BlockColor
			{
				get
				{
					System.Int16? data = entity.BlockColor;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.BlockColor = null;
					}
					else
					{
						entity.BlockColor = Convert.ToInt16(value);
					}
				}
			}
							
			public System.String BlockBasePoint
			{
				get
				{
					System.String data = entity.BlockBasePoint;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.BlockBasePoint = null;
					}
					else
					{
						entity.BlockBasePoint = Convert.ToString(value);
					}
				}
			}
							
			public System.String BlockUseDefaultNames
			{
				get
				{
					System.Boolean? data = entity.BlockUseDefaultNames;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.BlockUseDefaultNames = null;
					}
					else
					{
						entity.BlockUseDefaultNames = Convert.ToBoolean(value);
					}
				}
			}
							
			public System.String BlockTearSettings
			{
				get
				{
					System.Boolean? data = entity.BlockTearSettings;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.BlockTearSettings = null;
					}
					else
					{
						entity.BlockTearSettings = Convert.ToBoolean(value);
					}
				}
			}
							
			public System.String BlockHeight
			{
				get
				{
					System.Int32? data = entity.BlockHeight;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.BlockHeight = null;
					}
					else
					{
						entity.BlockHeight = Convert.ToInt32(value);
					}
				}
			}
							
			public System.String BlockColoredPins
			{
				get
				{
					System.Boolean? data = entity.BlockColoredPins;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.BlockColoredPins = null;
					}
					else
					{
						entity.BlockColoredPins = Convert.ToBoolean(value);
					}
				}
			}
							
			public System.String BlockPinWidth
			{
				get
				{
					System.Single? data = entity.BlockPinWidth;
					// Culture matters here. Under a culture with a comma decimal separator, 2.5f
					// reads as "2,5", and the setter parses with that same current culture. Text
					// written under one culture may fail to parse, or parse to a different value,
					// under another.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.BlockPinWidth = null;
					}
					else
					{
						// Non-numeric text such as "wide" makes Convert.ToSingle throw
						// FormatException, and the column keeps its previous value.
						entity.BlockPinWidth = Convert.ToSingle(value);
					}
				}
			}
							
			public System.String CablesAutoPoint
			{
				get
				{
					System.Boolean? data = entity.CablesAutoPoint;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.CablesAutoPoint = null;
					}
					else
					{
						entity.CablesAutoPoint = Convert.ToBoolean(value);
					}
				}
			}
							
			public System.String CablesRepeat
			{
				get
				{
					System.Boolean? data = entity.CablesRepeat;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.CablesRepeat = null;
					}
					else
					{
						entity.CablesRepeat = Convert.ToBoolean(value);
					}
				}
			}
							
			public System.String CablesAutoDraw
			{
				get
				{
					System.Boolean? data = entity.CablesAutoDraw;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.CablesAutoDraw = null;
					}
					else
					{
						entity.CablesAutoDraw = Convert.ToBoolean(value);
					}
				}
			}
							
			public System.String CablesVerifySettings
			{
				get
				{
					System.Boolean? data = entity.CablesVerifySettings;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.CablesVerifySettings = null;
					}
					else
					{
						entity.CablesVerifySettings = Convert.ToBoolean(value);
					}
				}
			}
							
			public System.String CablesAutoPlace
			{
				get
				{
					System.Boolean? data = entity.CablesAutoPlace;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.CablesAutoPlace = null;
					}
					else
					{
						entity.CablesAutoPlace = Convert.ToBoolean(value);
					}
				}
			}
							
			public System.String CablesAutoPlaceDist
			{
				get
				{
					System.Int16? data = entity.CablesAutoPlaceDist;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.CablesAutoPlaceDist = null;
					}
					else
					{
						entity.CablesAutoPlaceDist = Convert.ToInt16(value);
					}
				}
			}
							
			public System.String CablesAssignUseDestType
			{
				get
				{
					System.Boolean? data = entity.CablesAssignUseDestType;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.CablesAssignUseDestType = null;
					}
					else
					{
						entity.CablesAssignUseDestType = Convert.ToBoolean(value);
					}
				}
			}
							
			public System.String CablesStartNO
			{
				get
				{
					System.String data = entity.CablesStartNO;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.CablesStartNO = null;
					}
					else
					{
						entity.CablesStartNO = Convert.ToString(value);
					}
				}
			}
							
			public System.String CableTypeDefManu
			{
				get
				{
					System.String data = entity.CableTypeDefManu;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.CableTypeDefManu = null;
					}
					else
					{
						entity.CableTypeDefManu = Convert.ToString(value);
					}
				}
			}
							
			public System.String CableTypeDefPN
			{
				get
				{
					System.String data = entity.CableTypeDefPN;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.CableTypeDefPN = null;
					}
					else
					{
						entity.CableTypeDefPN = Convert.ToString(value);
					}
				}
			}
							
			public System.String CableSaveEveryTime
			{
				get
				{
					System.Boolean? data = entity.CableSaveEveryTime;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.CableSaveEveryTime = null;
					}
					else
					{
						entity.CableSaveEveryTime = Convert.ToBoolean(value);
					}
				}
			}
							
			public System.String CableColorLine
			{
				get
				{
					System.Boolean? data = entity.CableColorLine;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.CableColorLine = null;
					}
					else
					{
						entity.CableColorLine = Convert.ToBoolean(value);
					}
				}
			}
							
			public System.String CableColorText
			{
				get
				{
					System.Boolean? data = entity.CableColorText;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.CableColorText = null;
					}
					else
					{
						entity.CableColorText = Convert.ToBoolean(value);
					}
				}
			}
							
			public System.String CableSignalLayer
			{
				get
				{
					System.Boolean? data = entity.CableSignalLayer;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.CableSignalLayer = null;
					}
					else
					{
						entity.CableSignalLayer = Convert.ToBoolean(value);
					}
				}
			}
							
			public System.String CableWarnSig
			{
				get
				{
					System.Boolean? data = entity.CableWarnSig;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.CableWarnSig = null;
					}
					else
					{
						entity.CableWarnSig = Convert.ToBoolean(value);
					}
				}
			}
							
			public System.String CableAllwaysDisplayOptionAssignment
			{
				get
				{
					System.Boolean? data = entity.CableAllwaysDisplayOptionAssignment;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.CableAllwaysDisplayOptionAssignment = null;
					}
					else
					{
						entity.CableAllwaysDisplayOptionAssignment = Convert.ToBoolean(value);
					}
				}
			}
							
			public System.String CableWarnConnectorMismatch
			{
				get
				{
					System.Boolean? data = entity.CableWarnConnectorMismatch;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.CableWarnConnectorMismatch = null;
					}
					else
					{
						entity.CableWarnConnectorMismatch = Convert.ToBoolean(value);
					}
				}
			}
							
			public System.String PinoutMode
			{
				get
				{
					System.String data = entity.PinoutMode;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.PinoutMode = null;
					}
					else
					{
						entity.PinoutMode = Convert.ToString(value);
					}
				}
			}
							
			public System.String ScEquipLib
			{
				get
				{
					System.String data = entity.ScEquipLib;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.ScEquipLib = null;
					}
					else
					{
						entity.ScEquipLib = Convert.ToString(value);
					}
				}
			}
							
			public System.String ScCables
			{
				get
				{
					System.String data = entity.ScCables;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.ScCables = null;
					}
					else
					{
						entity.ScCables = Convert.ToString(value);
					}
				}
			}
							
			public System.String ScJFLib
			{
				get
				{
					System.String data = entity.ScJFLib;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.ScJFLib = null;
					}
					else
					{
						entity.ScJFLib = Convert.ToString(value);
					}
				}
			}
							
			public System.String ScRTRLib
			{
				get
				{
					System.String data = entity.ScRTRLib;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.ScRTRLib = null;
					}
					else
					{
						entity.ScRTRLib = Convert.ToString(value);
					}
				}
			}
							
			public System.String ScAssSys
			{
				get
				{
					System.String data = entity.ScAssSys;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.ScAssSys = null;
					}
					else
					{
						entity.ScAssSys = Convert.ToString(value);
					}
				}
			}
							
			public System.String ScEditSys
			{
				get
				{
					System.String data = entity.ScEditSys;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.ScEditSys = null;
					}
					else
					{
						entity.ScEditSys = Convert.ToString(value);
					}
				}
			}
							
			public System.String ScAssCable
			{
				get
				{
					System.String data = entity.ScAssCable;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.ScAssCable = null;
					}
					else
					{
						entity.ScAssCable = Convert.ToString(value);
					}
				}
			}
							
			public System.String ScDelCable
			{
				get
				{
					System.String data = entity.ScDelCable;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.ScDelCable = null;
					}
					else
					{
						entity.ScDelCable = Convert.ToString(value);
					}
				}
			}
							
			public System.String ScEditCable
			{
				get
				{
					System.String data = entity.ScEditCable;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.ScEditCable = null;
					}
					else
					{
						entity.ScEditCable = Convert.ToString(value);
					}
				}
			}
							
			public System.String ScAssJack
			{
				get
				{
					System.String data = entity.ScAssJack;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.ScAssJack = null;
					}
					else
					{
						entity.ScAssJack = Convert.ToString(value);
					}
				}
			}
							
			public System.String ScDelJack
			{
				get
				{
					System.String data = entity.ScDelJack;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.ScDelJack = null;
					}
					else
					{
						entity.ScDelJack = Convert.ToString(value);
					}
				}
			}
							
			public System.String ScLinkP
			{
				get
				{
					System.String data = entity.ScLinkP;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.ScLinkP = null;
					}
					else
					{
						entity.ScLinkP = Convert.ToString(value);
					}
				}
			}
							
			public System.String ScAddJack
			{
				get
				{
					System.String data = entity.ScAddJack;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.ScAddJack = null;
					}
					else
					{
						entity.ScAddJack = Convert.ToString(value);
					}
				}
			}
							
			public System.String ScAddJB
			{
				get
				{
					System.String data = entity.ScAddJB;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.ScAddJB = null;
					}
					else
					{
						entity.ScAddJB = Convert.ToString(value);
					}
				}
			}
							
			public System.String ScAddRTR
			{
				get
				{
					System.String data = entity.ScAddRTR;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.ScAddRTR = null;
					}
					else
					{
						entity.ScAddRTR = Convert.ToString(value);
					}
				}
			}
							
			public System.String ScAddP
			{
				get
				{
					System.String data = entity.ScAddP;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.ScAddP = null;
					}
					else
					{
						entity.ScAddP = Convert.ToString(value);
					}
				}
			}
							
			public System.String ScLinkPCont
			{
				get
				{
					System.String data = entity.ScLinkPCont;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.ScLinkPCont = null;
					}
					else
					{
						entity.ScLinkPCont = Convert.ToString(value);
					}
				}
			}
							
			public System.String SysNameFMT
			{
				get
				{
					System.String data = entity.SysNameFMT;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.SysNameFMT = null;
					}
					else
					{
						entity.SysNameFMT = Convert.ToString(value);
					}
				}
			}
							
			public System.String UseDefaultJack
			{
				get
				{
					System.Boolean? data = entity.UseDefaultJack;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.UseDefaultJack = null;
					}
					else
					{
						entity.UseDefaultJack = Convert.ToBoolean(value);
					}
				}
			}
							
			public System.String UseDefaultJB
			{
				get
				{
					System.Boolean? data = entity.UseDefaultJB;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.UseDefaultJB = null;
					}
					else
					{
						entity.UseDefaultJB = Convert.ToBoolean(value);
					}
				}
			}
							
			public System.String DefaultJack
			{
				get
				{
					System.String data = entity.DefaultJack;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.DefaultJack = null;
					}
					else
					{
						entity.DefaultJack = Convert.ToString(value);
					}
				}
			}
							
			public System.String DefaultJB
			{
				get
				{
					System.String data = entity.DefaultJB;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.DefaultJB = null;
					}
					else
					{
						entity.DefaultJB = Convert.ToString(value);
					}
				}
			}
							
			public System.String DisplayJackConn
			{
				get
				{
					System.Boolean? data = entity.DisplayJackConn;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.DisplayJackConn = null;
					}
					else
					{
						entity.DisplayJackConn = Convert.ToBoolean(value);
					}
				}
			}
							
			public System.String JFSpacing
			{
				get
				{
					System.Int32? data = entity.JFSpacing;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.JFSpacing = null;
					}
					else
					{
						entity.JFSpacing = Convert.ToInt32(value);
					}
				}
			}
							
			public System.String AutoAlias
			{
				get
				{
					System.Boolean? data = entity.AutoAlias;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.AutoAlias = null;
					}
					else
					{
						entity.AutoAlias = Convert.ToBoolean(value);
					}
				}
			}
							
			public System.String GenPersistTBs
			{
				get
				{
					System.Boolean? data = entity.GenPersistTBs;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.GenPersistTBs = null;
					}
					else
					{
						entity.GenPersistTBs = Convert.ToBoolean(value);
					}
				}
			}
							
			public System.String GenHideDeleteWarnings
			{
				get
				{
					System.Boolean? data = entity.GenHideDeleteWarnings;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.GenHideDeleteWarnings = null;
					}
					else
					{
						entity.GenHideDeleteWarnings = Convert.ToBoolean(value);
					}
				}
			}
							
			public System.String PinoutAssignmentSettings
			{
				get
				{
					System.String data = entity.PinoutAssignmentSettings;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.PinoutAssignmentSettings = null;
					}
					else
					{
						entity.PinoutAssignmentSettings = Convert.ToString(value);
					}
				}
			}
							
			public System.String AutoSaveDuration
			{
				get
				{
					System.String data = entity.AutoSaveDuration;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.AutoSaveDuration = null;
					}
					else
					{
						entity.AutoSaveDuration = Convert.ToString(value);
					}
				}
			}
							
			public System.String DisplayGettingStartedDialog
			{
				get
				{
					System.Boolean? data = entity.DisplayGettingStartedDialog;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.DisplayGettingStartedDialog = null;
					}
					else
					{
						entity.DisplayGettingStartedDialog = Convert.ToBoolean(value);
					}
				}
			}
							
			/// <summary>
			/// SGeneration follows the same Int32 rules as PrefsKey: "" clears it, and digits are
			/// parsed with Convert.ToInt32.
			/// </summary>
			public System.String SGeneration
			{
				get
				{
					System.Int32? data = entity.SGeneration;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.SGeneration = null;
					}
					else
					{
						entity.SGeneration = Convert.ToInt32(value);
					}
				}
			}
							
			public System.String SGUID
			{
				get
				{
					System.Guid? data = entity.SGUID;
					// A non-null Guid formats in its default form: 32 hex digits in five
					// hyphen-separated groups. Null gives "".
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.SGUID = null;
					}
					else
					{
						// The Convert class has no Guid conversion, so the Guid constructor parses
						// the text. It accepts the default hyphenated form and the other standard
						// Guid layouts, and it throws FormatException for anything else.
						entity.SGUID = new Guid(value);
					}
				}
			}
			
			/// <summary>
			/// This back reference, set by the constructor, is the only data the wrapper holds;
			/// every property above reads and writes through it.
			/// </summary>
			private esTblPreferences entity;
		}
	}
}
