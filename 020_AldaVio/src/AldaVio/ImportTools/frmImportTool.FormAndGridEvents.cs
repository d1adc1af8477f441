/*
 * Lets the user choose an import type, map source names to target names in a grid and fill values
 * down through a second grid. Load and the clear button both rewrite column 1 of the shared
 * mappingTable, detaching the grid while they do so. The import type check edits pick which combo
 * box item list is used for auto-mapping and which picture and message are shown.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using AldaVio.Properties;

namespace AldaVio.ImportTools
{
    public partial class frmImportTool : XtraForm
    {
        private void frmImportTool_FormClosing(object sender, CancelEventArgs e)
        {
            Dispose();
        }

        private void frmImportTool_FormClosed(object sender, CancelEventArgs e)
        {
            Dispose();
        }

        /// <summary>
        /// Auto-maps each row: if column 0's value is in the item list of the checked import type,
        /// it is copied into column 1; otherwise column 1 gets a string from the string table. The
        /// type checks run in the order checkEdit2, checkEdit3, then checkEdit1.
        /// </summary>
        private void frmImportTool_Load(object sender, EventArgs e)
        {
            ComboBoxItemCollection rItemcb;

            if (!StringProtection.StringTable.IsIntact(1704))
                return;

            rItemcb = null;
            if (checkEdit2.Checked)
            {
                rItemcb = repositoryItemComboBox1.Items;
            }
            else if (checkEdit3.Checked)
            {
                rItemcb = repositoryItemComboBox2.Items;
            }
            else if (checkEdit1.Checked)
            {
                rItemcb = repositoryItemComboBox3.Items;
            }

            // The grid is unbound while rows are changed and rebound afterwards, so it shows the
            // updated table.
            gridMapping.DataSource = null;

            foreach (DataRow dr in mappingTable.Rows)
            {
                if (rItemcb.Contains(dr[0].ToString()))
                {
                    dr[1] = dr[0];
                }
                else
                {
                    dr[1] = StringProtection.StringTable.Get(414644);
                }
            }

            gridMapping.DataSource = mappingTable;
        }

        private void cbEquipPath_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ShouldWarnOnPathChange())
                MessageBox.Show(StringProtection.StringTable.Get(414664));
        }

        private void btnInsert_Click(object sender, EventArgs e)
        {
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Resets every mapping by setting column 1 to an empty string, unbinding and rebinding the
        /// grid the same way Load does.
        /// </summary>
        private void btnClearMappings_Click(object sender, EventArgs e)
        {
            gridMapping.DataSource = null;
            foreach (DataRow dr in mappingTable.Rows)
            {
                dr[1] = string.Empty;
            }
            gridMapping.DataSource = mappingTable;
        }

        private void tsbSettings_Click(object sender, EventArgs e)
        {
            // The settings button is disabled before the settings are opened.
            btnSettings.Enabled = false;
            OpenImportSettings();
        }

        private void tmrStartup_Tick(object sender, EventArgs e)
        {
            // The timer is switched off first, so the selected import runs only once and not on
            // every tick.
            timer1.Enabled = false;
            RunSelectedImport();
        }

        #region Grid Events

        private void gvEquips_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // Indicator cells show a string-table prefix followed by the raw row handle, so handle
            // 0 appears as that prefix plus "0".
            if (e.Info.IsRowIndicator)
                e.Info.DisplayText = StringProtection.StringTable.Get(414672) + e.RowHandle.ToString();
        }

        private void btnFillDown_Click(object sender, EventArgs e)
        {
            CopyFirstSelectedRowToSelectedCells(gridView3);
        }

        /// <summary>
        /// Takes the first entry from GetSelectedRows as the source row. Each selected cell outside
        /// that row whose column is not read-only gets the source row's value from the same column.
        /// For example, with rows 2, 5 and 7 selected, the cells in rows 5 and 7 take row 2's
        /// values. If nothing is selected, it does nothing.
        /// </summary>
        private void CopyFirstSelectedRowToSelectedCells(GridView view)
        {
            int[] selectedRows = view.GetSelectedRows();
            if (selectedRows == null || selectedRows.Length == 0)
                return;

            int sourceRow = selectedRows[0];
            GridCell[] cells = view.GetSelectedCells();
            for (int i = 0; i < cells.Length; i++)
            {
                GridCell cell = cells[i];
                if (cell.Column.ReadOnly || sourceRow == cell.RowHandle)
                    continue;
                view.SetRowCellValue(cell.RowHandle, cell.Column, view.GetRowCellValue(sourceRow, cell.Column));
            }
            view.RefreshData();
        }

        #endregion

        private void chkImportType_CheckedChanged(object sender, EventArgs e)
        {
            // The checks run in the order checkEdit1, checkEdit2, checkEdit3; only the third also
            // shows a message.
            if (checkEdit1.Checked)
            {
                pictureBox1.Image = Resources.import3;
            }
            else if (checkEdit2.Checked)
            {
                pictureBox1.Image = Resources.import4;
            }
            else if (checkEdit3.Checked)
            {
                pictureBox1.Image = Resources.import1;
                MessageBox.Show(StringProtection.StringTable.Get(414684));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
