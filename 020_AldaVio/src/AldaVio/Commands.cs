/*
 * Static command handlers that take the current Workspace and open help, about, update, equipment
 * and boundary forms, start cable drawing, or name and edit items in the active drawing. The
 * naming and property commands follow one pattern. They check IsActiveDrawing, read the document
 * from ws.ActiveDrawing and find the frmDraw that hosts the document's action control. They use
 * the current grip selection when it has items. Otherwise they prompt, let the user pick into the
 * named WCSELECT selection, hand the picked items to frmDraw, and clear the prompt with
 * Prompt(null).
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using EntitySpaces.Core;

using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Render;

using AldaVio.Delegates;
using AldaVio.HelperClasses;

namespace AldaVio
{
    public partial class Commands
    {
        //[START] Declarations

        #region Declarations
        private static string lastCommandName;
        // The last error reported by a drawing or a command, shown when the operation fails.
        private static string lastErrorMessage;
        private Workspace activeWorkspace;
        private WCGenericEventHandler workspaceCreated;
        private WCGenericEventHandler workspaceOpened;
        private WCGenericEventHandler workspaceMaximized;
        private WCGenericEventHandler workspaceShouldNoLongerBeUsed;
        private List <CommandInfo> _commandInfoList;
        private static frmWait WaitForm_ = null;

        #endregion

        //[END] Declarations

        #region Help Menu
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void About(Workspace ws)
        {
            // A new About form is created on each call, and Show is modeless, so the method
            // returns at once while the form stays open.
            frmAbout aboutForm = new frmAbout(ws);
            aboutForm.Show();
        }

        /// <summary>
        /// NoInlining keeps the JIT from folding each handler into its caller, so every command
        /// keeps its own method frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CheckForUpdates(Workspace ws)
        {
            // Like About, each call opens another modeless instance of the form.
            frmCheckForUpdates checkForUpdates = new frmCheckForUpdates(ws);
            checkForUpdates.Show();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void HelpContents(Workspace ws)
        {
            string helpFile = "";
            // A null help path is passed on unchanged when there is no application data directory.
            if (ws.GetApplicationDataDirectory() == null)
            {
                helpFile = null;
            }
            else
            {
                // Combine puts the relative path under the data directory, so a directory of
                // D:\App gives D:\App\Help\ followed by the .chm file name.
                helpFile = System.IO.Path.Combine(ws.GetApplicationDataDirectory(), @"Help\NorviLixHelp.chm");
            }
            // The main form is passed as the parent of the help window.
            System.Windows.Forms.Help.ShowHelp(ws.MainForm, helpFile);
        }
        #endregion
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ControlSoftwareActivation(Workspace ws)
        {
            // Activation is handed off entirely to the workspace.
            ws.LocalizeProducts();
        }
        
        #region Equipment Library
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ShowEquipmentLibrary(Workspace ws)
        {
            // The library form is cached on the workspace and reused. It is rebuilt, and its
            // product tree reloaded, only when none exists yet or the previous one was closed and
            // disposed.
            if ((ws.EquipmentLibrary == null) || (ws.EquipmentLibrary.IsDisposed))
            {
                ws.EquipmentLibrary = new frmEquipmentLibrary(ws);
                ws.EquipmentLibrary.RefreshProductTreeList();
                
            }
            // The HourGlass object lives only for this using block, which wraps the show, restore
            // and bring-to-front steps.
            using (new HourGlass())
            {
                ws.EquipmentLibrary.Show();

                // A minimized library comes back maximized rather than at its normal size, while a
                // normal or maximized window keeps its state.
                if (ws.EquipmentLibrary.WindowState == FormWindowState.Minimized)
                {
                    ws.EquipmentLibrary.WindowState = FormWindowState.Maximized;
                }
                ws.EquipmentLibrary.BringToFront();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ShowEquipmentWizard(Workspace ws)
        {
            // No cached instance is kept, so each call opens a separate wizard window.
            frmNewEquipmentWizard newEquipmentWizard = new frmNewEquipmentWizard(ws);
            newEquipmentWizard.Show();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ShowEquipmentGrid(Workspace ws)
        {
            frmEquipmentLibraryGrid theglib = new frmEquipmentLibraryGrid(ws);
            // Setting MdiParent opens the grid as a child window inside the main form.
            theglib.MdiParent = ws.MainForm;
            theglib.Show();
        }
        #endregion

        #region Braids and Cores
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ShowBoundaryForm(Workspace ws)
        {
            // A new boundary form is opened on each call.
            frmMSBound bound = new frmMSBound(ws);
            bound.Show();
        }
        #endregion

        #region Cable and Connector Drawing

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DrawCable(Workspace ws)
        {
            // The main form is first switched to faceplate 0. The cable-draw action is then
            // triggered as if its button were clicked, so drawing starts through the same handler
            // as the user interface.
            ws.MainForm.ActiveFaceplate(0);
            ws.MainForm.actionCableDraw.PerformClick();
        }
        #endregion
        #region Schematic & Harness Names

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void LinkPointers(Workspace ws)
        {
            // Runs the same active-drawing check the other drawing commands start with, passing
            // true, and does nothing more.
            IsActiveDrawing(ws, true);
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void AssignCableNumbers(Workspace ws)
        {
            // 
            // assigns the cable numbers to all the cables in the schematic
            //

            if (!IsActiveDrawing(ws, true))
            {
                return;
            }
            //gets the active document
            VectorDraw.Professional.vdObjects.vdDocument doc;
            // Reading ActiveDrawing is guarded, so if the getter throws, the command ends without
            // a message.
            try
            {
                doc = ws.ActiveDrawing;
            }
            catch (Exception)
            {
                return;
            }
            vdSelection vselection; //selection object
            frmDraw curdraw; //current drawing actioncontrol

            // The numbering itself is done by the frmDraw that hosts the document's action
            // control, and the cast expects that host to be a frmDraw.
            curdraw = (frmDraw)doc.ActionControl.FindForm();
            // Objects already picked (the grip selection) take priority. The user is asked to pick
            // only when that set is empty.
            vselection = doc.GetSelection(true);
            if (vselection.Count > 0)
            {
                curdraw.AssignCableNumbers(vselection);
            }
            else
            {
                doc.Prompt(AldaVio.Translation.xlate.TR("No selections to assign cable numbers. Select the cables to assign names."));
                // StartAction runs the interactive pick. A false result ends the command here,
                // before Prompt(null) is reached.
                if (doc.CommandAction.StartAction(301) == false)
                {
                    return;
                }
                // The pick leaves its result in the selection named WCSELECT. A null or empty set
                // means no cable is numbered.
                vselection = doc.Selections.FindName("WCSELECT");
                if (vselection == null)
                {
                    return;
                }
                if (vselection.Count > 0)
                {
                    curdraw.AssignCableNumbers(vselection);
                }
            }
            // Both the grip-selection path and a successful pick end here, clearing the prompt
            // text.
            doc.Prompt(null);
            return;

        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void AssignSysName(Workspace ws)
        {
            if (!IsActiveDrawing(ws, true))
            {
                return;
            }
            // get the active document
            VectorDraw.Professional.vdObjects.vdDocument doc;
            doc = ws.ActiveDrawing;

            vdSelection vselection;
            frmDraw curdraw;
            int i;
            int j;

            curdraw = (frmDraw)doc.ActionControl.FindForm();
            vselection = doc.GetSelection(true);
            if (vselection.Count > 0)
            {
                // Only vdInsert entities are named, and other selected entity types are skipped
                // without a message. For a selection of two inserts and one polyline,
                // AssignSysNameToInsert runs twice.
                for (i = 0; i <= (vselection.Count - 1); i++)
                {
                    if (vselection[i] is vdInsert) //it's an instance of a midspan
                    {
                        curdraw.AssignSysNameToInsert((vdInsert)vselection[i]);
                    }
                }
            }
            else
            {
                doc.Prompt(AldaVio.Translation.xlate.TR("No selections to assign system names. Select the connectors to assign names."));
                // The user picks the connectors into the WCSELECT set; a cancelled pick leaves
                // nothing to name.
                vselection = doc.CommandAction.CmdSelect("WCSELECT") ? doc.Selections.FindName("WCSELECT") : null;
                if (vselection != null)
                {
                    if (vselection.Count > 0)
                    {
                        // The picked set is filtered the same way as the grip selection, so only
                        // the inserts in it receive system names.
                        for (j = 0; j <= (vselection.Count - 1); j++)
                        {
                            if (vselection[j] is vdInsert) //it's an instance of a midspan
                            {
                                curdraw.AssignSysNameToInsert((vdInsert)vselection[j]);
                            }
                        }
                    }
                }
            }
            // The prompt is cleared whether the names came from the grip selection, from a pick,
            // or from a cancelled pick.
            doc.Prompt(null);
            return;
        }
        #endregion
        #region Polyline Properties

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CableProperties(Workspace ws)
        {
            if (!IsActiveDrawing(ws, true))
            {
                return;
            }
            //gets the active document
            VectorDraw.Professional.vdObjects.vdDocument doc;
            try
            {
                doc = ws.ActiveDrawing;
            }
            catch (Exception)
            {
                return;
            }
            vdSelection vselection; //selection object  
            frmDraw curdraw; //current drawing actioncontrol
            //not a schematic drawing...
            if (!DmwcApplication.SystemVariables.IsSchematicDrawing())
            {
                // This check runs after the active-drawing check, so a missing drawing returns
                // before this message can appear.
                XtraMessageBox.Show(ws.MainForm, "This command can only be used in schematic drawings");
                return;
            }
            //get the selections
            curdraw = (frmDraw)doc.ActionControl.FindForm();
            vselection = doc.GetSelection(true);
            if (vselection.Count > 0)
            {
                // Only the first selected item is tested. If it is a polyline it is edited even
                // when more items are selected; if it is anything else, an error is shown and
                // nothing is edited.
                if (!(vselection[0] is vdPolyline))
                {
                    ws.ShowErrorMessage("Select only one cable to access the properties");
                    return;
                }
                //get the current vdpolyline
                vdPolyline vpoly1;
                vpoly1 = new vdPolyline();
                vpoly1 = (vdPolyline)vselection[0];
                if (vpoly1 == null)
                {
                    ws.ShowErrorMessage("No cable selected");
                    return;
                }
                // The property editing itself is done by the host frmDraw.
                curdraw.EditCableProperties(vpoly1);
            }
            else
            {
                //prompt the user
                doc.Prompt(AldaVio.Translation.xlate.TR("Select the cable to which to link pointers."));
                // As in AssignCableNumbers, a false result from the pick ends the command before
                // the prompt is cleared.
                if (doc.CommandAction.StartAction(500) == false)
                {
                    return;
                }
                vselection = doc.Selections.FindName("WCSELECT");
                if (vselection == null) return;
                if (vselection.Count > 0)
                {
                    vdPolyline vpoly1;
                    vpoly1 = new vdPolyline();
                    // In the picked set too, only item 0 is used. A first item that is not a
                    // polyline gives an error message instead of an edit.
                    if (vselection[0] is vdPolyline)
                    {
                        vpoly1 = (vdPolyline)vselection[0];
                        if (vpoly1 == null)
                        {
                            ws.ShowErrorMessage("No cable selected");
                            return;
                        }
                        curdraw.EditCableProperties(vpoly1);
                    }
                    else
                    {
                        ws.ShowErrorMessage("Select only a cable to access the properties");
                    }
                }
            }
            // The prompt is cleared after both the grip-selection path and the picked path.
            doc.Prompt(null);
            return;
        }
        #endregion
    }
}
