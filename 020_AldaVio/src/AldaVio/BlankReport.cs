/*
 * Defines a DevExpress report with empty detail, header and footer bands, bound through a
 * BindingSource that is typed to Workspace until BindToApplication supplies a live instance. The
 * constructor builds the bands and wires the print events. After printing, it hides three preview
 * commands unless the workspace mode is PRO or XLT. If no workspace was bound, it uses the shared
 * current one.
 */
using System;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace AldaVio
{
    public partial class BlankReport : XtraReport
    {
        /// <summary>
        /// Owns bindingSource1, which is created with this container, so Dispose releases the two
        /// together.
        /// </summary>
        private IContainer components;
        private DetailBand Detail;
        private PageHeaderBand PageHeader;
        private PageFooterBand PageFooter;
        public BindingSource bindingSource1;
        /// <summary>
        /// Stays null until BindToApplication or the first AfterPrint sets it. Once AfterPrint
        /// fills it from Workspace.Current, it keeps that instance.
        /// </summary>
        internal Workspace workspace;
        private frmReports reportsForm;

        internal Workspace Workspace
        {
            get { return workspace; }
        }

        internal frmReports ReportsForm
        {
            get { return reportsForm; }
            set { reportsForm = value; }
        }

        public BlankReport()
        {
            InitializeReport(this);
            InitializeComponent();
            this.AfterPrint += new EventHandler(BlankReport_AfterPrint);
            this.BeforePrint += new PrintEventHandler(BlankReport_BeforePrint);
        }

        // Runs before InitializeComponent; the tree holds no body for it, so nothing is prepared
        // beyond what InitializeComponent sets.
        private static void InitializeReport(BlankReport report)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.Detail = new DetailBand();
            this.PageHeader = new PageHeaderBand();
            this.PageFooter = new PageFooterBand();
            this.bindingSource1 = new BindingSource(this.components);
            ((ISupportInitialize)this.bindingSource1).BeginInit();
            ((ISupportInitialize)this).BeginInit();
            //
            // Detail
            //
            this.Detail.Name = "Detail";
            this.Detail.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.Detail.TextAlignment = TextAlignment.TopLeft;
            //
            // PageHeader
            //
            this.PageHeader.Height = 30;
            this.PageHeader.Name = "PageHeader";
            this.PageHeader.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.PageHeader.TextAlignment = TextAlignment.TopLeft;
            //
            // PageFooter
            //
            this.PageFooter.Height = 30;
            this.PageFooter.Name = "PageFooter";
            this.PageFooter.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.PageFooter.TextAlignment = TextAlignment.TopLeft;
            //
            // bindingSource1
            //
            this.bindingSource1.DataSource = typeof(Workspace);
            //
            // BlankReport
            //
            this.Bands.AddRange(new Band[] { this.Detail, this.PageHeader, this.PageFooter });
            this.DataSource = this.bindingSource1;
            this.ShowDesignerHints = false;
            this.ShowExportWarnings = false;
            this.Version = "9.3";
            this.BeforePrint += new PrintEventHandler(this.BlankReport_BeforePrint);
            this.ParametersRequestBeforeShow += new EventHandler<ParametersRequestEventArgs>(this.BlankReport_ParametersRequestBeforeShow);
            ((ISupportInitialize)this.bindingSource1).EndInit();
            ((ISupportInitialize)this).EndInit();
        }

        private void BlankReport_AfterPrint(object sender, EventArgs e)
        {
            // The workspace is null until BindToApplication is called, so the shared workspace
            // from Workspace.Current is used instead.
            if (workspace == null)
            {
                workspace = AldaVio.Workspace.Current;
            }
            // PRO and XLT keep the full preview command set. Every other mode falls through and
            // hides the three commands.
            if (workspace.AppMode == AppModes.PRO || workspace.AppMode == AppModes.XLT)
            {
                return;
            }
            // The sender is cast to XtraReport, so this handler expects to be raised by a report.
            PrintingSystem printingSystem = ((XtraReport)sender).PrintingSystem;
            printingSystem.SetCommandVisibility((PrintingSystemCommand)26, CommandVisibility.None);
            printingSystem.SetCommandVisibility((PrintingSystemCommand)27, CommandVisibility.None);
            printingSystem.SetCommandVisibility((PrintingSystemCommand)28, CommandVisibility.None);
        }

        public void BindToApplication(Workspace ws)
        {
            // Replaces any workspace that AfterPrint had already cached, so later mode checks read
            // this one.
            workspace = ws;
            bindingSource1.DataSource = null;
            bindingSource1.DataSource = workspace;
        }

        private void BlankReport_BeforePrint(object sender, PrintEventArgs e)
        {
        }

        private void BlankReport_ParametersRequestBeforeShow(object sender, ParametersRequestEventArgs e)
        {
        }

        internal void SetReportText(string text)
        {
        }
    }
}
