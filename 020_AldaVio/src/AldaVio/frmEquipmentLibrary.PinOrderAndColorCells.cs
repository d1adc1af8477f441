/*
 * Lets users reorder grid rows and paints property-grid cells for the equipment library form.
 * Selected rows move up or down by swapping order values between neighbouring rows and re-sorting
 * ascending on a column. Input and output pin rows are renumbered to their visible positions
 * unless _isRenumbering is set. The OK button checks a permission and an active drawing before
 * updating the preview, and closing always saves the grid state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using System.Runtime.CompilerServices;

using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Geometry;

using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using DevExpress.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils.Drawing;
using DevExpress.Utils;

using AldaVio.ProjectFile.DAL;
using AldaVio.Interfaces;

using QWhale.Common;
namespace AldaVio
{
public partial class frmEquipmentLibrary : DevExpress.XtraEditors.XtraForm,
    AldaVio.Interfaces.IGlobalDrawingSettingsChanged
{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void MoveSelectedRows(GridView view, SpinEventArgs e) {
            // The preview checkbox stays cleared while rows move and is restored on every exit,
            // including the early returns at the grid's top or bottom edge.
            bool wasChecked = chkShowPreview.Checked;
            chkShowPreview.Checked = false;
            if (e.IsSpinUp)
            {
                for (int row = 0; row <= view.RowCount - 1; row++)
                {
                    if (view.IsRowSelected(row))
                    {
                        // Rows are scanned from the top, so a selected first row is found before
                        // any swap and cancels the whole move.
                        if (row == 0)
                        {
                            chkShowPreview.Checked = wasChecked;
                            return;
                        }
                        // Example: for selected row 3, the value 2 is written into row 3 and the
                        // value 3 into row 2, so the ascending sort puts them in swapped order.
                        view.SetRowCellValue(row, StringProtection.StringTable.Get(580002), row - 1);
                        view.SetRowCellValue(row - 1, StringProtection.StringTable.Get(580016), row);
                    }
                    try
                    {
                        // Clearing the existing sort info first makes this column the only sort
                        // key, so the grid orders rows purely by the values just written.
                        view.SortInfo.Clear();
                        view.BeginSort();
                        view.Columns[StringProtection.StringTable.Get(580030)].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                    }
                    finally
                    {
                        view.EndSort();
                    }
                }
            }
            else
            {
                // Moving down scans from the bottom, so a selected last row stops the move before
                // any swap, and lower rows move before the rows above them.
                for (int row = view.RowCount - 1; row >= 0; row--)
                {
                    if (!view.IsRowSelected(row))
                    {
                        continue;
                    }
                    if (row == view.RowCount - 1)
                    {
                        chkShowPreview.Checked = wasChecked;
                        return;
                    }
                    view.SetRowCellValue(row + 1, StringProtection.StringTable.Get(580044), row);
                    view.SetRowCellValue(row, StringProtection.StringTable.Get(580058), row + 1);
                    try
                    {
                        view.SortInfo.Clear();
                        view.BeginSort();
                        view.Columns[StringProtection.StringTable.Get(580072)].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                    }
                    finally
                    {
                        view.EndSort();
                    }
                }
            }
            chkShowPreview.Checked = wasChecked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RenumberOutputPins(object sender, EventArgs e) 
		{
			// Returns without writing anything while _isRenumbering is set.
			if (_isRenumbering)
            {
                return;
            }

			// Each row gets its zero-based position, so three rows become 0, 1 and 2.
			for (int row = 0; row <= gridViewPinsOutput.RowCount - 1; row++)
			{
                gridViewPinsOutput.SetRowCellValue(row, StringProtection.StringTable.Get(580086), row);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RenumberInputPins(object sender, EventArgs e) 
		{
			if (_isRenumbering)
            {
                return;
            }

			for (int row = 0; row <= gridViewPinsInput.RowCount - 1; row++)
			{
                gridViewPinsInput.SetRowCellValue(row, StringProtection.StringTable.Get(580100), row);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnOK_Click(object sender, EventArgs e) 
		{
			// Without the permission, the user sees a message and nothing else happens.
			if (!HasPermission(GetPermsCollection(GetDataAccess(_application)), _application, StringProtection.StringTable.Get(580114)))
            {
                XtraMessageBox.Show(StringProtection.StringTable.Get(580134));
                return;
            }
			if ( !Commands.IsActiveDrawing(_application, true))
            {
                return;
            }
			// The setting is read as text, defaulting to "False". If the text does not parse,
			// visible stays false and the form hides.
			string visibility = SettingsUtilities.GetProjectSetting(SettingsPaths.User, "LocalDimensionLabelVisibility", false.ToString());
			bool visible = false;
			bool.TryParse(visibility, out visible);
			if ( !visible)
            {
                base.Hide();
            }
			// In any non-standard edit mode, the preview is built from SysInfoToEdit and its
			// result is kept in FinishedEditedInsert.
			if ( EditMode != EquipmentLibraryEditModes.Standard)
            {
			    FinishedEditedInsert = UpdatePreview(
			        _application.ActiveDrawing, SysInfoToEdit);
                return;
			}
            UpdatePreview(_application.ActiveDrawing);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void frmEquipmentLibrary_FormClosing(object sender, FormClosingEventArgs e) {
			// The grid state is saved on both paths. Only a dirty form in standard mode also has
			// isDirty reset.
			if ( isDirty && EditMode == EquipmentLibraryEditModes.Standard)
            {
                SaveGridState(null, null);
                isDirty = false;
                return;
            }
			SaveGridState(null, null);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DrawColorSwatchCell(object sender, CustomDrawRowValueCellEventArgs e) 
		{
			if ( e.Row.Name.Equals("plGeneral_Symbols"))
            {
                return;
            }
			// The swatch is a square inset 3 pixels top and bottom. For a 20-pixel row, it is 14
			// by 14 pixels, starting 10 pixels from the cell's left edge.
			Rectangle swatch = new Rectangle(e.Bounds.Left + 10, e.Bounds.Top + 3, e.Bounds.Height - 6, e.Bounds.Height - 6);
			vdColor color = new vdColor();
			color.Palette = new vdPalette();
			if (!IsNullOrEmpty(GetCellValue(e).ToString()))
			{
				SetColorFromString(color, e.CellValue.ToString());
			}
			else
			{
				// An empty cell value falls back to color index 6.
				color.ColorIndex = 6;
			}
			System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(color.SystemColor);
			e.Graphics.FillRectangle(brush, swatch);
			e.Graphics.DrawRectangle(e.Appearance.GetForePen(e.Cache), swatch);
			// The text width is limited to the cell width less the swatch width and 17 pixels, and
			// the text starts 5 pixels right of the swatch.
			SizeF textSize = e.Cache.CalcTextSize(e.CellValue.ToString(), e.Appearance.Font, e.Appearance.GetStringFormat(), e.Bounds.Width - (swatch.Width + 17));
			e.Appearance.DrawString(e.Cache, GetCellValue(e).ToString(), new Rectangle(swatch.Left + swatch.Width + 5, e.Bounds.Y, (int)textSize.Width, e.Bounds.Height));
			// Setting Handled stops the grid from painting its default cell content over the
			// swatch and text.
			e.Handled = true;
		}
	}
}
