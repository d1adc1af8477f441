/*
 * A two-page wizard that imports equipment from an older .mdb database into the workspace's global
 * equipment connection. The user picks the file on the welcome page. Moving forward starts a
 * one-second timer, and its tick runs the import on the UI thread. The import registers a
 * temporary "MelveLios" connection built from the chosen path and feeds the importer's static
 * progress events into two progress bars and a status box. It then removes the connection and the
 * handlers again. The importRunning flag blocks Cancel during the import, and the completion page
 * allows Next again only once the import ends.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout;
using DevExpress.XtraWizard;
using EntitySpaces.Interfaces;
using AldaVio.GlobalDataAccess;
using AldaVio.GlobalImportTool;
using AldaVio.Translation;
using AldaVio.CustomDXValidationRules;

namespace AldaVio
{
	public class frmImportOldEquipmentWizard : XtraForm
	{
		private IContainer components;
		private WizardControl wizard;
		private WelcomeWizardPage welcomeWizardPage;
		private CompletionWizardPage compWizardPage;
		private Timer pbMainTimer;
		private TextBox txbStatus;
		private DXValidationProvider ErrProv;
		private LayoutControl LayoutControl1;
		private LayoutControlGroup LayoutControlGroup1;
		private LabelControl labelMain;
		private LayoutControlItem LayoutControlItem1;
		private PictureBox picture;
		private LayoutControlItem LayoutControlItem2;
		private LayoutControl LayoutControl2;
		private ProgressBarControl pbMain;
		private ProgressBarControl pbSub;
		private LayoutControlGroup LayoutControlGroup2;
		private LayoutControlItem LayoutControlItem3;
		private LayoutControlItem LayoutControlItem4;
		private LayoutControlItem LayoutControlItem5;
		private ButtonEdit ButtonEditImportOldDB;
		private LayoutControlItem LayoutControlItem6;
		private SimpleLabelItem lblSteps;
		private Workspace workspace;
		private string pathToOldDB = string.Empty;
		/// <summary>
		/// Each run reuses this one element: its settings are rewritten and it is registered under
		/// the name "MelveLios", then removed again.
		/// </summary>
		private esConnectionElement melveLioConnection = new esConnectionElement();
		/// <summary>
		/// True only while ImportMelveLio is executing; the Cancel handler reads it.
		/// </summary>
		private bool importRunning;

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
			components = new Container();
			wizard = new WizardControl();
			welcomeWizardPage = new WelcomeWizardPage();
			LayoutControl1 = new LayoutControl();
			ButtonEditImportOldDB = new ButtonEdit();
			picture = new PictureBox();
			labelMain = new LabelControl();
			LayoutControlGroup1 = new LayoutControlGroup();
			LayoutControlItem1 = new LayoutControlItem();
			LayoutControlItem2 = new LayoutControlItem();
			LayoutControlItem6 = new LayoutControlItem();
			compWizardPage = new CompletionWizardPage();
			LayoutControl2 = new LayoutControl();
			pbMain = new ProgressBarControl();
			pbSub = new ProgressBarControl();
			txbStatus = new TextBox();
			LayoutControlGroup2 = new LayoutControlGroup();
			LayoutControlItem3 = new LayoutControlItem();
			LayoutControlItem4 = new LayoutControlItem();
			LayoutControlItem5 = new LayoutControlItem();
			lblSteps = new SimpleLabelItem();
			pbMainTimer = new Timer(components);
			ErrProv = new DXValidationProvider(components);
			((ISupportInitialize)wizard).BeginInit();
			wizard.SuspendLayout();
			welcomeWizardPage.SuspendLayout();
			((ISupportInitialize)LayoutControl1).BeginInit();
			LayoutControl1.SuspendLayout();
			((ISupportInitialize)ButtonEditImportOldDB.Properties).BeginInit();
			((ISupportInitialize)picture).BeginInit();
			((ISupportInitialize)LayoutControlGroup1).BeginInit();
			((ISupportInitialize)LayoutControlItem1).BeginInit();
			((ISupportInitialize)LayoutControlItem2).BeginInit();
			((ISupportInitialize)LayoutControlItem6).BeginInit();
			compWizardPage.SuspendLayout();
			((ISupportInitialize)LayoutControl2).BeginInit();
			LayoutControl2.SuspendLayout();
			((ISupportInitialize)pbMain.Properties).BeginInit();
			((ISupportInitialize)pbSub.Properties).BeginInit();
			((ISupportInitialize)LayoutControlGroup2).BeginInit();
			((ISupportInitialize)LayoutControlItem3).BeginInit();
			((ISupportInitialize)LayoutControlItem4).BeginInit();
			((ISupportInitialize)LayoutControlItem5).BeginInit();
			((ISupportInitialize)lblSteps).BeginInit();
			((ISupportInitialize)ErrProv).BeginInit();
			base.SuspendLayout();
			// wizard
			wizard.Controls.Add(welcomeWizardPage);
			wizard.Controls.Add(compWizardPage);
			wizard.Name = "wizard";
			wizard.Pages.AddRange(new BaseWizardPage[2]
			{
				welcomeWizardPage,
				compWizardPage
			});
			wizard.Text = "wizard";
			wizard.WizardStyle = WizardStyle.WizardAero;
			// welcomeWizardPage
			welcomeWizardPage.Controls.Add(LayoutControl1);
			welcomeWizardPage.Name = "welcomeWizardPage";
			welcomeWizardPage.Size = new Size(530, 242);
			welcomeWizardPage.Text = "Welcome";
			// LayoutControl1
			LayoutControl1.Controls.Add(ButtonEditImportOldDB);
			LayoutControl1.Controls.Add(picture);
			LayoutControl1.Controls.Add(labelMain);
			LayoutControl1.Dock = DockStyle.Fill;
			LayoutControl1.Location = new Point(0, 0);
			LayoutControl1.LookAndFeel.UseDefaultLookAndFeel = false;
			LayoutControl1.LookAndFeel.UseWindowsXPTheme = true;
			LayoutControl1.Name = "LayoutControl1";
			LayoutControl1.Root = LayoutControlGroup1;
			LayoutControl1.Size = new Size(530, 242);
			LayoutControl1.TabIndex = 0;
			LayoutControl1.Text = "LayoutControl1";
			// ButtonEditImportOldDB
			ButtonEditImportOldDB.Location = new Point(112, 214);
			ButtonEditImportOldDB.Name = "ButtonEditImportOldDB";
			ButtonEditImportOldDB.Properties.Buttons.AddRange(new EditorButton[1]
			{
				new EditorButton()
			});
			ButtonEditImportOldDB.Properties.ButtonClick += ButtonEditImportOldDB_ButtonClick;
			ButtonEditImportOldDB.Size = new Size(411, 20);
			ButtonEditImportOldDB.StyleController = LayoutControl1;
			ButtonEditImportOldDB.TabIndex = 9;
			// picture
			picture.Image = Properties.Resources.Admin_min;
			picture.Location = new Point(7, 7);
			picture.Name = "picture";
			picture.Size = new Size(516, 161);
			picture.SizeMode = PictureBoxSizeMode.Zoom;
			picture.TabIndex = 8;
			picture.TabStop = false;
			// labelMain
			labelMain.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelMain.Location = new Point(7, 178);
			labelMain.Name = "labelMain";
			labelMain.Size = new Size(516, 26);
			labelMain.StyleController = LayoutControl1;
			labelMain.TabIndex = 7;
			labelMain.Text = "labelMain";
			// LayoutControlGroup1
			LayoutControlGroup1.CustomizationFormText = "Root";
			LayoutControlGroup1.Items.AddRange(new BaseLayoutItem[3]
			{
				LayoutControlItem1,
				LayoutControlItem2,
				LayoutControlItem6
			});
			LayoutControlGroup1.Location = new Point(0, 0);
			LayoutControlGroup1.Name = "Root";
			LayoutControlGroup1.OptionsItemText.TextToControlDistance = 5;
			LayoutControlGroup1.Size = new Size(530, 242);
			LayoutControlGroup1.Text = "Root";
			LayoutControlGroup1.TextVisible = false;
			// LayoutControlItem1
			LayoutControlItem1.Control = labelMain;
			LayoutControlItem1.CustomizationFormText = "LayoutControlItem1";
			LayoutControlItem1.Location = new Point(0, 171);
			LayoutControlItem1.Name = "LayoutControlItem1";
			LayoutControlItem1.Size = new Size(526, 36);
			LayoutControlItem1.Text = "LayoutControlItem1";
			LayoutControlItem1.TextSize = new Size(0, 0);
			LayoutControlItem1.TextToControlDistance = 0;
			LayoutControlItem1.TextVisible = false;
			// LayoutControlItem2
			LayoutControlItem2.Control = picture;
			LayoutControlItem2.CustomizationFormText = "LayoutControlItem2";
			LayoutControlItem2.Location = new Point(0, 0);
			LayoutControlItem2.Name = "LayoutControlItem2";
			LayoutControlItem2.Size = new Size(526, 171);
			LayoutControlItem2.Text = "LayoutControlItem2";
			LayoutControlItem2.TextSize = new Size(0, 0);
			LayoutControlItem2.TextToControlDistance = 0;
			LayoutControlItem2.TextVisible = false;
			// LayoutControlItem6
			LayoutControlItem6.Control = ButtonEditImportOldDB;
			LayoutControlItem6.CustomizationFormText = "LayoutControlItem6";
			LayoutControlItem6.Location = new Point(0, 207);
			LayoutControlItem6.Name = "LayoutControlItem6";
			LayoutControlItem6.Size = new Size(526, 30);
			LayoutControlItem6.Text = "Old database file:";
			LayoutControlItem6.TextSize = new Size(100, 13);
			LayoutControlItem6.TextToControlDistance = 5;
			// compWizardPage
			compWizardPage.Controls.Add(LayoutControl2);
			compWizardPage.Name = "compWizardPage";
			compWizardPage.Size = new Size(530, 242);
			compWizardPage.Text = "Please wait";
			// LayoutControl2
			LayoutControl2.Controls.Add(pbMain);
			LayoutControl2.Controls.Add(pbSub);
			LayoutControl2.Controls.Add(txbStatus);
			LayoutControl2.Dock = DockStyle.Fill;
			LayoutControl2.Location = new Point(0, 0);
			LayoutControl2.LookAndFeel.UseDefaultLookAndFeel = false;
			LayoutControl2.LookAndFeel.UseWindowsXPTheme = true;
			LayoutControl2.Name = "LayoutControl2";
			LayoutControl2.Root = LayoutControlGroup2;
			LayoutControl2.Size = new Size(530, 242);
			LayoutControl2.TabIndex = 1;
			LayoutControl2.Text = "LayoutControl2";
			// pbMain
			pbMain.Location = new Point(7, 223);
			pbMain.Name = "pbMain";
			pbMain.Size = new Size(516, 11);
			pbMain.StyleController = LayoutControl2;
			pbMain.TabIndex = 5;
			// pbSub
			pbSub.Location = new Point(7, 178);
			pbSub.Name = "pbSub";
			pbSub.Size = new Size(516, 12);
			pbSub.StyleController = LayoutControl2;
			pbSub.TabIndex = 4;
			// txbStatus
			txbStatus.Location = new Point(7, 7);
			txbStatus.Multiline = true;
			txbStatus.Name = "txbStatus";
			txbStatus.ScrollBars = ScrollBars.Vertical;
			txbStatus.Size = new Size(516, 161);
			txbStatus.TabIndex = 0;
			// LayoutControlGroup2
			LayoutControlGroup2.CustomizationFormText = "Root";
			LayoutControlGroup2.Items.AddRange(new BaseLayoutItem[4]
			{
				LayoutControlItem3,
				LayoutControlItem4,
				LayoutControlItem5,
				lblSteps
			});
			LayoutControlGroup2.Location = new Point(0, 0);
			LayoutControlGroup2.Name = "Root";
			LayoutControlGroup2.OptionsItemText.TextToControlDistance = 5;
			LayoutControlGroup2.Size = new Size(530, 242);
			LayoutControlGroup2.Text = "Root";
			LayoutControlGroup2.TextVisible = false;
			// LayoutControlItem3
			LayoutControlItem3.Control = txbStatus;
			LayoutControlItem3.CustomizationFormText = "LayoutControlItem3";
			LayoutControlItem3.Location = new Point(0, 0);
			LayoutControlItem3.Name = "LayoutControlItem3";
			LayoutControlItem3.Size = new Size(526, 171);
			LayoutControlItem3.Text = "LayoutControlItem3";
			LayoutControlItem3.TextSize = new Size(0, 0);
			LayoutControlItem3.TextToControlDistance = 0;
			LayoutControlItem3.TextVisible = false;
			// LayoutControlItem4
			LayoutControlItem4.Control = pbSub;
			LayoutControlItem4.CustomizationFormText = "LayoutControlItem4";
			LayoutControlItem4.Location = new Point(0, 171);
			LayoutControlItem4.Name = "LayoutControlItem4";
			LayoutControlItem4.Size = new Size(526, 22);
			LayoutControlItem4.Text = "LayoutControlItem4";
			LayoutControlItem4.TextSize = new Size(0, 0);
			LayoutControlItem4.TextToControlDistance = 0;
			LayoutControlItem4.TextVisible = false;
			// LayoutControlItem5
			LayoutControlItem5.Control = pbMain;
			LayoutControlItem5.CustomizationFormText = "LayoutControlItem5";
			LayoutControlItem5.Location = new Point(0, 216);
			LayoutControlItem5.Name = "LayoutControlItem5";
			LayoutControlItem5.Size = new Size(526, 21);
			LayoutControlItem5.Text = "LayoutControlItem5";
			LayoutControlItem5.TextSize = new Size(0, 0);
			LayoutControlItem5.TextToControlDistance = 0;
			LayoutControlItem5.TextVisible = false;
			// lblSteps
			lblSteps.CustomizationFormText = "lblSteps";
			lblSteps.Location = new Point(0, 193);
			lblSteps.Name = "lblSteps";
			lblSteps.Size = new Size(526, 23);
			lblSteps.Text = "labelMain";
			lblSteps.TextSize = new Size(55, 13);
			// pbMainTimer
			pbMainTimer.Interval = 1000;
			pbMainTimer.Tick += pbMainTimer_Tick;
			// frmImportOldEquipmentWizard
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(590, 404);
			base.Controls.Add(wizard);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "frmImportOldEquipmentWizard";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Import Old Equipment";
			base.Load += frmImportOldEquipmentWizard_Load;
			((ISupportInitialize)wizard).EndInit();
			wizard.ResumeLayout(false);
			welcomeWizardPage.ResumeLayout(false);
			((ISupportInitialize)LayoutControl1).EndInit();
			LayoutControl1.ResumeLayout(false);
			((ISupportInitialize)ButtonEditImportOldDB.Properties).EndInit();
			((ISupportInitialize)picture).EndInit();
			((ISupportInitialize)LayoutControlGroup1).EndInit();
			((ISupportInitialize)LayoutControlItem1).EndInit();
			((ISupportInitialize)LayoutControlItem2).EndInit();
			((ISupportInitialize)LayoutControlItem6).EndInit();
			compWizardPage.ResumeLayout(false);
			((ISupportInitialize)LayoutControl2).EndInit();
			LayoutControl2.ResumeLayout(false);
			((ISupportInitialize)pbMain.Properties).EndInit();
			((ISupportInitialize)pbSub.Properties).EndInit();
			((ISupportInitialize)LayoutControlGroup2).EndInit();
			((ISupportInitialize)LayoutControlItem3).EndInit();
			((ISupportInitialize)LayoutControlItem4).EndInit();
			((ISupportInitialize)LayoutControlItem5).EndInit();
			((ISupportInitialize)lblSteps).EndInit();
			((ISupportInitialize)ErrProv).EndInit();
			base.ResumeLayout(false);
		}

		public frmImportOldEquipmentWizard(Workspace ws, string PathToOldProjectFolder)
		{
			InitializeComponent();
			workspace = ws;
			((Form)this).Icon = ws.ProgramIcon;
			wizard.SelectedPageChanging += PageQuestionsPage_SelectedPageChanging;
			wizard.CancelClick += wizardControl1_CancelClick;
			wizard.FinishClick += wizard_FinishClick;
			pathToOldDB = PathToOldProjectFolder;
			lblSteps.Text = xlate.TR("To start equipment importer please ensure that database which will receive equipment is selected. Then press start button. Existed equipment will be doubled.");
			xlate.xLateForm(this);
		}

		public void initOldMDBConnection()
		{
		}

		private void wizard_FinishClick(object sender, CancelEventArgs e)
		{
			Close();
		}

		private void wizardControl1_CancelClick(object sender, CancelEventArgs e)
		{
			// The import blocks the UI thread, so a Cancel click is processed only through
			// Application.DoEvents in the progress handlers; it lands here and is refused.
			if (importRunning)
			{
				e.Cancel = true;
				return;
			}
			Close();
		}

		private void PageQuestionsPage_SelectedPageChanging(object sender, WizardPageChangingEventArgs e)
		{
			// Only page changes that leave the welcome page trigger the import, so going back from
			// the completion page starts nothing.
			if (e.PrevPage != welcomeWizardPage)
			{
				return;
			}
			if (e.Direction == Direction.Forward)
			{
				// Next stays disabled until RunImport finishes. The timer defers the blocking
				// import so the page change can complete and the completion page is shown first.
				compWizardPage.AllowNext = false;
				pbMainTimer.Enabled = true;
			}
		}

		private void SetupValidation()
		{
			// Clears any earlier rule before the new one is assigned.
			ErrProv.SetValidationRule(ButtonEditImportOldDB, null);
			NotEmptyNoIllegalPathCharsMustExist rule = new NotEmptyNoIllegalPathCharsMustExist();
			rule.ErrorText = xlate.TR("Per favore, Scegliere il percorso della vecchia base dati");
			ErrProv.SetValidationRule(ButtonEditImportOldDB, rule);
		}

		private void AppendStatus(string message)
		{
			txbStatus.AppendText(xlate.TR(message) + "\r\n");
			txbStatus.Refresh();
		}

		/// <summary>
		/// The bool only selects this overload and its value is ignored. The text is appended
		/// untranslated and followed by a blank line.
		/// </summary>
		private void AppendStatus(string message, bool untranslated)
		{
			txbStatus.AppendText(message + "\r\n\r\n");
			txbStatus.Refresh();
		}

		private void pbMainTimer_Tick(object sender, EventArgs e)
		{
			// Stopping the timer first makes the tick fire once; otherwise a later tick could
			// re-enter RunImport through DoEvents while the import is still running.
			pbMainTimer.Enabled = false;
			RunImport();
		}

		private void RunImport()
		{
			// Disables the wizard's third child control while the import runs and re-enables it at
			// the end; an early return on a missing file re-enables it first.
			wizard.Controls[2].Enabled = false;
			// The path is read from the editor text, not from pathToOldDB. On a missing file, Next
			// is allowed again so the wizard is not left locked.
			if (!File.Exists(ButtonEditImportOldDB.Text))
			{
				XtraMessageBox.Show(this, xlate.TR("Per favore, scegli un database Globals da importare."));
				compWizardPage.AllowNext = true;
				wizard.Controls[2].Enabled = true;
				return;
			}
			// Drops any "MelveLios" entry left by an earlier run before the same connection
			// element is configured and added again.
			esConfigSettings.ConnectionInfo.Connections.Remove("MelveLios");
			melveLioConnection.Name = "MelveLios";
			// This must follow the Remove so the Add inside does not register a second "MelveLios"
			// entry.
			InitMelveLioConnection();
			txbStatus.Clear();
			AppendStatus("This might take a while (mins) according to the size of your melvelio DB");
			ImportFromMelveLio.ImportProgressFine += OnImportProgressFine;
			ImportFromMelveLio.ImportProgressGross += OnImportProgressGross;
			// The target is looked up by the name of the workspace's global equipment connection.
			esConnectionElement targetConnection = esConfigSettings.ConnectionInfo.Connections[workspace.GlobalEquipmentConnection.Name];
			ImportReturnResults importReturnResults;
			importRunning = true;
			try
			{
				importReturnResults = (ImportReturnResults)ImportFromMelveLio.ImportMelveLio(targetConnection, melveLioConnection);
			}
			finally
			{
				// The flag is reset even if the import throws, so Cancel works again afterwards.
				importRunning = false;
			}
			// Handlers are detached after the import returns so a later run does not attach them a
			// second time to the static events; if ImportMelveLio throws, they stay attached and
			// the "MelveLios" connection stays registered.
			ImportFromMelveLio.ImportProgressFine -= OnImportProgressFine;
			ImportFromMelveLio.ImportProgressGross -= OnImportProgressGross;
			esConfigSettings.ConnectionInfo.Connections.Remove("MelveLios");
			AppendStatus(importReturnResults.ToString());
			AppendStatus("Done");
			compWizardPage.AllowNext = true;
			wizard.Controls[2].Enabled = true;
		}

		private void InitMelveLioConnection()
		{
			string path = ButtonEditImportOldDB.Text;
			// For example, the path C:\old\project.mdb gives "Data
			// Source=C:\old\project.mdb;QueryType=MSSQL;Synthesize=False".
			string connectionString = "Data Source=" + path + ";QueryType=MSSQL;Synthesize=False";
			// This only shows a message; the connection is configured and added whether or not the
			// file exists.
			if (!File.Exists(path))
			{
				XtraMessageBox.Show(this, xlate.TR("Per favore, scegli un database valido da importare."));
			}
			melveLioConnection.Provider = "AldaVio";
			melveLioConnection.ProviderClass = "DynamicQuery";
			melveLioConnection.SqlAccessType = esSqlAccessType.DynamicSQL;
			melveLioConnection.ProviderMetadataKey = "esDefault";
			melveLioConnection.ConnectionString = connectionString;
			esConfigSettings.ConnectionInfo.Connections.Add(melveLioConnection);
		}

		private void OnImportProgressGross(object sender, DALProgressEventArgs e)
		{
			// Updates where val exceeds max are dropped; for example, val 12 with max 10 is
			// ignored, so the bar never gets a value beyond its maximum. Gross updates drive pbSub
			// and append their message to the status box.
			if (e.val > e.max)
			{
				return;
			}
			pbSub.Properties.Maximum = e.max;
			pbSub.EditValue = e.val;
			pbSub.Refresh();
			AppendStatus((string)e.message);
			// Lets the form repaint and handle input during the blocking import.
			Application.DoEvents();
		}

		private void OnImportProgressFine(object sender, DALProgressEventArgs e)
		{
			// Fine updates drive pbMain and replace lblSteps text, which overwrites the
			// instructions set in the constructor.
			if (e.val > e.max)
			{
				return;
			}
			pbMain.Properties.Maximum = e.max;
			pbMain.EditValue = e.val;
			lblSteps.Text = (string)e.message;
			pbMain.Refresh();
			Application.DoEvents();
		}

		private void frmImportOldEquipmentWizard_Load(object sender, EventArgs e)
		{
			labelMain.Text = xlate.TR("Welcome to import the old project DB into living environment. Please ensure your current project is selected on the left hand tree and make a full database backup manually by using SQL server management studio\r\n\r\nSometimes the old DB is not compitable with this wizard, if any failure, please remember to restore the database from your backup and try later");
			SetupValidation();
		}

		private void ButtonEditImportOldDB_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Title = xlate.TR("Please select project database file named project.mdb to start importing");
			openFileDialog.Multiselect = false;
			// Both filter entries match *.mdb; only the description shown differs.
			openFileDialog.Filter = "To import global data, Please select globals database file:|*.mdb|To import equipment data, Please select project database file:|*.mdb";
			if (openFileDialog.ShowDialog() == DialogResult.Cancel)
			{
				return;
			}
			string fileName = openFileDialog.FileName;
			// The editor is filled only with an existing file; otherwise its previous text is kept
			// and a message names the missing file.
			if (File.Exists(fileName))
			{
				ButtonEditImportOldDB.Text = fileName;
				return;
			}
			XtraMessageBox.Show(this, string.Format(xlate.TR("The selected file does not exist: {0}"), fileName));
		}
	}
}
