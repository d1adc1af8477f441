/*
 * Adapters that let callers holding loosely typed object references reach drawing, database, form
 * and string members without naming the concrete types. Nearly every method casts each object
 * argument to one concrete type and then does a single property read, property write or call.
 * Reference results come back as object, while bool, int, double, enum and DialogResult results
 * come back as their own types. A wrong runtime type fails the cast with InvalidCastException
 * before any member runs. Each method carries MethodImplOptions.NoInlining, so the JIT keeps it as
 * its own call frame instead of merging it into the caller. The class declares no fields here, so
 * effects land only on the objects passed in.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.Utils;
using EntitySpaces.Interfaces;
using VectorDraw.Actions;
using VectorDraw.Generics;
using VectorDraw.Geometry;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Render;
using VectorDraw.Serialize;
using AldaVio.CommonPaths;
using AldaVio.ProjectFile.DAL;
using Control = System.Windows.Forms.Control;
using Cursors = System.Windows.Forms.Cursors;
using File = System.IO.File;

#endregion

namespace AldaVio
{
    public partial class Utilities : Interfaces.IUtilities
    {
        /// <summary>
        /// Reads an attribute's tag; GetAttribValueString reads the same attribute's value, and
        /// FindAttribByTag looks one up by tag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAttribTagString(object attrib) => ((vdAttrib)attrib).TagString;

        /// <summary>
        /// The string overload of Contains compares ordinally, so case counts: "Rack01" contains
        /// "k0" but not "K0". A null value throws ArgumentNullException, and a null text fails when
        /// Contains is called on it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringContains(object text, object value) => ((string)text).Contains((string)value);

        /// <summary>
        /// The index goes straight to the gPoints indexer with no range check in this helper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPointAt(object points, int index) => ((gPoints)points)[index];

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAttribValueString(object attrib) => ((vdAttrib)attrib).ValueString;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetAttribsCount(object attribs) => ((vdAttribs)attribs).Count;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetInsertInsertionPoint(object insert) => ((vdInsert)insert).InsertionPoint;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDocumentLayouts(object document) => ((vdDocument)document).LayOuts;

        /// <summary>
        /// The undo name is cast to string before the call, so a non-string name such as a boxed
        /// number throws InvalidCastException, while null passes the cast. The bool from Undo is
        /// returned as is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool UndoAction(object action, object undoName) => ((vdCommandAction)action).Undo((string)undoName);

        /// <summary>
        /// Only sets the Deleted flag and issues no Update or Redraw; UpdatePrimary and
        /// RedrawDocument provide those as separate calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPrimaryDeleted(object primary, bool deleted) => ((vdPrimary)primary).Deleted = deleted;

        /// <summary>
        /// FindForm walks up the control's parents and returns the containing form, or null when
        /// the control is not on a form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FindParentForm(object control) => ((Control)control).FindForm();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFreezePropertyGridUpdate(object drawForm, bool value) => ((frmDraw)drawForm).FreezePropertyGridUpdate = value;

        /// <summary>
        /// The cast needs exactly List&lt;Utilities.TrackedItem&gt;, so a list of another element
        /// type fails. Clear empties the list in place, and every holder of that list reference
        /// sees it empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearTrackedItems(object items) => ((List<Utilities.TrackedItem>)items).Clear();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SelectQueryColumns(object query, object columns) => ((esDynamicQuery)query).Select(columns);

        /// <summary>
        /// C# cannot assign to a field of an unboxed value, so this compiles only because gPoint is
        /// a reference type. The new x is written to the caller's own point object and shows
        /// through every reference to it; SetPointY does the same for y.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPointX(object point, double x) => ((gPoint)point).x = x;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPointY(object point, double y) => ((gPoint)point).y = y;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool PointsEqual(object first, object second)
        {
            // Both operands are cast to gPoint so the compiler binds any == operator gPoint
            // declares. Compared as plain object, == would only test whether the two references
            // are the same instance.
            return (gPoint)first == (gPoint)second;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTextInsertionPoint(object text) => ((vdText)text).InsertionPoint;

        /// <summary>
        /// Asks the primary to refresh itself through Update; redrawing the document is a separate
        /// step through RedrawDocument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdatePrimary(object primary) => ((vdPrimary)primary).Update();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetActionControl(object document) => ((vdDocument)document).ActionControl;

        /// <summary>
        /// The cursor must be a System.Windows.Forms.Cursor, for example Cursors.WaitCursor from
        /// the aliased Cursors class; any other object throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlCursor(object control, object cursor) => ((Control)control).Cursor = (System.Windows.Forms.Cursor)cursor;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetActiveLayer(object document, object layer) => ((vdDocument)document).ActiveLayer = (vdLayer)layer;

        /// <summary>
        /// This setter and the DisplayPropertyInfo setters for CreationMode, StockShapeNumber and
        /// PinSpacing write the value straight onto the object passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIsRackBuilder(object createBlock, bool value) => ((CreateBlock)createBlock).IsRackBuilder = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCreationMode(object displayInfo, CreationModes value) => ((DisplayPropertyInfo)displayInfo).CreationMode = value;

        /// <summary>
        /// Reads BlockRef through esEquipment, so any esEquipment subclass is accepted.
        /// GetEquipmentManufacturer instead needs the Equipment type for
        /// UpToManufacturersByFKManufacturer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEquipmentBlockRef(object equipment) => ((AldaVio.GlobalDataAccess.esEquipment)equipment).BlockRef;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFullPathFromSupportPath(object path)
        {
            return Paths.GetFullPathFromSupportPath((string)path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckObject(object value)
        {
            // The value reaches CoreServices.Validation.IsValid with no cast, so an object of any
            // type is accepted here.
            return CoreServices.Validation.IsValid(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RedrawDocument(object document, bool force) => ((vdDocument)document).Redraw(force);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DoEvents()
        {
            // Runs all pending window messages on the calling thread before returning. Event
            // handlers, including ones that call back into this class, can therefore run in the
            // middle of the caller's work, so shared state should be consistent before calling.
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// The string overload of LastIndexOf compares with the current culture. It returns the
        /// zero-based start of the last match or -1 when there is none, e.g. "A.B.C" with "." gives
        /// 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int StringLastIndexOf(object text, object value) => ((string)text).LastIndexOf((string)value);

        /// <summary>
        /// ToCharArray builds a new array, so changing the returned chars leaves the string
        /// untouched. The boxed char[] fits SplitString's separators argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object StringToCharArray(object text) => ((string)text).ToCharArray();

        /// <summary>
        /// separators must be a char[]. Adjacent separators yield empty entries, e.g. "A,,B" split
        /// on ',' gives "A", "", "B". A null or empty separator array splits on white space.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitString(object text, object separators) => ((string)text).Split((char[])separators);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextStyleHeight(object textStyle, double height) => ((vdTextstyle)textStyle).Height = height;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetActiveTextStyle(object document) => ((vdDocument)document).ActiveTextStyle;

        /// <summary>
        /// Returns the figure's pen color as object; SetColorIndex takes such a vdColor and changes
        /// its ColorIndex.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPenColor(object figure) => ((vdFigure)figure).PenColor;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEquipmentManufacturer(object equipment) => ((AldaVio.GlobalDataAccess.Equipment)equipment).UpToManufacturersByFKManufacturer;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEquipmentName(object equipment) => ((AldaVio.GlobalDataAccess.esEquipment)equipment).EquipmentName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FindLayerByName(object layers, object name) => ((vdLayers)layers).FindName((string)name);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double AbsoluteValue(double value)
        {
            // Math.Abs on a double: -2.75 gives 2.75, and NaN stays NaN.
            return Math.Abs(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double RoundValue(double value, int digits)
        {
            // Math.Round with a digit count rounds midpoints to the even neighbour, so 0.125 to 2
            // digits gives 0.12, not 0.13. A digits value outside 0 to 15 throws
            // ArgumentOutOfRangeException.
            return Math.Round(value, digits);
        }

        /// <summary>
        /// Returns the World2PixelMatrix as object; TransformPoint casts its matrix argument to
        /// Matrix and applies it to a gPoint.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWorld2PixelMatrix(object document) => ((vdDocument)document).World2PixelMatrix;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IntToInt32(int value)
        {
            // Convert.ToInt32 on an int returns the same value, e.g. 7 gives 7, so this helper
            // cannot overflow.
            return Convert.ToInt32(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddPoint(object points, object point) => ((gPoints)points).Add((gPoint)point);

        /// <summary>
        /// The selecting mode and point list go straight to Select, whose bool is returned. The
        /// list can be filled with AddPoint and emptied with ClearPoints.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SelectByPoints(object selection, RenderSelect.SelectingMode mode, object points) => ((vdSelection)selection).Select(mode, (gPoints)points);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ApplySelectionFilter(object selection, object filter) => ((vdSelection)selection).ApplyFilter((vdFilterObject)filter);

        /// <summary>
        /// Returns the count as an int. With GetXProperties and FindXProperty this reads extended
        /// properties off a primary, and GetXPropertyValue takes the found property's PropValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetXPropertiesCount(object xProperties) => ((vdXProperties)xProperties).Count;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetXProperties(object primary) => ((vdPrimary)primary).XProperties;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FindXProperty(object xProperties, object name) => ((vdXProperties)xProperties).FindName((string)name);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetXPropertyValue(object xProperty) => ((vdXProperty)xProperty).PropValue;

        /// <summary>
        /// pixel is an integer System.Drawing.Point. The pick size can come from GetPickSize on the
        /// document's global render properties, and the layout's hit result is returned as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEntityFromPoint(object layout, Point pixel, int pickSize, bool checkOnlyVisible) => ((vdLayout)layout).GetEntityFromPoint(pixel, pickSize, checkOnlyVisible);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearSelection(object selection) => ((vdSelection)selection).RemoveAll();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTextString(object text) => ((vdText)text).TextString;

        /// <summary>
        /// The location must be a string or null, and the system must be esSystems or a subclass.
        /// SetSystemElevation, SetSystemAlias, SetSystemManufacturer and SetSystemEquipmentName
        /// follow the same pattern.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSystemLocation(object system, object location) => ((AldaVio.ProjectFile.DAL.esSystems)system).Location = (string)location;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TransformPoint(object matrix, object point) => ((Matrix)matrix).Transform((gPoint)point);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGlobalRenderProperties(object document) => ((vdDocument)document).GlobalRenderProperties;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetPickSize(object renderProperties) => ((vdRenderGlobalProperties)renderProperties).PickSize;

        /// <summary>
        /// Same lookup as GetEntityFromPoint, but it also forwards a vdDocument.LockLayerMethodEnum
        /// to the layout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEntityFromPointWithLockMethod(object layout, Point pixel, int pickSize, bool checkOnlyVisible, vdDocument.LockLayerMethodEnum lockMethod) => ((vdLayout)layout).GetEntityFromPoint(pixel, pickSize, checkOnlyVisible, lockMethod);

        /// <summary>
        /// PadLeft adds the padding char until the width is reached, so "7" padded to 3 with '0'
        /// gives "007". A width at or below the text length returns the text unchanged, and a
        /// negative width throws ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object PadStringLeft(object text, int totalWidth, char paddingChar) => ((string)text).PadLeft(totalWidth, paddingChar);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSystemElevation(object system, object elevation) => ((AldaVio.ProjectFile.DAL.esSystems)system).Elevation = (string)elevation;

        /// <summary>
        /// GetEnumeratorCurrent reads this enumerator's current item, which is meaningful only
        /// after the enumerator's MoveNext has returned true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectionEnumerator(object selection) => ((vdSelection)selection).GetEnumerator();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDatabaseReference2(object figure)
        {
            return XDataFunctions.GetWCDB_REF_2((vdFigure)figure);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int DoubleToInt32(double value)
        {
            // Convert.ToInt32 rounds a double to the nearest integer with ties to even, unlike an
            // (int) cast, which truncates. So 2.5 gives 2, 3.5 gives 4 and 2.7 gives 3. NaN or
            // values outside the Int32 range throw OverflowException.
            return Convert.ToInt32(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AddLayer(object layers, object name) => ((vdLayers)layers).Add((string)name);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLayerLock(object layer, bool locked) => ((vdLayer)layer).Lock = locked;

        /// <summary>
        /// ColorIndex is a short, so a caller holding an int must narrow it before calling.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColorIndex(object color, short colorIndex) => ((vdColor)color).ColorIndex = colorIndex;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFigureLayer(object figure, object layer) => ((vdFigure)figure).Layer = (vdLayer)layer;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLineStartPoint(object line) => ((vdLine)line).StartPoint;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextInsertionPoint(object text, object point) => ((vdText)text).InsertionPoint = (gPoint)point;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPointFigureInsertionPoint(object pointFigure, object point) => ((vdPoint)pointFigure).InsertionPoint = (gPoint)point;

        /// <summary>
        /// PointStyleMode and PointStyleSize are set on the whole document, not on the single
        /// vdPoint positioned through SetPointFigureInsertionPoint.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPointStyleMode(object document, int mode) => ((vdDocument)document).PointStyleMode = mode;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPointStyleSize(object document, double size) => ((vdDocument)document).PointStyleSize = size;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDrawingPath(object drawing) => ((AldaVio.ProjectFile.DAL.esDrawings)drawing).DrawingPath;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetModelLayout(object document) => ((vdDocument)document).Model;

        /// <summary>
        /// The cast is to the non-generic System.Collections.IEnumerator, so any enumerator fits,
        /// including the one from GetSelectionEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorCurrent(object enumerator) => ((System.Collections.IEnumerator)enumerator).Current;

        /// <summary>
        /// HighLight here and ShowGrips below only set flags on the figure; neither helper triggers
        /// a redraw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFigureHighLight(object figure, bool highLight) => ((vdFigure)figure).HighLight = highLight;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFigureShowGrips(object figure, bool showGrips) => ((vdFigure)figure).ShowGrips = showGrips;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object owner, object text)
        {
            // The owner must implement IWin32Window, as every WinForms Control does. The call
            // blocks until the box is closed, then returns the chosen DialogResult.
            return DevExpress.XtraEditors.XtraMessageBox.Show((IWin32Window)owner, (string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBoxWidth(object box) => ((Box)box).Width;

        /// <summary>
        /// AddWidth is called on the same Box object that GetBoxWidth, GetBoxUpperLeft and
        /// GetBoxLowerRight read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddBoxWidth(object box, double width) => ((Box)box).AddWidth(width);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBoxUpperLeft(object box) => ((Box)box).UpperLeft;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBoxLowerRight(object box) => ((Box)box).LowerRight;

        /// <summary>
        /// The string overload of StartsWith compares with the current culture, unlike
        /// StringContains, which compares ordinally.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringStartsWith(object text, object value) => ((string)text).StartsWith((string)value);

        /// <summary>
        /// Returns the new entry as object. SetOutputName, SetOutputType and SetOutputPinType then
        /// fill it through the esOutputs cast, and AddNewInput works the same way for inputs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AddNewOutput(object outputs) => ((AldaVio.GlobalDataAccess.OutputsCollection)outputs).AddNew();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOutputName(object output, object name) => ((AldaVio.GlobalDataAccess.esOutputs)output).Name = (string)name;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOutputType(object output, object type) => ((AldaVio.GlobalDataAccess.esOutputs)output).Type = (string)type;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOutputName(object output) => ((AldaVio.GlobalDataAccess.esOutputs)output).Name;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOutputPinType(object output, object pinType) => ((AldaVio.GlobalDataAccess.esOutputs)output).PinType = (string)pinType;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AddNewInput(object inputs) => ((AldaVio.GlobalDataAccess.InputsCollection)inputs).AddNew();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetInputName(object input) => ((AldaVio.GlobalDataAccess.esInputs)input).Name;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetInputPinType(object input, object pinType) => ((AldaVio.GlobalDataAccess.esInputs)input).PinType = (string)pinType;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SetDatabaseReference1(object figure, object value)
        {
            // This setter and the association, destination and source setters cast figure and
            // value, then return the bool from XDataFunctions unchanged.
            return XDataFunctions.SetWCDB_REF_1((vdFigure)figure, (string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SetAssociation(object figure, object value)
        {
            return XDataFunctions.SetWCASSOC((vdFigure)figure, (string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SetDestination(object figure, object value)
        {
            return XDataFunctions.SetWCDST((vdFigure)figure, (string)value);
        }

        /// <summary>
        /// Needs exactly Dictionary&lt;string, IOPt&gt;; Clear removes every entry in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearIOPoints(object points) => ((Dictionary<string, IOPt>)points).Clear();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SetSource(object figure, object value)
        {
            return XDataFunctions.SetWCSRC((vdFigure)figure, (string)value);
        }

        /// <summary>
        /// GetProperty looks for a public Query property on the runtime type. If there is none it
        /// returns null and GetValue then throws NullReferenceException; a null collection already
        /// fails at GetType.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCollectionQuery(object collection) => collection.GetType().GetProperty("Query").GetValue(collection, null); // Query lives on each typed collection

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetQueryEs(object query) => ((esDynamicQuery)query).es;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCablesQuerySourcePin(object query) => ((AldaVio.ProjectFile.DAL.esCablesQuery)query).SRCPin;

        /// <summary>
        /// Casts and forwards every argument unchanged, srcindex and destIndex included, to
        /// UpdateCableTextAt. UpdateAuxCableText does the same with UpdateAuxCableTextAt.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateCableText(object functions, object document, object polyline, object cableInfo, object text, int srcindex, int destIndex) => ((DrawCableFunctions)functions).UpdateCableTextAt((vdDocument)document, (vdPolyline)polyline, (DrawCableInfo)cableInfo, (string)text, srcindex, destIndex);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetDisplayAuxText(object cableInfo) => ((DrawCableInfo)cableInfo).DisplayAuxText;

        /// <summary>
        /// The AuxTextVar enum comes back as its own type, just as GetDisplayAuxText returns a
        /// bool, so neither result is boxed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DrawCableInfo.AuxTextVariables GetAuxTextVariable(object cableInfo) => ((DrawCableInfo)cableInfo).AuxTextVar;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCableUser3(object cable) => ((AldaVio.ProjectFile.DAL.esCables)cable).User3;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateAuxCableText(object functions, object document, object polyline, object cableInfo, object text, int srcindex, int destIndex) => ((DrawCableFunctions)functions).UpdateAuxCableTextAt((vdDocument)document, (vdPolyline)polyline, (DrawCableInfo)cableInfo, (string)text, srcindex, destIndex);

        /// <summary>
        /// Handle and DBRef need the Cables type, while GetCableUser3 accepts any esCables.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCableHandle(object cable) => ((AldaVio.ProjectFile.DAL.Cables)cable).Handle;

        /// <summary>
        /// figure must be a vdFigure. checkExist and check pass through to AddItem, whose bool is
        /// returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AddSelectionItem(object selection, object figure, bool checkExist, vdSelection.AddItemCheck check) => ((vdSelection)selection).AddItem((vdFigure)figure, checkExist, check);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearPoints(object points) => ((gPoints)points).RemoveAll();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCableDatabaseReference(object cable) => ((AldaVio.ProjectFile.DAL.Cables)cable).DBRef;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentProjectLocation(object workspace) => ((Workspace)workspace).CurrentProjectLocation;

        /// <summary>
        /// EntityType and AppID go through the Systems type, while the other system setters accept
        /// esSystems.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSystemEntityType(object system, object entityType) => ((AldaVio.ProjectFile.DAL.Systems)system).EntityType = (string)entityType;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSystemAppId(object system) => ((AldaVio.ProjectFile.DAL.Systems)system).AppID;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSystemAlias(object system, object alias) => ((AldaVio.ProjectFile.DAL.esSystems)system).Alias = (string)alias;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSystemManufacturer(object system, object manufacturer) => ((AldaVio.ProjectFile.DAL.esSystems)system).Manufacturer = (string)manufacturer;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSystemEquipmentName(object system, object equipmentName) => ((AldaVio.ProjectFile.DAL.esSystems)system).EquipmentName = (string)equipmentName;

        /// <summary>
        /// Substring on "ABCDE" from 1 for 3 gives "BCD". A start or length running past the end
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Substring(object text, int startIndex, int length) => ((string)text).Substring(startIndex, length);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FindAttribByTag(object attribs, object tagName) => ((vdAttribs)attribs).FindTagName((string)tagName);

        /// <summary>
        /// Tag name and value are both cast to string, and SetAttribValue's bool is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SetInsertAttribValue(object insert, object tagName, object value) => ((vdInsert)insert).SetAttribValue((string)tagName, (string)value);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSystemsCollection(object dataAccess) => ((DataAccess)dataAccess).SystemsCollection;

        /// <summary>
        /// QueryReset runs on the SystemsCollection passed in, such as the one from
        /// GetSystemsCollection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetSystemsQuery(object systems) => ((AldaVio.ProjectFile.DAL.SystemsCollection)systems).QueryReset();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStockShapeNumber(object displayInfo, int value) => ((DisplayPropertyInfo)displayInfo).StockShapeNumber = value;

        /// <summary>
        /// Both collections must be CablesCollection, and the comparer's result comes back as an
        /// int.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CompareCableCollections(object comparer, object first, object second) => ((CoreServices.CableComparer)comparer).Compare((AldaVio.ProjectFile.DAL.CablesCollection)first, (AldaVio.ProjectFile.DAL.CablesCollection)second);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPinSpacing(object displayInfo, double value) => ((DisplayPropertyInfo)displayInfo).PinSpacing = value;
    }
}
