/*
 * Handles events that the drawing document and its layouts raise inside the drawing form. A layout
 * switch toggles the command line and reapplies read-only mode on return to the model. For layouts
 * not named "Paper", it marks the drawing read-only when the active project is checked out and
 * shows a one-time notice when the Secure setting is on. Action commands recenter the command-line
 * preview, refresh the cable or block panels by drag-bar name, and turn an edited polyline with no
 * cable link into a new unassigned cable. Selection helpers hide grips and hand the document back
 * to the property grid.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using System.Reflection;
using DevExpress.XtraEditors;
using wcControls;
using VectorDraw.Actions;
using VectorDraw.Professional.vdObjects;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraEditors.Controls;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Geometry;
using AldaVio.ProjectFile.DAL;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.Constants;
using AldaVio.Translation;
using DevExpress.XtraEditors.Mask;
using Microsoft.SqlServer.Management.Smo;
using AldaVio.Interfaces;
using System.Xml.Serialization;



namespace AldaVio
{
    public partial class frmDraw : Form, IGlobalDrawingSettingsChanged, IIsDirtySaveAndClose
    {
        private void OnProgressMessage(object b, string c, string e)
        {
            // Joins the two text parts with one space, so "Loading" and "layers" give "Loading
            // layers".
            progressMessage = string.Format("{0} {1}", c, e);
        }

        void myLayout1_LayoutCloned(object b, VectorDraw.Professional.vdPrimaries.vdLayout c, VectorDraw.Professional.vdPrimaries.vdLayout e)
        {
            // Layout events raised before the form has finished loading are ignored.
            if (!formLoaded)
                return;
            // The command line is disabled when the first layout is not a page-perspective layout
            // and has no parent clone layout.
            if (!c.IsPagePerspectiveLayout() && c.ParentCloneLayout == null)
                application.MainForm.CommandLine.Enabled = false;
            // Back in the model the command line takes typed commands again (a read-only drawing's
            // stays off).
            if (e == e.Document.Model)
                ApplyReadOnly(IsReadOnly);
            // No checks run when the target layout or the document's active layout is named
            // "Paper".
            if (e.Name == "Paper")
                return;
            if (e.Document.ActiveLayOut.Name == "Paper")
                return;

            // With an active project, the first project entry's CheckedOut flag decides read-only
            // mode, so that flag must have a value here.
            if (Commands.IsActiveProject(application, false))
            {
                bool? logged_in = application.DataAccess.ProjectInfoCollection[0].CheckedOut;
                if (logged_in.Value)
                    this.IsReadOnly = true;
            }

            // The setting is read as text and defaults to "True", so a project that has no setting
            // counts as secure.
            string is_secure = SettingsUtilities.GetProjectSetting(SettingsPaths.Drawing, "Secure", true.ToString());

            // The flag on the application object keeps the notice from appearing again once it has
            // been shown.
            if (is_secure == true.ToString() && !application.IsPaperSpaceWarningShownOnce)
            {
                ShowXtraMessage(this, xlate.TR("The LayOut created to just show only informations about the activity and the project! Don't use it for plotting or Printing or Layout changing!"), xlate.TR("Notification"), MessageBoxButtons.OK, MessageBoxIcon.None);
                application.IsPaperSpaceWarningShownOnce = true;
            }
        }

        private void vdDocument1_DocumentActionCommand(object b, string c)
        {
            if (!string.IsNullOrEmpty(c))
            {
                // Centers the active layout's bounding box within the command list view and stores
                // the offsets truncated to int, so an offset of 12.7 becomes 12.
                if (c == "networkedit")
                {
                    double xOfset = 0;
                    double yOffset = 0;
                    vdDocument currentDoc = vdScrollableControl1.BaseControl.ActiveDocument;
                    application.MainForm.CommandLine.CalculatePictureCenter(currentDoc.ActiveLayOut.Entities.GetBoundingBox(true, false),
                        application.MainForm.CommandLine.CommandListView.Width,
                        application.MainForm.CommandLine.CommandListView.Height,
                        ref xOfset, ref yOffset, currentDoc.ActiveLayOut.ViewCenter);
                    application.MainForm.CommandLine.PrevX = ((int)xOfset);
                    application.MainForm.CommandLine.PrevY = ((int)yOffset);
                    application.MainForm.CommandLine.Refresh();
                }

                // Upper-casing both sides makes the comparison case-insensitive, so "cables"
                // matches Comps.Cables.
                string command = c.ToUpper();
                if (command == UseDragBar.Comps.Cables.ToString().ToUpper() ||
                    command == UseDragBar.Comps.EquipmentsConduit.ToString().ToUpper() ||
                    command == UseDragBar.Comps.EquipmentsLine.ToString().ToUpper() ||
                    command == UseDragBar.Comps.Duct.ToString().ToUpper())
                {
                    RefreshCableDrawPanel();
                }
                else if (command == UseDragBar.Comps.Containers.ToString().ToUpper())
                {
                    RefreshBlockList();
                }
            }

            // An "edib" edit on a polyline whose first XProperty has a name but an empty value
            // means no cable is linked yet. Existing unassigned-cable rows for this drawing and
            // handle are deleted first, so repeated edits do not leave duplicates before the new
            // cable is added.
            if (b is vdPolyline)
            {
                vdPolyline line = (vdPolyline)b;
                if (c.ToLower() == "edib" && line.XProperties.Count >= 1)
                {
                    string name = (string)line.XProperties[0].Name;
                    if (!string.IsNullOrEmpty(name))
                    {
                        string cableGuid = (string)line.XProperties[0].PropValue;
                        if (this.DrawingsItem != null && string.IsNullOrEmpty(cableGuid))
                        {
                            UnassignedCablesCollection ucables = new UnassignedCablesCollection();
                            ucables.Query.Where(ucables.Query.FKDrawing == this.DrawingsItem.DrawingGUID &&
                                                ucables.Query.Handle == line.Handle.ToStringValue());
                            if (ucables.Query.Load())
                            {
                                ucables.MarkAllAsDeleted();
                                ucables.Save();
                            }
                            Cables cable = drawingUtilities.CreateCableFromSD(line, drawingDocument, true);
                            cable.Handle = line.Handle.ToStringValue();
                            AddUnassignedCable(cable);
                        }
                    }
                }
            }

            // Freezing property-grid updates skips only the refresh below, because the panel
            // refreshes and cable creation above have already run.
            if (FreezePropertyGridUpdate)
                return;
            try
            {
                if (!string.IsNullOrEmpty(c))
                {
                    // The grid refresh goes through Invoke, and any exception it throws is
                    // swallowed.
                    string lower = c.ToLower();
                    if (lower == "edib" || lower == "networkedit")
                        this.Invoke(new MethodInvoker(application.MainForm.MainPropGrid.RefreshGrid));
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Reports the active action. Nothing is shown when no actions are running, "No active
        /// action" when none is current, the cleaned notice when the action was canceled or has no
        /// value, and otherwise the action's own description.
        /// </summary>
        void CleanHyperLinks(object b, string c)
        {
            vdDocument DWG = b as vdDocument;
            if (DWG.ActiveLayOut.OverAllActiveActions == null)
                return;
            if (DWG.ActiveLayOut.OverAllActiveActions.Count < 1)
                return;

            VectorDraw.Actions.BaseAction act = DWG.ActiveLayOut.ActiveAction;
            string message = "";
            if (act == null)
            {
                message = "No active action";
                ShowXtraMessage(message);
                return;
            }
            if (act.IsCanceled || act.Value == null)
            {
                message = "Hyperlink of selected entity has been Cleaned";
                ShowXtraMessage(message);
                return;
            }
            message = (string)act.DescribeAction(DWG, DWG.ActiveLayOut);
            ShowXtraMessage(message);
        }

        /// <summary>
        /// The drag handlers leave the ref flag unchanged.
        /// </summary>
        private void myContainerControl1_DocumentDragEnter(DragEventArgs b, ref bool c)
        {
        }

        private void myContainerControl1_DocumentDragOver(DragEventArgs b, ref bool c)
        {
        }

        private void myContainerControl1_DocumentDragDrop(DragEventArgs b, ref bool c)
        {
        }

        /// <summary>
        /// A selection action that ends with a vdSelection value clears grips and is finished only
        /// if the "regen" command succeeds.
        /// </summary>
        private void vdDocument_ActionSelectionEnd(object b, object c, ref bool e)
        {
            VectorDraw.Actions.BaseAction act = c as VectorDraw.Actions.BaseAction;
            if (act.Value == null)
                return;
            if (!(act.Value is vdSelection))
                return;
            vdDocument dwg = b as vdDocument;
            if (!dwg.SendCommandActionString("regen"))
                return;
            ClearSelection();
            act.FinishAction(act);
        }

        /// <summary>
        /// Does nothing when there is no grip selection. Otherwise it shows the document in the
        /// property grid, hides each figure's grips with an invalidation on both sides of the
        /// change, empties the selection and redraws the dynamic draw helper.
        /// </summary>
        public void ClearSelection()
        {
            if (GetGripSelection(false) == null)
                return;
            ShowDocumentProperties(vdScrollableControl1.BaseControl.ActiveDocument);
            vdSelection selection = GetGripSelection(false);
            if (selection != null)
            {
                foreach (vdFigure figure in selection)
                {
                    figure.Invalidate();
                    figure.ShowGrips = false;
                    figure.Invalidate();
                }
                selection.RemoveAll();
            }
            dynamicDrawHelper.Redraw();
        }

        private void ShowDocumentProperties(object document)
        {
            // The grid is set only when this form's MDI parent is a frmMain, although the grid
            // written is the one on application.MainForm.
            frmMain mainForm = this.MdiParent as frmMain;
            if (mainForm != null)
                application.MainForm.MainPropGrid.SelectedObject = document;
        }

        private void ShowTerminalAttributes(vdInsert insert)
        {
            // Opens the terminal-attribute editor as a modal dialog for the given insert, and it
            // blocks until the dialog closes.
            frmTermAtts termAtts = new frmTermAtts(application);
            termAtts.InsertToWorkWith = insert;
            termAtts.ShowDialog();
        }

        private void vdDocument_DocumentMouseDown(object b, MouseEventArgs c)
        {

        }
    }

    /// <summary>Drag-bar components whose command names the document raises (vdDocument1_DocumentActionCommand).</summary>
    internal static class UseDragBar
    {
        /// <summary>
        /// Commands are matched against the upper-cased member names, so renaming a member changes
        /// which command it responds to.
        /// </summary>
        internal enum Comps { Cables, EquipmentsConduit, EquipmentsLine, Duct, Containers }
    }
}
