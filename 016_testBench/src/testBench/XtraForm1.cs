using System;
using System.Drawing;
using System.Windows.Forms;
using AldaVio.GlobalDataAccess;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace testBench
{
    /// <summary>
    /// The pin profiles of one connector: every Pins row of the connector, editable, so a new
    /// profile's pins can be added and saved. Opened by the [+] button of Form1's profile boxes.
    /// </summary>
    public class XtraForm1 : DevExpress.XtraEditors.XtraForm
    {
        private AldaVio.Workspace workSpace;
        private PinsCollection pinsCol;
        private GridControl gridControl1;
        private GridView gridView1;
        private DevExpress.XtraEditors.SimpleButton btnSave;

        public XtraForm1(AldaVio.Workspace ws)
        {
            workSpace = ws;
            gridControl1 = new GridControl { Dock = DockStyle.Fill };
            gridView1 = new GridView();
            gridControl1.MainView = gridView1;
            btnSave = new DevExpress.XtraEditors.SimpleButton { Dock = DockStyle.Bottom, Text = "Save" };
            btnSave.Click += new EventHandler(btnSave_Click);
            Controls.Add(gridControl1);
            Controls.Add(btnSave);
            ClientSize = new Size(640, 400);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Pin Profiles";
        }

        /// <summary>
        /// Loads the pins of every profile of the named connector.
        /// </summary>
        public void FindProfiles(string connectorName)
        {
            pinsCol = new PinsCollection();
            pinsCol.es.Connection.Name = workSpace.GlobalEquipmentConnection.Name;
            pinsCol.Query.Where(pinsCol.Query.ConnectorName == connectorName);
            pinsCol.Query.Load();
            Text = string.Format("Pin Profiles: {0}", connectorName);
            gridControl1.DataSource = pinsCol;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            gridView1.CloseEditor();
            gridView1.UpdateCurrentRow();
            pinsCol.Save();
        }
    }
}
