/*
 * Resets and fills a cable-drawing panel that shows three VectorDraw preview controls, and lets
 * the user draw a cable into the active drawing window. The reset handler returns the panel's
 * layouts to one visible page, re-runs the symbol search and display refresh, and hides cursors
 * and axes in the previews. InsertDrawing clears the three previews and draws one sample cable
 * from the shared cableInfo into each. The draw-cable handler writes the user's picked points into
 * that same cableInfo before building the real cable, so later previews use those points until
 * InsertDrawing sets them again.
 */
namespace AldaVio
{
    using DevExpress.XtraEditors;
    using System.Drawing;
    using System.Windows.Forms;
    using AldaVio.Interfaces;
    using VectorDraw.Geometry;
    using VectorDraw.Professional.Components;
    using VectorDraw.Professional.Control;
    using VectorDraw.Professional.vdObjects;
    using System;
    using VectorDraw.Professional.vdCollections;
    using DevExpress.Data;
    using VectorDraw.Professional.vdPrimaries;
    using VectorDraw.Professional.Constants;
    using VectorDraw.Professional.vdFigures;
    using VectorDraw.Professional.ActionUtilities;
    using VectorDraw.Render;

    public partial class ucDrawCables : XtraUserControl, IGlobalDrawingSettingsChanged
    {
        #region Functions
        /// <summary>
        /// Returns at once, changing nothing, when the string-table integrity check fails.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            if (!StringProtection.StringTable.IsIntact(892))
            {
                return;
            }

            // All six layout controls are moved to the origin, docked to fill and hidden. Then
            // only layoutControl7 is shown, so the panel always opens on that page.
            layoutControl7.Location = new Point(0, 0);
            layoutControl2.Location = new Point(0, 0);
            layoutControl3.Location = new Point(0, 0);
            layoutControl5.Location = new Point(0, 0);
            layoutControl9.Location = new Point(0, 0);
            layoutControl1.Location = new Point(0, 0);

            layoutControl7.Dock = DockStyle.Fill;
            layoutControl2.Dock = DockStyle.Fill;
            layoutControl3.Dock = DockStyle.Fill;
            layoutControl5.Dock = DockStyle.Fill;
            layoutControl9.Dock = DockStyle.Fill;
            layoutControl1.Dock = DockStyle.Fill;

            layoutControl7.Visible = false;
            layoutControl2.Visible = false;
            layoutControl3.Visible = false;
            layoutControl5.Visible = false;
            layoutControl9.Visible = false;
            layoutControl1.Visible = false;

            btnOneToOne.Enabled = true;
            layoutControl7.Visible = true;

            // Groups in both list views are cleared before the search runs again, so the rebuilt
            // lists do not keep old groups.
            listView1.Groups.Clear();
            listView2.Groups.Clear();

            SearchSymbols(null);
            UpdateDisplay();
            // Calls the wire-type selection handler directly, with null sender and arguments, so
            // the panel updates from the current wire-type selection.
            rdoWireTypes_SelectedIndexChanged(null, null);

            vectorDrawBaseControl1.Refresh();
            vectorDrawBaseControl2.Refresh();
            vectorDrawBaseControl3.Refresh();

            // Cursor and UCS axis are hidden in all three previews after each refresh.
            vectorDrawBaseControl1.ActiveDocument.GlobalRenderProperties.ShowCursor = false;
            vectorDrawBaseControl2.ActiveDocument.GlobalRenderProperties.ShowCursor = false;
            vectorDrawBaseControl3.ActiveDocument.GlobalRenderProperties.ShowCursor = false;

            vectorDrawBaseControl1.ActiveDocument.ShowUCSAxis = false;
            vectorDrawBaseControl2.ActiveDocument.ShowUCSAxis = false;
            vectorDrawBaseControl3.ActiveDocument.ShowUCSAxis = false;
        }

        /// <summary>
        /// Rebuilds the three preview drawings from cableInfo. The isLoading flag makes a nested or
        /// repeated call return while a build is in progress.
        /// </summary>
        private void InsertDrawing()
        {
            if (!StringProtection.StringTable.IsIntact(896))
            {
                return;
            }
            if (isLoading)
                return;
            // The flag is cleared on the early return after a failed first cable and again at the
            // end.
            isLoading = true;

            DrawCableFunctions dcf;
            vdPolyline map_cable, cable3d, map_cable2;

            // Auto grips are turned off, and axis and pick size are set to 10 in each preview.
            vectorDrawBaseControl1.ActiveDocument.EnableAutoGripOn = false;
            vectorDrawBaseControl1.ActiveDocument.GlobalRenderProperties.AxisSize = 10;
            vectorDrawBaseControl1.ActiveDocument.GlobalRenderProperties.PickSize = 10;
            vectorDrawBaseControl2.ActiveDocument.EnableAutoGripOn = false;
            vectorDrawBaseControl2.ActiveDocument.GlobalRenderProperties.AxisSize = 10;
            vectorDrawBaseControl2.ActiveDocument.GlobalRenderProperties.PickSize = 10;
            vectorDrawBaseControl3.ActiveDocument.EnableAutoGripOn = false;
            vectorDrawBaseControl3.ActiveDocument.GlobalRenderProperties.AxisSize = 10;
            vectorDrawBaseControl3.ActiveDocument.GlobalRenderProperties.PickSize = 10;

            // All three preview backgrounds take layoutControl5's back colour, so they blend with
            // the panel.
            vectorDrawBaseControl1.ActiveDocument.Palette.Background = layoutControl5.BackColor;
            vectorDrawBaseControl2.ActiveDocument.Palette.Background = layoutControl5.BackColor;
            vectorDrawBaseControl3.ActiveDocument.Palette.Background = layoutControl5.BackColor;

            // Every entity is removed and each document is redrawn, so one sample cable replaces
            // whatever was there.
            vectorDrawBaseControl1.ActiveDocument.ActiveLayOut.Entities.RemoveAll();
            vectorDrawBaseControl1.ActiveDocument.Redraw(true);
            vectorDrawBaseControl2.ActiveDocument.ActiveLayOut.Entities.RemoveAll();
            vectorDrawBaseControl2.ActiveDocument.Redraw(true);
            vectorDrawBaseControl3.ActiveDocument.ActiveLayOut.Entities.RemoveAll();
            vectorDrawBaseControl3.ActiveDocument.Redraw(true);

            vectorDrawBaseControl1.ActiveDocument.ShowUCSAxis = false;
            vectorDrawBaseControl2.ActiveDocument.ShowUCSAxis = false;
            vectorDrawBaseControl3.ActiveDocument.ShowUCSAxis = false;

            dcf = new DrawCableFunctions(workspace);

            // Fixed sample geometry from (0,0) to (20,10). It is written into the shared
            // cableInfo, so these points replace any points a previous draw left there.
            cableInfo.StartPoint = new gPoint(0, 0);
            cableInfo.EndPoint = new gPoint(20, 10);

            // Each preview gets a cable built by DrawCableEx from the same cableInfo, each with
            // its own name string from the table. The cable is tied to that preview's document and
            // given its defaults before it is added.
            map_cable = (vdPolyline)dcf.DrawCableEx(StringProtection.StringTable.Get(161528), cableInfo, null, null, vectorDrawBaseControl1.ActiveDocument);
            // A null first cable ends the build with the flag cleared and nothing further drawn.
            if (map_cable == null)
            {
                isLoading = false;
                return;
            }
            map_cable.SetUnRegisterDocument(vectorDrawBaseControl1.ActiveDocument);
            map_cable.setDocumentDefaults();
            vectorDrawBaseControl1.ActiveDocument.ActiveLayOut.Entities.AddItem(map_cable);

            cable3d = (vdPolyline)dcf.DrawCableEx(StringProtection.StringTable.Get(161544), cableInfo, null, null, vectorDrawBaseControl2.ActiveDocument);
            cable3d.SetUnRegisterDocument(vectorDrawBaseControl2.ActiveDocument);
            cable3d.setDocumentDefaults();
            vectorDrawBaseControl2.ActiveDocument.ActiveLayOut.Entities.AddItem(cable3d);

            map_cable2 = (vdPolyline)dcf.DrawCableEx(StringProtection.StringTable.Get(161560), cableInfo, null, null, vectorDrawBaseControl3.ActiveDocument);
            map_cable2.SetUnRegisterDocument(vectorDrawBaseControl3.ActiveDocument);
            map_cable2.setDocumentDefaults();
            vectorDrawBaseControl3.ActiveDocument.ActiveLayOut.Entities.AddItem(map_cable2);

            // Each preview runs a zoom command from the string table, so the new cable is framed
            // in its view.
            vectorDrawBaseControl1.ActiveDocument.CommandAction.Zoom(StringProtection.StringTable.Get(161576), null, null);
            vectorDrawBaseControl2.ActiveDocument.CommandAction.Zoom(StringProtection.StringTable.Get(161582), null, null);
            vectorDrawBaseControl3.ActiveDocument.CommandAction.Zoom(StringProtection.StringTable.Get(161588), null, null);

            isLoading = false;
        }
        private void ConditionChangeEvent_ConditionChanged(object sender, string colName, ref bool value)
        {
            // Sets value to true only when the upper-cased column name matches the table string.
            // For any other column, value is left as passed in.
            if (colName.ToUpper() == StringProtection.StringTable.Get(161594)) value = true;
        }
        private void ConditionChangeEvent_ConditionGetValues(ref string strCond)
        {
            // Always supplies the same condition string from the table.
            strCond = StringProtection.StringTable.Get(161606);
        }
        public void simpleButton1_Click(object sender, System.EventArgs e)
        {
            InsertDrawing();
        }

        /// <summary>
        /// Draws a cable in the active drawing: the user picks its start and its end (on the blocks
        /// it joins), the rubber band showing it meanwhile; the cable takes the panel's settings.
        /// </summary>
        private void btnDrawCable_Click(object sender, System.EventArgs e)
        {
            // Does nothing unless the active MDI child is a drawing form.
            frmDraw frm = parentform.ActiveMdiChild as frmDraw;
            if (frm == null) return;
            vdDocument doc = frm.vdScrollableControl1.BaseControl.ActiveDocument;
            DrawCableFunctions dcf = new DrawCableFunctions(workspace);
            gPoint start, end;
            doc.Prompt(AldaVio.Translation.xlate.TR("Cable start:"));
            // A cancelled or failed start pick clears the prompt and returns before the
            // rubber-band helper is set.
            if (doc.ActionUtility.getUserPoint(out start) != VectorDraw.Actions.StatusCode.Success) { doc.Prompt(null); return; }
            // The helper gets cableInfo and dcf before the end pick, so the rubber band is drawn
            // with the panel's current settings while the user moves the cursor.
            frm.dynamicDrawHelper.cableDrawingInfo = cableInfo;
            frm.dynamicDrawHelper.cableFunctions = dcf;
            frm.dynamicDrawHelper.Mode = DynamicDrawHelper.DrawType.wcDrawCable;
            doc.Prompt(AldaVio.Translation.xlate.TR("Cable end:"));
            VectorDraw.Actions.StatusCode picked = doc.ActionUtility.getUserRefPoint(start, out end);
            // The helper is switched off and the prompt cleared whatever the pick result, so a
            // cancelled end pick leaves no rubber band behind.
            frm.dynamicDrawHelper.Mode = DynamicDrawHelper.DrawType.wcDrawNone;
            doc.Prompt(null);
            if (picked != VectorDraw.Actions.StatusCode.Success) return;

            // Start, end and bubble mode are set with property-changed handling frozen, then
            // unfrozen once all three are set.
            cableInfo.FreezePropertyChangedEvent(true);
            cableInfo.StartPoint = start;
            cableInfo.EndPoint = end;
            cableInfo.CableBubbleDrawMode = DrawCableInfo.CableBubbleDrawModes.Normal;
            cableInfo.FreezePropertyChangedEvent(false);
            vdPolyline cable = dcf.DrawCableEx(AldaVio.Translation.xlate.TR("Cable"), cableInfo, null, null, doc);
            // Opening and closing an undo group around AddItem records the new cable as one undo
            // step named "Draw Cables".
            doc.UndoHistory.StoreUndoGroup(true, "Draw Cables");
            doc.ActiveLayOut.Entities.AddItem(cable);
            doc.UndoHistory.StoreUndoGroup(false, "Draw Cables");
            // Invalidate redraws the new cable in the drawing.
            cable.Invalidate();
        }
        #endregion
    }
}
