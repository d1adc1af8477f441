namespace AldaVio
{
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraReports.UI;
    using DevExpress.XtraReports.UserDesigner;
    using AldaVio.Translation;

    /// <summary>
    /// The designer panel fills the form under its bar and dock managers; the helpers below are
    /// the small calls the other pieces make on the report and the panel.
    /// </summary>
    public partial class frmReports : XtraForm
    {
        /// <summary>
        /// Both bar and dock managers are tied to this form and to xrDesignPanel1; the panel fills
        /// the room they leave.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.xrDesignPanel1 = new XRDesignPanel();
            this.xrDesignBarManager1 = new XRDesignBarManager();
            this.xrDesignDockManager1 = new XRDesignDockManager();
            this.xrDesignBarManager1.Form = this;
            this.xrDesignBarManager1.XRDesignPanel = this.xrDesignPanel1;
            this.xrDesignDockManager1.Form = this;
            this.xrDesignDockManager1.XRDesignPanel = this.xrDesignPanel1;
            this.xrDesignPanel1.Dock = DockStyle.Fill;
            this.Controls.Add(this.xrDesignPanel1);
            this.ClientSize = new System.Drawing.Size(900, 640);
            this.Name = "frmReports";
            this.Text = "Reports";
            this.Load += new System.EventHandler(this.EnableControls);
            this.FormClosing += new FormClosingEventHandler(this.frmReports_FormClosing);
        }

        private BlankReport GetReport()
        {
            return CurrentReport;
        }

        private void SetReport(BlankReport report)
        {
            CurrentReport = report;
        }

        private void BindReportToForm(BlankReport report, frmReports form)
        {
            // Gives the report a link back to this form.
            report.ReportsForm = form;
        }

        private string Translate(string text)
        {
            return xlate.TR(text);
        }

        /// <summary>
        /// XtraMessageBox.Show takes the text before the caption, so the two arguments swap places
        /// here.
        /// </summary>
        private DialogResult ShowMessage(IWin32Window owner, string caption, string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return XtraMessageBox.Show(owner, text, caption, buttons, icon);
        }

        private void LoadReportLayout(XtraReport report, string fileName)
        {
            report.LoadLayout(fileName);
        }

        private void SetPanelFileName(XRDesignPanel panel, string fileName)
        {
            // Sets the file name the panel reports for the open layout.
            panel.FileName = fileName;
        }

        // The panel's one on/off option: whether the component tray is shown.
        private void SetPanelOption(XRDesignPanel panel, bool show)
        {
            panel.ShowComponentTray = show;
        }

        private void OpenPanelReport(XRDesignPanel panel, XtraReport report)
        {
            panel.OpenReport(report);
        }

        private void ResetPanel(XRDesignPanel panel)
        {
            // CloseReport leaves the panel without a report until OpenPanelReport loads another.
            panel.CloseReport();
        }

        // A handler that supplies the collection sets Handled.
        private bool HasDataSource(AldaVio.Delegates.QueryReportDataSourceEventArgs args)
        {
            return args.Handled;
        }

        private object GetReportData(Workspace ws)
        {
            // The workspace itself is passed on as the report data.
            return ws;
        }

        private void SetBindingSource(BindingSource bindingSource, object dataSource)
        {
            bindingSource.DataSource = dataSource;
        }

        private void SetReportDataSource(XtraReport report, object dataSource)
        {
            report.DataSource = dataSource;
        }

        // The report takes the workspace before it is bound to the data (BlankReport.BindToApplication).
        private void PrepareReportData(object data)
        {
            GetReport().BindToApplication((Workspace)data);
        }

        private void SetWatermarkTransparency(DevExpress.XtraPrinting.Drawing.PageWatermark watermark, int transparency)
        {
            watermark.TextTransparency = transparency;
        }
    }
}
