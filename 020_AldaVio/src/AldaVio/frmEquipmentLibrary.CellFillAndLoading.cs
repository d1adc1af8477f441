/*
 * Holds the equipment library form's grid editing helpers, its startup load and its preview
 * toggle. The clear, fill-down and fill-series helpers act on whatever cells are selected in a
 * given grid view and call RefreshData once at the end. When the form is shown, a background
 * worker counts the equipment records off the UI thread. It then marshals the result through
 * Invoke to UpdateEquipmentCountFlag, which sets the community and local library controls and
 * writes a status message through DisplayMessage.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SqlClient;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using AldaVio.GlobalDataAccess;
using AldaVio.Interfaces;
using AldaVio.Translation;

namespace AldaVio
{
    public partial class frmEquipmentLibrary : DevExpress.XtraEditors.XtraForm, IGlobalDrawingSettingsChanged
    {
        #region Grid Events

        private void btnBestFit_Click(object sender, EventArgs e)
        {
            // Both pin grids are resized together so the input and output views stay in step.
            gridViewPinsInput.BestFitColumns();
            gridViewPinsOutput.BestFitColumns();
        }
        #endregion Grid Events


		#region Copy and Paste Functions

        private void ClearSelectedCells(GridView view)
        {
            GridCell[] cells = view.GetSelectedCells();
            for (int j = 0; j < cells.Length; j++)
            {
                GridCell cell = cells[j];
                // Clears by writing an empty string rather than null.
                view.SetRowCellValue(cell.RowHandle, cell.Column, string.Empty);
            }
            view.RefreshData();
        }

        private void FillDownSelectedCells(GridView view)
        {
            int[] selectedRows = view.GetSelectedRows();
            // At least one row must be selected, since element 0 is read without a check. The
            // first selected row is the source for every column.
            int sourceRowHandle = selectedRows[0];
            GridCell[] cells = view.GetSelectedCells();
            for (int j = 0; j < cells.Length; j++)
            {
                GridCell cell = cells[j];
                // The source row keeps its own value; every other selected cell takes the source
                // row's value from the same column.
                if (cell.RowHandle != sourceRowHandle)
                {
                    view.SetRowCellValue(cell.RowHandle, cell.Column, view.GetRowCellValue(sourceRowHandle, cell.Column));
                }
            }
            view.RefreshData();
        }

        private void FillSeriesSelectedCells(GridView view)
        {
            GridCell[] selectedCells = view.GetSelectedCells();
            // The first selected cell fixes both the source row and the first column. lastColumn
            // becomes the highest AbsoluteIndex in the selection, so every column between them is
            // visited, including any with no selected cells.
            int sourceRowHandle = selectedCells[0].RowHandle;
            int firstColumn = selectedCells[0].Column.AbsoluteIndex;
            int lastColumn = 0;
            GridCell[] cellArray = view.GetSelectedCells();
            for (int k = 0; k < cellArray.Length; k++)
            {
                GridCell cell = cellArray[k];
                if (cell.Column.AbsoluteIndex >= lastColumn)
                {
                    lastColumn = cell.Column.AbsoluteIndex;
                }
            }

            for (int columnIndex = firstColumn; columnIndex <= lastColumn; columnIndex++)
            {
                int digitStart = -1;
                int nextNumber = 1;
                string prefix = null;
                GridColumn column = view.Columns[columnIndex];
                // The display text is used rather than the raw value, so the series follows what
                // the user sees.
                string sourceText = view.GetRowCellDisplayText(sourceRowHandle, column);

                // Find where the trailing number of the source text begins
                for (int index = sourceText.Length - 1; index >= 0 && char.IsDigit(sourceText[index]); index--)
                {
                    digitStart = index;
                }

                // Trailing digits are split off as the starting number. For example, "Pin07" gives
                // prefix "Pin" and 7. If TryParse fails, for example on a run too long for int, it
                // sets nextNumber to 0 and the full text is used with no prefix.
                if (digitStart != -1)
                {
                    if (int.TryParse(sourceText.Substring(digitStart), out nextNumber))
                    {
                        prefix = sourceText.Substring(0, digitStart);
                    }
                    else
                    {
                        prefix = null;
                    }
                }

                GridCell[] columnCells = view.GetSelectedCells();
                for (int m = 0; m < columnCells.Length; m++)
                {
                    GridCell cell = columnCells[m];
                    if (cell.Column != column)
                    {
                        continue;
                    }
                    // Without trailing digits the whole text is kept and numbering starts at 1, so
                    // "Label" becomes "Label01", "Label02". With "Pin07", the cells get "Pin07",
                    // "Pin08" in selection order. A source cell that is also selected is
                    // overwritten with its own value.
                    if (prefix == null)
                    {
                        // PadLeft(2) only pads single digits, so 100 is written as "100".
                        view.SetRowCellValue(cell.RowHandle, cell.Column, sourceText + (nextNumber++).ToString().PadLeft(2, '0'));
                    }
                    else
                    {
                        view.SetRowCellValue(cell.RowHandle, cell.Column, prefix + (nextNumber++).ToString().PadLeft(2, '0'));
                    }
                }
            }
            view.RefreshData();
        }

        #endregion Copy and Paste Functions

        #region Click Events
        private void mnuRefreshEquipmentLibrary_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.RefreshMenuItem();
        }

        private void frmEquipmentLibrary_Shown(object sender, EventArgs e)
        {
            this.OMGMFDLCCOHOKGGIBOOJACIFJOGNHOLFCJMF.Enabled = false;
            // The worker's DoWork handler performs the count query off the UI thread.
            this._bgWorker.RunWorkerAsync();
        }

		#endregion Click Events

		#region Load Equipment

        private void DisplayMessage(string message)
        {
            lblStatus.Text = message;
            // Refresh repaints the label at once, so the text shows before the calling code goes
            // on.
            this.lblStatus.Refresh();
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
            // The query is reset first, so settings left over from an earlier query don't change
            // the count.
            _equipment.QueryReset();

            string message = xlate.TR("Resource(s)");
            // DoWork runs on a worker thread, so the label is reached only through Invoke.
            this.Invoke(new Action<string>(DisplayMessage), new object[] { message });

            try
            {
                // Count all Equipments
                _equipment.Query.es.CountAll = true;
                // With CountAll set, ExecuteScalar returns the row count rather than rows. If the
                // text doesn't parse, rowCount stays 0 and the library is treated as empty.
                object count = _equipment.Query.ExecuteScalar();
                int rowCount = 0;
                if (int.TryParse(count.ToString(), out rowCount))
                {
                    rowCount = int.Parse(count.ToString());
                }

                // The query is reset again after the count, so CountAll is cleared before the
                // Where filter is applied.
                _equipment.QueryReset();
                _equipment.Query.Where(_equipment.Query.EquipmentGUID == 0);

                if (rowCount > 0)
                {
                    this.Invoke(new Action<bool, int>(UpdateEquipmentCountFlag), new object[] { true, rowCount });
                }
                else
                {
                    this.Invoke(new Action<bool, int>(UpdateEquipmentCountFlag), new object[] { false, 0 });
                }
			}
			catch (SqlException)
			{
				// A SQL failure is handled like an empty library, so the form falls back to the
				// local-only state.
				this.Invoke(new Action<bool, int>(UpdateEquipmentCountFlag), new object[] { false, 0 });
			}
		}	

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        private void UpdateEquipmentCountFlag(bool hasEquipment, int rowCount)
        {
            // When the library is available, the button for the library that is already checked is
            // disabled and the other one is enabled. If neither box is checked, both buttons keep
            // their current state.
            if (hasEquipment)
            {
                _communityAvailable = true;
                chkCommunityLibrary.Properties.ReadOnly = false;
                chkCommunityLibrary.Enabled = true;
                layoutControlItemCommunity.ContentVisible = true;

                string message = string.Format(xlate.TR(""), rowCount.ToString());
                this.Invoke(new Action<string>(DisplayMessage), new object[] { message });

                if (chkCommunityLibrary.Checked)
                {
                    btnShowLocal.Enabled = true;
                    btnShowCommunity.Enabled = false;
                }
                else if (chkLocalLibrary.Checked)
                {
                    btnShowLocal.Enabled = false;
                    btnShowCommunity.Enabled = true;
                }
            }
            else
            {
                _communityAvailable = false;
                chkCommunityLibrary.Properties.ReadOnly = true;
                layoutControlItemCommunity.ContentVisible = false;
                // In this case the local library is forced on and both show buttons are disabled,
                // so the user can't switch to the hidden community view.
                chkLocalLibrary.Checked = true;
                chkCommunityLibrary.Enabled = true;
                btnShowLocal.Enabled = false;
                btnShowCommunity.Enabled = false;

                string message = xlate.TR("");
                this.Invoke(new Action<string>(DisplayMessage), new object[] { message });
            }
        }

		#endregion Load Equipment

		#region Preview Routines

        private void chkShowPreview_CheckedChanged(object sender, EventArgs e)
		{
            // Selections in both pin grids are cleared whenever the box changes state. The preview
            // is redrawn from the active document only when it is turned on.
            gridViewPinsInput.ClearSelection();
            gridViewPinsOutput.ClearSelection();
            if (chkShowPreview.Checked)
            {
                UpdatePreview(equipmentLibraryPreviewScrollableControl.ActiveDocument);
            }
        }

        #endregion Preview Routines
	}
}
