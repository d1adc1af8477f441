/*
 * Static accessor helpers for the drawing form. Most take their arguments as object, cast each one
 * to a concrete entity, VectorDraw or DevExpress type, and then read a property, set one, or
 * forward to a single instance or static method, returning the result as object, bool, int or an
 * enum. They keep no fields and share no state, so each call stands alone and they can be called
 * in any order. A wrong argument type makes the cast throw InvalidCastException. A null target
 * gets through the cast but then fails on the member access, while a null passed where a string is
 * cast is forwarded unchanged.
 */
using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using EntitySpaces.Core;
using VectorDraw.Actions;
using VectorDraw.Geometry;
using VectorDraw.Professional;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Professional.ActionUtility;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using WinMsgMannager;
using AldaVio.GlobalDataAccess;
using AldaVio.Interfaces;
using AldaVio.ProjectFile.DAL;
namespace AldaVio
{
    public partial class frmDraw : Form, IGlobalDrawingSettingsChanged, IDrawingHost, IIsDirtySaveAndClose
    {
        #region Accessors
        /// <summary>
        /// Returns the FKDrawing member of the query boxed as object; its concrete type is whatever
        /// the query class exposes, so the caller must cast it back before use.
        /// </summary>
        internal static object GetUnassignedSystemsQueryDrawing(object b)
        {
            return ((esUnassignedSystemsQuery)b).FKDrawing;
        }
        /// <summary>
        /// The index goes straight to the collection indexer with no range check here, so the
        /// caller must keep it within the collection's bounds.
        /// </summary>
        internal static object GetUnassignedSystemAt(object b, int c)
        {
            return ((esUnassignedSystemsCollection)b)[c];
        }
        internal static object GetSystemsQuerySysname(object b)
        {
            return ((esSystemsQuery)b).Sysname;
        }
        /// <summary>
        /// A null c is assigned as null, while a non-string c throws InvalidCastException before
        /// the property is touched; the other string setters in this file behave the same way.
        /// </summary>
        internal static void SetSystemAlias(object b, object c)
        {
            ((esSystems)b).Alias = (string)c;
        }
        internal static void SetSystemManufacturer(object b, object c)
        {
            ((esSystems)b).Manufacturer = (string)c;
        }
        internal static void ResetSystemsQuery(object b)
        {
            ((SystemsCollection)b).QueryReset();
        }
        /// <summary>
        /// Only the collection is cast; the key arrives already typed as Guid, and whatever
        /// FindByPrimaryKey returns is handed back unchanged as object.
        /// </summary>
        internal static object FindSystemByKey(object b, Guid c)
        {
            return ((SystemsCollection)b).FindByPrimaryKey(c);
        }
        internal static void SetSystemEquipmentName(object b, object c)
        {
            ((esSystems)b).EquipmentName = (string)c;
        }
        /// <summary>
        /// c is passed as the first string and e as the second, and the form's DialogResult comes
        /// back so the caller can branch on the button the user chose.
        /// </summary>
        internal static DialogResult ShowXLMessage(object b, object c, object e)
        {
            return ((frmXLMess)b).Show((string)c, (string)e);
        }
        internal static object GetLockCableAt(object b, int c)
        {
            return ((esLockCablesCollection)b)[c];
        }
        internal static object GetLockCableLockedBy(object b)
        {
            return ((esLockCables)b).LockedBy;
        }
        internal static void SetLockCableLockedBy(object b, object c)
        {
            ((esLockCables)b).LockedBy = (string)c;
        }
        /// <summary>
        /// Any object deriving from vdFigure passes the cast; the read itself is done by the static
        /// XDataFunctions helper, not by the figure.
        /// </summary>
        internal static object GetRef4(object b)
        {
            return XDataFunctions.GetWCDB_REF_4((vdFigure)b);
        }
        /// <summary>
        /// b is the DrawCableFunctions instance that does the work; the point, polyline and cable
        /// info follow in that order, and the int comes straight from GetClosestIndexTo.
        /// </summary>
        internal static int GetClosestIndex(object b, object c, object e, object f)
        {
            return ((DrawCableFunctions)b).GetClosestIndexTo((gPoint)c, (vdPolyline)e, (DrawCableInfo)f);
        }
        internal static DrawCableInfo.DatabaseEntryModes GetDatabaseEntryMode(object b)
        {
            return ((DrawCableInfo)b).DatabaseEntryMode;
        }
        internal static DrawCableInfo.CableRelationships GetCableRelationship(object b)
        {
            return ((DrawCableInfo)b).CableRelationship;
        }
        internal static object GetXPropertiesEnumerator(object b)
        {
            return ((vdXProperties)b).GetEnumerator();
        }
        internal static object GetXPropertyName(object b)
        {
            return ((vdXProperty)b).Name;
        }
        /// <summary>
        /// Convert.ToInt32 on a string gives 0 for null, throws FormatException for non-numeric
        /// text and OverflowException outside the int range; for example "42" gives 42.
        /// </summary>
        internal static int ToInt32(object b)
        {
            return Convert.ToInt32((string)b);
        }
        internal static object GetPortSys(object b)
        {
            return ((PortDescriptionInfo)b).Sys;
        }
        /// <summary>
        /// b is the SheetPointerFunctions instance, and the insert, document and workspace are
        /// forwarded in that order; the bool is whatever UpdatePointers reports.
        /// </summary>
        internal static bool UpdatePointers(object b, object c, object e, object f)
        {
            return ((SheetPointerFunctions)b).UpdatePointers((vdInsert)c, (vdDocument)e, (Workspace)f);
        }
        /// <summary>
        /// Unlike UpdatePointers, this calls a static method, so b is the port description itself
        /// and not a SheetPointerFunctions instance.
        /// </summary>
        internal static object GetOtherSide(object b, object c, object e)
        {
            return SheetPointerFunctions.GetOtherSide((PortDescriptionInfo)b, (vdDocument)c, (Workspace)e);
        }
        /// <summary>
        /// c is the first port and e the second when passed to CreateCableFromSD; swapping them at
        /// the call site swaps the two ends of the created cable.
        /// </summary>
        internal static object CreateCableFromPorts(object b, object c, object e, object f)
        {
            return ((Utilities)b).CreateCableFromSD((PortDescriptionInfo)c, (PortDescriptionInfo)e, (vdDocument)f);
        }
        internal static bool GetAssignAllMultiCore(object b)
        {
            // Both flags must be true, and && stops early: with IsMultiCore true and IsAutoAssign
            // false the result is false, and with IsMultiCore false IsAutoAssign is never read.
            return ((frmAssignCableNos)b).IsMultiCore && ((frmAssignCableNos)b).IsAutoAssign;
        }
        internal static object GetComboProperties(object b)
        {
            return ((ComboBoxEdit)b).Properties;
        }
        internal static object GetPairColorCode(object b)
        {
            return ((esCablePairs)b).PairColorCode;
        }
        /// <summary>
        /// Works for any collection deriving from CollectionBase; any other type throws
        /// InvalidCastException instead of returning a count.
        /// </summary>
        internal static int GetCollectionCount(object b)
        {
            return ((CollectionBase)b).Count;
        }
        internal static void SetCoreDataString(object b, object c)
        {
            ((Cables)b).CoreDataString = (string)c;
        }
        /// <summary>
        /// sIndex and dIndex are plain ints passed straight through; the three trailing string
        /// arguments keep the same order CreateCable expects.
        /// </summary>
        internal static object InitNewCable(object b, object c, object e, object f, int sIndex, int dIndex, object m, object o, object p)
        {
            // All eight arguments go to CreateCable in the order received, and its result is
            // returned as object.
            return ((frmAssignCableNos)b).CreateCable((Cables)c, (DrawCableInfo)e, (vdPolyline)f, sIndex, dIndex, (string)m, (string)o, (string)p);
        }
        internal static frmAssignCableNos.FormModes GetFormMode(object b)
        {
            return ((frmAssignCableNos)b).FormMode;
        }
        internal static int GetComboSelectedIndex(object b)
        {
            return ((ComboBoxEdit)b).SelectedIndex;
        }
        internal static bool SaveCable(object b)
        {
            return ((frmAssignCableNos)b).SaveCable();
        }
        internal static TimeSpan GetElapsed(object b)
        {
            // Reading Elapsed on a running stopwatch gives the time so far without stopping it, so
            // this can be polled together with IsStopwatchRunning.
            return ((System.Diagnostics.Stopwatch)b).Elapsed;
        }
        internal static bool IsStopwatchRunning(object b)
        {
            return ((System.Diagnostics.Stopwatch)b).IsRunning;
        }
        internal static void SetNamedPath(object b, object c)
        {
            ((esCables)b).NamedPath = (string)c;
        }
        internal static object GetFilterTypes(object b)
        {
            return ((vdFilterObject)b).Types;
        }
        internal static void AddStringItem(object b, object c)
        {
            ((StringArray)b).AddItem((string)c);
        }
        /// <summary>
        /// The three doubles are added as one point in the order received; nothing here checks for
        /// repeated points.
        /// </summary>
        internal static void AddPoint(object b, double c, double e, double f)
        {
            ((gPoints)b).Add(c, e, f);
        }
        internal static bool SelectByPoints(object b, VectorDraw.Render.RenderSelect.SelectingMode c, object e)
        {
            // The selection mode is passed already typed; only the selection and the point list
            // are cast.
            return ((vdSelection)b).Select(c, (gPoints)e);
        }
        internal static void SetTextString(object b, object c)
        {
            ((vdText)b).TextString = (string)c;
        }
        internal static bool ApplySelectionFilter(object b, object c)
        {
            return ((vdSelection)b).ApplyFilter((vdFilterObject)c);
        }
        internal static void UpdateCableText(object b, object c, object e, object f, object m, int srcindex, int destIndex)
        {
            ((DrawCableFunctions)b).UpdateCableTextAt((vdDocument)c, (vdPolyline)e, (DrawCableInfo)f, (string)m, srcindex, destIndex);
        }
        internal static void UpdateAuxCableText(object b, object c, object e, object f, object m, int srcindex, int destIndex)
        {
            ((DrawCableFunctions)b).UpdateAuxCableTextAt((vdDocument)c, (vdPolyline)e, (DrawCableInfo)f, (string)m, srcindex, destIndex);
        }
        internal static object GetRef2(object b)
        {
            return XDataFunctions.GetWCDB_REF_2((vdFigure)b);
        }
        internal static object GetSystemsQueryEquipID(object b)
        {
            return ((esSystemsQuery)b).EquipID;
        }
        internal static void SetSystemIPAddress(object b, object c)
        {
            ((esSystems)b).IPAddress = (string)c;
        }
        internal static void SetSystemUser1(object b, object c)
        {
            ((esSystems)b).User1 = (string)c;
        }
        internal static void SetSystemUser3(object b, object c)
        {
            ((esSystems)b).User3 = (string)c;
        }
        internal static void SetSystemUser4(object b, object c)
        {
            ((esSystems)b).User4 = (string)c;
        }
        internal static object GetSysnamesDrawings(object b)
        {
            // Casts to Systems rather than esSystems, since the related collection is read from
            // that type.
            return ((Systems)b).SysnamesDrawingsSysnamesCollectionBySysNameID;
        }
        internal static bool SetRef2(object b, object c)
        {
            // The bool from the static XData helper is returned unchanged, so the caller can tell
            // whether the value was written.
            return XDataFunctions.SetWCDB_REF_2((vdFigure)b, (string)c);
        }
        internal static bool SafeSetAttribute(object b, object c, object e, object f)
        {
            return ((Utilities)b).SafeSetAttributeValue((vdInsert)c, (string)e, (string)f);
        }
        internal static object GetOtherInsertHandle(object b, object c, object e)
        {
            return SheetPointerFunctions.GetOtherInsertHandleString((vdInsert)b, (vdDocument)c, (Workspace)e);
        }
        internal static object GetActiveDrawing(object b)
        {
            return ((Workspace)b).ActiveDrawing;
        }
        internal static void ZoomShowEntity(object b, object c, object e)
        {
            ((Utilities)b).ZoomShowWCEntity((string)c, (vdDocument)e);
        }
        internal static object GetListBoxItems(object b)
        {
            return ((ListBoxControl)b).Items;
        }
        internal static int AddListBoxItem(object b, object c)
        {
            // Returns the int from the item collection's Add, so the caller gets back the position
            // the item was given.
            return ((ListBoxItemCollection)b).Add(c);
        }
        internal static void SetCollectionSort(object b, object c)
        {
            ((esEntityCollection)b).Sort = (string)c;
        }
        /// <summary>
        /// Guid equality compares the values, not references, so two separately created Guids with
        /// the same value are equal.
        /// </summary>
        internal static bool GuidsEqual(Guid b, Guid c)
        {
            return b == c;
        }
        internal static int IndexOfListBoxItem(object b, object c)
        {
            return ((ListBoxItemCollection)b).IndexOf(c);
        }
        internal static void SetListBoxSelectedIndex(object b, int c)
        {
            ((BaseListBoxControl)b).SelectedIndex = c;
        }
        internal static object GetListBoxSelectedItem(object b)
        {
            return ((BaseListBoxControl)b).SelectedItem;
        }
        internal static bool GuidsDiffer(Guid b, Guid c)
        {
            // The exact negation of GuidsEqual for the same pair of arguments.
            return b != c;
        }
        internal static object GetModel(object b)
        {
            return ((vdDocument)b).Model;
        }
        internal static object GetActionUtility(object b)
        {
            return ((vdDocument)b).ActionUtility;
        }
        internal static object GetUserRefPointLine(object b, object c)
        {
            return ((Utility)b).getUserRefPointLine((gPoint)c);
        }
        internal static bool LinkPointers(object b, object c, object e, object f, object m)
        {
            return ((SheetPointerFunctions)b).LinkPointers((vdInsert)c, (vdInsert)e, (vdDocument)f, (vdDocument)m);
        }
        internal static void SetCableDrawInfo(object b, object c)
        {
            ((frmCableInfoEdit)b).CableInfo = (DrawCableInfo)c;
        }
        internal static object DrawCable(object b, object c, object e, object f, object m, object o)
        {
            return ((DrawCableFunctions)b).DrawCableEx((string)c, (DrawCableInfo)e, (vdInsert)f, (vdInsert)m, (vdDocument)o);
        }
        internal static void SetXPropertyValue(object b, object c)
        {
            ((vdXProperty)b).PropValue = c;
        }
        internal static void SetVertexList(object b, object c)
        {
            ((vdPolyline)b).VertexList = (Vertexes)c;
        }
        internal static object CloneVertexes(object b)
        {
            return ((Vertexes)b).Clone();
        }
        internal static object GetPolylineVertexes(object b, object c)
        {
            // The result is whatever AddCrossingJumps returns for the polyline in that document,
            // boxed as object.
            return VdxHelpers.WireJumpers.AddCrossingJumps((vdPolyline)b, (vdDocument)c);
        }
        /// <summary>
        /// The polyline and both vertex lists are handed on to CreateJumps in the same order
        /// they are received here.
        /// </summary>
        internal static object RebuildPolylineVertexes(object b, object c, object e)
        {
            // This static method calls CreateJumps unqualified, so the call goes to a static
            // CreateJumps that frmDraw can reach.
            return CreateJumps((vdPolyline)b, (Vertexes)c, (Vertexes)e);
        }
        internal static int GetDestYPointIndex(object b)
        {
            return ((DrawCableInfo)b).DestYPointIndex;
        }
        internal static void SetDestYPointIndex(object b, int value)
        {
            ((DrawCableInfo)b).DestYPointIndex = value;
        }
        internal static bool SetRef4(object b, object c)
        {
            return XDataFunctions.SetWCDB_REF_4((vdFigure)b, (string)c);
        }
        internal static void ShowPrompt(object b, object c)
        {
            ((vdDocument)b).Prompt((string)c);
        }
        internal static bool PointsEqual(object b, object c)
        {
            // The == operator is resolved at compile time for gPoint: if gPoint defines one, that
            // comparison is used, otherwise it compares references.
            return (gPoint)b == (gPoint)c;
        }
        internal static int FindVertexPoint(object b, object c)
        {
            return ((Vertexes)b).FindVertexPoint((gPoint)c);
        }
        internal static object GetUserPoint(object b)
        {
            return ((Utility)b).getUserPoint();
        }
        internal static object FindSelection(object b, object c)
        {
            return ((vdSelections)b).FindName((string)c);
        }
        internal static void RemoveVertexAt(object b, int c)
        {
            ((Vertexes)b).RemoveAt(c);
        }
        internal static bool UndoCommand(object b, object c)
        {
            return ((vdCommandAction)b).Undo((string)c);
        }
        /// <summary>
        /// The radius comes before the index here; the polyline takes the index first.
        /// </summary>
        internal static bool FilletAtIndex(object b, double c, int e)
        {
            // For example, FilletAtIndex(pl, 2.5, 3) calls FilletRadiusAtIndex(3, 2.5) on the
            // polyline.
            return ((vdPolyline)b).FilletRadiusAtIndex(e, c);
        }
        internal static double GetBulge(object b)
        {
            return ((Vertex)b).Bulge;
        }
        internal static void InitAssignTerminal(object b, object c, object e)
        {
            ((frmAssignTerminal)b).InitForm((vdSelection)c, (vdDocument)e);
        }
        internal static object AddNewUnassignedCable(object b)
        {
            // The new row is returned as object; the SetUnassigned accessors below fill its
            // fields. They cover the same seven fields (DestConn, DestPin, DestSys, Handle,
            // SignalType, SRCConn, SRCSys) that the GetCable accessors read.
            return ((UnassignedCablesCollection)b).AddNew();
        }
        internal static void SetUnassignedDestConn(object b, object c)
        {
            ((esUnassignedCables)b).DestConn = (string)c;
        }
        internal static void SetUnassignedDestPin(object b, object c)
        {
            ((esUnassignedCables)b).DestPin = (string)c;
        }
        internal static void SetUnassignedDestSys(object b, object c)
        {
            ((esUnassignedCables)b).DestSys = (string)c;
        }
        internal static void SetUnassignedHandle(object b, object c)
        {
            ((esUnassignedCables)b).Handle = (string)c;
        }
        internal static object GetPortType(object b)
        {
            return ((PortDescriptionInfo)b).Type;
        }
        internal static void SetUnassignedSignalType(object b, object c)
        {
            ((esUnassignedCables)b).SignalType = (string)c;
        }
        internal static object GetPortConn(object b)
        {
            return ((PortDescriptionInfo)b).Conn;
        }
        internal static void SetUnassignedSrcConn(object b, object c)
        {
            ((esUnassignedCables)b).SRCConn = (string)c;
        }
        internal static object GetPortName(object b)
        {
            return ((PortDescriptionInfo)b).Name;
        }
        internal static void SetUnassignedSrcSys(object b, object c)
        {
            ((esUnassignedCables)b).SRCSys = (string)c;
        }
        internal static object GetCableDestConn(object b)
        {
            return ((esCables)b).DestConn;
        }
        internal static object GetCableDestPin(object b)
        {
            return ((esCables)b).DestPin;
        }
        internal static object GetCableDestSys(object b)
        {
            return ((esCables)b).DestSys;
        }
        internal static object GetCableHandle(object b)
        {
            // Unlike the neighbouring cable getters, which cast to esCables, this one casts to
            // Cables, so an object that is only an esCables fails here.
            return ((Cables)b).Handle;
        }
        internal static object GetCableSignalType(object b)
        {
            return ((esCables)b).SignalType;
        }
        internal static object GetCableSrcConn(object b)
        {
            return ((esCables)b).SRCConn;
        }
        internal static object GetCableSrcSys(object b)
        {
            return ((esCables)b).SRCSys;
        }
        #endregion
        /// <summary>
        /// A delegate type for any parameterless method returning nothing, which lets such a method
        /// be wrapped and passed where a Delegate is expected.
        /// </summary>
        private delegate void VoidInvoker();
    }
}
