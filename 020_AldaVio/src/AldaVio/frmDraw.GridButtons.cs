/*
 * Handles the form's view and grid menu commands. Each grid check item copies its checked state
 * into a drawing document flag (grid display, snap or polar tracking) and then redraws.
 * UpdateButtonStates goes the other way, setting the menu check marks from those same flags. The
 * document flags are the only state the two directions share, so calling UpdateButtonStates after
 * the flags change elsewhere keeps the menu in step.
 */
#pragma warning disable 1591
#pragma warning disable 1570
#pragma warning disable 1587
#pragma warning disable 649

using System.Windows.Forms;
using System.Runtime.CompilerServices;

using VectorDraw.Actions;
using VectorDraw.Generics;
using VectorDraw.Geometry;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Render;
using VectorDraw.Serialize;
using VectorDraw.Professional.vdPrimaries;

using DevExpress.XtraEditors;
using DevExpress.XtraBars;

using AldaVio.Interfaces;

using CSScriptLibrary;
using DevExpress.XtraVerticalGrid;

namespace AldaVio
{
    public partial class frmDraw : System.Windows.Forms.Form, IGlobalDrawingSettingsChanged,
        IFDrawingFormHandler, IIsDirtySaveAndClose
    {
        #region -- События --

        #region -- View -- +

        private void viewCrystal_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens the model tree panel through the application's docking panel control, passing
            // the form type rather than an instance.
            application.DockingPanelControl.Open(typeof(frmModelTree));
        }

        #endregion

        #region -- Grid -- +

        private void gridShow_ItemClick(object sender, ItemClickEventArgs e)
        {
            // This is a direct cast, so an item that is not a BarCheckItem throws
            // InvalidCastException here; the null check below covers only a null item.
            BarCheckItem item = (BarCheckItem)e.Item;
            if (item != null)
            {
                drawingDocument.GridMode = item.Checked;
                // Redraws so that turning the grid on or off shows at once.
                drawingDocument.Redraw(true);
            }
        }

        private void gridAdaptive_ItemClick(object sender, ItemClickEventArgs e)
        {
            BarCheckItem item = (BarCheckItem)e.Item;
            if (item != null)
            {
                // Sets the same GridMode flag as the show-grid item, so either item turns the grid
                // on or off.
                drawingDocument.GridMode = item.Checked;
                drawingDocument.Redraw(true);
            }
        }

        private void gridSnap_ItemClick(object sender, ItemClickEventArgs e)
        {
            BarCheckItem item = (BarCheckItem)e.Item;
            if (item != null)
            {
                drawingDocument.SnapMode = item.Checked;
                drawingDocument.Redraw(true);
            }
        }

        private void gridPolar_ItemClick(object sender, ItemClickEventArgs e)
        {
            BarCheckItem item = (BarCheckItem)e.Item;
            if (item != null)
            {
                drawingDocument.PolarTrack = item.Checked;
                drawingDocument.Redraw(true);
            }
        }

        #endregion

        #region -- Shortcut initialization --

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateButtonStates()
        {
            // Grid settings
            mnuGridShow.Checked = drawingDocument.GridMode;

            // Snap
            mnuGridSnap.Checked = drawingDocument.SnapMode;

            // Polar track
            mnuGridPolar.Checked = drawingDocument.PolarTrack;

            // Also takes its check mark from GridMode, so it always shows the same state as
            // mnuGridShow.
            mnuGridAdaptive.Checked = drawingDocument.GridMode;
        }

        #endregion

        #endregion
    }
}
