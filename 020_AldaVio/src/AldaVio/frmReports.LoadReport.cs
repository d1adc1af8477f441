/*
 * Sets up a report designer form and fills its report with data. EnableControls opens a report
 * layout from the reportToLoad path, or starts a new blank report through CreateReport when there
 * is no usable path. It then sets up the designer panel's commands and dock panels, and restricts
 * them according to workspace.AppMode. It finishes with RefreshReportFromDS, which binds either a
 * collection supplied by the workspace or the project's report data. Two print handlers hide one
 * printing-system command, but only in TRIAL mode.
 */
namespace AldaVio
{
    using DevExpress.XtraBars.Docking;
    using DevExpress.XtraEditors;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports.UI;
    using DevExpress.XtraReports.UserDesigner;
    using EntitySpaces.Core;
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using AldaVio.Delegates;
    using AldaVio.Translation;
    using CommandVisibility = DevExpress.XtraReports.UserDesigner.CommandVisibility;

    public partial class frmReports : XtraForm
    {
        /// <summary>
        /// Event handler that builds the designer's initial state. A blank report is always set and
        /// bound first, so every branch below has a report to work on; the data refresh and command
        /// 11 come last, after all visibility changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EnableControls(object sender, EventArgs e)
        {
            this.SetReport(new BlankReport());
            this.BindReportToForm(this.GetReport(), this);
            // An empty path means CreateReport runs, and it replaces the blank report set just
            // above with a fresh one.
            if (string.IsNullOrEmpty(this.reportToLoad))
            {
                this.CreateReport();
            }
            else if (System.IO.File.Exists(this.reportToLoad))
            {
                // The workspace is assigned and the document created before LoadReportLayout, so
                // the report already has its workspace when the layout is applied.
                this.GetReport().workspace = this.workspace;
                this.GetReport().CreateDocument();
                this.LoadReportLayout(this.GetReport(), this.reportToLoad);
                this.SetPanelFileName(this.xrDesignPanel1, this.reportToLoad);
                this.xrDesignPanel1.OpenReport(this.GetReport());
                this.GetReport().SetReportText(this.Translate("Wire and Terminal report"));
                this.GetReport().Name = xlate.TR(StringProtection.StringTable.Get(288584));
            }
            else
            {
                // The file is missing, so a warning is shown and a new report is created. In all
                // three branches the panel ends up with an open report.
                this.ShowMessage(this, this.Translate("No file to load"), xlate.TR("We could not find a file name that corresponds to the specified\n\rproject. Please fill in the File name path in the report's properties window."), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.CreateReport();
            }

            this.xrDesignPanel1.SetCommandVisibility((ReportCommand)101, CommandVisibility.None);
            // The wizard command handler and the state-change handler are attached in every mode,
            // before any mode-specific hiding.
            this.xrDesignPanel1.AddCommandHandler(new WizardCommandHandler(this.xrDesignPanel1, this.workspace, this));
            this.xrDesignPanel1.ReportStateChanged += new ReportStateEventHandler(this.xrDesignPanel1_StateChanged_1);
            this.xrDesignPanel1.SetCommandVisibility((ReportCommand)2, (CommandVisibility)1);
            // The field list panel is kept in a local because the default-mode branch below also
            // hides it.
            FieldListDockPanel fieldListPanel = (FieldListDockPanel)this.xrDesignDockManager1[DesignDockPanelType.FieldList];
            fieldListPanel.ShowNodeToolTips = false;
            ToolBoxDockPanel toolBoxPanel = (ToolBoxDockPanel)this.xrDesignDockManager1[DesignDockPanelType.ToolBox];
            toolBoxPanel.Visibility = DockVisibility.Hidden;
            this.SetPanelOption(this.xrDesignPanel1, false);
            this.xrDesignPanel1.SetCommandVisibility((ReportCommand)12, CommandVisibility.None);
            this.xrDesignPanel1.SetCommandVisibility((ReportCommand)10, CommandVisibility.None);

            // AppMode equal to the enum's default value locks the designer fully. It shows a
            // message, hides eight commands and the component tray, hides every dock panel and
            // marks the report with a watermark.
            if (this.workspace.AppMode == default(AppModes))
            {
                XtraMessageBox.Show(this, this.Translate(StringProtection.StringTable.Get(288682)));
                this.xrDesignPanel1.SetCommandVisibility((ReportCommand)9, CommandVisibility.None);
                this.xrDesignPanel1.SetCommandVisibility((ReportCommand)12, CommandVisibility.None);
                this.xrDesignPanel1.SetCommandVisibility((ReportCommand)4, CommandVisibility.None);
                this.xrDesignPanel1.SetCommandVisibility((ReportCommand)5, CommandVisibility.None);
                this.xrDesignPanel1.SetCommandVisibility((ReportCommand)80, CommandVisibility.None);
                this.xrDesignPanel1.SetCommandVisibility((ReportCommand)106, CommandVisibility.None);
                this.xrDesignPanel1.SetCommandVisibility((ReportCommand)1, CommandVisibility.None);
                this.xrDesignPanel1.SetCommandVisibility((ReportCommand)2, CommandVisibility.None);
                this.xrDesignPanel1.ShowComponentTray = false;
                fieldListPanel.Visibility = DockVisibility.Hidden;
                PropertyGridDockPanel propertyGridPanel = (PropertyGridDockPanel)this.xrDesignDockManager1[DesignDockPanelType.PropertyGrid];
                propertyGridPanel.Visibility = DockVisibility.Hidden;
                ReportExplorerDockPanel reportExplorerPanel = (ReportExplorerDockPanel)this.xrDesignDockManager1[DesignDockPanelType.ReportExplorer];
                reportExplorerPanel.Visibility = DockVisibility.Hidden;
                ToolBoxDockPanel hiddenToolBoxPanel = (ToolBoxDockPanel)this.xrDesignDockManager1[DesignDockPanelType.ToolBox];
                hiddenToolBoxPanel.Visibility = DockVisibility.Hidden;
                this.GetReport().Watermark.Text = "Not Available in Editor";
                this.GetReport().Watermark.ImageTransparency = 90;
                // ImageTransparency is set to 90 directly and then passed through
                // SetWatermarkTransparency with 80, which is the later of the two calls.
                this.SetWatermarkTransparency(this.GetReport().Watermark, 80);
                this.GetReport().Watermark.ShowBehind = false;
                // Command 11 runs here and again after the data refresh at the end of the method.
                this.xrDesignPanel1.ExecCommand((ReportCommand)11);
            }
            else if (this.workspace.AppMode != AppModes.XLT)
            {
                // XLT mode skips this block. TRIAL only changes the watermark text and leaves the
                // commands visible. PRO hides the same eight commands as the default mode when the
                // permission check returns false. Any other mode changes nothing here.
                if (this.workspace.AppMode == AppModes.TRIAL)
                {
                    this.GetReport().Watermark.Text = "This feature is not available in trial mode";
                }
                else if (this.workspace.AppMode == AppModes.PRO && !KFAKOBJPIBPMLNGNAKIJCJBLKKDDNPDPMECG.FLPPAAHEGEBLPHOOADLODEFJONIJGEIGCLGM.JAOIPEGBCKPMNMNAELOPACBOGKBEGFLHOPEE(this.workspace.DataAccess.PermsCollection, this.workspace, StringProtection.StringTable.Get(288916)))
                {
                    this.xrDesignPanel1.SetCommandVisibility((ReportCommand)9, CommandVisibility.None);
                    this.xrDesignPanel1.SetCommandVisibility((ReportCommand)12, CommandVisibility.None);
                    this.xrDesignPanel1.SetCommandVisibility((ReportCommand)4, CommandVisibility.None);
                    this.xrDesignPanel1.SetCommandVisibility((ReportCommand)5, CommandVisibility.None);
                    this.xrDesignPanel1.SetCommandVisibility((ReportCommand)80, CommandVisibility.None);
                    this.xrDesignPanel1.SetCommandVisibility((ReportCommand)106, CommandVisibility.None);
                    this.xrDesignPanel1.SetCommandVisibility((ReportCommand)1, CommandVisibility.None);
                    this.xrDesignPanel1.SetCommandVisibility((ReportCommand)2, CommandVisibility.None);
                }
            }

            // The data refresh runs in every mode, after the designer has been configured.
            this.RefreshReportFromDS();
            this.xrDesignPanel1.ExecCommand((ReportCommand)11);
        }

        /// <summary>
        /// Lets the workspace supply a collection for the report's current DataMember and
        /// DataSource. If none comes back, it loads all project data and binds the report data
        /// through the report's binding source instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshReportFromDS()
        {
            // The as cast gives null when the current DataSource is not an esEntityCollection, so
            // the handler then receives a null collection.
            QueryReportDataSourceEventArgs args = new QueryReportDataSourceEventArgs(this.GetReport().DataMember, this.GetReport().DataSource as esEntityCollection);
            try
            {
                // Any exception from the handler is swallowed, and the method goes on to the
                // HasDataSource check with args as they stand.
                this.workspace.OnQueryReportDataSource(args);
            }
            catch
            {
            }
            if (this.HasDataSource(args))
            {
                // Clearing DataSource first makes the next assignment a real change, even when
                // args.Collection is the object already bound.
                this.GetReport().DataSource = null;
                this.GetReport().DataSource = args.Collection;
            }
            else
            {
                // ProjectDataLoadAll runs before GetReportData is read. GetReportData is then
                // called once to prepare the data and again to set the binding source.
                this.workspace.DataAccess.ProjectDataLoadAll();
                this.PrepareReportData(this.GetReportData(this.workspace));
                this.SetBindingSource(this.GetReport().bindingSource1, this.GetReportData(this.workspace));
                this.SetReportDataSource(this.GetReport(), this.GetReport().bindingSource1);
            }
        }

        /// <summary>
        /// Only TRIAL mode acts here: it hides printing-system command 26 on the sender's
        /// PrintingSystem when the margins warning is raised.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PrintingSystem_1_ShowingMarginsWarning(object sender, PrintDocumentEventArgs e)
        {
            if (this.workspace.AppMode != AppModes.TRIAL)
            {
                return;
            }
            PrintingSystem printingSystem = ((XtraReport)sender).PrintingSystem;
            printingSystem.SetCommandVisibility((PrintingSystemCommand)26, DevExpress.XtraPrinting.CommandVisibility.None);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Report_AfterPrint(object sender, EventArgs e)
        {
            // This repeats the TRIAL-only hiding of command 26 after printing, so the command
            // stays hidden for the sender's printing system.
            if (this.workspace.AppMode == AppModes.TRIAL)
            {
                PrintingSystem printingSystem = ((XtraReport)sender).PrintingSystem;
                printingSystem.SetCommandVisibility((PrintingSystemCommand)26, DevExpress.XtraPrinting.CommandVisibility.None);
            }
        }

        /// <summary>
        /// Replaces the current report with a new blank one bound to the workspace's report data,
        /// and returns it. The panel is reset before the new report is set, so the old report's
        /// state does not carry over.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public XtraReport CreateReport()
        {
            this.ResetPanel(this.xrDesignPanel1);
            this.SetReport(new BlankReport());
            // A null file name marks the new report as not coming from a file.
            this.SetPanelFileName(this.xrDesignPanel1, null);
            this.GetReport().ReportsForm = this;
            this.GetReport().workspace = this.workspace;
            this.GetReport().CreateDocument();
            // The binding source and DataSource are cleared before being set again, so the report
            // is rebound to fresh data from GetReportData and not to an earlier binding.
            this.SetBindingSource(this.GetReport().bindingSource1, null);
            this.GetReport().DataSource = null;
            this.SetBindingSource(this.GetReport().bindingSource1, this.GetReportData(this.workspace));
            this.GetReport().DataSource = this.GetReport().bindingSource1;
            this.OpenPanelReport(this.xrDesignPanel1, this.GetReport());
            return this.GetReport();
        }
    }
}
