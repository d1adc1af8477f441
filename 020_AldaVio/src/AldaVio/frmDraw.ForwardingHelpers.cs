/*
 * Wraps single framework and project calls in thin static helpers on frmDraw. Each helper forwards
 * one method call, property read or property write and returns the result unchanged. The helpers
 * cover message boxes, environment and path queries, file dialog setup, form control, workspace
 * checks, VectorDraw document settings, command routing, DevExpress toolbars, lock records,
 * systems, the system-name dialog, entity deletion and cables. None keeps state or checks its
 * arguments, so null, empty or failing input behaves exactly as it does in the wrapped member.
 * Several getters return object instead of the member's own type, so callers must cast the result.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using EntitySpaces.Core;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using AldaVio.ProjectFile.DAL;
using AldaVio.ProjectFileFunctions;
using static KFAKOBJPIBPMLNGNAKIJCJBLKKDDNPDPMECG.FLPPAAHEGEBLPHOOADLODEFJONIJGEIGCLGM;

namespace AldaVio
{
    public partial class frmDraw : Form, AldaVio.Interfaces.IGlobalDrawingSettingsChanged, AldaVio.Security.ISecuredForm, AldaVio.Interfaces.IIsDirtySaveAndClose
    {
        #region Messages

        /// <summary>
        /// Shows the plain WinForms box with only an OK button and no owner; the DialogResult is
        /// returned so callers can still test it.
        /// </summary>
        internal static DialogResult ShowMessage(string text, string caption)
        {
            return MessageBox.Show(text, caption);
        }

        internal static DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }

        /// <summary>
        /// These overloads use the DevExpress XtraMessageBox instead of the system box; pass an
        /// owner when the message must belong to a specific window.
        /// </summary>
        internal static DialogResult ShowXtraMessage(string text)
        {
            return XtraMessageBox.Show(text);
        }

        internal static DialogResult ShowXtraMessage(IWin32Window owner, string text)
        {
            return XtraMessageBox.Show(owner, text);
        }

        internal static DialogResult ShowXtraMessage(string text, string caption, MessageBoxButtons buttons)
        {
            return XtraMessageBox.Show(text, caption, buttons);
        }

        internal static DialogResult ShowXtraMessage(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return XtraMessageBox.Show(owner, text, caption, buttons, icon);
        }

        #endregion

        #region Environment and Paths

        /// <summary>
        /// Reads the NetBIOS name of the local computer; GetUserName below reads the logged-on user
        /// name.
        /// </summary>
        internal static string GetMachineName()
        {
            return Environment.MachineName;
        }

        internal static string GetUserName()
        {
            return Environment.UserName;
        }

        /// <summary>
        /// string.Concat on objects turns null into an empty string and calls ToString on the
        /// others, so ("A", 1, null) gives "A1".
        /// </summary>
        internal static string ConcatValues(object first, object second, object third)
        {
            return string.Concat(first, second, third);
        }

        /// <summary>
        /// Directory.Exists never throws: null, empty, invalid or inaccessible paths simply give
        /// false.
        /// </summary>
        internal static bool DirectoryExists(string path)
        {
            return Directory.Exists(path);
        }

        internal static string GetFolderPath(Environment.SpecialFolder folder)
        {
            return Environment.GetFolderPath(folder);
        }

        /// <summary>
        /// For @"C:\p\plan.vdml" this gives "plan"; a null path gives null.
        /// </summary>
        internal static string GetFileNameWithoutExtension(string path)
        {
            return Path.GetFileNameWithoutExtension(path);
        }

        /// <summary>
        /// For @"C:\p\plan.vdml" this gives @"C:\p"; a root such as @"C:\" or a null path gives
        /// null.
        /// </summary>
        internal static string GetDirectoryName(string path)
        {
            return Path.GetDirectoryName(path);
        }

        /// <summary>
        /// When second is rooted, Path.Combine drops first, so (@"C:\a", @"D:\b") gives @"D:\b"; a
        /// null argument throws ArgumentNullException.
        /// </summary>
        internal static string CombinePath(string first, string second)
        {
            return Path.Combine(first, second);
        }

        internal static string GetFileName(string path)
        {
            return Path.GetFileName(path);
        }

        /// <summary>
        /// FileSystemInfo caches its data after the first access, so call Refresh on info first if
        /// the file may have changed since then.
        /// </summary>
        internal static DateTime GetLastWriteTimeUtc(FileSystemInfo info) => info.LastWriteTimeUtc;

        #endregion

        #region File Dialogs

        /// <summary>
        /// The filter must be "Description|pattern" pairs joined by '|'; a malformed string throws
        /// ArgumentException when it is assigned.
        /// </summary>
        internal static void SetDialogFilter(FileDialog dialog, string filter) => dialog.Filter = filter;

        internal static void SetDialogFileName(FileDialog dialog, string fileName) => dialog.FileName = fileName;

        internal static void SetDialogInitialDirectory(FileDialog dialog, string directory) => dialog.InitialDirectory = directory;

        internal static void SetDialogRestoreDirectory(FileDialog dialog, bool restore) => dialog.RestoreDirectory = restore;

        /// <summary>
        /// FilterIndex is one-based, so the first description/pattern pair in Filter is index 1.
        /// </summary>
        internal static int GetDialogFilterIndex(FileDialog dialog) => dialog.FilterIndex;

        internal static void SetDialogFilterIndex(FileDialog dialog, int index) => dialog.FilterIndex = index;

        /// <summary>
        /// Adds the folder to the dialog's custom places list; the path is not checked here.
        /// </summary>
        internal static void AddCustomPlace(FileDialogCustomPlacesCollection places, string path) => places.Add(path);

        /// <summary>
        /// Shows the dialog modally to owner and returns OK or Cancel depending on how the user
        /// closes it.
        /// </summary>
        internal static DialogResult ShowDialogOwned(CommonDialog dialog, IWin32Window owner) => dialog.ShowDialog(owner);

        internal static string GetDialogFileName(FileDialog dialog) => dialog.FileName;

        #endregion

        #region Forms and Controls

        /// <summary>
        /// OnClosing is protected, but a static member of frmDraw may call it on another frmDraw
        /// instance. Handlers can set e.Cancel, which the caller reads afterwards.
        /// </summary>
        internal static void RaiseClosing(frmDraw form, CancelEventArgs e) => form.OnClosing(e);

        /// <summary>
        /// Reading Handle creates the native window if it does not exist yet, so this can have side
        /// effects on an unshown control.
        /// </summary>
        internal static IntPtr GetControlHandle(Control control) => control.Handle;

        internal static Control GetControlParent(Control control) => control.Parent;

        internal static void CloseForm(Form form) => form.Close();

        /// <summary>
        /// SendKeys.Send puts keystrokes into the active application using SendKeys syntax, where
        /// "{ENTER}" is Enter and "+" is Shift.
        /// </summary>
        internal static void SendKeysToActive(string keys)
        {
            SendKeys.Send(keys);
        }

        /// <summary>
        /// ActiveMdiChild is null when no child is open or when form is not an MDI container.
        /// </summary>
        internal static Form GetActiveMdiChild(Form form) => form.ActiveMdiChild;

        internal static void ActivateChild(frmDraw form, Form child) => form.ActivateMdiChild(child);

        #endregion

        #region Workspace and Project

        /// <summary>
        /// Reads the drawing entity's CheckedOutBy value; the matching setter below only changes
        /// the entity in memory, and this helper does no save.
        /// </summary>
        internal static string GetCheckedOutBy(esDrawings drawing) => drawing.CheckedOutBy;

        internal static void SetCheckedOutBy(esDrawings drawing, string value) => drawing.CheckedOutBy = value;

        internal static void EmitNeedsRefresh(DataAccess dataAccess) => dataAccess.EmitNeedsRefresh();

        internal static void RefreshProjectExplorer(ucProjectExplorer explorer) => explorer.RefreshNodes();

        /// <summary>
        /// The showWarning flag goes unchanged to Commands.IsActiveProject.
        /// </summary>
        internal static bool IsActiveProject(Workspace ws, bool showWarning)
        {
            return Commands.IsActiveProject(ws, showWarning);
        }

        internal static object GetCurrentProjectLocation(Workspace ws) => ws.CurrentProjectLocation;

        internal static object GetProjectPath(ProjectLocatorFile locator) => locator.ProjectPath;

        /// <summary>
        /// Passes the three arguments, in order, to JAOIPEGBCKPMNMNAELOPACBOGKBEGFLHOPEE, which is
        /// brought in by the using static directive, and returns its bool.
        /// </summary>
        internal static bool HasPermission(AldaVio.Permissions.DAL.PermissionsCollection permissions, Workspace ws, string permission)
        {
            return JAOIPEGBCKPMNMNAELOPACBOGKBEGFLHOPEE(permissions, ws, permission);
        }

        #endregion

        #region Drawing Document

        /// <summary>
        /// The force flag goes unchanged to vdDocument.Redraw.
        /// </summary>
        internal static void RedrawDocument(vdDocument doc, bool force) => doc.Redraw(force);

        internal static gPoint GetLowerRight(Box box) => box.LowerRight;

        internal static void SetCircleCenter(vdCircle circle, gPoint center) => circle.Center = center;

        internal static void SetRectInsertionPoint(vdRect rect, gPoint point) => rect.InsertionPoint = point;

        internal static void UpdateDocument(vdDocument doc) => doc.Update();

        internal static void SetColorIndex(vdColor color, short index) => color.ColorIndex = index;

        internal static OsnapMode GetOsnapMode(vdDocument doc) => doc.osnapMode;

        internal static bool GetOrthoMode(vdDocument doc) => doc.OrthoMode;

        internal static void SetOrthoMode(vdDocument doc, bool value) => doc.OrthoMode = value;

        /// <summary>
        /// The freeze flag is set as given; nothing here restores the earlier value.
        /// </summary>
        internal static void SetSelectionFreezeEvents(vdSelection selection, bool freeze) => selection.FreezeEvents = freeze;

        #endregion

        #region Commands

        /// <summary>
        /// CommandExecute returns nothing, while RouteCommand below returns the bool from
        /// CommandRouter.
        /// </summary>
        internal static void ExecuteCommand(Commands commands, string command) => commands.CommandExecute(command);

        internal static bool RouteCommand(Commands commands, string command) => commands.CommandRouter(command);

        internal static void AppendHistory(Commands commands, string text) => commands.AppendHistory(text);

        #endregion

        #region Toolbars

        internal static DevExpress.XtraBars.Bars GetBars(BarManager manager) => manager.Bars;

        /// <summary>
        /// Returns a non-generic enumerator, so every item is object and must be cast; changing the
        /// collection while enumerating invalidates the enumerator.
        /// </summary>
        internal static IEnumerator GetCollectionEnumerator(CollectionBase collection) => collection.GetEnumerator();

        internal static string GetBarName(Bar bar) => bar.BarName;

        internal static IEnumerator GetReadOnlyCollectionEnumerator(ReadOnlyCollectionBase collection) => collection.GetEnumerator();

        internal static void SetBarCheckItemChecked(BarCheckItem item, bool value) => item.Checked = value;

        internal static bool IsBarCheckItemChecked(BarCheckItem item) => item.Checked;

        /// <summary>
        /// ItemLinks is returned as object; callers cast it before they enumerate the links.
        /// </summary>
        internal static object GetItemLinks(Bar bar) => bar.ItemLinks;

        internal static BarItem GetLinkItem(BarItemLink link) => link.Item;

        internal static string GetBarItemName(BarItem item) => item.Name;

        internal static BarItem GetClickedItem(ItemClickEventArgs e) => e.Item;

        #endregion

        #region Locks

        /// <summary>
        /// Clears the collection's query so conditions from an earlier load do not carry into the
        /// next one.
        /// </summary>
        internal static void ResetLockSysQuery(LockSysCollection locks) => locks.QueryReset();

        /// <summary>
        /// Returns the bool result of LoadAll unchanged.
        /// </summary>
        internal static bool LoadAllEntities(esEntityCollection collection) => collection.LoadAll();

        /// <summary>
        /// The indexer result is returned as object; an out-of-range index throws from the
        /// collection.
        /// </summary>
        internal static object GetLockSys(esLockSysCollection locks, int index) => locks[index];

        internal static string GetLockedBy(esLockSys lockSys) => lockSys.LockedBy;

        internal static void SetLockedBy(esLockSys lockSys, string value) => lockSys.LockedBy = value;

        /// <summary>
        /// AddNew creates and adds the new lock entity; it is returned as object.
        /// </summary>
        internal static object AddNewLockSys(LockSysCollection locks) => locks.AddNew();

        #endregion

        #region Systems

        /// <summary>
        /// Returns the location computed by Utilities for the insert in doc, typed as object.
        /// </summary>
        internal static object GetMechInsertLocation(Utilities utilities, vdInsert ins, vdDocument doc) => utilities.GetMechInsertLocationFromDWG(ins, doc);

        internal static string GetSystemLocation(esSystems sys) => sys.Location;

        internal static void SetSystemLocation(esSystems sys, string value) => sys.Location = value;

        internal static string GetSystemElevation(esSystems sys) => sys.Elevation;

        internal static void SetSystemElevation(esSystems sys, string value) => sys.Elevation = value;

        internal static object GetEquipmentFromSystem(Utilities utilities, Systems sys) => utilities.GetEquipmentFromSystem(sys);

        /// <summary>
        /// SlurpInsert and UpdateSystemInDrawing below both pass back their bool results unchanged.
        /// </summary>
        internal static bool SlurpInsert(Utilities utilities, vdInsert ins, vdDocument doc) => utilities.SlurpInsert(ins, doc);

        internal static bool UpdateSystemInDrawing(Utilities utilities, vdInsert ins, Systems sys) => utilities.UpdateSystemInDrawing(ins, sys);

        internal static string GetSysNameMask(esSystems sys) => sys.SysNameMask;

        internal static void SetSysNameMask(esSystems sys, string value) => sys.SysNameMask = value;

        internal static object GetSysNameFormatQuery(SysNameFormatMasterCollection formats) => formats.Query;

        /// <summary>
        /// Query columns such as SelectedFormat and FigureHandle are returned as object for use
        /// when building queries.
        /// </summary>
        internal static object GetSelectedFormat(esSysNameFormatMasterQuery query) => query.SelectedFormat;

        internal static object GetSysNameFormat(esSysNameFormatMasterCollection formats, int index) => formats[index];

        internal static object GetFormatMaskSimple(esSysNameFormatMaster format) => format.FormatMaskSimple;

        internal static object GetUnassignedSystemsQuery(UnassignedSystemsCollection systems) => systems.Query;

        internal static object GetUnassignedFigureHandle(esUnassignedSystemsQuery query) => query.FigureHandle;

        #endregion

        #region Assign System Names Dialog

        internal static void SetAssignEquipment(frmAssignSysNames form, AldaVio.GlobalDataAccess.Equipment equipment) => form.EquipMent = equipment;

        internal static void SetShowAddManyButton(frmAssignSysNames form, bool value) => form.ShowAddManyButton = value;

        /// <summary>
        /// Calls PreFlightMessage again on every use; nothing here caches its result.
        /// </summary>
        internal static object GetPreFlightMessage(frmAssignSysNames form) => form.PreFlightMessage();

        internal static void SetFormMode(frmAssignSysNames form, frmAssignSysNames.FormModes value) => form.FormMode = value;

        internal static void SetIncomingSystemForEdit(frmAssignSysNames form, Systems sys) => form.IncomingSystemForEdit = sys;

        /// <summary>
        /// InitEdit receives both the equipment and the system, and its bool result is returned.
        /// </summary>
        internal static bool InitAssignEdit(frmAssignSysNames form, AldaVio.GlobalDataAccess.Equipment equipment, Systems sys) => form.InitEdit(equipment, sys);

        internal static object GetSystemToWorkWith(frmAssignSysNames form) => form.SystemToWorkWith;

        #endregion

        #region Entities and Deletion

        internal static void EndEntityEdit(esEntity entity) => entity.EndEdit();

        /// <summary>
        /// MarkAsDeleted only flags the entity for deletion; this helper does no save.
        /// </summary>
        internal static void MarkEntityDeleted(esEntity entity) => entity.MarkAsDeleted();

        internal static void SetStatusText(frmStatusReport status, string text) => status.StatusText = text;

        internal static object GetUnassignedCable(esUnassignedCablesCollection cables, int index) => cables[index];

        /// <summary>
        /// Reads the deletion dialog's ApplyToAll choice.
        /// </summary>
        internal static bool GetApplyToAll(frmValidateDeletion validate) => validate.ApplyToAll;

        /// <summary>
        /// EndsWith(string) compares using the current culture. An empty value gives true, a null
        /// value throws ArgumentNullException, and a null text throws NullReferenceException.
        /// </summary>
        internal static bool EndsWith(string text, string value) => text.EndsWith(value);

        #endregion

        #region Cables

        /// <summary>
        /// Clears earlier conditions on the cables query before a new one is built from
        /// GetCablesQuery.
        /// </summary>
        internal static void ResetCablesQuery(CablesCollection cables) => cables.QueryReset();

        internal static object GetCablesQuery(CablesCollection cables) => cables.Query;

        internal static object GetCablesCollection(DataAccess dataAccess) => dataAccess.CablesCollection;

        internal static object GetCableIDItem(esCablesQuery query) => query.CableID;

        /// <summary>
        /// Returns the CableGUID column from the cables query as object.
        /// </summary>
        internal static object GetCableGUIDItem(esCablesQuery query) => query.CableGUID;

        internal static object GetCable(esCablesCollection cables, int index) => cables[index];

        internal static object GetCableNo(esCables cable) => cable.CableNo;

        /// <summary>
        /// Source-side setters write the SRC-prefixed fields, while destination setters write the
        /// Dest fields, except the alias, which goes to DSTAlias.
        /// </summary>
        internal static void SetSourceConnector(esCables cable, string value) => cable.SRCConn = value;

        internal static void SetSourceLocation(esCables cable, string value) => cable.SRCLoc = value;

        internal static void SetSourceSystem(esCables cable, string value) => cable.SRCSys = value;

        internal static void SetDestinationConnector(esCables cable, string value) => cable.DestConn = value;

        internal static void SetDestinationSystem(esCables cable, string value) => cable.DestSys = value;

        /// <summary>
        /// Returns the drawings related to the cable through CableID, as object.
        /// </summary>
        internal static object GetCableDrawings(Cables cable) => cable.CablesDrawingsCablesCollectionByCableID;

        internal static void SetSourceAlias(esCables cable, string value) => cable.SRCAlias = value;

        internal static void SetSourcePin(esCables cable, string value) => cable.SRCPin = value;

        internal static void SetDestinationLocation(esCables cable, string value) => cable.DestLoc = value;

        internal static void SetDestinationPin(esCables cable, string value) => cable.DestPin = value;

        internal static void SetDestinationAlias(esCables cable, string value) => cable.DSTAlias = value;

        /// <summary>
        /// Returns the system names related to the cable through CableID, as object.
        /// </summary>
        internal static object GetCableSysnames(Cables cable) => cable.SysnamesCablesSysnamesCollectionByCableID;

        /// <summary>
        /// Passes all four arguments on to DrawCableFunctions.GetCableBubbleTexts and returns its
        /// result as object.
        /// </summary>
        internal static object GetCableBubbleTexts(DrawCableFunctions functions, vdDocument doc, vdPolyline polyline, DrawCableInfo info, GripsToInclude gripsToInclude) => functions.GetCableBubbleTexts(doc, polyline, info, gripsToInclude);

        #endregion
    }
}
