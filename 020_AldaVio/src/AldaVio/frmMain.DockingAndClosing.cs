using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraTreeList;
using DevExpress.Utils;

using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors.Controls;
using AldaVio.Properties;
using AldaVio.Interfaces;
using AldaVio.Translation;
using System.Linq;

namespace AldaVio
{
    public partial class frmMain : DevExpress.XtraEditors.XtraForm, AldaVio.Interfaces.IGlobalDrawingSettingsChanged
    {        
        #region Miscellaneous Methods & Routines
        

        private void InitializePanelDocking() {
            //walk through all docking windows
            //Add docking windows to menu
            //and add click handlers to the menu to set show the necessary
            //docking window
            
            
            //start by going through the first set of docking panels
            BarSubItem viewSub = (BarSubItem)this.barManager1.Items["barSubItemView"];
            foreach (DockPanel panel in dockManager1.RootPanels)
            {
                // The comparison is case-insensitive, so "documents" or "DOCUMENTS" is skipped as
                // well.
                if(panel.Text.ToLower() != "Documents".ToLower())
                {   //strip the Documents panel from the listing
                    //The Documents panel is just an interesting internal workings that should not
                    //be manipulated by the user because it will cause errors
                    bool hasPanelMenuItem = false;
                    //check menu items to see if it's already in "view" menu
                    foreach (BarItemLink item in viewSub.ItemLinks)
                    {
                        // A link whose Tag is this panel is reused instead of adding a second
                        // check item, but it still gets the click handler attached here.
                        BarItem link = item.Item;
                        if (link.Tag is DevExpress.XtraBars.Docking.DockPanel)
                        {
                            DockPanel testPanel = (DockPanel)link.Tag;
                            if (testPanel == panel)
                            {
                                hasPanelMenuItem = true;
                                //store a reference to the check item
                                _menuDockPanelCheckItems.Add(link as BarCheckItem);
                                // If this method runs more than once, the handler is attached
                                // again each time and runs once per attachment on every click.
                                link.ItemClick += new ItemClickEventHandler(menuClickHandler);
                                break;
                            }
                        }
                    }
                    if (!hasPanelMenuItem)
                    {
                        //item is not in the view menu already so add it
                        BarCheckItem checkItem = new BarCheckItem(this.barManager1, panel.Visibility == DockVisibility.Visible);
                        checkItem.Tag = panel;
                        checkItem.Caption = panel.Text;
                        _menuDockPanelCheckItems.Add(checkItem);
                        viewSub.ItemLinks.Add(checkItem);
                        checkItem.ItemClick += new ItemClickEventHandler(menuClickHandler);
                    }
                }
            }
            //add new menu item to "view" menu to show/hide command line
            _menuSelectableCColumnsCheckItem = new BarCheckItem(this.barManager1, this.CommandLine.Visible);
            _menuSelectableCColumnsCheckItem.Tag = this.CommandLine;
            _menuSelectableCColumnsCheckItem.Caption = xlate.TR("Command Line");
            _menuDockPanelCheckItems.Add(_menuSelectableCColumnsCheckItem);
            viewSub.ItemLinks.Add(_menuSelectableCColumnsCheckItem);
            //add click handler for commandLine menu
            _menuSelectableCColumnsCheckItem.ItemClick += new ItemClickEventHandler(menuClickHandler);
        }

        #region About Item
        /// <summary>
        /// Shows or hides the docking panel or command line linked to the clicked item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuClickHandler(object sender, ItemClickEventArgs e)
        {
            BarItem item = e.Item;
            if (item.Tag is DevExpress.XtraBars.Docking.DockPanel)
            {
                DockPanel panel = (DockPanel)item.Tag;
                // Reads Checked after the click has toggled it, so a checked item means the user
                // wants the panel shown.
                if (((BarCheckItem)item).Checked)
                {
                    panel.Show();
                }
                else
                {
                    panel.Hide();
                }
            }
            // Handles the command line item added in InitializePanelDocking; its container and the
            // control are shown or hidden together so no empty frame is left behind.
            if (item.Tag is ucCommandLine)
            {
                ucCommandLine panel = (ucCommandLine)item.Tag;
                if (((BarCheckItem)item).Checked)
                {
                    this.dockPanel3.Visible = true;
                    panel.Visible = true;
                }
                else
                {
                    this.dockPanel3.Visible = false;
                    panel.Visible = false;
                }
            }
        }

        private void settingChangedHandler(string name, bool value, ref bool handled)
        {
        }

        private void barItemClickHandler(object sender, ItemClickEventArgs e)
        {
        }

        #endregion

        #region Reports
        /// <summary>
        /// Shows the report window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void reportsMenuClickHandler(object sender, ItemClickEventArgs e)
        {   
            frmReports win;
            win = new frmReports(this._workspace);
            win.Show();
            // Setting MdiParent after Show makes the report window an MDI child of this form.
            win.MdiParent = this;
        }
        #endregion

        internal void MergeDockWindows(Form parent)
        {
            this.AddOwnedForm(parent);
        }

        public void Alert(string msg)
        {
            XtraMessageBox.Show(msg);
        }

        /// <summary>
        /// Shows the a Special message on the Status Bar
        /// </summary>
        /// <param name="msg"></param>
        public void ShowInStatusBar(string msg)
        {
            // A null or empty message puts "Ready" back, untranslated, unlike the translated
            // "Ready" set on closing.
            if(!string.IsNullOrEmpty(msg))
            {
                this.barStaticItem1.Caption = msg;
            }
            else
            {
                this.barStaticItem1.Caption = "Ready";                
            }            
        }

        /// <summary>
        /// Runs before the form closes: lists every dirty MDI child in the save dialog, saves the
        /// checked ones, then stores project, layout and skin. Cancelling the dialog sets e.Cancel
        /// and returns before anything is stored.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            frmSaveSelect win;
            string productName;
            Form[] mdiWindows;


            win = new frmSaveSelect(this._workspace);
            mdiWindows = this.MdiChildren;
            foreach (Form win2 in mdiWindows)
            {
                if (win2 is IIsDirtySaveAndClose)
                {

                    if (((IIsDirtySaveAndClose)win2).IsDirty)
                        win.chkListDirty.Items.Add(win2);
                }
            }

            // The dialog is only shown when at least one child reports IsDirty; with none, closing
            // goes straight on to storing settings.
            if (win.chkListDirty.Items.Count > 0)
            {
                if (DialogResult.Cancel == win.ShowDialog())
                {
                    e.Cancel = true;
                    return;
                }
                foreach (CheckedListBoxItem item in win.chkListDirty.Items)
                {
                    // Unchecked items are left unsaved, so their changes are discarded when the
                    // form closes.
                    if (item.CheckState == CheckState.Checked && item.Value is IIsDirtySaveAndClose)
                    {
                        IIsDirtySaveAndClose document = (IIsDirtySaveAndClose)item.Value;
                        this.barStaticItem1.Caption = xlate.TR("Saving ") + document.DirtyObjectDisplayName;
                        // Refresh repaints the caption now, because Save runs on the UI thread and
                        // the status bar would otherwise not update until it returns.
                        this.barStaticItem1.Refresh();
                        document.SaveAndClose();
                    }
                }
            }

            this.timer2.Stop();
            this.barStaticItem1.Caption = AldaVio.Translation.xlate.TR("Ready");
            this.barStaticItem1.Refresh();

            // Without a loaded project the previous LastOpenedProject value is kept as it was. The
            // start opens it by its file path.
            if (this._workspace.CurrentProjectLocation != null)
            {
                string currentProject = this._workspace.CurrentProjectLocation.FullName;
                SettingsUtilities.SetProjectSetting(SettingsPaths.User, "LastOpenedProject", currentProject);
            }


            productName = AldaVioVersionNumber.NorviLix.ToString();
            {
                string temp = productName + " - ";
                // The layout is written to a file named from the product name followed by " - ",
                // so anything that loads the layout must build the same name.
                this.dockManager1.SaveLayoutToXml(temp);
                SettingsUtilities.SetProjectSetting(SettingsPaths.User, "skin", this.defaultLookAndFeel1.LookAndFeel.SkinName);
            }

            string settingSaveExitBeforeLoseChanges = SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "SaveExitBeforeLoseChanges", true.ToString());
            bool saveExitBeforeLoseChanges = false;

            // A stored value that is not a valid bool is ignored and no message is shown.
            if (bool.TryParse(settingSaveExitBeforeLoseChanges, out saveExitBeforeLoseChanges))
            {
                if (saveExitBeforeLoseChanges)
                {
                    this.barStaticItem1.Caption = xlate.TR(@"Verifying Document(s) are saved");
                    this.barStaticItem1.Refresh();
                }
            }
        }

        private void mergeHandler(object sender, BarManagerMergeEventArgs e)
        {
            // The parent manager is this window's own; the activated child's form picks the set of
            // proxy bars its bars are merged into.
            if (e.ChildManager.Form is frmDraw)
            {
                MergeSubMenu(e.ChildManager, _drawBars);//Main Menus
            }
            else if (e.ChildManager.Form is frmReports)
            {
                MergeSubMenu(e.ChildManager, _viewBars);//Main Status Bars
            }
            else if (e.ChildManager.Form is AldaVio.GridFormBase.GridFormBase)
            {
                MergeSubMenu(e.ChildManager, _modifyBars);//Main Toolbars
            }
        }

        #endregion
    }
}
