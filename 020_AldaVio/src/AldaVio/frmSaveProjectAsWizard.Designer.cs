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

		/// <summary>
		/// Three pages: welcome, name and options (folder, database choices), and the completion
		/// page that shows progress and the status text while the copy runs.
		/// </summary>
		private void InitializeComponent() {
			this.components = new Container();
			this.wizardControl1 = new WizardControl();
			this.welcomeWizardPage1 = new WelcomeWizardPage();
			this.wizardPage1 = new WizardPage();
			this.completionWizardPage1 = new CompletionWizardPage();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.dxValidationProvider1 = new DXValidationProvider(this.components);
			this.layoutControl1 = new LayoutControl();
			this.layoutControlGroup1 = new LayoutControlGroup();
			this.layoutControl2 = new LayoutControl();
			this.layoutControlGroup2 = new LayoutControlGroup();
			this.layoutControl3 = new LayoutControl();
			this.layoutControlGroup3 = new LayoutControlGroup();
			this.txtProjectName = new TextEdit();
			this.btnEditPath = new ButtonEdit();
			this.labelControl1 = new LabelControl();
			this.labelControl2 = new LabelControl();
			this.checkEdit1 = new CheckEdit();
			this.checkEdit2 = new CheckEdit();
			this.checkEdit3 = new CheckEdit();
			this.checkEdit4 = new CheckEdit();
			this.pictureBox1 = new PictureBox();
			this.progressBarControl1 = new ProgressBarControl();
			this.progressBarControl2 = new ProgressBarControl();
			this.textBox1 = new TextBox();
			this.SuspendLayout();
			this.layoutControl1.Dock = DockStyle.Fill;
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.layoutControlItem9 = this.layoutControlGroup1.AddItem(string.Empty, this.pictureBox1);
			this.welcomeWizardPage1.Text = Translation.xlate.TR("Save Project As");
			this.welcomeWizardPage1.Controls.Add(this.layoutControl1);
			this.layoutControl2.Dock = DockStyle.Fill;
			this.layoutControl2.Root = this.layoutControlGroup2;
			this.layoutControlItem1 = this.layoutControlGroup2.AddItem(Translation.xlate.TR("New project name"), this.txtProjectName);
			this.layoutControlItem2 = this.layoutControlGroup2.AddItem(Translation.xlate.TR("Folder"), this.btnEditPath);
			this.labelControl1.Text = Translation.xlate.TR("Database");
			this.layoutControlItem3 = this.layoutControlGroup2.AddItem(string.Empty, this.labelControl1);
			this.checkEdit1.Text = Translation.xlate.TR("Copy the database");
			this.checkEdit1.Checked = true;
			this.layoutControlItem4 = this.layoutControlGroup2.AddItem(string.Empty, this.checkEdit1);
			this.checkEdit2.Text = Translation.xlate.TR("File based database");
			this.layoutControlItem5 = this.layoutControlGroup2.AddItem(string.Empty, this.checkEdit2);
			this.labelControl2.Text = Translation.xlate.TR("After saving");
			this.layoutControlItem6 = this.layoutControlGroup2.AddItem(string.Empty, this.labelControl2);
			this.checkEdit3.Text = Translation.xlate.TR("Open the new project");
			this.layoutControlItem7 = this.layoutControlGroup2.AddItem(string.Empty, this.checkEdit3);
			this.layoutControlItem8 = this.layoutControlGroup2.AddItem(string.Empty, this.checkEdit4);
			this.emptySpaceItem1 = new EmptySpaceItem(this.layoutControlGroup2);
			this.wizardPage1.Text = Translation.xlate.TR("Name and location");
			this.wizardPage1.Controls.Add(this.layoutControl2);
			this.layoutControl3.Dock = DockStyle.Fill;
			this.layoutControl3.Root = this.layoutControlGroup3;
			this.layoutControlItem10 = this.layoutControlGroup3.AddItem(string.Empty, this.progressBarControl1);
			this.layoutControlItem11 = this.layoutControlGroup3.AddItem(string.Empty, this.progressBarControl2);
			this.textBox1.Multiline = true;
			this.textBox1.ReadOnly = true;
			this.textBox1.Height = 120;
			this.layoutControlItem12 = this.layoutControlGroup3.AddItem(string.Empty, this.textBox1);
			this.emptySpaceItem2 = new EmptySpaceItem(this.layoutControlGroup3);
			this.completionWizardPage1.Text = Translation.xlate.TR("Saving");
			this.completionWizardPage1.Controls.Add(this.layoutControl3);
			this.wizardControl1.Dock = DockStyle.Fill;
			this.wizardControl1.Pages.AddRange(new BaseWizardPage[] { this.welcomeWizardPage1, this.wizardPage1, this.completionWizardPage1 });
			this.timer1.Interval = 100;
			this.timer1.Tick += new System.EventHandler(this.OnTimerTick);
			this.ClientSize = new System.Drawing.Size(560, 420);
			this.Controls.Add(this.wizardControl1);
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = Translation.xlate.TR("Save Project As");
			this.ResumeLayout(false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
