/*
 * Holds the state of a form that scans for discrepancies: layout items, check boxes, two progress
 * bars, buttons and a status label, plus a utilities object, a workspace, a discrepancy report
 * collection and a running flag. The only behaviour shown is disposal, which releases the
 * component container before the base form cleans up.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using AldaVio.ProjectFile.DAL;

namespace AldaVio
{
	public partial class frmScanForDiscrep : XtraForm
	{
		/// <summary>
		/// Container whose contents Dispose releases; it may be null, so it is checked first.
		/// </summary>
		private IContainer components;
		private LayoutControl layoutControl1;
		private LayoutControlGroup layoutControlGroup1;
		private ProgressBarControl progressSteps;
		private ProgressBarControl progressItems;
		private SimpleButton simpleButton1;
		private CheckEdit chkUnconnectedPorts;
		private CheckEdit chkDuplicateTags;
		private CheckEdit chkDuplicatePorts;
		private CheckEdit chkDrawingSystems;
		private SimpleButton btnCancel;
		private LayoutControlItem layoutControlItem1;
		private LayoutControlItem layoutControlItem2;
		private LayoutControlItem layoutControlItem3;
		private LayoutControlItem layoutControlItem4;
		private LayoutControlItem layoutControlItem5;
		private LayoutControlItem layoutControlItem6;
		private LayoutControlItem layoutControlItem7;
		private LayoutControlItem layoutControlItem8;
		private EmptySpaceItem emptySpaceItem1;
		private SimpleLabelItem lblStatus;
		private EmptySpaceItem emptySpaceItem2;
		private EmptySpaceItem emptySpaceItem3;
		private CheckEdit chkCablePorts;
		private LayoutControlItem layoutControlItem9;
		private BarManager barManager1;
		private Bar bar1;
		private BarStaticItem barStaticItem1;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		private EmptySpaceItem emptySpaceItem4;
		private CheckEdit checkEdit6;
		private CheckEdit checkEdit7;
		private LayoutControlItem layoutControlItem10;
		private LayoutControlItem layoutControlItem11;
		private SimpleButton simpleButton3;
		private LayoutControlItem layoutControlItem12;
		private Utilities _utilities;
		private Workspace _workspace;
		private DiscrepancyReportCollection _discrepancies;
		private bool _running;

		//Form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only when disposing is true, which is an explicit
			// Dispose call, not finalization.
			if (disposing && components != null) {
				components.Dispose();
			}
			// Runs in both cases so XtraForm can release its own controls and handles.
			base.Dispose(disposing);
		}
	}

}
