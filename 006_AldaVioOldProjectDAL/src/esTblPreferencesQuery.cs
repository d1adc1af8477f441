using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{
	/// <summary>
	/// Typed column handles for building queries against the table that TblPreferencesMetadata
	/// describes; derived classes supply the concrete query.
	/// </summary>
	[Serializable]
	abstract public class esTblPreferencesQuery : esDynamicQuery
	{
		/// <summary>
		/// Every column string used below has to match a column in this metadata exactly.
		/// </summary>
		override protected IMetadata Meta
		{
			get { return TblPreferencesMetadata.Meta(); }
		}

		/// <summary>
		/// Each getter builds a new esQueryItem bound to this query, so a condition made from it
		/// always refers to this query instance.
		/// </summary>
		public esQueryItem PrefsKey
		{
			get { return new esQueryItem(this, "PrefsKey", esSystemType.Int32); }
		}

		public esQueryItem UserID
		{
			get { return new esQueryItem(this, "UserID", esSystemType.Int32); }
		}

		public esQueryItem BlockDisplayPrefs
		{
			get { return new esQueryItem(this, "BlockDisplayPrefs", esSystemType.Boolean); }
		}

		public esQueryItem BlockWidth
		{
			// BlockWidth is typed String while BlockHeight is Int32, so ordering on width is
			// textual: '10' comes before '9'.
			get { return new esQueryItem(this, "BlockWidth", esSystemType.String); }
		}

		public esQueryItem BlockPinSpacing
		{
			get { return new esQueryItem(this, "BlockPinSpacing", esSystemType.Int16); }
		}

		public esQueryItem BlockColor
		{
			get { return new esQueryItem(this, "BlockColor", esSystemType.Int16); }
		}

		public esQueryItem BlockBasePoint
		{
			get { return new esQueryItem(this, "BlockBasePoint", esSystemType.String); }
		}

		public esQueryItem BlockUseDefaultNames
		{
			get { return new esQueryItem(this, "BlockUseDefaultNames", esSystemType.Boolean); }
		}

		public esQueryItem BlockTearSettings
		{
			get { return new esQueryItem(this, "BlockTearSettings", esSystemType.Boolean); }
		}

		public esQueryItem BlockHeight
		{
			get { return new esQueryItem(this, "BlockHeight", esSystemType.Int32); }
		}

		public esQueryItem BlockColoredPins
		{
			get { return new esQueryItem(this, "BlockColoredPins", esSystemType.Boolean); }
		}

		public esQueryItem BlockPinWidth
		{
			// Single column: an equality condition depends on the exact float value, and 0.1, for
			// example, is not stored exactly.
			get { return new esQueryItem(this, "BlockPinWidth", esSystemType.Single); }
		}

		public esQueryItem CablesAutoPoint
		{
			get { return new esQueryItem(this, "CablesAutoPoint", esSystemType.Boolean); }
		}

		public esQueryItem CablesRepeat
		{
			get { return new esQueryItem(this, "CablesRepeat", esSystemType.Boolean); }
		}

		public esQueryItem CablesAutoDraw
		{
			get { return new esQueryItem(this, "CablesAutoDraw", esSystemType.Boolean); }
		}

		public esQueryItem CablesVerifySettings
		{
			get { return new esQueryItem(this, "CablesVerifySettings", esSystemType.Boolean); }
		}

		public esQueryItem CablesAutoPlace
		{
			get { return new esQueryItem(this, "CablesAutoPlace", esSystemType.Boolean); }
		}

		public esQueryItem CablesAutoPlaceDist
		{
			get { return new esQueryItem(this, "CablesAutoPlaceDist", esSystemType.Int16); }
		}

		public esQueryItem CablesAssignUseDestType
		{
			get { return new esQueryItem(this, "CablesAssignUseDestType", esSystemType.Boolean); }
		}

		public esQueryItem CablesStartNO
		{
			get { return new esQueryItem(this, "CablesStartNO", esSystemType.String); }
		}

		public esQueryItem CableTypeDefManu
		{
			get { return new esQueryItem(this, "CableTypeDefManu", esSystemType.String); }
		}

		public esQueryItem CableTypeDefPN
		{
			get { return new esQueryItem(this, "CableTypeDefPN", esSystemType.String); }
		}

		public esQueryItem CableSaveEveryTime
		{
			get { return new esQueryItem(this, "CableSaveEveryTime", esSystemType.Boolean); }
		}

		public esQueryItem CableColorLine
		{
			get { return new esQueryItem(this, "CableColorLine", esSystemType.Boolean); }
		}

		public esQueryItem CableColorText
		{
			get { return new esQueryItem(this, "CableColorText", esSystemType.Boolean); }
		}

		public esQueryItem CableSignalLayer
		{
			get { return new esQueryItem(this, "CableSignalLayer", esSystemType.Boolean); }
		}

		public esQueryItem CableWarnSig
		{
			get { return new esQueryItem(this, "CableWarnSig", esSystemType.Boolean); }
		}

		/// <summary>
		/// From here on the column string starts with lower-case 'sc' while the property starts
		/// with 'Sc'; the string, not the property name, is what must match the column.
		/// </summary>
		public esQueryItem ScEquipLib
		{
			get { return new esQueryItem(this, "scEquipLib", esSystemType.String); }
		}

		public esQueryItem ScCables
		{
			get { return new esQueryItem(this, "scCables", esSystemType.String); }
		}

		public esQueryItem ScJFLib
		{
			get { return new esQueryItem(this, "scJFLib", esSystemType.String); }
		}

		public esQueryItem ScRTRLib
		{
			get { return new esQueryItem(this, "scRTRLib", esSystemType.String); }
		}

		public esQueryItem ScAssSys
		{
			get { return new esQueryItem(this, "scAssSys", esSystemType.String); }
		}

		public esQueryItem ScEditSys
		{
			get { return new esQueryItem(this, "scEditSys", esSystemType.String); }
		}

		public esQueryItem ScAssCable
		{
			get { return new esQueryItem(this, "scAssCable", esSystemType.String); }
		}

		public esQueryItem ScDelCable
		{
			get { return new esQueryItem(this, "scDelCable", esSystemType.String); }
		}

		public esQueryItem ScEditCable
		{
			get { return new esQueryItem(this, "scEditCable", esSystemType.String); }
		}

		public esQueryItem ScAssJack
		{
			get { return new esQueryItem(this, "scAssJack", esSystemType.String); }
		}

		public esQueryItem ScDelJack
		{
			get { return new esQueryItem(this, "scDelJack", esSystemType.String); }
		}

		public esQueryItem ScLinkP
		{
			get { return new esQueryItem(this, "scLinkP", esSystemType.String); }
		}

		public esQueryItem ScAddJack
		{
			get { return new esQueryItem(this, "scAddJack", esSystemType.String); }
		}

		public esQueryItem ScAddJB
		{
			get { return new esQueryItem(this, "scAddJB", esSystemType.String); }
		}

		public esQueryItem ScAddRTR
		{
			get { return new esQueryItem(this, "scAddRTR", esSystemType.String); }
		}

		public esQueryItem ScAddP
		{
			get { return new esQueryItem(this, "scAddP", esSystemType.String); }
		}

		public esQueryItem ScLinkPCont
		{
			get { return new esQueryItem(this, "scLinkPCont", esSystemType.String); }
		}

		public esQueryItem SysNameFMT
		{
			get { return new esQueryItem(this, "SysNameFMT", esSystemType.Int32); }
		}

		public esQueryItem UseDefaultJack
		{
			get { return new esQueryItem(this, "UseDefaultJack", esSystemType.Boolean); }
		}

		public esQueryItem UseDefaultJB
		{
			get { return new esQueryItem(this, "UseDefaultJB", esSystemType.Boolean); }
		}

		public esQueryItem DefaultJack
		{
			get { return new esQueryItem(this, "DefaultJack", esSystemType.String); }
		}

		public esQueryItem DefaultJB
		{
			get { return new esQueryItem(this, "DefaultJB", esSystemType.String); }
		}

		public esQueryItem DisplayJackConn
		{
			get { return new esQueryItem(this, "DisplayJackConn", esSystemType.Boolean); }
		}

		public esQueryItem JFSpacing
		{
			get { return new esQueryItem(this, "JFSpacing", esSystemType.Int32); }
		}

		public esQueryItem AutoAlias
		{
			get { return new esQueryItem(this, "AutoAlias", esSystemType.Boolean); }
		}

		public esQueryItem UsePinouts
		{
			get { return new esQueryItem(this, "UsePinouts", esSystemType.Boolean); }
		}

		/// <summary>
		/// The table spells these four columns with an s_ prefix that the property names drop.
		/// </summary>
		public esQueryItem SGUID
		{
			get { return new esQueryItem(this, "s_GUID", esSystemType.Guid); }
		}

		public esQueryItem SColLineage
		{
			get { return new esQueryItem(this, "s_ColLineage", esSystemType.ByteArray); }
		}

		public esQueryItem SGeneration
		{
			get { return new esQueryItem(this, "s_Generation", esSystemType.Int32); }
		}

		public esQueryItem SLineage
		{
			get { return new esQueryItem(this, "s_Lineage", esSystemType.ByteArray); }
		}
	}
}
