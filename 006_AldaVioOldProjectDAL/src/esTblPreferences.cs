using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblPreferences : esEntity
	{
		/// <summary>
		/// This field is excluded from serialization, so after deserialization it is null. The str
		/// getter rebuilds it on first use.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		/// <summary>
		/// This returns null here, and LoadByPrimaryKeyDynamic uses the result without a check. A
		/// derived class therefore has to override this method before the dynamic SQL path is
		/// taken.
		/// </summary>
		protected virtual esTblPreferencesQuery GetDynamicQuery()
		{
			return null;
		}

		public esTblPreferences()
		{
		}

		public esTblPreferences(DataRow row)
			: base(row)
		{
		}

		/// <summary>
		/// The access type configured on the entity's connection decides whether the load uses
		/// generated SQL or the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int32 prefsKey)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(prefsKey);
			else
				return this.LoadByPrimaryKeyStoredProcedure(prefsKey);
		}

		/// <summary>
		/// This overload lets the caller pick the access path for one call, whatever the connection
		/// is set to.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int32 prefsKey)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(prefsKey);
			else
				return this.LoadByPrimaryKeyStoredProcedure(prefsKey);
		}

		/// <summary>
		/// The query comes from GetDynamicQuery and is expected to have been bound with InitQuery,
		/// so Load fills this entity through OnQueryLoaded.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int32 prefsKey)
		{
			esTblPreferencesQuery query = this.GetDynamicQuery();
			query.Where(query.PrefsKey == prefsKey);
			return query.Load();
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Int32 prefsKey)
		{
			esParameters parms = new esParameters();
			parms.Add("PrefsKey", prefsKey);

			// The parameter name "PrefsKey" has to match the stored procedure's parameter name,
			// and the procedure name is taken from es.spLoadByPrimaryKey.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		public override void SetProperties(IDictionary values)
		{
			// Each key is cast to string by the foreach. A non-string key throws
			// InvalidCastException partway through, leaving the earlier keys already applied.
			foreach (string propertyName in values.Keys)
			{
				// Values are applied one at a time in the dictionary's enumeration order, and each
				// call may create the row or throw.
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// A fresh entity has no row yet. AddNew creates one so the assignments below have
			// somewhere to land, which means calling SetProperty on an empty entity turns it into
			// a new record.
			if (this.Row == null) this.AddNew();

			// The lookup uses property names, not column names. For example, "ScEquipLib" and
			// "SGUID" are the names to pass here, while the row columns behind them are
			// "scEquipLib" and "s_GUID".
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// A null always takes this branch, whatever the column type, so a null reaches the
				// typed setters only through the str accessors. SColLineage and SLineage have no
				// case here. A null or string for either of them falls to default and returns
				// without changing the row.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					switch (name)
					{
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
						case "UsePinouts": this.str.UsePinouts = (string)value; break;
						case "SGUID": this.str.SGUID = (string)value; break;
						case "SGeneration": this.str.SGeneration = (string)value; break;
						// Names without a string accessor, such as SColLineage and SLineage, land
						// here and are skipped.
						default: break;
					}
					// A string value is fully handled by the string accessors, so the typed switch
					// below must not run for it.
					return;
				}

				// The runtime type name must match the column type exactly, and no widening or
				// conversion is attempted. A boxed Int32 such as 5 given for BlockPinSpacing or
				// CablesAutoPlaceDist (Int16) matches no test and is dropped without an error. The
				// same happens to a Double given for BlockPinWidth (Single). Columns that are
				// strings have no case here, so a non-string value for them is also ignored.
				switch (name)
				{
					case "PrefsKey":
						if (value == null || value.GetType().ToString() == "System.Int32")
							this.PrefsKey = (System.Int32?)value;
						break;
					case "UserID":
						if (value == null || value.GetType().ToString() == "System.Int32")
							this.UserID = (System.Int32?)value;
						break;
					case "BlockDisplayPrefs":
						if (value == null || value.GetType().ToString() == "System.Boolean")
							this.BlockDisplayPrefs = (System.Boolean?)value;
						break;
					case "BlockPinSpacing":
						if (value == null || value.GetType().ToString() == "System.Int16")
							this.BlockPinSpacing = (System.Int16?)value;
						break;
					case "BlockColor":
						if (value == null || value.GetType().ToString() == "System.Int16")
							this.BlockColor = (System.Int16?)value;
						break;
					case "BlockUseDefaultNames":
						if (value == null || value.GetType().ToString() == "System.Boolean")
							this.BlockUseDefaultNames = (System.Boolean?)value;
						break;
					case "BlockTearSettings":
						if (value == null || value.GetType().ToString() == "System.Boolean")
							this.BlockTearSettings = (System.Boolean?)value;
						break;
					case "BlockHeight":
						if (value == null || value.GetType().ToString() == "System.Int32")
							this.BlockHeight = (System.Int32?)value;
						break;
					case "BlockColoredPins":
						if (value == null || value.GetType().ToString() == "System.Boolean")
							this.BlockColoredPins = (System.Boolean?)value;
						break;
					case "BlockPinWidth":
						if (value == null || value.GetType().ToString() == "System.Single")
							this.BlockPinWidth = (System.Single?)value;
						break;
					case "CablesAutoPoint":
						if (value == null || value.GetType().ToString() == "System.Boolean")
							this.CablesAutoPoint = (System.Boolean?)value;
						break;
					case "CablesRepeat":
						if (value == null || value.GetType().ToString() == "System.Boolean")
							this.CablesRepeat = (System.Boolean?)value;
						break;
					case "CablesAutoDraw":
						if (value == null || value.GetType().ToString() == "System.Boolean")
							this.CablesAutoDraw = (System.Boolean?)value;
						break;
					case "CablesVerifySettings":
						if (value == null || value.GetType().ToString() == "System.Boolean")
							this.CablesVerifySettings = (System.Boolean?)value;
						break;
					case "CablesAutoPlace":
						if (value == null || value.GetType().ToString() == "System.Boolean")
							this.CablesAutoPlace = (System.Boolean?)value;
						break;
					case "CablesAutoPlaceDist":
						if (value == null || value.GetType().ToString() == "System.Int16")
							this.CablesAutoPlaceDist = (System.Int16?)value;
						break;
					case "CablesAssignUseDestType":
						if (value == null || value.GetType().ToString() == "System.Boolean")
							this.CablesAssignUseDestType = (System.Boolean?)value;
						break;
					case "CableSaveEveryTime":
						if (value == null || value.GetType().ToString() == "System.Boolean")
							this.CableSaveEveryTime = (System.Boolean?)value;
						break;
					case "CableColorLine":
						if (value == null || value.GetType().ToString() == "System.Boolean")
							this.CableColorLine = (System.Boolean?)value;
						break;
					case "CableColorText":
						if (value == null || value.GetType().ToString() == "System.Boolean")
							this.CableColorText = (System.Boolean?)value;
						break;
					case "CableSignalLayer":
						if (value == null || value.GetType().ToString() == "System.Boolean")
							this.CableSignalLayer = (System.Boolean?)value;
						break;
					case "CableWarnSig":
						if (value == null || value.GetType().ToString() == "System.Boolean")
							this.CableWarnSig = (System.Boolean?)value;
						break;
					case "SysNameFMT":
						if (value == null || value.GetType().ToString() == "System.Int32")
							this.SysNameFMT = (System.Int32?)value;
						break;
					case "UseDefaultJack":
						if (value == null || value.GetType().ToString() == "System.Boolean")
							this.UseDefaultJack = (System.Boolean?)value;
						break;
					case "UseDefaultJB":
						if (value == null || value.GetType().ToString() == "System.Boolean")
							this.UseDefaultJB = (System.Boolean?)value;
						break;
					case "DisplayJackConn":
						if (value == null || value.GetType().ToString() == "System.Boolean")
							this.DisplayJackConn = (System.Boolean?)value;
						break;
					case "JFSpacing":
						if (value == null || value.GetType().ToString() == "System.Int32")
							this.JFSpacing = (System.Int32?)value;
						break;
					case "AutoAlias":
						if (value == null || value.GetType().ToString() == "System.Boolean")
							this.AutoAlias = (System.Boolean?)value;
						break;
					case "UsePinouts":
						if (value == null || value.GetType().ToString() == "System.Boolean")
							this.UsePinouts = (System.Boolean?)value;
						break;
					case "SGUID":
						if (value == null || value.GetType().ToString() == "System.Guid")
							this.SGUID = (System.Guid?)value;
						break;
					// Byte arrays are matched by the type name "System.Byte[]", and the array is
					// assigned by reference.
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
					default:
						break;
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				this.Row[name] = value;
			}
			else
			{
				// The name is neither a mapped property nor a column in the row's table. A thrown
				// exception during SetProperties leaves the keys handled before it already
				// applied.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		virtual public System.Int32? PrefsKey
		{
			get
			{
				return base.GetSystemInt32("PrefsKey");
			}

			set
			{
				base.SetSystemInt32("PrefsKey", value);
			}
		}

		virtual public System.Int32? UserID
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

		virtual public System.Boolean? BlockDisplayPrefs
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

		virtual public System.String BlockWidth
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

		virtual public System.Int16? BlockPinSpacing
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

		virtual public System.Int16? BlockColor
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

		virtual public System.String BlockBasePoint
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

		virtual public System.Boolean? BlockUseDefaultNames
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

		virtual public System.Boolean? BlockTearSettings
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

		virtual public System.Int32? BlockHeight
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

		virtual public System.Boolean? BlockColoredPins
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

		virtual public System.Single? BlockPinWidth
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

		virtual public System.Boolean? CablesAutoPoint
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

		virtual public System.Boolean? CablesRepeat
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

		virtual public System.Boolean? CablesAutoDraw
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

		virtual public System.Boolean? CablesVerifySettings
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

		virtual public System.Boolean? CablesAutoPlace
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

		virtual public System.Int16? CablesAutoPlaceDist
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

		virtual public System.Boolean? CablesAssignUseDestType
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

		virtual public System.String CablesStartNO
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

		virtual public System.String CableTypeDefManu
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

		virtual public System.String CableTypeDefPN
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

		virtual public System.Boolean? CableSaveEveryTime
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

		virtual public System.Boolean? CableColorLine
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

		virtual public System.Boolean? CableColorText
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

		virtual public System.Boolean? CableSignalLayer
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

		virtual public System.Boolean? CableWarnSig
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

		/// <summary>
		/// The column name begins with a lowercase "sc" while the property name begins with "Sc".
		/// The remaining Sc properties follow the same pattern.
		/// </summary>
		virtual public System.String ScEquipLib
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

		virtual public System.String ScCables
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

		virtual public System.String ScJFLib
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

		virtual public System.String ScRTRLib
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

		virtual public System.String ScAssSys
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

		virtual public System.String ScEditSys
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

		virtual public System.String ScAssCable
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

		virtual public System.String ScDelCable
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

		virtual public System.String ScEditCable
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

		virtual public System.String ScAssJack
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

		virtual public System.String ScDelJack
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

		virtual public System.String ScLinkP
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

		virtual public System.String ScAddJack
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

		virtual public System.String ScAddJB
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

		virtual public System.String ScAddRTR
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

		virtual public System.String ScAddP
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

		virtual public System.String ScLinkPCont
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

		virtual public System.Int32? SysNameFMT
		{
			get
			{
				return base.GetSystemInt32("SysNameFMT");
			}

			set
			{
				base.SetSystemInt32("SysNameFMT", value);
			}
		}

		virtual public System.Boolean? UseDefaultJack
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

		virtual public System.Boolean? UseDefaultJB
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

		virtual public System.String DefaultJack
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

		virtual public System.String DefaultJB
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

		virtual public System.Boolean? DisplayJackConn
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

		virtual public System.Int32? JFSpacing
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

		virtual public System.Boolean? AutoAlias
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

		virtual public System.Boolean? UsePinouts
		{
			get
			{
				return base.GetSystemBoolean("UsePinouts");
			}

			set
			{
				base.SetSystemBoolean("UsePinouts", value);
			}
		}

		/// <summary>
		/// The property name differs from the column name "s_GUID". Code that addresses the row by
		/// column name must use "s_GUID".
		/// </summary>
		virtual public System.Guid? SGUID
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

		/// <summary>
		/// This is a byte array column stored under "s_ColLineage". The str accessors do not expose
		/// it.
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

		/// <summary>
		/// Stored under the column "s_Generation", while SetProperty and str know it as
		/// "SGeneration".
		/// </summary>
		virtual public System.Int32? SGeneration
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
		/// This is a byte array column stored under "s_Lineage". It can be set only through this
		/// property, through SetProperty with a byte array, or through the raw row.
		/// </summary>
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

		/// <summary>
		/// The accessor object is created lazily, once per entity, and holds a reference back to
		/// this entity. It is hidden from designers through Browsable(false).
		/// </summary>
		[BrowsableAttribute(false)]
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
		/// This type exposes each non-binary column as text. A null column reads as String.Empty,
		/// and a null or empty input writes null. Because of this, an empty string stored in a text
		/// column reads back the same as null. SColLineage and SLineage have no string form here.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esTblPreferences entity)
			{
				this.entity = entity;
			}

			public System.String PrefsKey
			{
				get
				{
					System.Int32? data = entity.PrefsKey;
					// Convert.ToString on a boxed Int32 uses the current culture, so for example
					// 1234 becomes "1234".
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					// Null and "" both clear the column. Any other input goes through
					// Convert.ToInt32, so "abc" throws FormatException and "3000000000" throws
					// OverflowException.
					if (value == null || value.Length == 0)
						entity.PrefsKey = null;
					else
						entity.PrefsKey = Convert.ToInt32(value);
				}
			}

			public System.String UserID
			{
				get
				{
					System.Int32? data = entity.UserID;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.UserID = null;
					else
						entity.UserID = Convert.ToInt32(value);
				}
			}

			public System.String BlockDisplayPrefs
			{
				get
				{
					System.Boolean? data = entity.BlockDisplayPrefs;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.BlockDisplayPrefs = null;
					else
						entity.BlockDisplayPrefs = Convert.ToBoolean(value);
				}
			}

			public System.String BlockWidth
			{
				get
				{
					System.String data = entity.BlockWidth;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.BlockWidth = null;
					else
						entity.BlockWidth = Convert.ToString(value);
				}
			}

			public System.String BlockPinSpacing
			{
				get
				{
					System.Int16? data = entity.BlockPinSpacing;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					// Int16 holds from -32768 to 32767, so "40000" throws OverflowException here
					// instead of being clipped.
					if (value == null || value.Length == 0)
						entity.BlockPinSpacing = null;
					else
						entity.BlockPinSpacing = Convert.ToInt16(value);
				}
			}

			public System.String BlockColor
			{
				get
				{
					System.Int16? data = entity.BlockColor;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.BlockColor = null;
					else
						entity.BlockColor = Convert.ToInt16(value);
				}
			}

			public System.String BlockBasePoint
			{
				get
				{
					System.String data = entity.BlockBasePoint;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.BlockBasePoint = null;
					else
						entity.BlockBasePoint = Convert.ToString(value);
				}
			}

			public System.String BlockUseDefaultNames
			{
				get
				{
					System.Boolean? data = entity.BlockUseDefaultNames;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.BlockUseDefaultNames = null;
					else
						entity.BlockUseDefaultNames = Convert.ToBoolean(value);
				}
			}

			public System.String BlockTearSettings
			{
				get
				{
					System.Boolean? data = entity.BlockTearSettings;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.BlockTearSettings = null;
					else
						entity.BlockTearSettings = Convert.ToBoolean(value);
				}
			}

			public System.String BlockHeight
			{
				get
				{
					System.Int32? data = entity.BlockHeight;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.BlockHeight = null;
					else
						entity.BlockHeight = Convert.ToInt32(value);
				}
			}

			public System.String BlockColoredPins
			{
				get
				{
					System.Boolean? data = entity.BlockColoredPins;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.BlockColoredPins = null;
					else
						entity.BlockColoredPins = Convert.ToBoolean(value);
				}
			}

			public System.String BlockPinWidth
			{
				get
				{
					System.Single? data = entity.BlockPinWidth;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.BlockPinWidth = null;
					else
						entity.BlockPinWidth = Convert.ToSingle(value);
				}
			}

			public System.String CablesAutoPoint
			{
				get
				{
					System.Boolean? data = entity.CablesAutoPoint;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.CablesAutoPoint = null;
					else
						entity.CablesAutoPoint = Convert.ToBoolean(value);
				}
			}

			public System.String CablesRepeat
			{
				get
				{
					System.Boolean? data = entity.CablesRepeat;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.CablesRepeat = null;
					else
						entity.CablesRepeat = Convert.ToBoolean(value);
				}
			}

			public System.String CablesAutoDraw
			{
				get
				{
					System.Boolean? data = entity.CablesAutoDraw;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.CablesAutoDraw = null;
					else
						entity.CablesAutoDraw = Convert.ToBoolean(value);
				}
			}

			public System.String CablesVerifySettings
			{
				get
				{
					System.Boolean? data = entity.CablesVerifySettings;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.CablesVerifySettings = null;
					else
						entity.CablesVerifySettings = Convert.ToBoolean(value);
				}
			}

			public System.String CablesAutoPlace
			{
				get
				{
					System.Boolean? data = entity.CablesAutoPlace;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.CablesAutoPlace = null;
					else
						entity.CablesAutoPlace = Convert.ToBoolean(value);
				}
			}

			public System.String CablesAutoPlaceDist
			{
				get
				{
					System.Int16? data = entity.CablesAutoPlaceDist;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.CablesAutoPlaceDist = null;
					else
						entity.CablesAutoPlaceDist = Convert.ToInt16(value);
				}
			}

			public System.String CablesAssignUseDestType
			{
				get
				{
					System.Boolean? data = entity.CablesAssignUseDestType;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.CablesAssignUseDestType = null;
					else
						entity.CablesAssignUseDestType = Convert.ToBoolean(value);
				}
			}

			public System.String CablesStartNO
			{
				get
				{
					System.String data = entity.CablesStartNO;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.CablesStartNO = null;
					else
						entity.CablesStartNO = Convert.ToString(value);
				}
			}

			public System.String CableTypeDefManu
			{
				get
				{
					System.String data = entity.CableTypeDefManu;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.CableTypeDefManu = null;
					else
						entity.CableTypeDefManu = Convert.ToString(value);
				}
			}

			public System.String CableTypeDefPN
			{
				get
				{
					System.String data = entity.CableTypeDefPN;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.CableTypeDefPN = null;
					else
						entity.CableTypeDefPN = Convert.ToString(value);
				}
			}

			public System.String CableSaveEveryTime
			{
				get
				{
					System.Boolean? data = entity.CableSaveEveryTime;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.CableSaveEveryTime = null;
					else
						entity.CableSaveEveryTime = Convert.ToBoolean(value);
				}
			}

			public System.String CableColorLine
			{
				get
				{
					System.Boolean? data = entity.CableColorLine;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.CableColorLine = null;
					else
						entity.CableColorLine = Convert.ToBoolean(value);
				}
			}

			public System.String CableColorText
			{
				get
				{
					System.Boolean? data = entity.CableColorText;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.CableColorText = null;
					else
						entity.CableColorText = Convert.ToBoolean(value);
				}
			}

			public System.String CableSignalLayer
			{
				get
				{
					System.Boolean? data = entity.CableSignalLayer;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.CableSignalLayer = null;
					else
						entity.CableSignalLayer = Convert.ToBoolean(value);
				}
			}

			public System.String CableWarnSig
			{
				get
				{
					System.Boolean? data = entity.CableWarnSig;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.CableWarnSig = null;
					else
						entity.CableWarnSig = Convert.ToBoolean(value);
				}
			}

			public System.String ScEquipLib
			{
				get
				{
					System.String data = entity.ScEquipLib;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ScEquipLib = null;
					else
						entity.ScEquipLib = Convert.ToString(value);
				}
			}

			public System.String ScCables
			{
				get
				{
					System.String data = entity.ScCables;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ScCables = null;
					else
						entity.ScCables = Convert.ToString(value);
				}
			}

			public System.String ScJFLib
			{
				get
				{
					System.String data = entity.ScJFLib;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ScJFLib = null;
					else
						entity.ScJFLib = Convert.ToString(value);
				}
			}

			public System.String ScRTRLib
			{
				get
				{
					System.String data = entity.ScRTRLib;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ScRTRLib = null;
					else
						entity.ScRTRLib = Convert.ToString(value);
				}
			}

			public System.String ScAssSys
			{
				get
				{
					System.String data = entity.ScAssSys;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ScAssSys = null;
					else
						entity.ScAssSys = Convert.ToString(value);
				}
			}

			public System.String ScEditSys
			{
				get
				{
					System.String data = entity.ScEditSys;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ScEditSys = null;
					else
						entity.ScEditSys = Convert.ToString(value);
				}
			}

			public System.String ScAssCable
			{
				get
				{
					System.String data = entity.ScAssCable;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ScAssCable = null;
					else
						entity.ScAssCable = Convert.ToString(value);
				}
			}

			public System.String ScDelCable
			{
				get
				{
					System.String data = entity.ScDelCable;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ScDelCable = null;
					else
						entity.ScDelCable = Convert.ToString(value);
				}
			}

			public System.String ScEditCable
			{
				get
				{
					System.String data = entity.ScEditCable;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ScEditCable = null;
					else
						entity.ScEditCable = Convert.ToString(value);
				}
			}

			public System.String ScAssJack
			{
				get
				{
					System.String data = entity.ScAssJack;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ScAssJack = null;
					else
						entity.ScAssJack = Convert.ToString(value);
				}
			}

			public System.String ScDelJack
			{
				get
				{
					System.String data = entity.ScDelJack;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ScDelJack = null;
					else
						entity.ScDelJack = Convert.ToString(value);
				}
			}

			public System.String ScLinkP
			{
				get
				{
					System.String data = entity.ScLinkP;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ScLinkP = null;
					else
						entity.ScLinkP = Convert.ToString(value);
				}
			}

			public System.String ScAddJack
			{
				get
				{
					System.String data = entity.ScAddJack;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ScAddJack = null;
					else
						entity.ScAddJack = Convert.ToString(value);
				}
			}

			public System.String ScAddJB
			{
				get
				{
					System.String data = entity.ScAddJB;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ScAddJB = null;
					else
						entity.ScAddJB = Convert.ToString(value);
				}
			}

			public System.String ScAddRTR
			{
				get
				{
					System.String data = entity.ScAddRTR;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ScAddRTR = null;
					else
						entity.ScAddRTR = Convert.ToString(value);
				}
			}

			public System.String ScAddP
			{
				get
				{
					System.String data = entity.ScAddP;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ScAddP = null;
					else
						entity.ScAddP = Convert.ToString(value);
				}
			}

			public System.String ScLinkPCont
			{
				get
				{
					System.String data = entity.ScLinkPCont;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ScLinkPCont = null;
					else
						entity.ScLinkPCont = Convert.ToString(value);
				}
			}

			public System.String SysNameFMT
			{
				get
				{
					System.Int32? data = entity.SysNameFMT;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.SysNameFMT = null;
					else
						entity.SysNameFMT = Convert.ToInt32(value);
				}
			}

			public System.String UseDefaultJack
			{
				get
				{
					System.Boolean? data = entity.UseDefaultJack;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.UseDefaultJack = null;
					else
						entity.UseDefaultJack = Convert.ToBoolean(value);
				}
			}

			public System.String UseDefaultJB
			{
				get
				{
					System.Boolean? data = entity.UseDefaultJB;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.UseDefaultJB = null;
					else
						entity.UseDefaultJB = Convert.ToBoolean(value);
				}
			}

			public System.String DefaultJack
			{
				get
				{
					System.String data = entity.DefaultJack;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.DefaultJack = null;
					else
						entity.DefaultJack = Convert.ToString(value);
				}
			}

			public System.String DefaultJB
			{
				get
				{
					System.String data = entity.DefaultJB;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.DefaultJB = null;
					else
						entity.DefaultJB = Convert.ToString(value);
				}
			}

			public System.String DisplayJackConn
			{
				get
				{
					System.Boolean? data = entity.DisplayJackConn;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.DisplayJackConn = null;
					else
						entity.DisplayJackConn = Convert.ToBoolean(value);
				}
			}

			public System.String JFSpacing
			{
				get
				{
					System.Int32? data = entity.JFSpacing;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.JFSpacing = null;
					else
						entity.JFSpacing = Convert.ToInt32(value);
				}
			}

			public System.String AutoAlias
			{
				get
				{
					System.Boolean? data = entity.AutoAlias;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.AutoAlias = null;
					else
						entity.AutoAlias = Convert.ToBoolean(value);
				}
			}

			public System.String UsePinouts
			{
				get
				{
					System.Boolean? data = entity.UsePinouts;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.UsePinouts = null;
					else
						entity.UsePinouts = Convert.ToBoolean(value);
				}
			}

			public System.String SGUID
			{
				get
				{
					System.Guid? data = entity.SGUID;
					// The getter returns the Guid's default text form, such as
					// "xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx", which the setter below accepts back.
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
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
					return (data == null) ? String.Empty : Convert.ToString(data);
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
			/// This reference is set once by the constructor. Every accessor reads and writes the
			/// owning entity through it, so esStrings keeps no values of its own.
			/// </summary>
			private esTblPreferences entity;
		}

		/// <summary>
		/// The load delegate and the connection must both be set before the query runs. Without the
		/// delegate, loaded rows would not reach this entity. Without the shared connection, the
		/// query would not use this entity's connection settings.
		/// </summary>
		protected void InitQuery(esTblPreferencesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}

		/// <summary>
		/// Called through OnLoadDelegate when a query bound by InitQuery loads. The rows are copied
		/// into this entity first and the count is checked afterwards, because RowCount only
		/// reflects the table once PopulateEntity has run. When more than one row matches, the
		/// exception is thrown after the entity already holds all of them. With zero rows no
		/// exception is thrown, and the PopulateEntity result is returned unchanged.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			bool retVal = this.PopulateEntity(table);

			// More than one row means the key filter did not single out one record, and this
			// entity holds at most one record.
			if (this.RowCount > 1)
			{
				throw new Exception("esTblPreferences can only hold one record of data");
			}

			return retVal;
		}
	}
}
