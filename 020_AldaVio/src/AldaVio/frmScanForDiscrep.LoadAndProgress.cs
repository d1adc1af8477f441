/*
 * Sets up the discrepancy-scan form: the constructor stores the workspace and an empty report
 * collection, and Load creates a Utilities helper on that workspace and subscribes to its status
 * and progress events, which drive the progress bar and status label.
 */
using System;
using System.Windows.Forms;
using AldaVio.Delegates;
using DevExpress.XtraEditors;
using AldaVio.ProjectFile.DAL;

namespace AldaVio
{
    public partial class frmScanForDiscrep : XtraForm
    {
        public frmScanForDiscrep(Workspace ws)
        {
            _discrepancies = new DiscrepancyReportCollection();

            _workspace = ws;

            InitializeComponent();

            this.Text += " " + ws.CurrentProjectConnection.Name;
        }

        private void frmDiscrepScan_Load(object sender, EventArgs e)
        {
            _utilities = new Utilities(_workspace);
            
            _utilities.SBMessage += new WCGenericEventHandler(utilities_SBMessage);
            _utilities.Progress += new ProgressHandler(utilities_Progress);       

            // Points the collection at the workspace's current project connection by name, the
            // same name appended to the caption.
            _discrepancies.es.Connection.Name = _workspace.CurrentProjectConnection.Name;

            this.Refresh();
        }

        private void utilities_Progress(object sender, ProgressEventArgs e)
        {
            // Out-of-range updates are ignored, e.g. val 12 with max 10 leaves bar and label
            // unchanged.
            if(e.val > e.max)
            {
                return;
            }

            progressItems.Properties.Maximum = e.max;
            this.progressItems.EditValue = e.val;
            lblStatus.Text = e.message;
        }

        private void utilities_SBMessage(object sender, WCGenericEventArgs e)
        {
            string msg = e.Value;

            SetStatusMessage(msg);
        }

        private void SetStatusMessage(string msg)
        {
            lblStatus.Text = msg;
            lblStatus.Refresh();
            // Processes pending window messages so the label repaints even while the UI thread is
            // busy.
            System.Windows.Forms.Application.DoEvents();
        }
    }
}
