using System;
using System.Windows.Forms;
using AldaVio.Delegates;
using DevExpress.XtraEditors;
using AldaVio.ProjectFile.DAL;
using Utilities = AldaVio.ProjectFile.DAL.Utilities;

namespace AldaVio
{
    public partial class frmScanForDiscrep : XtraForm
    {
        /// <summary>
        /// Takes the workspace whose current project connection is used for the title, the report
        /// collection and the scan utilities.
        /// </summary>
        public frmScanForDiscrep(Workspace ws)
        {
            JMKGPPNLOMFBLAHJEBLLABMDJKPLBJNMDKFP = new DiscrepancyReportCollection();

            LADBDIMEKGMEPJHEBNDHKCNIMKKJJJJHFDBK = ws;

            InitializeComponent();

            this.Text += " " + ws.CurrentProjectConnection.Name;
        }

        private void frmDiscrepScan_Load(object sender, EventArgs e)
        {
            // Built on Load rather than in the constructor, so the handlers subscribed here can
            // reach the controls created by InitializeComponent.
            IDNHAMLDKCAJEIJBEIGKHOJPNKGJNKLDFDGO = new Utilities(LADBDIMEKGMEPJHEBNDHKCNIMKKJJJJHFDBK);
            
            IDNHAMLDKCAJEIJBEIGKHOJPNKGJNKLDFDGO.SBMessage += new WCGenericEventHandler(utilities_SBMessage);
            IDNHAMLDKCAJEIJBEIGKHOJPNKGJNKLDFDGO.Progress += new ProgressHandler(utilities_Progress);       

            // Points the report collection at the open project's connection, so the reports go to
            // that project's database.
            JMKGPPNLOMFBLAHJEBLLABMDJKPLBJNMDKFP.es.Connection.Name = LADBDIMEKGMEPJHEBNDHKCNIMKKJJJJHFDBK.CurrentProjectConnection.Name;

            this.Refresh();
        }

        private void utilities_Progress(object sender, ProgressEventArgs e)
        {
            // Out-of-range values are ignored, so the bar's maximum and value are left unchanged.
            if(e.val > e.maxValue)
            {
                return;
            }

            CLFEPDJNBECEONKCOMAMFOPONJNCOEFFJLIJ.Properties.Maximum = e.maxValue;
            this.CLFEPDJNBECEONKCOMAMFOPONJNCOEFFJLIJ.EditValue = e.val;
            GFOOEIIIGPJLGCEFCAFHKIIKLEMGGDIBHCAH.EditValue = e.msg;
        }

        private void utilities_SBMessage(object sender, WCGenericEventArgs e)
        {
            string msg = (string)e;

            SetStatusMessage(msg);
        }

        private void SetStatusMessage(string msg)
        {
            GFOOEIIIGPJLGCEFCAFHKIIKLEMGGDIBHCAH.EditValue = msg;
            GFOOEIIIGPJLGCEFCAFHKIIKLEMGGDIBHCAH.Refresh();
            // DoEvents lets the status text paint while the scan is still running on the UI
            // thread.
            System.Windows.Forms.Application.DoEvents();
        }
    }
}
