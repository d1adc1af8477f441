/*
 * Exposes each column of one Preferences entity as a nullable property for serialization, and
 * writes incoming values straight back into that entity. Every getter except PrefsGUID first asks
 * IncludeColumn whether its column should travel and returns null when it should not, so with
 * dirtyColumnsOnly set only some columns carry values. PrefsGUID is always returned; for a deleted
 * entity it comes from the original column value, so the key of a deleted row still reaches the
 * other side. The constructors store the wrapped entity in both entity and theEntity.
 */
using System;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess
{
	/// <summary>
	/// Serializable class for Preferences
	/// </summary>
	[XmlType("PreferencesProxyStub")]
	[Serializable]
	public class PreferencesProxyStub : esEntityProxyStub
	{		
		#region Constructors
		
		/// <summary>
		/// Used when deserializing. It starts from a blank Preferences so the setters have an
		/// entity to write into.
		/// </summary>
		public PreferencesProxyStub()
		{
			this.theEntity = this.entity = new Preferences();
		}
		
		public PreferencesProxyStub(Preferences obj)
		{
			this.theEntity = this.entity = obj;
		}
		
		/// <summary>
		/// The flag is kept for IncludeColumn, which every getter below except PrefsGUID consults
		/// per column.
		/// </summary>
		public PreferencesProxyStub(Preferences obj, bool dirtyColumnsOnly )
		{
			this.theEntity = this.entity = obj;
            this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		
		#endregion
		
		/// <summary>
		/// Will return the Type of the original Entity
		/// </summary>
		override public Type GetEntityType()
		{
			return typeof(Preferences);
		}
		
		#region Proxy Properties

		/// <summary>
		/// This key getter skips IncludeColumn, so the row can be matched even when only dirty
		/// columns are sent.
		/// </summary>
		public Guid? PrefsGUID
		{
            get 
            {
                // A DataRow in the deleted state keeps only its original version, so the key is
                // read through GetOriginalColumnValue here.
                if (this.Entity.es.IsDeleted)
                {
                    return (Guid?)this.Entity.GetOriginalColumnValue("PrefsGUID");
                }
                else
                {
			        return this.Entity.PrefsGUID;
                }
            }
			// The setter has no deleted-state branch and always writes through the entity's own
			// property.
			set
			{
				this.Entity.PrefsGUID = value;
			}

		}
		/// <summary>
		/// A null from this getter means either that the column was excluded or that the stored
		/// value is null. The value alone does not tell the two apart.
		/// </summary>
		public int? PrefsKey
		{
			get
			{
				if(this.IncludeColumn("PrefsKey"))
  					return this.Entity.PrefsKey;
  				else
  					return null;
			}
			// Setters never consult IncludeColumn, so every assigned value, null included, is
			// written to the entity.
			set
			{
				this.Entity.PrefsKey = value;
			}

		}
		/// <summary>
		/// Same include-or-null rule as PrefsKey. The IncludeColumn string must stay in step with
		/// the column name if anything is renamed.
		/// </summary>
		public int? UserID
		{
			get
			{
				if(this.IncludeColumn("UserID"))
  					return this.Entity.UserID;
  				else
  					return null;
			}
			set
			{
				this.Entity.UserID = value;
			}

		}
		/// <summary>
		/// Boolean columns are surfaced as bool? so that null can signal exclusion.
		/// </summary>
		public bool? BlockDisplayPrefs
		{
			get
			{
				if(this.IncludeColumn("BlockDisplayPrefs"))
  					return this.Entity.BlockDisplayPrefs;
  				else
  					return null;
			}
			set
			{
				this.Entity.BlockDisplayPrefs = value;
			}

		}
		/// <summary>
		/// For string columns, exclusion and a stored null both arrive as null. An empty string is
		/// passed through as it is.
		/// </summary>
		public string BlockWidth
		{
			get
			{
				if(this.IncludeColumn("BlockWidth"))
  					return this.Entity.BlockWidth;
  				else
  					return null;
			}
			set
			{
				this.Entity.BlockWidth = value;
			}

		}
		/// <summary>
		/// Int16 columns become Int16? here. An included value is returned unchanged.
		/// </summary>
		public Int16? BlockPinSpacing
		{
			get
			{
				if(this.IncludeColumn("BlockPinSpacing"))
  					return this.Entity.BlockPinSpacing;
  				else
  					return null;
			}
			set
			{
				this.Entity.BlockPinSpacing = value;
			}

		}
		/// <summary>
		/// Same Int16? pattern as BlockPinSpacing, gated by its own column name.
		/// </summary>
		public Int16? BlockColor
		{
			get
			{
				if(this.IncludeColumn("BlockColor"))
  					return this.Entity.BlockColor;
  				else
  					return null;
			}
			set
			{
				this.Entity.BlockColor = value;
			}

		}
		/// <summary>
		/// String column under the include-or-null rule; its text is not parsed or checked here.
		/// </summary>
		public string BlockBasePoint
		{
			get
			{
				if(this.IncludeColumn("BlockBasePoint"))
  					return this.Entity.BlockBasePoint;
  				else
  					return null;
			}
			set
			{
				this.Entity.BlockBasePoint = value;
			}

		}
		public bool? BlockUseDefaultNames
		{
			get
			{
				if(this.IncludeColumn("BlockUseDefaultNames"))
  					return this.Entity.BlockUseDefaultNames;
  				else
  					return null;
			}
			set
			{
				this.Entity.BlockUseDefaultNames = value;
			}

		}
		public bool? BlockTearSettings
		{
			get
			{
				if(this.IncludeColumn("BlockTearSettings"))
  					return this.Entity.BlockTearSettings;
  				else
  					return null;
			}
			set
			{
				this.Entity.BlockTearSettings = value;
			}

		}
		/// <summary>
		/// An int column returned as int?. A stored zero is still sent as 0, not as null.
		/// </summary>
		public int? BlockHeight
		{
			get
			{
				if(this.IncludeColumn("BlockHeight"))
  					return this.Entity.BlockHeight;
  				else
  					return null;
			}
			set
			{
				this.Entity.BlockHeight = value;
			}

		}
		public bool? BlockColoredPins
		{
			get
			{
				if(this.IncludeColumn("BlockColoredPins"))
  					return this.Entity.BlockColoredPins;
  				else
  					return null;
			}
			set
			{
				this.Entity.BlockColoredPins = value;
			}

		}
		/// <summary>
		/// Single-precision value passed through as float? without conversion.
		/// </summary>
		public float? BlockPinWidth
		{
			get
			{
				if(this.IncludeColumn("BlockPinWidth"))
  					return this.Entity.BlockPinWidth;
  				else
  					return null;
			}
			set
			{
				this.Entity.BlockPinWidth = value;
			}

		}
		/// <summary>
		/// The Cables* flags each have an independent IncludeColumn check, so any subset of them
		/// may be sent.
		/// </summary>
		public bool? CablesAutoPoint
		{
			get
			{
				if(this.IncludeColumn("CablesAutoPoint"))
  					return this.Entity.CablesAutoPoint;
  				else
  					return null;
			}
			set
			{
				this.Entity.CablesAutoPoint = value;
			}

		}
		public bool? CablesRepeat
		{
			get
			{
				if(this.IncludeColumn("CablesRepeat"))
  					return this.Entity.CablesRepeat;
  				else
  					return null;
			}
			set
			{
				this.Entity.CablesRepeat = value;
			}

		}
		public bool? CablesAutoDraw
		{
			get
			{
				if(this.IncludeColumn("CablesAutoDraw"))
  					return this.Entity.CablesAutoDraw;
  				else
  					return null;
			}
			set
			{
				this.Entity.CablesAutoDraw = value;
			}

		}
		public bool? CablesVerifySettings
		{
			get
			{
				if(this.IncludeColumn("CablesVerifySettings"))
  					return this.Entity.CablesVerifySettings;
  				else
  					return null;
			}
			set
			{
				this.Entity.CablesVerifySettings = value;
			}

		}
		public bool? CablesAutoPlace
		{
			get
			{
				if(this.IncludeColumn("CablesAutoPlace"))
  					return this.Entity.CablesAutoPlace;
  				else
  					return null;
			}
			set
			{
				this.Entity.CablesAutoPlace = value;
			}

		}
		/// <summary>
		/// Int16? like the Block* short columns. Zero is a real value and is not treated as
		/// exclusion.
		/// </summary>
		public Int16? CablesAutoPlaceDist
		{
			get
			{
				if(this.IncludeColumn("CablesAutoPlaceDist"))
  					return this.Entity.CablesAutoPlaceDist;
  				else
  					return null;
			}
			set
			{
				this.Entity.CablesAutoPlaceDist = value;
			}

		}
		public bool? CablesAssignUseDestType
		{
			get
			{
				if(this.IncludeColumn("CablesAssignUseDestType"))
  					return this.Entity.CablesAssignUseDestType;
  				else
  					return null;
			}
			set
			{
				this.Entity.CablesAssignUseDestType = value;
			}

		}
		/// <summary>
		/// String column. The getter does no parsing or validation, so whatever text is stored is
		/// sent.
		/// </summary>
		public string CablesStartNO
		{
			get
			{
				if(this.IncludeColumn("CablesStartNO"))
  					return this.Entity.CablesStartNO;
  				else
  					return null;
			}
			set
			{
				this.Entity.CablesStartNO = value;
			}

		}
		public string CableTypeDefManu
		{
			get
			{
				if(this.IncludeColumn("CableTypeDefManu"))
  					return this.Entity.CableTypeDefManu;
  				else
  					return null;
			}
			set
			{
				this.Entity.CableTypeDefManu = value;
			}

		}
		public string CableTypeDefPN
		{
			get
			{
				if(this.IncludeColumn("CableTypeDefPN"))
  					return this.Entity.CableTypeDefPN;
  				else
  					return null;
			}
			set
			{
				this.Entity.CableTypeDefPN = value;
			}

		}
		/// <summary>
		/// The Cable* flags follow the same rule: null for excluded columns, otherwise the entity's
		/// value.
		/// </summary>
		public bool? CableSaveEveryTime
		{
			get
			{
				if(this.IncludeColumn("CableSaveEveryTime"))
  					return this.Entity.CableSaveEveryTime;
  				else
  					return null;
			}
			set
			{
				this.Entity.CableSaveEveryTime = value;
			}

		}
		public bool? CableColorLine
		{
			get
			{
				if(this.IncludeColumn("CableColorLine"))
  					return this.Entity.CableColorLine;
  				else
  					return null;
			}
			set
			{
				this.Entity.CableColorLine = value;
			}

		}
		public bool? CableColorText
		{
			get
			{
				if(this.IncludeColumn("CableColorText"))
  					return this.Entity.CableColorText;
  				else
  					return null;
			}
			set
			{
				this.Entity.CableColorText = value;
			}

		}
		public bool? CableSignalLayer
		{
			get
			{
				if(this.IncludeColumn("CableSignalLayer"))
  					return this.Entity.CableSignalLayer;
  				else
  					return null;
			}
			set
			{
				this.Entity.CableSignalLayer = value;
			}

		}
		public bool? CableWarnSig
		{
			get
			{
				if(this.IncludeColumn("CableWarnSig"))
  					return this.Entity.CableWarnSig;
  				else
  					return null;
			}
			set
			{
				this.Entity.CableWarnSig = value;
			}

		}
		public bool? CableAllwaysDisplayOptionAssignment
		{
			get
			{
				if(this.IncludeColumn("CableAllwaysDisplayOptionAssignment"))
  					return this.Entity.CableAllwaysDisplayOptionAssignment;
  				else
  					return null;
			}
			set
			{
				this.Entity.CableAllwaysDisplayOptionAssignment = value;
			}

		}
		public bool? CableWarnConnectorMismatch
		{
			get
			{
				if(this.IncludeColumn("CableWarnConnectorMismatch"))
  					return this.Entity.CableWarnConnectorMismatch;
  				else
  					return null;
			}
			set
			{
				this.Entity.CableWarnConnectorMismatch = value;
			}

		}
		/// <summary>
		/// String column, passed through as stored when included.
		/// </summary>
		public string PinoutMode
		{
			get
			{
				if(this.IncludeColumn("PinoutMode"))
  					return this.Entity.PinoutMode;
  				else
  					return null;
			}
			set
			{
				this.Entity.PinoutMode = value;
			}

		}
		/// <summary>
		/// The string given to IncludeColumn uses a lower-case "sc" prefix, while the property uses
		/// "Sc". The same difference holds for every Sc* property below.
		/// </summary>
		public string ScEquipLib
		{
			get
			{
				if(this.IncludeColumn("scEquipLib"))
  					return this.Entity.ScEquipLib;
  				else
  					return null;
			}
			set
			{
				this.Entity.ScEquipLib = value;
			}

		}
		public string ScCables
		{
			get
			{
				if(this.IncludeColumn("scCables"))
  					return this.Entity.ScCables;
  				else
  					return null;
			}
			set
			{
				this.Entity.ScCables = value;
			}

		}
		public string ScJFLib
		{
			get
			{
				if(this.IncludeColumn("scJFLib"))
  					return this.Entity.ScJFLib;
  				else
  					return null;
			}
			set
			{
				this.Entity.ScJFLib = value;
			}

		}
		public string ScRTRLib
		{
			get
			{
				if(this.IncludeColumn("scRTRLib"))
  					return this.Entity.ScRTRLib;
  				else
  					return null;
			}
			set
			{
				this.Entity.ScRTRLib = value;
			}

		}
		/// <summary>
		/// The include check uses "scAssSys"; the value itself comes from the entity property
		/// ScAssSys.
		/// </summary>
		public string ScAssSys
		{
			get
			{
				if(this.IncludeColumn("scAssSys"))
  					return this.Entity.ScAssSys;
  				else
  					return null;
			}
			set
			{
				this.Entity.ScAssSys = value;
			}

		}
		public string ScEditSys
		{
			get
			{
				if(this.IncludeColumn("scEditSys"))
  					return this.Entity.ScEditSys;
  				else
  					return null;
			}
			set
			{
				this.Entity.ScEditSys = value;
			}

		}
		public string ScAssCable
		{
			get
			{
				if(this.IncludeColumn("scAssCable"))
  					return this.Entity.ScAssCable;
  				else
  					return null;
			}
			set
			{
				this.Entity.ScAssCable = value;
			}

		}
		public string ScDelCable
		{
			get
			{
				if(this.IncludeColumn("scDelCable"))
  					return this.Entity.ScDelCable;
  				else
  					return null;
			}
			set
			{
				this.Entity.ScDelCable = value;
			}

		}
		public string ScEditCable
		{
			get
			{
				if(this.IncludeColumn("scEditCable"))
  					return this.Entity.ScEditCable;
  				else
  					return null;
			}
			set
			{
				this.Entity.ScEditCable = value;
			}

		}
		public string ScAssJack
		{
			get
			{
				if(this.IncludeColumn("scAssJack"))
  					return this.Entity.ScAssJack;
  				else
  					return null;
			}
			set
			{
				this.Entity.ScAssJack = value;
			}

		}
		public string ScDelJack
		{
			get
			{
				if(this.IncludeColumn("scDelJack"))
  					return this.Entity.ScDelJack;
  				else
  					return null;
			}
			set
			{
				this.Entity.ScDelJack = value;
			}

		}
		/// <summary>
		/// Like the other Sc* columns, the include check uses the lower-case name.
		/// </summary>
		public string ScLinkP
		{
			get
			{
				if(this.IncludeColumn("scLinkP"))
  					return this.Entity.ScLinkP;
  				else
  					return null;
			}
			set
			{
				this.Entity.ScLinkP = value;
			}

		}
		public string ScAddJack
		{
			get
			{
				if(this.IncludeColumn("scAddJack"))
  					return this.Entity.ScAddJack;
  				else
  					return null;
			}
			set
			{
				this.Entity.ScAddJack = value;
			}

		}
		public string ScAddJB
		{
			get
			{
				if(this.IncludeColumn("scAddJB"))
  					return this.Entity.ScAddJB;
  				else
  					return null;
			}
			set
			{
				this.Entity.ScAddJB = value;
			}

		}
		public string ScAddRTR
		{
			get
			{
				if(this.IncludeColumn("scAddRTR"))
  					return this.Entity.ScAddRTR;
  				else
  					return null;
			}
			set
			{
				this.Entity.ScAddRTR = value;
			}

		}
		public string ScAddP
		{
			get
			{
				if(this.IncludeColumn("scAddP"))
  					return this.Entity.ScAddP;
  				else
  					return null;
			}
			set
			{
				this.Entity.ScAddP = value;
			}

		}
		public string ScLinkPCont
		{
			get
			{
				if(this.IncludeColumn("scLinkPCont"))
  					return this.Entity.ScLinkPCont;
  				else
  					return null;
			}
			set
			{
				this.Entity.ScLinkPCont = value;
			}

		}
		/// <summary>
		/// String column, returned as stored when included.
		/// </summary>
		public string SysNameFMT
		{
			get
			{
				if(this.IncludeColumn("SysNameFMT"))
  					return this.Entity.SysNameFMT;
  				else
  					return null;
			}
			set
			{
				this.Entity.SysNameFMT = value;
			}

		}
		/// <summary>
		/// The UseDefault* flags are gated separately from the DefaultJack and DefaultJB strings,
		/// so one can be sent without the other.
		/// </summary>
		public bool? UseDefaultJack
		{
			get
			{
				if(this.IncludeColumn("UseDefaultJack"))
  					return this.Entity.UseDefaultJack;
  				else
  					return null;
			}
			set
			{
				this.Entity.UseDefaultJack = value;
			}

		}
		public bool? UseDefaultJB
		{
			get
			{
				if(this.IncludeColumn("UseDefaultJB"))
  					return this.Entity.UseDefaultJB;
  				else
  					return null;
			}
			set
			{
				this.Entity.UseDefaultJB = value;
			}

		}
		public string DefaultJack
		{
			get
			{
				if(this.IncludeColumn("DefaultJack"))
  					return this.Entity.DefaultJack;
  				else
  					return null;
			}
			set
			{
				this.Entity.DefaultJack = value;
			}

		}
		public string DefaultJB
		{
			get
			{
				if(this.IncludeColumn("DefaultJB"))
  					return this.Entity.DefaultJB;
  				else
  					return null;
			}
			set
			{
				this.Entity.DefaultJB = value;
			}

		}
		public bool? DisplayJackConn
		{
			get
			{
				if(this.IncludeColumn("DisplayJackConn"))
  					return this.Entity.DisplayJackConn;
  				else
  					return null;
			}
			set
			{
				this.Entity.DisplayJackConn = value;
			}

		}
		/// <summary>
		/// int? column. Null only when excluded or when the stored value is null.
		/// </summary>
		public int? JFSpacing
		{
			get
			{
				if(this.IncludeColumn("JFSpacing"))
  					return this.Entity.JFSpacing;
  				else
  					return null;
			}
			set
			{
				this.Entity.JFSpacing = value;
			}

		}
		public bool? AutoAlias
		{
			get
			{
				if(this.IncludeColumn("AutoAlias"))
  					return this.Entity.AutoAlias;
  				else
  					return null;
			}
			set
			{
				this.Entity.AutoAlias = value;
			}

		}
		public bool? GenPersistTBs
		{
			get
			{
				if(this.IncludeColumn("GenPersistTBs"))
  					return this.Entity.GenPersistTBs;
  				else
  					return null;
			}
			set
			{
				this.Entity.GenPersistTBs = value;
			}

		}
		public bool? GenHideDeleteWarnings
		{
			get
			{
				if(this.IncludeColumn("GenHideDeleteWarnings"))
  					return this.Entity.GenHideDeleteWarnings;
  				else
  					return null;
			}
			set
			{
				this.Entity.GenHideDeleteWarnings = value;
			}

		}
		public string PinoutAssignmentSettings
		{
			get
			{
				if(this.IncludeColumn("PinoutAssignmentSettings"))
  					return this.Entity.PinoutAssignmentSettings;
  				else
  					return null;
			}
			set
			{
				this.Entity.PinoutAssignmentSettings = value;
			}

		}
		/// <summary>
		/// A string column even though the name suggests a duration. The getter does no conversion.
		/// </summary>
		public string AutoSaveDuration
		{
			get
			{
				if(this.IncludeColumn("AutoSaveDuration"))
  					return this.Entity.AutoSaveDuration;
  				else
  					return null;
			}
			set
			{
				this.Entity.AutoSaveDuration = value;
			}

		}
		public bool? DisplayGettingStartedDialog
		{
			get
			{
				if(this.IncludeColumn("DisplayGettingStartedDialog"))
  					return this.Entity.DisplayGettingStartedDialog;
  				else
  					return null;
			}
			set
			{
				this.Entity.DisplayGettingStartedDialog = value;
			}

		}
		/// <summary>
		/// Audit-style columns are gated like the others, so with dirtyColumnsOnly they are sent
		/// only when IncludeColumn allows it.
		/// </summary>
		public int? ModifiedBy
		{
			get
			{
				if(this.IncludeColumn("ModifiedBy"))
  					return this.Entity.ModifiedBy;
  				else
  					return null;
			}
			set
			{
				this.Entity.ModifiedBy = value;
			}

		}
		/// <summary>
		/// DateTime columns are returned as DateTime? so that exclusion can be signalled with null.
		/// </summary>
		public DateTime? ModifiedOn
		{
			get
			{
				if(this.IncludeColumn("ModifiedOn"))
  					return this.Entity.ModifiedOn;
  				else
  					return null;
			}
			set
			{
				this.Entity.ModifiedOn = value;
			}

		}
		public DateTime? CreatedOn
		{
			get
			{
				if(this.IncludeColumn("CreatedOn"))
  					return this.Entity.CreatedOn;
  				else
  					return null;
			}
			set
			{
				this.Entity.CreatedOn = value;
			}

		}
		
		/// <summary>
		/// Carries the base TheRowState as a string, so the row state is serialized alongside the
		/// column values. The getter casts TheRowState to string.
		/// </summary>
		public System.String esRowState
		{
			get { return (string) this.TheRowState; }
			set
			{ this.TheRowState = value;}
		}
  		
		#endregion
		
		#region Private Members
		
		/// <summary>
		/// The entity itself is excluded from both binary and XML serialization. Only the proxy
		/// properties above carry its data.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public Preferences entity;
		
		/// <summary>
		/// Creates an empty Preferences whenever entity is null, so callers never get a null
		/// entity. This covers a stub whose entity field was skipped during deserialization.
		/// </summary>
		[XmlIgnore]
		public Preferences Entity
		{
			get
			{
				if(this.entity == null)
				{
					this.theEntity = this.entity = new Preferences();
				}
				return entity;
			}
			set
			{
				this.entity = value;
			}
		}
		
		#endregion
	}
}
