/*
 * Code-behind for the project explorer's context menus, tree editing and current-project combo
 * box. The tree node's Tag decides behaviour: a CommandInfo whose ExtraInfo is Drawings counts as
 * a drawing, and a DrawingFolderInfo counts as a folder. Double-clicking a node turns on in-place
 * editing, and moving focus to another node turns it off again. The combo lists recent projects
 * and opens the one picked after closing the current one. Releasing a checkout writes to the
 * drawings collection, then reloads that data and the tree.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using VectorDraw.Render;
using Microsoft.Win32;
using AldaVio.ProjectFile.DAL;
using DevExpress.XtraTreeList.Nodes;
using System.IO;
using AldaVio.HelperClasses;
using AldaVio.Translation;

namespace AldaVio
{
    public partial class ucProjectExplorer : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Sets the context menu items to match the focused node each time the menu opens.
        /// </summary>
        private void cmsExplorer_Opening(object sender, CancelEventArgs e)
        {
            // Starts with all eight items disabled so nothing enabled for the last node carries
            // over.
            toolStripMenuItem1.Enabled = false;
            toolStripMenuItem5.Enabled = false;
            toolStripMenuItem6.Enabled = false;
            toolStripMenuItem8.Enabled = false;
            toolStripMenuItem9.Enabled = false;
            toolStripMenuItem12.Enabled = false;
            toolStripMenuItem13.Enabled = false;
            toolStripMenuItem14.Enabled = false;

            TreeListNode treeListNode = tlProjectExplorer.FocusedNode;
            if (treeListNode == null)
            {
                // With no focused node the menu does not open at all.
                e.Cancel = true;
                return;
            }

            if (treeListNode.Tag is CommandInfo)
            {
                CommandInfo commandInfo = (CommandInfo)treeListNode.Tag;
                // A command node that is not a drawing still opens the menu, but with every item
                // disabled.
                if (!(commandInfo.ExtraInfo is Drawings))
                    return;

                toolStripMenuItem1.Enabled = true;
                toolStripMenuItem5.Enabled = true;
                toolStripMenuItem6.Enabled = true;
                toolStripMenuItem8.Enabled = true;
                toolStripMenuItem9.Enabled = true;
                toolStripMenuItem12.Enabled = true;
                toolStripMenuItem13.Enabled = true;
                toolStripMenuItem14.Enabled = true;
            }
            else if (treeListNode.Tag is DrawingFolderInfo)
            {
                // A folder gets only four of the eight items (1, 5, 6 and 9).
                toolStripMenuItem1.Enabled = true;
                toolStripMenuItem5.Enabled = true;
                toolStripMenuItem6.Enabled = true;
                toolStripMenuItem9.Enabled = true;
            }
        }

        /// <summary>
        /// Makes the focused node editable in place, but only for a folder or for a command whose
        /// long name matches one string-table entry.
        /// </summary>
        private void treeProject_DoubleClick(object sender, EventArgs e)
        {
            TreeListNode focusedNode = tlProjectExplorer.FocusedNode;
            if (focusedNode == null)
                return;

            if (focusedNode.Tag is CommandInfo)
            {
                CommandInfo commandInfo = (CommandInfo)focusedNode.Tag;
                if (commandInfo.CommandLongName != StringProtection.StringTable.Get(809104))
                    return;
                tlProjectExplorer.OptionsBehavior.Editable = true;
                tlProjectExplorer.ShowEditor();
            }
            else if (focusedNode.Tag is DrawingFolderInfo)
            {
                tlProjectExplorer.OptionsBehavior.Editable = true;
                tlProjectExplorer.ShowEditor();
            }
        }

        private void treeProject_AfterFocusNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            // Turns editing off whenever focus moves, so the editor opens only through the
            // double-click path.
            tlProjectExplorer.OptionsBehavior.Editable = false;
        }

        /// <summary>
        /// Rebuilds the combo from the recent-project list. It reads indices 5 down to 0, so items
        /// needs at least six entries, and entry 5 ends up first in the combo.
        /// </summary>
        internal void FillRecentProjects(MRUItem[] items)
        {
            imcboCurrProj.Properties.Items.Clear();
            for (int i = 5; i >= 0; i--)
            {
                // Empty slots are skipped, so the combo can hold fewer than six entries.
                if (items[i].Path == "")
                    continue;
                if (File.Exists(items[i].Path))
                {
                    // Image 0 marks a project file that exists; image 1 below marks a path that is
                    // no longer on disk.
                    imcboCurrProj.Properties.Items.Add(new ImageComboBoxItem(items[i].Name, items[i].Path, 0));
                }
                else
                {
                    imcboCurrProj.Properties.Items.Add(new ImageComboBoxItem(items[i].Name, items[i].Path, 1));
                }
            }
        }

        private void imcboCurrProj_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void imcboCurrProj_Properties_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void imcboCurrProj_Validating(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Opens the project picked in the combo once the main form is ready, unless it is the
        /// project already open.
        /// </summary>
        private void imcboCurrProj_EditValueChanged(object sender, EventArgs e)
        {
            HourGlass hourGlass = null;
            if (!wsp.MainForm._initialized)
                return;
            if (imcboCurrProj.SelectedItem == null)
                return;
            if (string.IsNullOrEmpty(imcboCurrProj.SelectedItem.ToString()))
                return;
            if (wsp.CurrentProjectLocation != null && imcboCurrProj.SelectedItem.ToString() == wsp.CurrentProjectLocation.FullName)
                return;
            // If closing the current project fails or is refused, the selection is cleared and the
            // open project stays as it is.
            if (!CloseProject(true))
            {
                imcboCurrProj.EditValue = null;
                return;
            }
            hourGlass = new HourGlass();
            try
            {
                // The HourGlass is disposed in finally, so it goes away even if opening throws.
                Commands.OpenProject(wsp, imcboCurrProj.EditValue.ToString());
            }
            finally
            {
                if (hourGlass != null)
                    hourGlass.Dispose();
            }
        }

        private void cmsEmpty_Opening(object sender, CancelEventArgs e)
        {
        }

        private void ReloadAllNodes_Click(object b, EventArgs e)
        {
            ReloadAllNodes();
        }

        private void barItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// Runs a named command through the workspace command dispatcher instead of opening the
        /// project here.
        /// </summary>
        private void btnOpenProject_Click(object sender, EventArgs e)
        {
            wsp.Commands.CommandExecute(StringProtection.StringTable.Get(809130));
        }

        private void btnProjectCommand_Click(object sender, EventArgs e)
        {
            wsp.Commands.CommandExecute( StringProtection.StringTable.Get(809154) );
        }

        /// <summary>
        /// Handles the combo's Delete button. After the user confirms, it empties the
        /// recent-project list everywhere it is shown.
        /// </summary>
        private void imcboCurrProj_Properties_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind != ButtonPredefines.Delete)
                return;
            if (DialogResult.Yes != XtraMessageBox.Show(this, xlate.TR(StringProtection.StringTable.Get(809172)), xlate.TR(StringProtection.StringTable.Get(809228)), MessageBoxButtons.YesNo))
                return;

            wsp.MainForm.ClearMRUItems();
            // Refills the combo from the MRU list just cleared, so its old entries are removed.
            this.FillRecentProjects(wsp.MainForm.GetMRUItems());

            Form[] forms = wsp.MainForm.MdiChildren;
            for (int num = 0; num < forms.Length; num++)
            {
                Form form = forms[num];
                // Any open start-up MDI child also gets the cleared list, so its recent-files view
                // matches the combo.
                if (form is frmStartUp)
                {
                    frmStartUp startUp = (frmStartUp)form;
                    startUp.DynamicRecentFiles(wsp.MainForm.GetMRUItems());
                }
            }
        }

        /// <summary>
        /// Clears the checkout flag on the focused drawing after the user confirms.
        /// </summary>
        private void ReleaseCheckOut_Click(object sender, EventArgs e)
        {
            TreeListNode focusedNode = tlProjectExplorer.FocusedNode;
            if (focusedNode == null)
                return;
            if (!(focusedNode.Tag is CommandInfo))
                return;

            CommandInfo commandInfo = (CommandInfo)focusedNode.Tag;
            Drawings drawing = (Drawings)commandInfo.ExtraInfo;
            if (drawing == null)
                return;

            bool? checkedOut = drawing.CheckedOut;
            // A null CheckedOut does not match false here, so it goes on to the confirmation like
            // a checked-out drawing.
            if (checkedOut == false)
            {
                XtraMessageBox.Show(this, xlate.TR(StringProtection.StringTable.Get(809242)));
                return;
            }

            string str = string.Concat(xlate.TR(StringProtection.StringTable.Get(809298)), drawing.DrawingNumber);
            if (DialogResult.No == XtraMessageBox.Show(this, str, xlate.TR(StringProtection.StringTable.Get(809468)), MessageBoxButtons.YesNo))
                return;

            // The filter is cleared before LoadAll and then set to this drawing's GUID. That
            // narrows the collection to the one record to change.
            wsp.DataAccess.DrawingsCollection.Filter = "";
            wsp.DataAccess.DrawingsCollection.LoadAll();
            wsp.DataAccess.DrawingsCollection.Filter = string.Concat(StringProtection.StringTable.Get(809504), drawing.DrawingGUID, StringProtection.StringTable.Get(809538));

            // The release goes ahead only when the filter finds exactly one record; zero or
            // several show a message and stop.
            if (wsp.DataAccess.DrawingsCollection.Count != 1)
            {
                XtraMessageBox.Show(StringProtection.StringTable.Get(809544));
                return;
            }

            wsp.DataAccess.DrawingsCollection[0].CheckedOut = false;
            wsp.DataAccess.DrawingsCollection[0].CheckedOutBy = string.Empty;
            wsp.DataAccess.DrawingsCollection.Save();
            // After saving, the collection is refilled and the tree nodes refreshed so the
            // explorer shows the released state.
            wsp.DataAccess.FillDrawingsCollection();
            RefreshNodes();
        }
    }
}
