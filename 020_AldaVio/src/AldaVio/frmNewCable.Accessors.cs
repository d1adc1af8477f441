/*
 * Gives the cable dialog a set of static one-step helpers: each takes its target as a plain
 * object, casts it to a concrete data-access, editor or form type, and performs exactly one member
 * read, write or call on it. The rest of the class can thus reach query objects, entity fields,
 * collections, message boxes and the cable-number helper without typing locals to those classes.
 * The helpers share no state and need no call order, so each stands alone. A wrong runtime type in
 * any argument throws InvalidCastException at the cast, before the member is touched.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.Enums;
using AldaVio.GlobalDataAccess;
using AldaVio.ProjectFile.DAL;
using AldaVio.Translation;

namespace AldaVio;

public partial class frmNewCable : XtraForm
{
	/// <summary>
	/// Every helper here carries NoInlining, so each remains a real call on the stack rather than
	/// being folded into its caller by the JIT.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static bool LoadQuery(object b)
	{
		// Passes through the bool that the query's own Load returns; a null argument fails on the
		// member call, not on the cast.
		return ((esDynamicQuery)b).Load();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static int AddComboItem(object b, object c)
	{
		// Returns the int that the combo item collection's Add gives back, so a caller can keep
		// the position of the item it just added.
		return ((ComboBoxItemCollection)b).Add(c);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static bool MoveNextItem(object b)
	{
		// False means the enumerator has moved past its last item; the caller's loop is expected
		// to stop there.
		return ((IEnumerator)b).MoveNext();
	}

	/// <summary>
	/// An object that does not implement IDisposable throws InvalidCastException here instead of
	/// being skipped.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void DisposeObject(object b)
	{
		((IDisposable)b).Dispose();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetControlText(object b)
	{
		// The text is returned boxed as object, so callers cast it back to string or pass it
		// straight into the string-taking setters below.
		return ((Control)b).Text;
	}

	/// <summary>
	/// Like the other esCables setters, c must be a string or null; null is stored as null, any
	/// other type throws on the cast.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetCableType(object b, object c)
	{
		((esCables)b).CableType = (string)c;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetDestConn(object b, object c)
	{
		((esCables)b).DestConn = (string)c;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetDestLoc(object b, object c)
	{
		((esCables)b).DestLoc = (string)c;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetDestPin(object b, object c)
	{
		((esCables)b).DestPin = (string)c;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetDestSys(object b, object c)
	{
		((esCables)b).DestSys = (string)c;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetDestAlias(object b, object c)
	{
		((esCables)b).DSTAlias = (string)c;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static bool IsNullOrEmptyString(object b)
	{
		// The argument is cast first, so a non-string value throws. Examples: null gives true, ""
		// gives true, " " gives false because whitespace is not treated as empty.
		return string.IsNullOrEmpty((string)b);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetEditValue(object b)
	{
		// EditValue comes back untyped; it may be null when the editor holds nothing, which
		// ToInt32Value below turns into 0.
		return ((BaseEdit)b).EditValue;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static int ToInt32Value(object b)
	{
		// Convert.ToInt32 maps null to 0, parses "12" to 12 and rounds fractions to even: 2.5
		// gives 2, 3.5 gives 4. A non-numeric string throws FormatException.
		return Convert.ToInt32(b);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetSrcConn(object b, object c)
	{
		((esCables)b).SRCConn = (string)c;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetSrcLoc(object b, object c)
	{
		((esCables)b).SRCLoc = (string)c;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetSrcSys(object b, object c)
	{
		((esCables)b).SRCSys = (string)c;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetUser3(object b, object c)
	{
		((esCables)b).User3 = (string)c;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetUser4(object b, object c)
	{
		((esCables)b).User4 = (string)c;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetCableNo(object b, object c)
	{
		((esCables)b).CableNo = (string)c;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetCableNoFormatMasters(object b)
	{
		return ((DataAccess)b).CableNoFormatMasterCollection;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetCableNoFormatDetails(object b)
	{
		return ((CableNoFormatMaster)b).CableNoFormatDetailCollectionByFKCableFormatMaster;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object EnsureCableNoRegex(object b, object c, object e)
	{
		// The master record comes before its detail collection, matching EnsureRegex's parameter
		// order; the result is returned untyped.
		return ((CableNumberHelper)b).EnsureRegex((CableNoFormatMaster)c, (CableNoFormatDetailCollection)e);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetCableMask(object b, object c)
	{
		((esCables)b).CableMask = (string)c;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void ClearCollection(object b)
	{
		((CollectionBase)b).Clear();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetConnectionElementName(object b)
	{
		return ((esConnectionElement)b).Name;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetCollectionConnection(object b)
	{
		return ((IEntityCollection)b).Connection;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetConnectionName(object b, object c)
	{
		((esConnection)b).Name = (string)c;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetManufacturerNameColumn(object b)
	{
		return ((esManufacturersQuery)b).ManufacturerName;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object QueryEqual(object b, object c)
	{
		// Equal receives c as object, so any value type arrives boxed.
		return ((esQueryItem)b).Equal(c);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetCableTypesQuery(object b)
	{
		return ((AldaVio.GlobalDataAccess.CableTypesCollection)b).Query;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetManufacturerAt(object b, int c)
	{
		// The index is used exactly as given; bounds handling is left to the collection's indexer.
		return ((esManufacturersCollection)b)[c];
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetManufacturerId(object b)
	{
		return ((esManufacturers)b).ManufacturerID;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetCollectionSort(object b, object c)
	{
		((esEntityCollection)b).Sort = (string)c;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetCableTypeAt(object b, int c)
	{
		return ((AldaVio.GlobalDataAccess.esCableTypesCollection)b)[c];
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetCableTypeName(object b)
	{
		return ((AldaVio.GlobalDataAccess.esCableTypes)b).CableType;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetCurrentProjectConnection(object b)
	{
		return ((Workspace)b).CurrentProjectConnection;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static bool LoadAllEntities(object b)
	{
		// Returns LoadAll's bool unchanged to the caller.
		return ((esEntityCollection)b).LoadAll();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetSysname(object b)
	{
		return ((AldaVio.ProjectFile.DAL.esSystems)b).Sysname;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetSystemsQuery(object b)
	{
		return ((AldaVio.ProjectFile.DAL.SystemsCollection)b).Query;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetSysnameColumn(object b)
	{
		return ((AldaVio.ProjectFile.DAL.esSystemsQuery)b).Sysname;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetSystemAt(object b, int c)
	{
		return ((AldaVio.ProjectFile.DAL.esSystemsCollection)b)[c];
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetSystemManufacturer(object b)
	{
		return ((AldaVio.ProjectFile.DAL.esSystems)b).Manufacturer;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object QueryEqualsString(object b, object c)
	{
		// The operands are an esQueryItem and a string, so C# compiles this against the ==
		// overload declared for those types, not reference equality; its result is returned boxed
		// as object.
		return (esQueryItem)b == (string)c;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetEquipmentQuery(object b)
	{
		return ((AldaVio.GlobalDataAccess.EquipmentCollection)b).Query;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetEquipmentNameColumn(object b)
	{
		return ((AldaVio.GlobalDataAccess.esEquipmentQuery)b).EquipmentName;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetSystemEquipmentName(object b)
	{
		return ((AldaVio.ProjectFile.DAL.esSystems)b).EquipmentName;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetEquipmentAt(object b, int c)
	{
		return ((AldaVio.GlobalDataAccess.esEquipmentCollection)b)[c];
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetEquipmentOutputs(object b)
	{
		return ((AldaVio.GlobalDataAccess.Equipment)b).OutputsCollectionByFkEquipment;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetEquipmentManufacturerIdColumn(object b)
	{
		return ((AldaVio.GlobalDataAccess.esEquipmentQuery)b).ManufacturerID;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetEquipmentInputs(object b)
	{
		return ((AldaVio.GlobalDataAccess.Equipment)b).InputsCollectionByFKEquip;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object Translate(object b)
	{
		// Only a string or null may be passed; the value goes to xlate.TR unchanged.
		return xlate.TR((string)b);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static DialogResult ShowMessage(object b)
	{
		// Has no owner window, unlike ShowOwnedMessage below, which ties the box to the window
		// passed in b.
		return XtraMessageBox.Show((string)b);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetDataAccess(object b)
	{
		return ((Workspace)b).DataAccess;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetPreFlightMessage(object b, object c)
	{
		// c must be a CableNoFormatMasterCollection; the message it yields is returned untyped for
		// the caller to show or test.
		return ((CableNumberHelper)b).PreFlightMessage((CableNoFormatMasterCollection)c);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static DialogResult ShowOwnedMessage(object b, object c)
	{
		return XtraMessageBox.Show((IWin32Window)b, (string)c);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetSignalTypesQuery(object b)
	{
		return ((AldaVio.GlobalDataAccess.SignalTypesCollection)b).Query;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetSignalTypeColumn(object b)
	{
		return ((AldaVio.GlobalDataAccess.esSignalTypesQuery)b).Type;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetCommands(object b)
	{
		return ((Workspace)b).Commands;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void AppendCommandHistory(object b, object c)
	{
		((Commands)b).AppendHistory((string)c);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetSignalTypeAt(object b, int c)
	{
		return ((AldaVio.GlobalDataAccess.esSignalTypesCollection)b)[c];
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object BuildCableNoString(object b, object c, object e, object f, object m, object o, object p)
	{
		// Arguments are forwarded in order: c the cable, e the format master, f, m and o three
		// strings, p the signal type; swapping any two strings at the call site changes the result
		// without a type error.
		return ((CableNumberHelper)b).BuildCableNoString((AldaVio.ProjectFile.DAL.Cables)c, (CableNoFormatMaster)e, (string)f, (string)m, (string)o, (AldaVio.GlobalDataAccess.SignalTypes)p);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetCableNo(object b)
	{
		return ((esCables)b).CableNo;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetErrorMode(object b, CableErrors value)
	{
		((frmOptionCableAssignment)b).ErrorMode = value;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static DialogResult ShowDialogResult(object b)
	{
		// ShowDialog blocks until the form closes and returns its DialogResult; Windows Forms
		// throws InvalidOperationException if the form is already visible.
		return ((Form)b).ShowDialog();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetCableNoFormatMasterAt(object b, int c)
	{
		return ((esCableNoFormatMasterCollection)b)[c];
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetCableNoInfoNumber(object b)
	{
		// Reads the number from a CableNoInfo value, unlike GetCableNo above, which reads the
		// CableNo field of a cable entity.
		return ((CableNoInfo)b).CableNo;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetOutputConn(object b)
	{
		return ((AldaVio.GlobalDataAccess.esOutputs)b).Conn;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetInputConn(object b)
	{
		return ((AldaVio.GlobalDataAccess.esInputs)b).Conn;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetQualifiedLocation(object b)
	{
		return ((AldaVio.ProjectFile.DAL.Systems)b).QualifiedLocation;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetSystemAlias(object b)
	{
		return ((AldaVio.ProjectFile.DAL.esSystems)b).Alias;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetPressedButton(object b)
	{
		// Returns the editor button that raised the event; GetButtonKind below reads its Kind to
		// tell the buttons apart.
		return ((ButtonPressedEventArgs)b).Button;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static bool InitNewSystemNames(object b, object c, object e)
	{
		// c must be a global Equipment entity and e a project Systems entity; InitNew's bool is
		// returned unchanged.
		return ((frmAssignSysNames)b).InitNew((AldaVio.GlobalDataAccess.Equipment)c, (AldaVio.ProjectFile.DAL.Systems)e);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static ButtonPredefines GetButtonKind(object b)
	{
		return ((DevExpress.XtraEditors.Controls.EditorButton)b).Kind;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetCablesQuery(object b)
	{
		return ((AldaVio.ProjectFile.DAL.CablesCollection)b).Query;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetCableNoColumn(object b)
	{
		return ((AldaVio.ProjectFile.DAL.esCablesQuery)b).CableNo;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static DialogResult ShowMessageWithButtons(object b, object c, MessageBoxButtons e)
	{
		// b is the message text, c the caption and e the button set; the DialogResult of the
		// button pressed comes back.
		return XtraMessageBox.Show((string)b, (string)c, e);
	}
}
