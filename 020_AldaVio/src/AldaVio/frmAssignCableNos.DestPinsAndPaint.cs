/*
 * Fills the destination pin-configuration combo from equipment pin-out profiles and paints a cable
 * diagram on the form, both driven by the form's current cable. The combo is filled only when the
 * project setting allows it, and its choices depend on the cable's source and destination
 * connectors. The paint handler draws two terminal boxes joined by a line and labels them with the
 * cable's fields.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraVerticalGrid;
using System.Data.SqlClient;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraPrinting.Drawing;
using AldaVio.ProjectFile.DAL;
using AldaVio.GlobalDataAccess;

namespace AldaVio
{
    public partial class frmAssignCableNos : DevExpress.XtraEditors.XtraForm
    {
        private void LoadDestPinsCboItems()
        {
            // The setting is read as a string with "False" as default, so the combo is filled only
            // when it is stored exactly as "True".
            if (!Equals(SettingsUtilities.GetProjectSetting(SettingsPaths.Project, "ShowAllPinOutCfgs",
                false.ToString(), _app), true.ToString()))
            {
                cboDestPins.Enabled = false;
                return;
            }
            cboDestPins.Enabled = true;

            PinOutProfilesCollection lCol = new PinOutProfilesCollection();
            // Profiles come from the global equipment database, not the project database.
            lCol.es.Connection.ConnectionString = _app.GlobalEquipmentConnection.ConnectionString;

            // Selects distinct source pin configurations of profiles whose connector pair equals
            // this cable's source and destination connectors.
            lCol.Query.Select(lCol.Query.SRCPinsCfg);
            lCol.Query.es.Distinct = true;
            lCol.Query.Where(lCol.Query.Conn1 == cable.SRCConn,
                lCol.Query.Conn2 == cable.DestConn);

            // "<None>" is added before loading, so it stays the first entry whether or not any
            // profiles match.
            cboDestPins.Properties.Items.Add("<None>");

            if (lCol.Query.Load())
            {  
                foreach (PinOutProfiles lItem in lCol)
                {
                    cboDestPins.Properties.Items.Add(lItem.SRCPinsCfg);
                }
            }
            else
            {
                // With no matching profiles the combo is disabled, leaving "<None>" as its only
                // entry.
                cboDestPins.Enabled = false;
            }
        }
        
        private void frmAssignCableNos_Paint(object sender, PaintEventArgs e)
        {
            float lX, lY, lW, lH, lDestX, lDestY;

            // Both boxes are 100 by 50, at x 50 and x 369; the joining line runs from (150, 45) to
            // (369, 45), the edge midpoints.
            lW = 100;
            lH = 50;
            lX = 50;
            lDestX = 369;
            lY = 20;
            lDestY = 20;
            var _with1 = e.Graphics;

            _with1.DrawRectangle(Pens.Blue, lX, lY, lW, lH);
            _with1.DrawRectangle(Pens.Blue, lDestX, lDestY, lW, lH);
            _with1.DrawLine(Pens.Blue, lX + lW, lY + lH / 2, lDestX, lDestY + lH / 2);

            var lLbl = new Font("Arial", 8.25f);

            var lSrcTermFmt = new StringFormat();
            lSrcTermFmt.Alignment = StringAlignment.Center;
            var lDestTermFmt = new StringFormat();
            lDestTermFmt.Alignment = StringAlignment.Near;
            lDestTermFmt.LineAlignment = StringAlignment.Center;
            var lPinFmt = new StringFormat();
            lPinFmt.LineAlignment = StringAlignment.Center;
            lPinFmt.Alignment = StringAlignment.Far;

            // Without a cable only the empty boxes, the line and this message at x 279 on the line
            // are drawn.
            if (cable == null)
            {
                _with1.DrawString("No Selected Register", new Font("Arial", 16), Brushes.Blue, lX + lW + 129, lY + lH / 2, lSrcTermFmt);
                return;
            }

            _with1.DrawString(cable.SRCSys, lLbl, Brushes.Blue, lX + lW / 2, lY - 15, lSrcTermFmt);
            // The source pin is right-aligned against the box's right edge, so it ends where the
            // line starts.
            _with1.DrawString(cable.SRCPin, lLbl, Brushes.Blue, lX + lW, lY + lH / 2, lPinFmt);
            _with1.DrawString(cable.SRCAlias, lLbl, Brushes.Blue, lX + lW / 2, lY + lH - 15, lSrcTermFmt);
            _with1.DrawString(cable.SRCConn, lLbl, Brushes.Blue, lX + lW + 5, lY + lH / 2 - 15, lDestTermFmt);
            _with1.DrawString(cable.SRCDescription, lLbl, Brushes.Blue, lX + lW / 2, lY + lH, lSrcTermFmt);

            _with1.DrawString(cable.CableNo, lLbl, Brushes.Blue, lX + lW + 129, lY + lH / 2, lSrcTermFmt);

            _with1.DrawString(cable.DestSys, lLbl, Brushes.Blue, lDestX + lW / 2, lY - 15, lSrcTermFmt);
            // The destination side mirrors the source: pin left-aligned at the box's left edge,
            // connector right-aligned 5 px before it.
            _with1.DrawString(cable.DestPin, lLbl, Brushes.Blue, lDestX, lY + lH / 2, lDestTermFmt);
            _with1.DrawString(cable.DSTAlias, lLbl, Brushes.Blue, lDestX + lW / 2, lY + lH - 15, lSrcTermFmt);
            _with1.DrawString(cable.DestConn, lLbl, Brushes.Blue, lDestX - 5, lY + lH / 2 - 15, lPinFmt);
            _with1.DrawString(cable.DestDescription, lLbl, Brushes.Blue, lDestX + lW / 2, lY + lH, lSrcTermFmt);
        }
    }

}
