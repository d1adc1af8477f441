/*
 * Sets up the advanced settings grids so that each row's editor and visibility depend on the text
 * in another cell of that row, and shows text from the focused row in a label. Loading the control
 * fills the grids through ReloadSettings. As a settings panel, it stores the workspace passed to
 * GetSettings and, on save, runs the save button handler, which uses that stored workspace.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using VectorDraw.Professional.vdCollections;


namespace AldaVio.SettingsForm
{
    public partial class ucAdvSettings : DevExpress.XtraEditors.XtraUserControl, ISettingsControlPanel
    {
        /// <summary>
        /// Changes the editor for one column only. The text of a second cell in the row, read
        /// through gridView3, chooses between the shared combo box and the template path editor,
        /// and any other text keeps the column's default editor.
        /// </summary>
        private void gridView1_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            if (e.Column.FieldName == StringProtection.StringTable.Get(77934))
            {
                string value = gridView3.GetRowCellValue(e.RowHandle, StringProtection.StringTable.Get(77948)).ToString();

                if (value == StringProtection.StringTable.Get(77960)
                    || value == StringProtection.StringTable.Get(77994))
                {
                    e.RepositoryItem = repositoryItemComboBox2;
                }
                else if (value == StringProtection.StringTable.Get(78026)
                    || value == StringProtection.StringTable.Get(78050)
                    || value == StringProtection.StringTable.Get(78072))
                {
                    e.RepositoryItem = templatePathEdit;
                }
            }
        }

        private void gridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            try
            {
                // The label follows the focused row, and if reading the cell throws
                // ArgumentNullException, the label is cleared so it does not keep the previous
                // row's text.
                labelControl1.Text = (string)gridView3.GetFocusedRowCellValue(StringProtection.StringTable.Get(78096));
            }
            catch (ArgumentNullException)
            {
                labelControl1.Text = string.Empty;
            }
        }

        private void ucAdvSettings_Load(object sender, EventArgs e)
        {
            // Runs on the control's Load event, so the grids are filled before the panel is first
            // shown.
            ReloadSettings();
        }

        private void gridView2_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            if (e.Column.FieldName != StringProtection.StringTable.Get(78122))
                return;

            // Only the one column checked above gets a custom editor, and the choice comes from
            // another cell of the same row in gridView4.
            string value = gridView4.GetRowCellValue(e.RowHandle, StringProtection.StringTable.Get(78136)).ToString();
            if (value == null)
                return;

            // Two of the texts below map to the same combo box as this first one, and text that
            // matches none of them leaves the default editor in place.
            if (value == StringProtection.StringTable.Get(78154))
            {
                e.RepositoryItem = repositoryItemComboBox2;
            }
            else if (value == StringProtection.StringTable.Get(78218))
            {
                e.RepositoryItem = repositoryItemComboBox6;
            }
            else if (value == StringProtection.StringTable.Get(78258))
            {
                e.RepositoryItem = repositoryItemComboBox7;
            }
            else if (value == StringProtection.StringTable.Get(78314)
                || value == StringProtection.StringTable.Get(78400))
            {
                e.RepositoryItem = repositoryItemComboBox2;
            }
        }

        /// <summary>
        /// Hides a row of the list source when its cell text equals one fixed value. Setting
        /// Handled stops the grid from applying its own filter to that row, while null, empty or
        /// any other text returns early and leaves normal filtering unchanged.
        /// </summary>
        private void gridView2_CustomRowFilter1(object sender, RowFilterEventArgs e)
        {
            string value = null;
            // The cell is checked for null before ToString is called, so rows without a value pass
            // through unfiltered.
            if (gridView4.GetRowCellValue(e.ListSourceRow, StringProtection.StringTable.Get(78462)) != null)
                value = gridView4.GetRowCellValue(e.ListSourceRow, StringProtection.StringTable.Get(78480)).ToString();

            if (string.IsNullOrEmpty(value))
                return;

            if (value == StringProtection.StringTable.Get(78498))
            {
                e.Visible = false;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Follows the same hiding rule as CustomRowFilter1, but compares against its own cell keys
        /// and its own hidden value.
        /// </summary>
        private void gridView2_CustomRowFilter2(object sender, RowFilterEventArgs e)
        {
            string value = null;
            if (gridView4.GetRowCellValue(e.ListSourceRow, StringProtection.StringTable.Get(78540)) != null)
                value = gridView4.GetRowCellValue(e.ListSourceRow, StringProtection.StringTable.Get(78552)).ToString();

            if (string.IsNullOrEmpty(value))
                return;

            if (value == StringProtection.StringTable.Get(78564))
            {
                e.Visible = false;
                e.Handled = true;
            }
        }

        #region ISettingsControlPanel Members

        /// <summary>
        /// Saving runs the handler with null sender and args, so that handler must not use either;
        /// it works on the workspace kept by GetSettings.
        /// </summary>
        public void SaveSettings(Workspace ws)
        {
            // Null sender and args are passed because the handler is called directly rather than
            // by a click, and it saves into whichever workspace GetSettings stored last.
            saveSettings_Click(null, null);
        }

        /// <summary>
        /// Keeps the workspace the save handler works on; loading and resetting settings do
        /// nothing else in this panel.
        /// </summary>
        public void GetSettings(Workspace ws)
        {
            // A later call replaces the stored workspace, so a save always uses the most recently
            // passed one.
            workspace = ws;
        }

        public void RestoreDefaults(Workspace ws)
        {
        }
        #endregion
    }
}
