/*
 * Hides chosen rows of one grid view and draws a small color square before the text of one column
 * in another grid view. OnCustomRowFilter reads a condition string from the row and hides the row
 * when that string is a key of a static lookup built on first use. OnCustomDrawCell works out a
 * vdColor from the cell value, depending on what other columns of the same row hold, and passes it
 * to DrawColorSwatch. DrawColorSwatch paints the square and the cell text and marks the cell
 * handled. Each handler first checks StringProtection.StringTable.IsIntact and returns early when
 * that check fails.
 */
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using VectorDraw.Professional.vdObjects;

namespace AldaVio.SettingsForm
{
    public partial class ucAdvSettings : XtraUserControl, ISettingsControlPanel
    {
        // filtering
        private static Dictionary<string, int> conditions;

        private void OnCustomRowFilter(object b, RowFilterEventArgs c)
        {
            // An early return leaves Handled false, so the grid applies its normal filter to this
            // row.
            if (!StringProtection.StringTable.IsIntact(380))
                return;

            string condition = null;
            if (gridView5.GetRowCellValue(c.ListSourceRow, StringProtection.StringTable.Get(76318)) != null)
                condition = gridView5.GetRowCellValue(c.ListSourceRow, StringProtection.StringTable.Get(76336)).ToString();
            // Rows with no condition value keep the default filter result.
            if (string.IsNullOrEmpty(condition))
                return;

            if (conditions == null)
            {
                conditions = new Dictionary<string, int>(39)
                {
                    {StringProtection.StringTable.Get(76354), 0},
                    {StringProtection.StringTable.Get(76396), 1},
                    {StringProtection.StringTable.Get(76424), 2},
                    {StringProtection.StringTable.Get(76456), 3},
                    {StringProtection.StringTable.Get(76508), 4},
                    {StringProtection.StringTable.Get(76564), 5},
                    {StringProtection.StringTable.Get(76622), 6},
                    {StringProtection.StringTable.Get(76676), 7},
                    {StringProtection.StringTable.Get(76730), 8},
                    {StringProtection.StringTable.Get(76780), 9},
                    {StringProtection.StringTable.Get(76810), 10},
                    {StringProtection.StringTable.Get(76860), 11},
                    {StringProtection.StringTable.Get(76894), 12},
                    {StringProtection.StringTable.Get(76936), 13},
                    {StringProtection.StringTable.Get(76978), 14},
                    {StringProtection.StringTable.Get(77006), 15},
                    {StringProtection.StringTable.Get(77026), 16},
                    {StringProtection.StringTable.Get(77048), 17},
                    {StringProtection.StringTable.Get(77074), 18},
                    {StringProtection.StringTable.Get(77100), 19},
                    {StringProtection.StringTable.Get(77144), 20},
                    {StringProtection.StringTable.Get(77156), 21},
                    {StringProtection.StringTable.Get(77168), 22},
                    {StringProtection.StringTable.Get(77180), 23},
                    {StringProtection.StringTable.Get(77192), 24},
                    {StringProtection.StringTable.Get(77204), 25},
                    {StringProtection.StringTable.Get(77216), 26},
                    {StringProtection.StringTable.Get(77228), 27},
                    {StringProtection.StringTable.Get(77270), 28},
                    {StringProtection.StringTable.Get(77324), 29},
                    {StringProtection.StringTable.Get(77348), 30},
                    {StringProtection.StringTable.Get(77364), 31},
                    {StringProtection.StringTable.Get(77406), 32},
                    {StringProtection.StringTable.Get(77460), 33},
                    {StringProtection.StringTable.Get(77520), 34},
                    {StringProtection.StringTable.Get(77558), 35},
                    {StringProtection.StringTable.Get(77626), 36},
                    {StringProtection.StringTable.Get(77682), 37},
                    {StringProtection.StringTable.Get(77714), 38}
                };
            }

            int character;
            // Only membership decides the result here; a condition string that is not a key leaves
            // the row to the default filter.
            if (!conditions.TryGetValue(condition, out character))
                return;

            // Setting Handled as well as Visible makes the grid use this result instead of its
            // own.
            c.Visible = false;
            c.Handled = true;
        }

        private void OnCustomDrawCell(object b, RowCellCustomDrawEventArgs c)
        {
            if (!StringProtection.StringTable.IsIntact(384))
                return;

            // In the focused row of the focused view, cells outside the focused column are left to
            // default drawing.
            if (c.RowHandle == gridView3.FocusedRowHandle &&
                c.Column != gridView3.FocusedColumn &&
                gridView3 == gridControl3.FocusedView)
                return;

            // Only one column gets a swatch; every other column draws normally.
            if (c.Column.FieldName != StringProtection.StringTable.Get(77750))
                return;

            // This is a square of side Height minus 6, set 10 pixels in from the left and 3 pixels
            // down. For example, a cell 20 pixels high gets a 14 by 14 square.
            Rectangle colorRange = new Rectangle(c.Bounds.Left + 10, c.Bounds.Top + 3,
                                                 c.Bounds.Height - 6,
                                                 c.Bounds.Height - 6);
            vdColor color = new vdColor();
            color.Palette = new vdPalette();

            // The row's type column decides how the cell value is read as a color. Both this block
            // and the next can run for the same row, and the later one draws over the earlier.
            if (gridView3.GetRowCellValue(c.RowHandle, StringProtection.StringTable.Get(77764)).ToString().ToUpper() == StringProtection.StringTable.Get(77776))
            {
                if (vbReplacementFunctions.IsNumeric(c.CellValue.ToString()))
                {
                    int nt;
                    if (int.TryParse(c.CellValue.ToString(), out nt))
                    {
                        // Whole numbers from 0 to 255 are treated as a palette index, so 7 sets
                        // ColorIndex 7. Any other whole number, such as 16711680, is read through
                        // FromInt32, and here it comes from the display text.
                        if (nt > 255 || nt < 0)
                            color.FromInt32(int.Parse(c.DisplayText.ToString()));
                        else
                            color.ColorIndex = short.Parse(c.CellValue.ToString());
                    }
                    else
                    {
                        // Numeric text that does not fit an int, such as a decimal, is read as a
                        // color string.
                        color.FromString(c.DisplayText);
                    }
                }
                else
                {
                    color.FromString(c.DisplayText);
                }
                colorRange = DrawColorSwatch(c, colorRange, color);
            }

            if (gridView3.GetRowCellValue(c.RowHandle, StringProtection.StringTable.Get(77812)).ToString().ToUpper() == StringProtection.StringTable.Get(77824) ||
                gridView3.GetRowCellValue(c.RowHandle, StringProtection.StringTable.Get(77848)).ToString().ToUpper() == StringProtection.StringTable.Get(77860) ||
                gridView3.GetRowCellValue(c.RowHandle, StringProtection.StringTable.Get(77886)).ToString().ToUpper() == StringProtection.StringTable.Get(77898))
            {
                if (vbReplacementFunctions.IsNumeric(c.CellValue.ToString()))
                {
                    int nt;
                    if (int.TryParse(c.CellValue.ToString(), out nt))
                    {
                        // This is the same index rule as above, but the out-of-range value is
                        // taken from CellValue rather than DisplayText.
                        if (nt <= 255 && nt >= 0)
                            color.ColorIndex = short.Parse(c.CellValue.ToString());
                        else
                            color.FromInt32(int.Parse(c.CellValue.ToString()));
                    }
                    else
                    {
                        // The cast assumes CellValue holds a string in these cases.
                        color.FromString((string)c.CellValue);
                    }
                }
                else
                {
                    color.FromString((string)c.CellValue);
                }
                colorRange = DrawColorSwatch(c, colorRange, color);
            }
        }

        /// <summary>
        /// Returns the swatch rectangle unchanged. Setting Handled stops the grid from drawing its
        /// own content over the swatch.
        /// </summary>
        private static Rectangle DrawColorSwatch(
            RowCellCustomDrawEventArgs b, Rectangle c, vdColor e)
        {
            SizeF textwidth = new SizeF();
            // The fill, the border and the text measurement run only when IsIntact(388) returns
            // false. In the other case textwidth stays zero, so the text rectangle below has zero
            // width.
            if (!StringProtection.StringTable.IsIntact(388))
            {
                SolidBrush f = new SolidBrush(e.SystemColor);
                b.Graphics.FillRectangle(f, c);
                b.Graphics.DrawRectangle(b.Appearance.GetBorderPen(b.Cache), c);
                // The width available for the text is the cell width less the swatch and 17 pixels
                // of margin.
                textwidth = b.Cache.CalcTextSize(b.DisplayText, b.Appearance.Font,
                                    b.Appearance.GetStringFormat(), b.Bounds.Width - (c.Width + 17));
            }

            // The text starts 5 pixels to the right of the swatch and uses the full cell height.
            b.Appearance.DrawString(b.Cache, b.DisplayText,
                new Rectangle(c.Left + c.Width + 5, b.Bounds.Y,
                    (int)textwidth.Width, b.Bounds.Height));
            b.Handled = true;
            return c;
        }
    }
}
