/*
 * Describes the preferences table to the EntitySpaces dynamic query builder. Each property returns
 * a new esQueryItem that names one column and its esSystemType, which callers can use in where,
 * select or order clauses before Load runs the query. The concrete TblPreferencesQuery adds only
 * constructors, one of which sets a join alias so the query can act as a joined table. Column
 * metadata comes from TblPreferencesMetadata, the same source the entity and collection use.
 */
using System;
using System.Xml.Serialization;
using System.Diagnostics;
using EntitySpaces.Interfaces;


namespace AldaVio.MelveLio.DAL
{
	/// <summary>
	/// The debugger shows the es.LastQuery value when an instance is inspected.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TblPreferencesQuery : esTblPreferencesQuery
	{
		public TblPreferencesQuery()
		{
		}

		/// <summary>
		/// The alias names this query's table when it is joined into another query, so its columns
		/// stay distinct from the other table's.
		/// </summary>
		public TblPreferencesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}

	/// <summary>
	/// Abstract base holding the column accessors; TblPreferencesQuery is its concrete type, and
	/// the entity's GetDynamicQuery returns it under this type.
	/// </summary>
	[Serializable]
	public abstract class esTblPreferencesQuery : esDynamicQuery
	{
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return TblPreferencesMetadata.Meta();
			}
		}

		/// <summary>
		/// Each getter builds a new item on every call, so no state is shared between uses. The
		/// string must match the column name, and the esSystemType tells the query which .NET type
		/// the column holds.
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
			// BlockWidth is typed String while BlockHeight below is Int32, so comparisons on the
			// two take different value types.
			get { return new esQueryItem(this, "BlockWidth", esSystemType.String); }
		}

		public esQueryItem BlockPinSpacing
		{
			// An Int16 column, so any value compared against it must fit between -32768 and 32767.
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
			// Single is a 32-bit float, so equality tests on it can miss values that differ only
			// by rounding.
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
			// Also Int16, with the same -32768 to 32767 range as the block spacing and color
			// columns.
			get { return new esQueryItem(this, "CablesAutoPlaceDist", esSystemType.Int16); }
		}

		public esQueryItem CablesAssignUseDestType
		{
			get { return new esQueryItem(this, "CablesAssignUseDestType", esSystemType.Boolean); }
		}

		public esQueryItem CablesStartNO
		{
			// Held as text, so ordering on it sorts by characters, for example "10" before "9".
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
		/// The property name keeps the column's spelling exactly, and the two must stay in step for
		/// the query to find the column.
		/// </summary>
		public esQueryItem CableAllwaysDisplayOptionAssignment
		{
			get { return new esQueryItem(this, "CableAllwaysDisplayOptionAssignment", esSystemType.Boolean); }
		}

		public esQueryItem CableWarnConnectorMismatch
		{
			get { return new esQueryItem(this, "CableWarnConnectorMismatch", esSystemType.Boolean); }
		}

		public esQueryItem PinoutMode
		{
			get { return new esQueryItem(this, "PinoutMode", esSystemType.String); }
		}

		/// <summary>
		/// From here on, the column names start with lowercase sc while the properties capitalise
		/// it; the string, not the property name, is what reaches the query.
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
			get { return new esQueryItem(this, "SysNameFMT", esSystemType.String); }
		}

		public esQueryItem UseDefaultJack
		{
			// UseDefaultJack and DefaultJack are separate columns: a Boolean flag and a String
			// value that are filtered independently.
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

		public esQueryItem GenPersistTBs
		{
			get { return new esQueryItem(this, "GenPersistTBs", esSystemType.Boolean); }
		}

		public esQueryItem GenHideDeleteWarnings
		{
			get { return new esQueryItem(this, "GenHideDeleteWarnings", esSystemType.Boolean); }
		}

		public esQueryItem PinoutAssignmentSettings
		{
			get { return new esQueryItem(this, "PinoutAssignmentSettings", esSystemType.String); }
		}

		public esQueryItem AutoSaveDuration
		{
			// Typed String rather than a number, so range filters compare it as text.
			get { return new esQueryItem(this, "AutoSaveDuration", esSystemType.String); }
		}

		public esQueryItem DisplayGettingStartedDialog
		{
			get { return new esQueryItem(this, "DisplayGettingStartedDialog", esSystemType.Boolean); }
		}

		public esQueryItem SColLineage
		{
			// The s_ columns are exposed under property names without the underscore, and
			// SColLineage and SLineage are raw byte arrays.
			get { return new esQueryItem(this, "s_ColLineage", esSystemType.ByteArray); }
		}

		public esQueryItem SGeneration
		{
			get { return new esQueryItem(this, "s_Generation", esSystemType.Int32); }
		}

		public esQueryItem SGUID
		{
			// s_GUID uses the Guid type, so comparisons against it take a Guid value.
			get { return new esQueryItem(this, "s_GUID", esSystemType.Guid); }
		}

		public esQueryItem SLineage
		{
			// Last column accessor; a new column needs its own property here with the matching
			// name and esSystemType.
			get { return new esQueryItem(this, "s_Lineage", esSystemType.ByteArray); }
		}
	}
}
