/*
 * Reorders rows in the form's detail grid and builds mask strings from format detail records. The
 * move up and move down buttons both go through GridViewPos, which rewrites the "pos" column and
 * re-sorts the view by it. RefreshPreview reads the master record picked in lookUpFormatFile,
 * choosing the cable number or system name tables by formatMode. It walks that record's details by
 * Order, stores the resulting simple and complex masks on the master, and shows them in the
 * preview controls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using AldaVio.Enums;
using AldaVio.ProjectFile.DAL;
using AldaVio.Translation;

namespace AldaVio
{
    public partial class frmFormatCableNumbers : XtraForm
    {
        #region Private methods

        /// <summary>
        /// Moves every selected row one step up or down by writing "pos" values, then sorts by
        /// "pos" and reselects the moved rows. If the first row (moving up) or the last row (moving
        /// down) is selected, it returns before touching any data.
        /// </summary>
        private void GridViewPos(GridView gridView, bool moveUp)
        {
            // Row handles selected before the move, used afterwards to reselect each row at its
            // new index.
            List<int> list = new List<int>();
            if (moveUp)
            {
                // This first pass only checks and collects, so a blocked move returns before any
                // "pos" cell is written.
                for (int i = 0; i <= gridView.RowCount - 1; i++)
                {
                    if (i == 0 && gridView.IsRowSelected(i))
                    {
                        return;
                    }
                    if (gridView.IsRowSelected(i))
                    {
                        list.Add(i);
                    }
                }

                for (int i = gridView.RowCount - 1; i >= 0; i--)
                {
                    if (i == 0 && gridView.IsRowSelected(i))
                    {
                        return;
                    }
                    if (gridView.IsRowSelected(i))
                    {
                        // New "pos" values come from row indices, not from the stored values.
                        // Example: with rows 0–3 and row 2 selected, row 2 gets pos 1 and row 1
                        // gets pos 2, so after sorting the moved row sits at index 1.
                        gridView.SetRowCellValue(i, "pos", i - 1);
                        gridView.SetRowCellValue(i - 1, "pos", i);
                    }
                }

                // Sorting only by "pos" puts the rewritten values in effect as the visible order.
                // EndSort sits in finally so the view leaves its batch sort state even if setting
                // the order throws.
                gridView.SortInfo.Clear();
                gridView.BeginSort();
                try
                {
                    gridView.Columns["pos"].SortOrder = ColumnSortOrder.Ascending;
                }
                finally
                {
                    gridView.EndSort();
                }
                gridView.ClearSelection();
                foreach (int row in list)
                {
                    // Each collected handle minus one is where that row lands after the sort.
                    gridView.SelectRow(row - 1);
                }
            }
            else
            {
                for (int i = 0; i <= gridView.RowCount - 1; i++)
                {
                    if (i == gridView.RowCount - 1 && gridView.IsRowSelected(i))
                    {
                        return;
                    }
                    if (gridView.IsRowSelected(i))
                    {
                        list.Add(i);
                    }
                }

                for (int i = 0; i <= gridView.RowCount - 1; i++)
                {
                    if (i == gridView.RowCount - 1 && gridView.IsRowSelected(i))
                    {
                        return;
                    }
                    if (gridView.IsRowSelected(i))
                    {
                        // Mirror of the upward case: the selected row takes index i+1 and the row
                        // below takes i.
                        gridView.SetRowCellValue(i, "pos", i + 1);
                        gridView.SetRowCellValue(i + 1, "pos", i);
                    }
                }

                gridView.SortInfo.Clear();
                gridView.BeginSort();
                try
                {
                    gridView.Columns["pos"].SortOrder = ColumnSortOrder.Ascending;
                }
                finally
                {
                    gridView.EndSort();
                }
                gridView.ClearSelection();
                foreach (int row in list)
                {
                    // Reselects each moved row at its old index plus one.
                    gridView.SelectRow(row + 1);
                }
            }
        }

        /// <summary>
        /// Rebuilds both masks from the detail rows in "Order" order and writes them onto the
        /// selected format record as well as the preview labels.
        /// </summary>
        private void RefreshPreview()
        {
            StringBuilder complexMask = new StringBuilder();
            StringBuilder simpleMask = new StringBuilder();

            if (this.formatMode == FormatModes.Cables)
            {
                // The lookup must hold a Guid here. Unboxing a null EditValue throws before the
                // lookup check is reached.
                CableNoFormatMaster cableNoMaskMaster = (CableNoFormatMaster) this.workspace.DataAccess.CableNoFormatMasterCollection.FindByPrimaryKey((Guid) this.lookUpFormatFile.EditValue);
                if (cableNoMaskMaster == null)
                {
                    throw new ArgumentException("Invalid cable number format.");
                }

                // Sorting by Order makes the masks follow the user's chosen sequence rather than
                // storage order.
                cableNoMaskMaster.CableNoFormatDetailCollectionByFKCableFormatMaster.Sort = "Order";
                foreach (CableNoFormatDetail cableNoFormatDetail in cableNoMaskMaster.CableNoFormatDetailCollectionByFKCableFormatMaster)
                {
                    // The match ignores case because of ToLower. A separator adds its literal
                    // Format to both masks. Any other field is wrapped in the complex mask, so
                    // field A with format "00", then separator "-", gives complex "[A:00]-" and
                    // simple "00-".
                    if (cableNoFormatDetail.Field.ToLower() == "separator")
                    {
                        complexMask.Append(cableNoFormatDetail.Format);
                        simpleMask.Append(cableNoFormatDetail.Format);
                    }
                    else
                    {
                        complexMask.Append("[");
                        complexMask.Append(cableNoFormatDetail.Field);
                        complexMask.Append(":");
                        complexMask.Append(cableNoFormatDetail.Format);
                        complexMask.Append("]");
                        simpleMask.Append(cableNoFormatDetail.Format);
                    }
                }

                // Writing the masks onto the master record changes the data itself, not just the
                // preview.
                cableNoMaskMaster.FormatMaskSimple = simpleMask.ToString();
                cableNoMaskMaster.FormatMaskComplex = complexMask.ToString();
            }
            else
            {
                SysNameFormatMaster systemNameFormatMaster = (SysNameFormatMaster) this.workspace.DataAccess.ProjectSysNameFormatMasterCollection.FindByPrimaryKey((Guid) this.lookUpFormatFile.EditValue);
                if (systemNameFormatMaster == null)
                {
                    throw new ArgumentException("Invalid system name format.");
                }

                systemNameFormatMaster.SysNameFormatDetailCollectionByFKSysNameFormatDetail.Sort = "Order";
                foreach (SysNameFormatDetail sysNameFormatDetail in systemNameFormatMaster.SysNameFormatDetailCollectionByFKSysNameFormatDetail)
                {
                    // In system name mode the rule is reversed: only "increment" is bracketed and
                    // every other detail is literal text.
                    if (sysNameFormatDetail.Field.ToLower() == "increment")
                    {
                        complexMask.Append("[");
                        complexMask.Append(sysNameFormatDetail.Field);
                        complexMask.Append(":");
                        complexMask.Append(sysNameFormatDetail.Format);
                        complexMask.Append("]");
                        simpleMask.Append(sysNameFormatDetail.Format);
                    }
                    else
                    {
                        complexMask.Append(sysNameFormatDetail.Format);
                        simpleMask.Append(sysNameFormatDetail.Format);
                    }
                }

                systemNameFormatMaster.FormatMaskSimple = simpleMask.ToString();
                systemNameFormatMaster.FormatMaskComplex = complexMask.ToString();
            }

            this.lblSimpleFormat.Text = AldaVio.Translation.xlate.TR(Strings.msg_cable_no_format_prev) + simpleMask.ToString();
            // The translated text is used as a format string with the complex mask in its first
            // placeholder.
            this.txtComplexFormat.Text = string.Format(AldaVio.Translation.xlate.TR(Strings.msg_cable_no_length), complexMask.ToString());
        }

        #endregion


        #region UI event handlers

        private void cmdMoveUp_Click(object sender, EventArgs e)
        {
            GridViewPos(this.gridView, true);
        }

        private void cmdMoveDown_Click(object sender, EventArgs e)
        {
            GridViewPos(this.gridView, false);
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // Closes the form with DialogResult.Cancel. RefreshPreview has already written the
            // masks to the master records, and this handler saves nothing further.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion
    }
}
