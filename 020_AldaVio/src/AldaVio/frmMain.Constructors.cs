/*
 * Builds the main MDI form. Both constructors create the form's bar lists and dictionary and load
 * two captions from the string table. Only the workspace constructor then wires child controls and
 * the command line to that workspace. Later, handlers react to command-line selection, form
 * activation and the new-drawing button.
 */
using System;
using System.Collections.Generic;

namespace AldaVio
{
    public partial class frmMain : DevExpress.XtraEditors.XtraForm, AldaVio.Interfaces.IGlobalDrawingSettingsChanged
    {
        public frmMain()
        {
            _autoSaveCaption = StringProtection.StringTable.Get("prKqtLSkoqI=");
            _autoSaveOffCaption = StringProtection.StringTable.Get("pKK0tLSkoqI=");
            // These fields are set before InitializeComponent, so every list and the dictionary
            // already exist by the time designer setup finishes.
            visibleBars = new Dictionary<DevExpress.XtraBars.Bar, Boolean>();
            _menuDockPanelCheckItems = new List<DevExpress.XtraBars.BarCheckItem>();
            _drawBars = new List<DevExpress.XtraBars.Bar>();
            _modifyBars = new List<DevExpress.XtraBars.Bar>();
            _viewBars = new List<DevExpress.XtraBars.Bar>();
            _projectBars = new List<DevExpress.XtraBars.Bar>();
            _customBars = new List<DevExpress.XtraBars.Bar>();
            _autoSaveTime = "";

            InitializeComponent();
        }

        private void m_mActions_DynamicActionEvents(object sender, DevExpress.XtraBars.ShortcutItemClickEventArgs e)
        {

        }

        /// <summary>
        /// Does the same field setup as the parameterless constructor, then stores the workspace
        /// and hands it, or this form, to child controls.
        /// </summary>
        public frmMain(Workspace application)
        {
            _autoSaveCaption = StringProtection.StringTable.Get("prKqtLSkoqI=");
            _autoSaveOffCaption = StringProtection.StringTable.Get("pKK0tLSkoqI=");
            visibleBars = new Dictionary<DevExpress.XtraBars.Bar, Boolean>();
            _menuDockPanelCheckItems = new List<DevExpress.XtraBars.BarCheckItem>();
            _drawBars = new List<DevExpress.XtraBars.Bar>();
            _modifyBars = new List<DevExpress.XtraBars.Bar>();
            _viewBars = new List<DevExpress.XtraBars.Bar>();
            _projectBars = new List<DevExpress.XtraBars.Bar>();
            _customBars = new List<DevExpress.XtraBars.Bar>();
            _autoSaveTime = "";

            InitializeComponent();
            // Runs after InitializeComponent because it needs the designer-created controls to
            // exist.
            CreateDrawingToggles();
            _workspace = application;

            // Layout is suspended while child references are assigned, and ResumeLayout(false)
            // ends the suspension without forcing an immediate layout pass.
            SuspendLayout();

            ucDrawCables1.parentform = this;

            ucProjectExplorer1.parentWin = this;

            // Subscribes to the command line's selection event, handled below, and gives it the
            // same workspace this form holds.
            CommandLine.onSelect += new EventHandler(CommandLine_onSelect);
            CommandLine.vdPrj = _workspace;

            ResumeLayout(false);
        }

        void barManager1_CreateCustomizationForm(object sender, DevExpress.XtraBars.CreateCustomizationFormEventArgs e)
        {

        }

        /// <summary>
        /// After a command-line selection, hides the command line and its dock panel and unchecks
        /// the matching menu item, keeping the two in step.
        /// </summary>
        void CommandLine_onSelect(object sender, EventArgs e)
        {
            dockPanel3.Visible = false;
            CommandLine.Visible = false;
            _menuSelectableCColumnsCheckItem.Checked = false;
        }

        void dockManager1_DockPanelEvent(object sender, DevExpress.XtraBars.Docking.DockPanelEventArgs e)
        {

        }

        private void xtraForm1_Activated(object sender, EventArgs e)
        {
            if (CommandLine.Visible == false) CommandLine.SetFocus();
        }

        private void newPrdButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Each click opens a new drawing window as an MDI child sharing this form's workspace.
            // Any exception is shown as a warning instead of propagating.
            try
            {
                frmDraw mdiChild = new frmDraw(_workspace);
                mdiChild.MdiParent = this;
                mdiChild.Show();
            }
            catch (Exception ex) { frmWarning.Instance.ShowWarning(ex.ToString()); }
        }
    }

}
