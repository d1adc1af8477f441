/*
 * Menu, timer and status-bar handlers for the main MDI form. They toggle the command line, the
 * dock panels and the open document windows, and pass menu commands to the workspace command
 * router by name. Dock panels and their menu check items are linked through Tag:
 * DockPanel_VisibilityChanged matches items whose Tag is the panel, while UpdatePanelButtons reads
 * the item from the panel's Tag. SetPortInfoText shows a temporary caption that timer3 replaces
 * with the default caption once the delay runs out.
 */
using System;
using AldaVio.Properties;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using WinMsgMannager;
using AldaVio.Enums;
using AldaVio.Plugins;

namespace AldaVio
{
    public partial class frmMain : DevExpress.XtraEditors.XtraForm, AldaVio.Interfaces.IGlobalDrawingSettingsChanged
    {
        private void viewCmdLine_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Both the dock panel and the command line follow the single check state of
            // barCheckItem2, so unchecking hides them together.
            this.dockPanel3.Visible = this.barCheckItem2.Checked;
            this.CommandLine.Visible = this.barCheckItem2.Checked;
        }

        private void formatCmdLine_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        //For each open document get active childs and set their visibility
        private void viewDocuments_ItemClick(object sender, ItemClickEventArgs e)
        {
            Form[] forms = this.MdiChildren;

            for (int i = 0; i < forms.Length; i++)
            {
                Form frm = forms[i];
                // The start-up form is skipped, so this toggle never hides or shows it.
                if (frm is frmStartUp)
                    continue;

                frm.Visible = this.barCheckItem1.Checked;
            }

            // Cascading is done only when showing, so hiding leaves the layout alone.
            if (this.barCheckItem1.Checked)
            {
                this.LayoutMdi(MdiLayout.Cascade);
            }
        }

        private void addPlugin_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmAddEditPlugin frm;
            frm = new frmAddEditPlugin();
            // The form gets the drawing active at the moment it opens and is shown modeless.
            frm.Document = this._workspace.ActiveDrawing;
            frm.Show();
        }

        private void DockPanel_VisibilityChanged(object sender, VisibilityChangedEventArgs e)
        {
            // Any visibility other than Visible, such as hidden or auto-hide, unchecks the
            // matching item.
            foreach (var item in this._menuDockPanelCheckItems)
            {
                if (item.Tag == e.Panel)
                {
                    if (e.Visibility == DockVisibility.Visible)
                        item.Checked = true;
                    else
                        item.Checked = false;
                }

            }
        }

        private void tmrMessage_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes each start produce exactly one message.
            timer4.Enabled = false;
            InvokeShowMessage1();
        }

        private void statusMessage_Event(object sender, EventArgs e)
        {
        }

        private void btnPrint_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void tmrPortInfo_Tick(object sender, EventArgs e)
        {
            // Fires once after the delay set by SetPortInfoText, then restores the default
            // caption.
            timer3.Enabled = false;
            barStaticItem3.Caption = WinMsg.OBJECTNAME + ObjectTypeString.CommandWindow;
        }

        public void SetPortInfoText(string cap, int milliseconds)
        {
            barStaticItem3.Caption = cap;
            // Refresh repaints the caption at once instead of waiting for the next paint.
            barStaticItem3.Refresh();
            // Stopping a running countdown before setting the interval lets the new caption get
            // the full delay: two calls 1000 ms apart with 3000 ms each keep the second caption
            // for 3000 ms.
            if (timer3.Enabled)
                timer3.Stop();
            timer3.Interval = milliseconds;
            timer3.Enabled = true;
        }

        private void mnuIntersection_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Menu items run nothing themselves; they pass a command name to the workspace router.
            this._workspace.Commands.CommandRouter(Resources.cmdIntersectionCommand);
        }

        private void mnuStart_ItemClick(object sender, ItemClickEventArgs e)
        {
            this._workspace.Commands.CommandRouter(Resources.cmdStartCommand);
        }

        private void mnuExit_ItemClick(object sender, ItemClickEventArgs e)
        {
            this._workspace.Commands.CommandRouter(WinMsg.APP_Exit_NAME );
        }

        private void UpdatePanelButtons()
        {
            for (int i = 0; i < this.dockManager1.Count; i++)
            {
                // String tags are skipped; any other non-null Tag is cast to BarCheckItem, and
                // null tags are skipped after the cast.
                if (this.dockManager1[i].Tag is string)
                    continue;
              
                var item = (BarCheckItem) this.dockManager1[i].Tag;
                if (item == null)
                    continue;

                item.Checked = (this.dockManager1[i].Visibility == DockVisibility.Visible) ? true : false;
            }
        }

        internal void SetPanelMode(PanelMode mode)
        {
            // Reset first so every mode except HideAll ends with the command line shown.
            CommandLine.Visible = true;

            switch (mode)
            {
                case PanelMode.ShowPanels:
                    dockPanel1.Visibility = DockVisibility.Visible;
                    dockPanel2.Visibility = DockVisibility.Visible;
                    break;
                case PanelMode.HidePanels:
                    dockPanel2.Visibility = DockVisibility.Hidden;
                    dockPanel1.Visibility = DockVisibility.Hidden;
                    break;
                case PanelMode.HideAll:
                    dockPanel2.Visibility = DockVisibility.Hidden;
                    dockPanel1.Visibility = DockVisibility.Hidden;
                    CommandLine.Visible = false;
                    break;
            }
        }

        public void SetMenuState(MenuStates State)
        {
            // Walks the panels from last to first, skipping string tags and reading each Tag with
            // as, which gives null when it is not a BarCheckItem.
            for (int i = this.dockManager1.Count - 1; i >= 0; i--)
            {
                if (this.dockManager1[i].Tag is string)
                    continue;

                BarCheckItem item = this.dockManager1[i].Tag as BarCheckItem;
            }
        }
    }
}
