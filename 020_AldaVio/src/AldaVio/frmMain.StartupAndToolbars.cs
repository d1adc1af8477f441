/*
 * Runs the main window's startup sequence and rebuilds its toolbars from saved layouts. Startup
 * reads settings as strings and parses them as booleans, then may reopen the last project,
 * deferring the project tree reload to a one-shot 5 second timer. It then shows the setup wizard
 * modally if setup is not recorded as completed, and finally the start panel as an MDI child.
 * Toolbar creation restores bar and dock layouts from XML files in the user settings folder,
 * resets the "Standard" and "Status bar" bars, and empties and hides every other bar. It records
 * each hidden bar's prior visibility in visibleBars and lists those bars in _toolbarBars.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars.Docking;

using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Serialize;
using VectorDraw.Geometry;
using VectorDraw.Actions;
using System.IO;
using EntitySpaces.Core;
using DevExpress.XtraBars;
using AldaVio.Interfaces;
using AldaVio.Translation;

using Microsoft.Win32;

using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;

namespace AldaVio
{
    public partial class frmMain : DevExpress.XtraEditors.XtraForm, IGlobalDrawingSettingsChanged
    {
        internal void DoFormStartupOperations()
        {
            // Re-entry guard: when isBusy is set, the whole sequence, including the wizard and the
            // start panel, is skipped.
            if (isBusy)
            {
                return;
            }
            Application.DoEvents();

            bool bSettingValue;
            // The default is "False", so a missing setting means no; a value that fails
            // bool.TryParse is also treated as false.
            string showLastOpenedProject = SettingsUtilities.GetProjectSetting(SettingsPaths.User, "ShowLastOpenedProject", false.ToString());
            if (bool.TryParse(showLastOpenedProject, out bSettingValue) && bSettingValue)
            {
                _workspace.SetVectorDrawUI(true);
            }
            Application.DoEvents();

            // "Open last project automatically" in the settings centre
            string openLastProject = SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "OpenLastProjectAutomatically", false.ToString());
            if (bool.TryParse(openLastProject, out bSettingValue) && bSettingValue)
            {
                string lastOpenedProject = SettingsUtilities.GetProjectSetting(SettingsPaths.User, "LastOpenedProject", string.Empty);
                // An empty or no-longer-existing path skips opening, but the project UI below is
                // still initialized.
                if (!string.IsNullOrEmpty(lastOpenedProject) && File.Exists(lastOpenedProject))
                {
                    Commands.OpenProject(_workspace, lastOpenedProject);
                }
                InitializeProjectUI();

                // load the project tree a little later
                timer1 = new Timer();
                timer1.Tick += new EventHandler(timer1_Tick);
                timer1.Interval = 5000;
                timer1.Enabled = true;
                _workspace.MainForm.Refresh();
            }

            // run the setup wizard until it has been completed once
            bool bSetupCompleted;
            string setupCompleted = SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "AppSetupCompleted", false.ToString());
            // The wizard shows when the value is missing, unparseable or false. ShowDialog blocks,
            // so the start panel below appears only after the wizard closes.
            if (bool.TryParse(setupCompleted, out bSetupCompleted) == false || bSetupCompleted == false)
            {
                frmAppSetupWiz setupWizard = new frmAppSetupWiz(_workspace);
                setupWizard.ShowDialog();
            }

            frmStartUp frmStartUp1 = null;
            bool bShowStartUp;
            // The default here is "True", so a missing setting shows the start panel. An
            // unparseable value or false returns early, which leaves barToolbarsListItem1
            // unchanged.
            string showToppanel = SettingsUtilities.GetProjectSetting(SettingsPaths.User, "ShowToppanel", true.ToString());
            if (bool.TryParse(showToppanel, out bShowStartUp) == false)
            {
                return;
            }
            if (bShowStartUp == false)
            {
                return;
            }
            frmStartUp1 = new frmStartUp(_workspace);
            frmStartUp1.MdiParent = this;
            frmStartUp1.Show();
            barToolbarsListItem1.Enabled = true;
        }

        private void frmMain_KeyDown(object sender, KeyEventArgs e)
        {
            // When no drawing is active, the function keys are not handled here.
            if (Commands.IsActiveDrawing(_workspace, false) == false)
            {
                return;
            }
            switch(e.KeyCode)
            {
                case Keys.F8:
                    // Setting Handled stops the key from being processed further once the mode is
                    // flipped.
                    _workspace.ActiveDrawing.OrthoMode = ! _workspace.ActiveDrawing.OrthoMode;
                    e.Handled = true;
                    break;
                // osnap
                case Keys.F7:
                    _workspace.ActiveDrawing.OsnapModeStatus = !_workspace.ActiveDrawing.OsnapModeStatus;
                    e.Handled = true;
                    break;
                // toggle paper and model area lock
                case Keys.F3:
                    // The active drawing's viewer is cast to frmDraw; if it is another type, the
                    // cast throws InvalidCastException.
                    frmDraw FormDraw = (frmDraw)_workspace.ActiveDrawing.getViewer();
                    FormDraw.ToggleModelPaperLock();
                    break;
                case Keys.F9: // snap mode or snap to angle
                    _workspace.ActiveDrawing.SnapMode = !_workspace.ActiveDrawing.SnapMode;
                    e.Handled = true;
                    break;
                case Keys.F10: // grid mode
                     _workspace.ActiveDrawing.GridMode = !_workspace.ActiveDrawing.GridMode;
                    e.Handled = true;
                    break;
            } // switch
        }

        private void frmMain_KeyUp(object sender, KeyEventArgs e)
        {

        }

        private void ProjectExplorerToolbarButton_ItemClick(object sender, ItemClickEventArgs e)
        {
           string strSettingsFolder = ApplicationPaths.GetUserAppSettingsFolderPath(AldaVio.AldaVioVersionNumber.NorviLix);
           // Deleting this file makes CreateToolbars skip restoring the bar layout, while
           // Layout.xml for the docking panels is still restored.
           string strFilePath = strSettingsFolder + "\\skins.xml";

           // remove the saved toolbar states
           if (File.Exists(strFilePath))
           {
               try
               {
                   File.Delete(strFilePath);
               }
               catch (System.Exception ex)
               {
                   // A failed delete is reported and the toolbars are rebuilt anyway.
                   MessageBox.Show(ex.Message);
               }
           }
           CreateToolbars();
        }
        #region Toolbars Dynamic Creation
        private void barManager1_ShowToolbarsContextMenu(object sender, ShowToolbarsContextMenuEventArgs e)
        {
            // add our bar list
            BarItemLink itemLink1 = e.ItemLinks.Add(TheBarManager.Items["ToolbarListItem"]);
            itemLink1.Width = 120;
            // add separator
            e.ItemLinks.Add(TheBarManager.Items["Separator"]);
            itemLink1.BeginGroup = true;
        }

        internal void CreateToolbars()
        {
            string strSettingsFolder = ApplicationPaths.GetUserAppSettingsFolderPath(AldaVioVersionNumber.NorviLix);
            string filename = strSettingsFolder + "\\skins.xml";
            string layoutFilename = strSettingsFolder + "\\Layout.xml";

            // load toolbar states
            if (File.Exists(filename) == true)
            {
                // Layouts are restored before the bars are processed, so the reset, clearing and
                // visibility recording below act on the restored state.
                barManager1.RestoreLayoutFromXml(filename);
            }
            // load settings for docking panels
            if (File.Exists(layoutFilename) == true)
            {
                dockManager1.RestoreLayoutFromXml(layoutFilename);
            }
            // Both collections are emptied first, so repeated calls, such as from the toolbar
            // reset button, start from nothing.
            _toolbarBars.Clear();
            visibleBars.Clear();

            // BeginUpdate batches all bar changes until EndUpdate at the end. ForceInitialize
            // makes sure the bars exist before they are enumerated.
            barManager1.BeginUpdate();
            barManager1.ForceInitialize();

            // find top level bars
            foreach (Bar bar in barManager1.Bars)
            {
                // Names are trimmed but compared case-sensitively, so only exact "Standard" and
                // "Status bar" keep their links, and those are reset.
                if (bar.Text.Trim() == "Standard" || bar.Text.Trim() == "Status bar")
                {
                    bar.Reset();
                }
                else
                {
                    _toolbarBars.Add(bar);
                    bar.ItemLinks.Clear();
                }
            }
            _workspace.MainForm.Refresh();
            Application.DoEvents();

            // remember visibility and hide the other top level bars
            foreach (Bar bar in _toolbarBars)
            {
                // Records visibility as restored from skins.xml, before it is forced off.
                visibleBars.Add(bar, bar.Visible);
                bar.Visible = false;
                bar.OptionsBar.Hidden = false;
            }

            barManager1.AllowMoveBarOnToolbar = true;
            barManager1.EndUpdate();
        }

        #endregion

        #region Window Navigation
        private void WindowNavigation_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // show all bars
            foreach (Bar currentItem in barManager1.Bars)
            {
                // Shows every bar, including those hidden by CreateToolbars, without consulting
                // visibleBars.
                currentItem.Visible = true;
                currentItem.OptionsBar.Hidden = false;
            }
        }
        #endregion

     private void timer1_Tick(object sender, EventArgs e)
     {
         // The timer is disabled before the reload so it fires only once.
         timer1.Enabled = false;
         // load project tree
         TheProjectExplorer.ReloadAllNodes();

     }
      
    }
}
