/*
 * Thin static adapters: each takes loosely typed object arguments, casts them to a concrete
 * VectorDraw, WinForms, DevExpress, EntitySpaces, System or application type, and makes one member
 * call, property access or delegate subscription. Results come back unchanged, boxed as object
 * where the return type is object, so callers must cast them back before use. No helper stores
 * anything; all state lives in the objects passed in. Type checks happen only at run time: an
 * argument of the wrong type throws InvalidCastException inside the helper. Some helpers belong
 * together and must be called in order, such as MoveNext before Current, or matching add and
 * remove pairs for event handlers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraBars.Docking;
using DevExpress.XtraTab;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using VectorDraw.Actions;
using VectorDraw.Geometry;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.ActionUtility;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;
using AldaVio.Delegates;
using AldaVio.Properties;
using AldaVio.Interfaces;

namespace AldaVio
{
    public partial class Commands
    {
        #region Sheet
        #region Plot
        /// <summary>
        /// The first argument must be a frmDraw or a subclass of it. Any other object throws
        /// InvalidCastException before the flag is set.
        /// </summary>
        internal static void SetFreezePropertyGridUpdate(object b, bool value) { ((frmDraw)b).FreezePropertyGridUpdate = value; }
        #endregion

        #region Clipboard Commands

        #endregion
        #region Modification Commands
        /// <summary>
        /// The bool comes straight from CmdErase. The second argument is passed on untyped, so the
        /// library alone decides what it accepts.
        /// </summary>
        internal static bool ActionCmdErase(object b, object c) { return ((VectorDraw.Professional.ActionUtilities.vdCommandAction)b).CmdErase(c); }
        #endregion
        #endregion

        #region Arrays
        /// <summary>
        /// Forwards to RArray in this class. The object must be a Workspace.
        /// </summary>
        internal static void InvokeRectangularArray(object b) { RArray((Workspace)b); }
        #endregion

        #region Blocks

        #endregion

        #region Redraw
        /// <summary>
        /// The bool is handed to vdDocument.Redraw unchanged. The helper adds no logic of its own.
        /// </summary>
        internal static void DocumentRedraw(object b, bool c) { ((VectorDraw.Professional.vdObjects.vdDocument)b).Redraw(c); }
        #endregion

        #region Visability
        #region Selection Utilities
        /// <summary>
        /// Empties the selection set. It does not touch the entities that were selected.
        /// </summary>
        internal static void SelectionRemoveAll(object b) { ((VectorDraw.Professional.vdCollections.vdSelection)b).RemoveAll(); }
        /// <summary>
        /// The third argument is cast to gPoints, the point list used for the chosen selecting
        /// mode. The library's bool result is returned as is.
        /// </summary>
        internal static bool SelectionSelect(object b, VectorDraw.Render.RenderSelect.SelectingMode c, object e) { return ((VectorDraw.Professional.vdCollections.vdSelection)b).Select(c, (VectorDraw.Geometry.gPoints)e); }
        /// <summary>
        /// Returns a non-generic IEnumerator boxed as object. It is meant for EnumeratorMoveNext
        /// and EnumeratorCurrent.
        /// </summary>
        internal static object SelectionGetEnumerator(object b) { return ((VectorDraw.Professional.vdCollections.vdSelection)b).GetEnumerator(); }
        /// <summary>
        /// By the IEnumerator contract, Current is only valid after MoveNext has returned true.
        /// Calling it first, or after false, gives an undefined result or an exception.
        /// </summary>
        internal static object EnumeratorCurrent(object b) { return ((System.Collections.IEnumerator)b).Current; }
        /// <summary>
        /// Sets grip visibility on one figure. The figure is usually taken from the selection
        /// enumerator.
        /// </summary>
        internal static void SetFigureShowGrips(object b, bool c) { ((VectorDraw.Professional.vdPrimaries.vdFigure)b).ShowGrips = c; }
        /// <summary>
        /// Returns false once the items are used up. A loop must check this before each call to
        /// EnumeratorCurrent.
        /// </summary>
        internal static bool EnumeratorMoveNext(object b) { return ((System.Collections.IEnumerator)b).MoveNext(); }
        internal static void SetIgnoreGripSelModified(object b, bool value) { ((frmDraw)b).IgnoreGripSelModified = value; }
        #endregion

        #region Utilities
        #region Scale
        /// <summary>
        /// Scale, rotate and mirror each pass their untyped arguments, in order, to the matching
        /// vdCommandAction command and return its bool unchanged.
        /// </summary>
        internal static bool ActionCmdScale(object b, object c, object e, object f) { return ((VectorDraw.Professional.ActionUtilities.vdCommandAction)b).CmdScale(c, e, f); }
        #endregion
        #region Rotate
        internal static bool ActionCmdRotate(object b, object c, object e, object f) { return ((VectorDraw.Professional.ActionUtilities.vdCommandAction)b).CmdRotate(c, e, f); }
        #endregion
        #region Mirror
        internal static bool ActionCmdMirror(object b, object c, object e, object f, object m) { return ((VectorDraw.Professional.ActionUtilities.vdCommandAction)b).CmdMirror(c, e, f, m); }
        #endregion
        #region Clipboard
        /// <summary>
        /// The clipboard helpers all work the same way: one untyped argument, and the library's
        /// success flag as the result.
        /// </summary>
        internal static bool ActionCmdClipCopy(object b, object c) { return ((VectorDraw.Professional.ActionUtilities.vdCommandAction)b).CmdClipCopy(c); }
        internal static bool ActionCmdClipCut(object b, object c) { return ((VectorDraw.Professional.ActionUtilities.vdCommandAction)b).CmdClipCut(c); }
        internal static bool ActionCmdClipPaste(object b, object c) { return ((VectorDraw.Professional.ActionUtilities.vdCommandAction)b).CmdClipPaste(c); }
        #endregion
        #region Command Line Wrapper Functions
        /// <summary>
        /// The second argument is cast to string. Null passes through as null, and a non-string
        /// object throws InvalidCastException.
        /// </summary>
        internal static void CommandLineAppendHistory(object b, object c) { ((ucCommandLine)b).AppendHistory((string)c); }
        #endregion
        #region Stretch
        /// <summary>
        /// Five untyped arguments go to CmdStretch in the order given. Reordering them at a call
        /// site changes their meaning to the library.
        /// </summary>
        internal static bool ActionCmdStretch(object b, object c, object e, object f, object m, object o) { return ((VectorDraw.Professional.ActionUtilities.vdCommandAction)b).CmdStretch(c, e, f, m, o); }
        #endregion

        #region Explode
        internal static bool ActionCmdExplode(object b, object c) { return ((VectorDraw.Professional.ActionUtilities.vdCommandAction)b).CmdExplode(c); }
        #endregion
        #region Pan
        /// <summary>
        /// Starts the library's pan action and returns nothing.
        /// </summary>
        internal static void ActionPan(object b) { ((VectorDraw.Professional.ActionUtilities.vdCommandAction)b).Pan(); }
        #endregion
        #region Trim
        /// <summary>
        /// Trim and extend take two arguments each and keep the library's bool result.
        /// </summary>
        internal static bool ActionCmdTrim(object b, object c, object e) { return ((VectorDraw.Professional.ActionUtilities.vdCommandAction)b).CmdTrim(c, e); }
        #endregion
        #region Extend
        internal static bool ActionCmdExtend(object b, object c, object e) { return ((VectorDraw.Professional.ActionUtilities.vdCommandAction)b).CmdExtend(c, e); }
        #endregion
        #region Fillet

        internal static bool ActionCmdFilletRadius(object b, object c, object e, object f) { return ((VectorDraw.Professional.ActionUtilities.vdCommandAction)b).CmdFilletRadius(c, e, f); }
        #endregion

        #region Break
        /// <summary>
        /// Break takes three arguments and returns CmdBreak's result as is.
        /// </summary>
        internal static bool ActionCmdBreak(object b, object c, object e, object f) { return ((VectorDraw.Professional.ActionUtilities.vdCommandAction)b).CmdBreak(c, e, f); }
        #endregion

        #region Helpers
        /// <summary>
        /// Reads the Deleted flag of any vdPrimary. Figures that are still in a collection can
        /// report true, so callers can check before they act.
        /// </summary>
        internal static bool IsPrimaryDeleted(object b) { return ((VectorDraw.Professional.vdObjects.vdPrimary)b).Deleted; }
        #endregion
        /// <summary>
        /// Removes by index, so the index must lie inside the selection's current range.
        /// </summary>
        internal static void SelectionRemoveAt(object b, int c) { ((VectorDraw.Professional.vdCollections.vdSelection)b).RemoveAt(c); }
        #endregion

        #region Window Sizing
        #region Doc Manager Stuff
        #region Helpers
        /// <summary>
        /// Sets the document's EnableAutoFocus flag from the bool passed in.
        /// </summary>
        internal static void SetEnableAutoFocus(object b, bool c) { ((VectorDraw.Professional.vdObjects.vdDocument)b).EnableAutoFocus = c; }
        /// <summary>
        /// Control.Focus returns false when the control cannot take focus, for example when it is
        /// hidden or disabled. That value is returned to the caller.
        /// </summary>
        internal static bool FocusControl(object b) { return ((System.Windows.Forms.Control)b).Focus(); }
        #endregion
        #endregion
        #endregion

        #region Misc

        #region Helpers
        /// <summary>
        /// Usually chained: the boxed layout from here goes into GetLayoutActionUtility or
        /// GetLayoutEntities, whose results are again boxed.
        /// </summary>
        internal static object GetActiveLayout(object b) { return ((VectorDraw.Professional.vdObjects.vdDocument)b).ActiveLayOut; }
        internal static object GetLayoutActionUtility(object b) { return ((VectorDraw.Professional.vdPrimaries.vdLayout)b).ActionUtility; }
        #endregion
        #endregion

        #region Toggles
        /// <summary>
        /// Asks the user for a line from a reference point. The result comes back boxed, in the
        /// type the library's getUserRefPointLine returns.
        /// </summary>
        internal static object GetUserRefPointLine(object b, object c) { return ((VectorDraw.Professional.ActionUtility.Utility)b).getUserRefPointLine((VectorDraw.Geometry.gPoint)c); }
        /// <summary>
        /// Applies gPoint's == operator. This is the library's overload if one is declared,
        /// otherwise reference identity.
        /// </summary>
        internal static bool PointsEqual(object b, object c) { return (VectorDraw.Geometry.gPoint)b == (VectorDraw.Geometry.gPoint)c; }
        #region Helpers
        /// <summary>
        /// Math.Round with no mode rounds halves to even. For example, RoundValue(0.125, 2) gives
        /// 0.12 and RoundValue(0.375, 2) gives 0.38. A digit count outside 0 to 15 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static double RoundValue(double b, int c) { return System.Math.Round(b, c); }
        /// <summary>
        /// Reads a coordinate through gPoint's int indexer. The library decides which index maps to
        /// which axis.
        /// </summary>
        internal static double GetPointCoordinate(object b, int c) { return ((VectorDraw.Geometry.gPoint)b)[c]; }
        /// <summary>
        /// Convert.ToString(double) uses the current culture, so 1.5 can come out as "1,5". The
        /// string is returned boxed.
        /// </summary>
        internal static object DoubleToString(double b) { return System.Convert.ToString(b); }
        #endregion

        #endregion
        #region Polar Array
        /// <summary>
        /// CmdArrayPolar receives five untyped arguments in the order given, and its bool is
        /// returned.
        /// </summary>
        internal static bool ActionCmdArrayPolar(object b, object c, object e, object f, object m, object o) { return ((VectorDraw.Professional.ActionUtilities.vdCommandAction)b).CmdArrayPolar(c, e, f, m, o); }
        #endregion

        #region Invalidate Docment
        /// <summary>
        /// Invalidates one figure, so its cached display can be rebuilt.
        /// </summary>
        internal static void InvalidateFigure(object b) { ((VectorDraw.Professional.vdPrimaries.vdFigure)b).Invalidate(); }
        #endregion

        #region Shift++ Stuff
        #region Change Entity Placement.
        /// <summary>
        /// The figure must belong to the vdEntities collection passed in. The bool is passed to
        /// ChangeOrder unchanged.
        /// </summary>
        internal static void ChangeEntityOrder(object b, object c, bool e) { ((VectorDraw.Professional.vdCollections.vdEntities)b).ChangeOrder((VectorDraw.Professional.vdPrimaries.vdFigure)c, e); }
        #endregion

        #region Manage Entities
        /// <summary>
        /// Returns the layout's entity collection itself, boxed.
        /// </summary>
        internal static object GetLayoutEntities(object b) { return ((VectorDraw.Professional.vdPrimaries.vdLayout)b).Entities; }
        #endregion
        #endregion

        #region Reset Orbit

        #endregion
        #region UCS Issues
        #region UCS icon toggling
        #region Get UCS Icon Menu Refpoint

        #endregion
        #region Set UCS Icon Menu Refpoint

        #endregion
        #endregion
        #endregion
        #region Overide Axis
        #region Set Axis Percision
        #endregion
        #region Get Point

        /// <summary>
        /// The second argument must be a gPoint, which getUserDist uses as the base point. The
        /// distance result is returned boxed.
        /// </summary>
        internal static object GetUserDist(object b, object c) { return ((VectorDraw.Professional.ActionUtility.Utility)b).getUserDist((VectorDraw.Geometry.gPoint)c); }
        #endregion
        #region Format Axis Feedback
        /// <summary>
        /// Returns the document's linear units object. Pass it to FormatUnitLength to turn a raw
        /// double into display text.
        /// </summary>
        internal static object GetLinearUnits(object b) { return ((VectorDraw.Professional.vdObjects.vdDocument)b).lunits; }
        #region Helpers
        /// <summary>
        /// FormatLength turns a length into text by the document's unit settings.
        /// </summary>
        internal static object FormatUnitLength(object b, double c) { return ((VectorDraw.Geometry.LUnits)b).FormatLength(c); }
        #endregion
        #endregion
        #region Points
        #region Set Up
        #region Snap Issues
        #region Reference Point Toggling
        /// <summary>
        /// Forwards to SetUserString, casting the workspace and two strings. A null string passes
        /// through as null.
        /// </summary>
        internal static void InvokeReferencePointToggle(object b, object c, object e) { SetUserString((Workspace)b, (string)c, (string)e); }
        #endregion
        #endregion
        #endregion
        #region Helpers
        /// <summary>
        /// Reads the point's y field. GetPointZ below reads z the same way.
        /// </summary>
        internal static double GetPointY(object b) { return ((VectorDraw.Geometry.gPoint)b).y; }
        #endregion
        #endregion

        #region Local Dimensions
        #region Members
        #endregion
        #region Helpers
        #region Members
        internal static double GetPointZ(object b) { return ((VectorDraw.Geometry.gPoint)b).z; }
        #endregion
        #endregion
        #endregion

        #region Grid and Axis
        #region Members
        #endregion
        #region Helpers
        /// <summary>
        /// The grid and snap getters and setters read and write document-wide flags.
        /// </summary>
        internal static bool GetGridMode(object b) { return ((VectorDraw.Professional.vdObjects.vdDocument)b).GridMode; }
        internal static void SetGridMode(object b, bool c) { ((VectorDraw.Professional.vdObjects.vdDocument)b).GridMode = c; }
        internal static bool GetSnapMode(object b) { return ((VectorDraw.Professional.vdObjects.vdDocument)b).SnapMode; }
        internal static void SetPolarTrack(object b, bool c) { ((VectorDraw.Professional.vdObjects.vdDocument)b).PolarTrack = c; }
        #endregion
        #endregion

        #endregion

        #region HEAVEN theme

        #endregion

        #region Doc Props

        #region Save Settings
        #region Printer Stuff
        /// <summary>
        /// Returns the layout's vdPrint object. SetPrinterName and the preview helpers below work
        /// on it.
        /// </summary>
        internal static object GetLayoutPrinter(object b) { return ((VectorDraw.Professional.vdPrimaries.vdLayout)b).Printer; }
        /// <summary>
        /// String concatenation treats null as empty: "a" + null gives "a", and two nulls give "".
        /// Non-string arguments throw InvalidCastException.
        /// </summary>
        internal static object ConcatTwoStrings(object b, object c) { return (string)b + (string)c; }
        internal static void SetPrinterName(object b, object c) { ((VectorDraw.Professional.vdObjects.vdPrint)b).PrinterName = (string)c; }
        #endregion

        #endregion

        #region Printer Stuff
        #region Cut and Paste Printer Settings.

        #endregion
        #region Printer Settings
        #region Load Settings From File
        /// <summary>
        /// The four bools are passed to InitializePreviewFormProperties in the order given.
        /// </summary>
        internal static void InitializePrintPreviewFormProperties(object b, bool c, bool e, bool f, bool m) { ((VectorDraw.Professional.vdObjects.vdPrint)b).InitializePreviewFormProperties(c, e, f, m); }
        #endregion
        #endregion
        #endregion

        #region Top Menu, NO GUI
        #region File Menu
        #region Export
        #region PDF
        #region Export Settings
        #region Save Settings
        /// <summary>
        /// Shows the library's preview dialog and returns its bool result.
        /// </summary>
        internal static bool PrintDialogPreview(object b) { return ((VectorDraw.Professional.vdObjects.vdPrint)b).DialogPreview(); }
        #endregion
        #endregion
        #endregion
        #endregion
        #endregion

        #region Event Handling
        /// <summary>
        /// Each call adds one more subscription, so adding the same handler twice makes it run
        /// twice. RemoveGenericErrorHandler must be called once per add to detach it.
        /// </summary>
        internal static void AddGenericErrorHandler(object b, object c) { ((VectorDraw.Professional.vdObjects.vdDocument)b).GenericError += (VectorDraw.Professional.vdObjects.vdDocument.GenericErrorEventHandler)c; }
        #region Helpers
        internal static object GetFileProperties(object b) { return ((VectorDraw.Professional.vdObjects.vdDocument)b).FileProperties; }
        /// <summary>
        /// Returns the preview size configured in the file properties. The helper does not resize
        /// anything.
        /// </summary>
        internal static System.Drawing.Size GetImagePreviewSize(object b) { return ((VectorDraw.Professional.vdObjects.vdFileProperties)b).ImagePreviewSize; }
        /// <summary>
        /// Reading Height or Width from an image that was disposed by DisposeImage throws
        /// ArgumentException, so read sizes before disposing.
        /// </summary>
        internal static int GetImageHeight(object b) { return ((System.Drawing.Image)b).Height; }
        /// <summary>
        /// Hands the image to the file properties. Any later disposal of that image is left to the
        /// caller.
        /// </summary>
        internal static void SetFilePreviewImage(object b, object c) { ((VectorDraw.Professional.vdObjects.vdFileProperties)b).SetPreviewImage((System.Drawing.Image)c); }
        internal static void DisposeImage(object b) { ((System.Drawing.Image)b).Dispose(); }
        /// <summary>
        /// Sets the SaveImagePreview flag on the file properties.
        /// </summary>
        internal static void SetSaveImagePreview(object b, bool c) { ((VectorDraw.Professional.vdObjects.vdFileProperties)b).SaveImagePreview = c; }
        #endregion
        #endregion

        #region Load New Project Image
        #region From Set Place

        #endregion
        #endregion

        #region Save Project Image
        #region Save to Set Place
        internal static object GetDocumentFileName(object b) { return ((VectorDraw.Professional.vdObjects.vdDocument)b).FileName; }
        /// <summary>
        /// A null receiver throws NullReferenceException, and a null prefix throws
        /// ArgumentNullException. The comparison uses the current culture.
        /// </summary>
        internal static bool StringStartsWith(object b, object c) { return ((string)b).StartsWith((string)c); }
        internal static void SetDocumentFileName(object b, object c) { ((VectorDraw.Professional.vdObjects.vdDocument)b).FileName = (string)c; }
        /// <summary>
        /// string.Format fills {0} with the second argument, for example "{0}.vdml" with "a" gives
        /// "a.vdml". A null format throws ArgumentNullException.
        /// </summary>
        internal static object FormatString(object b, object c) { return string.Format((string)b, c); }
        /// <summary>
        /// Saves the document under the path given and returns SaveAs's bool. FileName is not read
        /// here.
        /// </summary>
        internal static bool SaveDocumentAs(object b, object c) { return ((VectorDraw.Professional.vdObjects.vdDocument)b).SaveAs((string)c); }
        /// <summary>
        /// Returns true for both null and "". Any object that is not a string throws
        /// InvalidCastException.
        /// </summary>
        internal static bool StringIsNullOrEmpty(object b) { return string.IsNullOrEmpty((string)b); }
        #endregion
        #region Reset to Project Default
        /// <summary>
        /// Returns the embedded nosave64 resource image, boxed.
        /// </summary>
        internal static object GetNoSaveImage() { return AldaVio.Properties.Resources.nosave64; }
        /// <summary>
        /// The AlertControl shows the AlertInfo over the Form given as owner.
        /// </summary>
        internal static void ShowAlert(object b, object c, object e) { ((DevExpress.XtraBars.Alerter.AlertControl)b).Show((System.Windows.Forms.Form)c, (DevExpress.XtraBars.Alerter.AlertInfo)e); }
        /// <summary>
        /// The first argument is the message text and the second is the caption. Swapping them
        /// swaps what the user sees.
        /// </summary>
        internal static System.Windows.Forms.DialogResult ShowMessageWithCaption(object b, object c) { return DevExpress.XtraEditors.XtraMessageBox.Show((string)b, (string)c); }
        #endregion
        #endregion
        #region Save Current View Image

        #endregion
        #endregion
        #endregion
        #endregion

        #region Active Project Check
        /// <summary>
        /// Forwards to IsActiveProject. The bool decides whether that method shows a warning.
        /// </summary>
        internal static bool CheckActiveProject(object b, bool showWarning) { return IsActiveProject((Workspace)b, showWarning); }
        #region Helpers
        /// <summary>
        /// Count reflects the rows currently loaded in the EntitySpaces collection.
        /// </summary>
        internal static int GetCollectionCount(object b) { return ((EntitySpaces.Core.esEntityCollection)b).Count; }
        /// <summary>
        /// Shows a message box owned by the window given, with the chosen buttons and icon, and
        /// returns the button the user picked.
        /// </summary>
        internal static System.Windows.Forms.DialogResult ShowOwnedMessage(object b, object c, object e, System.Windows.Forms.MessageBoxButtons f, System.Windows.Forms.MessageBoxIcon m) { return DevExpress.XtraEditors.XtraMessageBox.Show((System.Windows.Forms.IWin32Window)b, (string)c, (string)e, f, m); }
        #endregion

        #endregion

        #region Drawing Manager Functions
        #region Main Form
        internal static object GetWorkspaceCommands(object b) { return ((Workspace)b).Commands; }
        #endregion
        #endregion

        #region Delegates
        /// <summary>
        /// Progress and SBMessage subscriptions follow the same rule as GenericError: each add
        /// needs one matching remove, or the handler stays attached to the Utilities instance.
        /// </summary>
        internal static void AddProgressHandler(object b, object c) { ((Utilities)b).Progress += (ProgressHandler)c; }
        internal static void RemoveProgressHandler(object b, object c) { ((Utilities)b).Progress -= (ProgressHandler)c; }
        /// <summary>
        /// Marks every entity in the collection as deleted. The deletes are only written when the
        /// collection is saved later.
        /// </summary>
        internal static void MarkAllCollectionDeleted(object b) { ((EntitySpaces.Core.esEntityCollection)b).MarkAllAsDeleted(); }
        internal static void SetEventCancelable(object b, bool c) { ((AldaVio.Delegates.WCGenericEventArgs)b).Cancelable = c; }
        /// <summary>
        /// Raises the workspace's validation for a new drawing name. Handlers can set Cancel on the
        /// shared event args, which the caller reads afterwards.
        /// </summary>
        internal static void RaiseValidateNewDrawingName(object b, object c) { ((Workspace)b).OnValidateNewDrawingName((AldaVio.Delegates.WCGenericEventArgs)c); }
        #endregion

        #region Local Drawing File Save Watcher
        /// <summary>
        /// Stores the given value as the drawing's last write time, which is kept in UTC.
        /// </summary>
        internal static void SetLastWriteTimeUtc(object b, System.DateTime value) { ((frmDraw)b).LastWriteTimeUtc = value; }
        #region Helpers
        internal static object GetCurrentProjectLocation(object b) { return ((Workspace)b).CurrentProjectLocation; }
        internal static object GetLocatorProjectPath(object b) { return ((AldaVio.ProjectFileFunctions.ProjectLocatorFile)b).ProjectPath; }
        /// <summary>
        /// Path.Combine returns the second path by itself if it is rooted, so "C:\\p" and "D:\\x"
        /// give "D:\\x". A null part throws ArgumentNullException.
        /// </summary>
        internal static object CombinePaths(object b, object c) { return System.IO.Path.Combine((string)b, (string)c); }
        /// <summary>
        /// Directory.Exists returns false instead of throwing for null, empty or invalid paths.
        /// </summary>
        internal static bool DirectoryExists(object b) { return System.IO.Directory.Exists((string)b); }
        internal static object GetExceptionMessage(object b) { return ((System.Exception)b).Message; }
        internal static object ConcatFourStrings(object b, object c, object e, object f) { return (string)b + (string)c + (string)e + (string)f; }
        /// <summary>
        /// DateTime.Now is local time, not UTC.
        /// </summary>
        internal static System.DateTime GetNow() { return System.DateTime.Now; }
        #endregion
        #endregion

        #region Active Project Browser
        #region Reject on New drawing creation
        /// <summary>
        /// The Graphics returned is IDisposable and must be disposed by the caller.
        /// Graphics.FromImage throws for images with an indexed pixel format.
        /// </summary>
        internal static object GraphicsFromImage(object b) { return System.Drawing.Graphics.FromImage((System.Drawing.Image)b); }
        internal static int GetImageWidth(object b) { return ((System.Drawing.Image)b).Width; }
        /// <summary>
        /// Renders the layout into the given Graphics, within the Box, passing the two integers
        /// through unchanged.
        /// </summary>
        internal static void RenderLayoutToGraphics(object b, object c, object e, int f, int m) { ((VectorDraw.Professional.vdPrimaries.vdLayout)b).RenderToGraphics((System.Drawing.Graphics)c, (VectorDraw.Geometry.Box)e, f, m); }
        #endregion
        #region Event Delegates
        #endregion
        #endregion

        #region Imperical Things Done
        #region On Save Drawing
        /// <summary>
        /// SetEventCancel and GetEventCancel work on the same WCGenericEventArgs, so a handler's
        /// Cancel can be read back after the Raise helpers return.
        /// </summary>
        internal static void SetEventCancel(object b, bool c) { ((AldaVio.Delegates.WCGenericEventArgs)b).Cancel = c; }
        internal static bool GetEventCancel(object b) { return ((AldaVio.Delegates.WCGenericEventArgs)b).Cancel; }
        internal static void RaiseValidateDWGSaveLocation(object b, object c) { ((Workspace)b).OnValidateDWGSaveLocation((AldaVio.Delegates.WCGenericEventArgs)c); }
        /// <summary>
        /// Indexes the systems collection by position, so the index must be within its current
        /// count.
        /// </summary>
        internal static object GetSystemAt(object b, int c) { return ((AldaVio.ProjectFile.DAL.esSystemsCollection)b)[c]; }
        /// <summary>
        /// StringBuilder.AppendLine returns the same builder, so calls can be chained.
        /// </summary>
        internal static object StringBuilderAppendLine(object b, object c) { return ((System.Text.StringBuilder)b).AppendLine((string)c); }
        /// <summary>
        /// Passes the systems collection and a string to UpdateSystemInAllDrawings and returns its
        /// result boxed.
        /// </summary>
        internal static object UpdateSystemInAllDrawingsProxy(object b, object c, object e) { return ((Utilities)b).UpdateSystemInAllDrawings((AldaVio.ProjectFile.DAL.SystemsCollection)c, (string)e); }
        internal static void SetStatusReportText(object b, object c) { ((frmStatusReport)b).StatusText = (string)c; }
        internal static bool DocumentHasSheetPointers(object b, object c) { return ((SheetPointerFunctions)b).DocumentHasPointers((VectorDraw.Professional.vdObjects.vdDocument)c); }
        /// <summary>
        /// Path.GetFileName keeps only the last part: "C:\\a\\b.vdml" gives "b.vdml".
        /// </summary>
        internal static object GetPathFileName(object b) { return System.IO.Path.GetFileName((string)b); }
        /// <summary>
        /// Passes two strings to ReReferencePointersInAllDrawings and returns its result boxed.
        /// </summary>
        internal static object ReReferencePointersInAllDrawingsProxy(object b, object c, object e) { return ((Utilities)b).ReReferencePointersInAllDrawings((string)c, (string)e); }
        internal static System.Windows.Forms.DialogResult ShowMessageText(object b) { return DevExpress.XtraEditors.XtraMessageBox.Show((string)b); }
        internal static object GetWorkspaceDataAccess(object b) { return ((Workspace)b).DataAccess; }
        /// <summary>
        /// Calls QueryReset on the systems collection before a new query is built.
        /// </summary>
        internal static void SystemsQueryReset(object b) { ((AldaVio.ProjectFile.DAL.SystemsCollection)b).QueryReset(); }
        internal static object GetSystemsCollection(object b) { return ((DataAccess)b).SystemsCollection; }
        /// <summary>
        /// Passes the string to Paths.GetSupportPath and returns the path it builds, boxed.
        /// </summary>
        internal static object GetSupportPathProxy(object b) { return AldaVio.CommonPaths.Paths.GetSupportPath((string)b); }
        #endregion
        /// <summary>
        /// Triggers the form's own AutoSaveThis routine.
        /// </summary>
        internal static void AutoSaveDrawing(object b) { ((frmDraw)b).AutoSaveThis(); }
        #region Check Ins
        internal static void CheckinDrawingProxy(object b) { ((frmDraw)b).CheckinDrawing(); }
        /// <summary>
        /// Forwards to ScanforAndAddDrawings. The string comes first and the workspace second,
        /// which is the reverse of most helpers here.
        /// </summary>
        internal static void ScanForAndAddDrawingsProxy(object b, object c) { AldaVio.ProjectFileFunctions.ProjectFileOperations.ScanforAndAddDrawings((string)b, (Workspace)c); }
        /// <summary>
        /// Forwards to FindDrawingsItem and returns its bool.
        /// </summary>
        internal static bool FindDrawingsItemProxy(object b, object c, object e) { return FindDrawingsItem((Workspace)b, (string)c, (frmDraw)e); }
        #endregion

        #region Manual File Checkin Handling
        #region Check Out Drawing

        #endregion
        #endregion
        #endregion

        #region Delegate Declarations
        /// <summary>
        /// Forwards to CheckOutDrawing. The form comes first and the workspace second.
        /// </summary>
        internal static void CheckOutDrawingProxy(object b, object c) { CheckOutDrawing((frmDraw)b, (Workspace)c); }
        internal static void RemoveGenericErrorHandler(object b, object c) { ((VectorDraw.Professional.vdObjects.vdDocument)b).GenericError -= (VectorDraw.Professional.vdObjects.vdDocument.GenericErrorEventHandler)c; }
        /// <summary>
        /// Reads the drawing's timestamp for the given file path through the form's GetTimeStamp.
        /// </summary>
        internal static System.DateTime GetDrawingTimeStamp(object b, object c) { return ((frmDraw)b).GetTimeStamp((string)c); }
        #endregion

        #region StatusBar Functions
        internal static void AddStatusBarMessageHandler(object b, object c) { ((Utilities)b).SBMessage += (AldaVio.Delegates.WCGenericEventHandler)c; }
        internal static void RemoveStatusBarMessageHandler(object b, object c) { ((Utilities)b).SBMessage -= (AldaVio.Delegates.WCGenericEventHandler)c; }
        #endregion

        #region Form Operations
        /// <summary>
        /// Looks up a project setting by its SettingsPaths value and two strings. The result is
        /// returned boxed.
        /// </summary>
        internal static object GetProjectSettingProxy(SettingsPaths sp, object b, object c) { return SettingsUtilities.GetProjectSetting(sp, (string)b, (string)c); }
        /// <summary>
        /// Returns a Form array boxed as object. The array is empty, not null, when there are no
        /// child windows.
        /// </summary>
        internal static object GetMdiChildren(object b) { return ((System.Windows.Forms.Form)b).MdiChildren; }
        #endregion

        #region Menu Updates Form Stuff
        /// <summary>
        /// Reads the long name, alternate name and shortcut of a CommandInfo, each returned boxed.
        /// </summary>
        internal static object GetCommandLongName(object b) { return ((CommandInfo)b).CommandLongName; }
        internal static object GetCommandAlt(object b) { return ((CommandInfo)b).CommandAlt; }
        internal static object GetCommandShortCut(object b) { return ((CommandInfo)b).ShortCut; }
        #endregion
    }
}
