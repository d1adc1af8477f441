/*
 * Helpers for DevExpress grid views. One draws a column header with its caption turned vertical.
 * The other copies values from the first selected row into the other selected cells of the same
 * columns.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

namespace Login {
    internal class ControlExtension {
        /// <summary>
        /// Fix gridview header text on vertical mode.
        /// </summary>
        /// <param name="e"></param>
        public static void DrawVerticalColumnHeader(DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs
            e) {
            if (StringProtection.StringTable.IsIntact(3108)) {
                return;
            }
            System.Drawing.Rectangle captionRect;
            captionRect = e.Info.CaptionRect;
            // The caption is cleared before the default painter runs, so background and borders
            // are drawn without horizontal text, and the vertical caption is then drawn over them.
            e.Info.Caption = "";
            e.Painter.DrawObject(e.Info);
            // A header with no column gets only the background.
            if (e.Column == null) {
                return;
            }

            System.Drawing.Drawing2D.GraphicsState state;
            state = e.Graphics.Save();
            System.Drawing.StringFormat format;
            format = new StringFormat();
            format.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
            // Vertical direction turns the text sideways. The ellipsis trimming cuts a caption
            // that doesn't fit the header rectangle.
            format.FormatFlags |= System.Drawing.StringFormatFlags.DirectionVertical;
            e.Graphics.DrawString(e.Column.Caption,
                e.Appearance.Font, e.Appearance.GetForeBrush(e.Cache),
                (System.Drawing.RectangleF)captionRect, (StringFormat)format);

            e.Graphics.Restore(state);
        }

        /// <summary>
        /// Copy the values of the first selected row into the other selected cells.
        /// </summary>
        /// <param name="view"></param>
        public static void CopyFirstSelectedRow(GridView view) {
            int sourceRow = 0;
            int[] selectedRows = view.GetSelectedRows();
            if (selectedRows == null || selectedRows.Length == 0) {
                return;
            }

            // The source is whichever row the view lists first among its selected rows.
            sourceRow = selectedRows[0];
            DevExpress.XtraGrid.Views.Base.GridCell[] cells = (DevExpress.XtraGrid.Views.Base.GridCell[])view.GetSelectedCells();
            for (int x = 0; x < cells.Length; x++) {
                // Cells in the source row are skipped. For example, with rows 2 and 5 selected,
                // the cell (5, Name) takes the value of (2, Name).
                if (sourceRow == cells[x].RowHandle) continue;
                view.SetRowCellValue(cells[x].RowHandle, cells[x].Column, (object)view.GetRowCellValue(sourceRow, cells[x].Column));
            }

            // The view is refreshed so the grid shows the copied values.
            view.RefreshData();
        }
    }
}
