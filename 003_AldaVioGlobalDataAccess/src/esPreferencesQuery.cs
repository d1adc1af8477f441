/*
 * Describes the columns of the Preferences table for EntitySpaces dynamic queries. The abstract
 * class derives from esDynamicQuery and supplies its metadata through Meta, while each public
 * property hands out an esQueryItem that names one column and its esSystemType. Callers combine
 * these items into criteria, selects or ordering on a concrete query such as PreferencesQuery. The
 * column strings and types here are what reach the generated SQL, so they have to agree with
 * PreferencesMetadata and the table.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esPreferencesQuery : esDynamicQuery
	{
		/// <summary>
		/// The esDynamicQuery base reads Meta to resolve column metadata; this getter calls
		/// PreferencesMetadata.Meta() on every access instead of holding a reference in this class.
		/// </summary>
		override protected IMetadata Meta
		{
			get { return PreferencesMetadata.Meta();	}
		}
		
		
		
		/// <summary>
		/// Each getter constructs a new esQueryItem bound to this query through the this argument,
		/// so two reads of the same property yield distinct objects and nothing is cached here.
		/// </summary>
		public esQueryItem PrefsGUID
		{
			// The second argument is the column name as written into SQL, and the third tells
			// EntitySpaces how to type values compared against it; here a Guid.
			get { return new esQueryItem(this, "PrefsGUID", esSystemType.Guid); }
		} 
		
		public esQueryItem PrefsKey
		{
			// PrefsKey and UserID below are Int32, so a filter such as q.UserID == 5 compares
			// against an integer column.
			get { return new esQueryItem(this, "PrefsKey", esSystemType.Int32); }
		} 
		
		public esQueryItem UserID
		{
			get { return new esQueryItem(this, "UserID", esSystemType.Int32); }
		} 
		
		public esQueryItem BlockDisplayPrefs
		{
			// Boolean columns like this one compare against true or false.
			get { return new esQueryItem(this, "BlockDisplayPrefs", esSystemType.Boolean); }
		} 
		
		public esQueryItem BlockWidth
		{
			// BlockWidth is typed String even though BlockHeight further down is Int32, so
			// comparisons on width take string values such as "10", not numbers.
			get { return new esQueryItem(this, "BlockWidth", esSystemType.String); }
		} 
		
		public esQueryItem BlockPinSpacing
		{
			// Int16 columns such as BlockPinSpacing and BlockColor expect values that fit a 16-bit
			// integer.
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
			// BlockPinWidth is the only Single column, so comparisons against it are floating
			// point.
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
			// CablesAutoPlaceDist is Int16 rather than Int32, unlike the other size and spacing
			// columns such as JFSpacing.
			get { return new esQueryItem(this, "CablesAutoPlaceDist", esSystemType.Int16); }
		} 
		
		public esQueryItem CablesAssignUseDestType
		{
			get { return new esQueryItem(this, "CablesAssignUseDestType", esSystemType.Boolean); }
		} 
		
		public esQueryItem CablesStartNO
		{
			// CablesStartNO is a String column, so a start number is stored and compared as text.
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
		
		public esQueryItem CableAllwaysDisplayOptionAssignment
		{
			// The column string matches the property name letter for letter, so renaming the
			// property alone does not change the SQL, and the database column keeps this spelling.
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
		
		public esQueryItem ScEquipLib
		{
			// From here the Sc properties map to columns whose names begin with a lowercase sc;
			// the string, not the capitalised property name, is what the query sends.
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
			// SysNameFMT holds text, so it is compared as a string.
			get { return new esQueryItem(this, "SysNameFMT", esSystemType.String); }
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
			// DefaultJack and DefaultJB are String columns that sit beside the Boolean
			// UseDefaultJack and UseDefaultJB flags above.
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
			// AutoSaveDuration is a String column, so any duration comparison here works on text,
			// not on a number or time span.
			get { return new esQueryItem(this, "AutoSaveDuration", esSystemType.String); }
		} 
		
		public esQueryItem DisplayGettingStartedDialog
		{
			get { return new esQueryItem(this, "DisplayGettingStartedDialog", esSystemType.Boolean); }
		} 
		
		public esQueryItem ModifiedBy
		{
			// ModifiedBy is an Int32, the same type as UserID.
			get { return new esQueryItem(this, "ModifiedBy", esSystemType.Int32); }
		} 
		
		public esQueryItem ModifiedOn
		{
			// ModifiedOn and CreatedOn are DateTime columns; comparisons against them take
			// DateTime values.
			get { return new esQueryItem(this, "ModifiedOn", esSystemType.DateTime); }
		} 
		
		public esQueryItem CreatedOn
		{
			get { return new esQueryItem(this, "CreatedOn", esSystemType.DateTime); }
		}
	}
}
