using System.Drawing;
using DevExpress.XtraGrid.Views.Grid;

namespace AldaVio.Helpers
{
    /// <summary>
    /// Paints grid column headers with their captions turned upright (the equipment library's
    /// grids have tall header panels).
    /// </summary>
    internal static class GridHeaderPainter
    {
        // The header panel is 85 pixels high: captions are drawn bottom-up.
        internal static void DrawColumnHeader(ColumnHeaderCustomDrawEventArgs e)
        {
            if (e.Column == null)
                return;
            e.Graphics.FillRectangle(SystemBrushes.Control, e.Bounds);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, e.Bounds);
            e.Graphics.TranslateTransform(e.Bounds.Left, e.Bounds.Bottom);
            e.Graphics.RotateTransform(-90);
            e.Graphics.DrawString(e.Column.GetTextCaption(), SystemFonts.DefaultFont, SystemBrushes.ControlText, 2, 2);
            e.Graphics.ResetTransform();
            e.Handled = true;
        }
    }
}
