using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraWizard;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace AldaVio
{
	public partial class frmSaveProjectAsWizard : XtraForm
	{
		private System.ComponentModel.IContainer components;
		private WizardControl wizardControl1;
		private WelcomeWizardPage welcomeWizardPage1;
		private CompletionWizardPage completionWizardPage1;
		private System.Windows.Forms.Timer timer1;
		private TextBox textBox1;
		private DXValidationProvider dxValidationProvider1;
		private WizardPage wizardPage1;
		private LayoutControl layoutControl1;
		private LayoutControlGroup layoutControlGroup1;
		private LayoutControl layoutControl2;
		private TextEdit txtProjectName;
		private LabelControl labelControl1;
		private CheckEdit checkEdit1;
		private CheckEdit checkEdit2;
		private ButtonEdit btnEditPath;
		private LayoutControlGroup layoutControlGroup2;
		private LayoutControlItem layoutControlItem1;
		private LayoutControlItem layoutControlItem2;
		private EmptySpaceItem emptySpaceItem1;
		private EmptySpaceItem emptySpaceItem2;
		private LayoutControlItem layoutControlItem3;
		private LayoutControlItem layoutControlItem4;
		private LayoutControlItem layoutControlItem5;
		private LabelControl labelControl2;
		private CheckEdit checkEdit3;
		private CheckEdit checkEdit4;
		private LayoutControlItem layoutControlItem6;
		private LayoutControlItem layoutControlItem7;
		private LayoutControlItem layoutControlItem8;
		private PictureBox pictureBox1;
		private LayoutControlItem layoutControlItem9;
		private LayoutControl layoutControl3;
		private ProgressBarControl progressBarControl1;
		private ProgressBarControl progressBarControl2;
		private LayoutControlGroup layoutControlGroup3;
		private LayoutControlItem layoutControlItem10;
		private LayoutControlItem layoutControlItem11;
		private LayoutControlItem layoutControlItem12;
		private Workspace workspace;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
