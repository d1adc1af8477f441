/*
 * Drives a report designer form. When the designer loads, it asks the designer host for the
 * toolbox service and enumerates its items. As the design panel's report state changes, it sets
 * the window caption from the report file name. The wizard paths build a report with CreateReport,
 * run wcXtraReportWizardRunner against the shared workspace, and then refresh the panel's design
 * mode. Closing the form while it is the active MDI child calls KillMenus, which syncs bar states
 * from the main form's bar manager.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Xml.Serialization;

using VectorDraw.Geometry;
using VectorDraw.Serialize;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Actions;
using VectorDraw.Generics;
using DevExpress.XtraEditors;
using VectorDraw.Render;
using DevExpress.XtraReports.UserDesigner;
using AldaVio.Interfaces;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Design;
using DevExpress.XtraBars;// Import the classes for wizard


namespace AldaVio
{
	/// <summary>
	/// Summary description for frmReports.
	/// </summary>
	public partial class frmReports : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Runs once the designer host exists, so the toolbox service can be fetched from it before
		/// its items are enumerated.
		/// </summary>
		private void theRepDesignPanel_DesignerLoaded(object sender, DevExpress.XtraReports.UserDesigner.DesignerLoadedEventArgs e) 
		{
			// Get the toolbox service.
			IToolboxService mToolboxService = (IToolboxService)e.DesignerHost.GetService(typeof(IToolboxService));
			mToolboxService.GetToolboxItems();
		}

		private void xrDesignPanel1_ComponentSelected(object sender, EventArgs e)
 		{
		} 

		private void xrDesignPanel1_SelectionChanged(object sender, EventArgs e)
		{
		}

		private void xrDesignPanel1_StateChanged_1(object sender, DevExpress.XtraReports.UserDesigner.ReportStateEventArgs e) 
		{
			// Changed, Opened and Saved set the caption the same way: an empty ReportFileName
			// shows TR("Untitled.repx"), otherwise only the file part, so "reports/Sales.repx"
			// gives "Sales.repx". Opening only writes to the console, and Saving does nothing.
			switch (e.ReportState) {
				case DevExpress.XtraReports.UserDesigner.ReportState.Changed:
					if (xrDesignPanel1.ReportFileName == "") this.Text = AldaVio.Translation.xlate.TR("Untitled.repx");
					else this.Text = System.IO.Path.GetFileName(xrDesignPanel1.ReportFileName );
					break;
				case DevExpress.XtraReports.UserDesigner.ReportState.Opened:
					if (xrDesignPanel1.ReportFileName == "") this.Text = AldaVio.Translation.xlate.TR("Untitled.repx");
					else this.Text = System.IO.Path.GetFileName(xrDesignPanel1.ReportFileName.ToString());
					break;
				case DevExpress.XtraReports.UserDesigner.ReportState.Opening:
					Console.WriteLine("Opening the report...");
					break;
				case DevExpress.XtraReports.UserDesigner.ReportState.Saved:
					if (xrDesignPanel1.ReportFileName == "") this.Text = AldaVio.Translation.xlate.TR("Untitled.repx");
					else this.Text = System.IO.Path.GetFileName(xrDesignPanel1.ReportFileName);
					break;
				case DevExpress.XtraReports.UserDesigner.ReportState.Saving:
					break;
	  }
 		}

		private void barNewWithWizard_ItemClick_2(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			NewWithWizard();
		}
		/// <summary>
		/// This method starts the report wizard and refreshes the
		/// design mode of the XRDesignPanel using the
		/// ReportCommand.RefreshDesignMode command.
		/// </summary>
		public void NewWithWizard() {
			// Create the report
			XtraReport newreport = CreateReport();

			// Start the wizard
			wcXtraReportWizardRunner runner = new wcXtraReportWizardRunner(newreport,workspace);			
			// Design mode is refreshed only when the wizard returns OK; a cancelled wizard leaves
			// the panel as it was.
			if(runner.Run() == DialogResult.OK) {
				IDesignerHost host = (IDesignerHost)(newreport.Site.GetService(typeof(IDesignerHost)));
				xrDesignPanel1.ReportCommand(DevExpress.XtraReports.UserDesigner.ReportCommand.RefreshDesignMode);
			}
		}

		/// <summary>
		/// If the panel reports the ReportOptions command as available, that command runs instead
		/// of the wizard. Otherwise the wizard runs, and design mode is refreshed whatever the
		/// wizard returns, unlike NewWithWizard.
		/// </summary>
		private void barNewWithWizard_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			XtraReport newreport;
			bool bShowOptions=xrDesignPanel1.CommandAvailable (ReportCommand.ReportOptions);
			wcXtraReportWizardRunner runner;
			if (bShowOptions)
				xrDesignPanel1.ReportCommand(DevExpress.XtraReports.UserDesigner.ReportCommand.ReportOptions);
			else {
				newreport = CreateReport();

				// Start the wizard
				runner = new wcXtraReportWizardRunner(newreport,workspace);
				runner.Run();
				xrDesignPanel1.ReportCommand(DevExpress.XtraReports.UserDesigner.ReportCommand.RefreshDesignMode);
			}
		}

		private void frmReports_FormClosing(object sender, FormClosingEventArgs e) {

			// KillMenus runs only when this form is the active MDI child; closing a background
			// child form skips it.
			if (workspace.MainForm.ActiveMdiChild == this) KillMenus();
		}

		internal void KillMenus() {
			string sFormName;
            BarStates bs;
			sFormName = AldaVioVersionNumber.NorviLix.ToString();
			sFormName = sFormName + " Edit Reports";
			// Bar state is synced only when the main form is an MDI container, and the cast
			// requires that main form to be a frmMain.
			if (workspace.MainForm.IsMdiContainer) 
			{
				bs = new BarStates();
				bs.SyncFromBarManager(((frmMain)workspace.MainForm).TheBarManager);

			}
		}

        /// <summary>
        /// The display name is the form's Name property.
        /// </summary>
        public string DirtyObjectDisplayName => this.Name;

        /// <summary>
        /// Get-only, so it can be assigned only in a constructor of this class.
        /// </summary>
        public bool IsDirty { get; }

		public void SaveAndClose()
		{
			// Close raises FormClosing, so the closing logic above still runs through this path.
			this.Close();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Components are released only on an explicit dispose, not on the finalizer path, and
			// only if the container was created.
			if(disposing)
				if (components != null)
					components.Dispose();

			// The base form is disposed in both cases.
			base.Dispose(disposing);
		}
	}
}
