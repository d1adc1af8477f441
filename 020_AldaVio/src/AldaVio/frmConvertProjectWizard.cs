/*
 * Prepares a wizard for converting an old project held in a folder. The constructor points a
 * VistaDB EntitySpaces connection at Project.vdb3 in that folder, registers it in the shared
 * EntitySpaces configuration, and attaches the wizard event handlers. Moving forward from the
 * settings page rebuilds the validation rules from the current check boxes and validates. If
 * validation passes, Finish is turned off on wizardPage3 and the conversion timer is enabled.
 * Finish and Cancel both close the form, and wcLog writes translated progress lines to the status
 * box.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraWizard;
using EntitySpaces.Interfaces;
using AldaVio.CustomDXValidationRules;
using AldaVio.Translation;

namespace AldaVio {
    public partial class frmConvertProjectWizard : DevExpress.XtraEditors.XtraForm {
        Workspace hostWs;
        private string PathToOldProjectFile;
        /// <summary>
        /// Connection entry registered under "ConvertedProject". It is created before
        /// InitializeComponent, so it is never null when the designer code runs.
        /// </summary>
        private esConnectionElement NewConnEntry;

        private WelcomeWizardPage wcWelcomePage;
        private System.Windows.Forms.Timer wcConversionTimer;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControl layoutControl2;
        private TextEdit wcNewProjectName;
        private LabelControl lblSettings;
        private CheckEdit chkSettingsOption1;
        private CheckEdit chkSettingsOption2;
        private ButtonEdit wcBrowseOldProjectFolder;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private EmptySpaceItem emptySpaceItem1;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem5;
        private LabelControl lblDatabase;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlItem layoutControlItem7;
        private LayoutControlItem layoutControlItem8;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private LayoutControlItem layoutControlItem9;
        private LayoutControl layoutControl3;
        private ProgressBarControl wcProgressConversionSummary;
        private ProgressBarControl wcProgresspbFileIO;
        private LayoutControlGroup layoutControlGroup3;
        private LayoutControlItem layoutControlItem10;
        private LayoutControlItem layoutControlItem11;
        private LayoutControlItem layoutControlItem12;
        private CheckEdit chkUseExistingDatabase;
        private TextEdit txtDatabase;
        private LayoutControlItem layoutControlItem13;
        private LayoutControlItem layoutControlItem14;
        private LayoutControlItem layoutControlItem15;
        private LayoutControlItem layoutControlItem16;

		/// <summary>
		/// The handlers are attached only after InitializeComponent has created the controls. The
		/// connection entry is filled in only after the folder has been stored.
		/// </summary>
		public frmConvertProjectWizard(Workspace ws, string PathToOldProjectFolder) {
            // NOTE: Must be set BEFORE InitializeComponent(); which is effected because of wc validators used by dxvalidationproviders
            PathToOldProjectFile = string.Empty; 
            NewConnEntry = new esConnectionElement();

			InitializeComponent();
			XLate();

			hostWs = ws;

			this.wcBrowseOldProjectFolder.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(wcBrowseOldProjectFolder_ButtonClick);
			this.wizardControl1.SelectedPageChanging += new WizardPageChangingEventHandler(wcWizardControlFirstPage_PageChanging);
			this.wizardControl1.CancelClick += new CancelEventHandler(wcWizardControl_CancelClick);
			this.wizardControl1.FinishClick += new CancelEventHandler(wcWizardControl_FinishClick);

			PathToOldProjectFile = PathToOldProjectFolder;

			NewConnEntry.Name = "ConvertedProject";
			// Example: a folder X gives X\Project.vdb3 and the connection string "Data
			// Source=X\Project.vdb3;". A null folder makes Path.Combine throw.
			string sProjectDatabase = Path.Combine(PathToOldProjectFile, "Project.vdb3");
			string sConnectionString = string.Concat("Data Source=", sProjectDatabase, ";");

			// A missing database only shows a message. The entry is still built and registered
			// with the path that was not found.
			if( !File.Exists(sProjectDatabase) )
				XtraMessageBox.Show(this, xlate.TR("The project database could not be found."));

			NewConnEntry.ProviderMetadataKey = "esDefault";
			NewConnEntry.Provider = "EntitySpaces.VistaDBProvider";
			NewConnEntry.SqlAccessType = esSqlAccessType.DynamicSQL;
			NewConnEntry.ProviderClass = "DataProvider";
			NewConnEntry.ConnectionString = sConnectionString;

            // Adds the entry to the process-wide EntitySpaces configuration under the name
            // "ConvertedProject", so later data access can select it by that name. An entry
            // left under that name by an earlier opening is removed first.
            esConfigSettings conf = (esConfigSettings)esConfigSettings.ThisSection;
            conf.Connections.Remove(NewConnEntry.Name);
            conf.Connections.Add(NewConnEntry);

			xlate.xLateForm(this);
		}

		#region initOldMDBConnection

		public void initOldMDBConnection() {
		}

		#endregion

		#region "begin/finish - events"

		private void wcWizardControl_FinishClick(object sender, System.ComponentModel.CancelEventArgs e) {
			Close();
		}

		private void wcWizardControl_CancelClick(object sender, System.ComponentModel.CancelEventArgs e) {
			Close();
		}

		/// <summary>
		/// Runs on every page switch. Setting e.Cancel keeps the wizard on the settings page, so
		/// the timer is enabled only after validation passes.
		/// </summary>
		private void wcWizardControlFirstPage_PageChanging(object sender, DevExpress.XtraWizard.WizardPageChangingEventArgs e) {
			// leaving the settings page: validate before the conversion starts (the wizard opens
			// on this page, so its rules are set here too)
			if( e.PrevPage == wizardPage1 && e.Direction == Direction.Forward ) {
				wcSetupValidationRules();
				// Checked fields depend on the check boxes. An existing database with the default
				// path checks nothing. An existing database with a custom path checks only the
				// project name and the database name. Otherwise every rule currently set on the
				// provider must pass, which with the default path means just the project name and
				// folder.
				if( chkUseExistingDatabase.Checked ) {
					if( !chkDefaultDatabasePath.Checked ) {
						if( !dxValidationProvider1.Validate(wcNewProjectName) || !dxValidationProvider1.Validate(txtDatabase) ) {
							e.Cancel = true;
							return;
						}
					}
				}
				else if( !dxValidationProvider1.Validate() ) {
					e.Cancel = true;
					return;
				}

				// Finish is turned off on wizardPage3 before the timer is enabled.
				wizardPage3.AllowFinish = false;
				wcConversionTimer.Enabled = true;
			}

			// entering the settings page
			if( e.Page == wizardPage1 ) {
				wcSetupValidationRules();

				if( chkDefaultDatabasePath.Checked ) {
					lblDatabasePath.Visible = false;
					pnlDatabaseServer.Visible = false;
				}
				else {
					// Example: "My Project" becomes "My_Project". This runs only when the default
					// database path is not checked.
					wcNewProjectName.Text = wcNewProjectName.Text.Replace(' ', '_');
				}
			}
		}

		#endregion

		/// <summary>
		/// Rebuilds the rules from scratch. The four rules are cleared first, so server, user and
		/// database rules set by an earlier call do not survive once chkDefaultDatabasePath is
		/// checked. The project name and folder rules are set on every call.
		/// </summary>
		private void wcSetupValidationRules() {
			dxValidationProvider1.SetValidationRule(txtDatabase, null);
			dxValidationProvider1.SetValidationRule(wcNewProjectName, null);
			dxValidationProvider1.SetValidationRule(txtUserName, null);
			dxValidationProvider1.SetValidationRule(txtServerName, null);

			NotEmptyNoIllegalPathAndFileChars projectNameRule = new NotEmptyNoIllegalPathAndFileChars();
			projectNameRule.ErrorText = xlate.TR("Enter a valid project name.");

			NotEmptyNoIllegalPathCharsMustExist folderRule = new NotEmptyNoIllegalPathCharsMustExist();
			folderRule.ErrorText = xlate.TR("Enter an existing folder.");

			// One rule instance is shared by the server, user and database fields below.
			ConditionValidationRule notBlankRule = new ConditionValidationRule();
			notBlankRule.ConditionOperator = ConditionOperator.IsNotBlank;
			notBlankRule.ErrorText = xlate.TR("A value is required.");

			dxValidationProvider1.SetValidationRule(wcNewProjectName, projectNameRule);
			dxValidationProvider1.SetValidationRule(wcBrowseOldProjectFolder, folderRule);

			// With the default database path, only the project name and folder rules are active.
			if( chkDefaultDatabasePath.Checked )
				return;

			dxValidationProvider1.SetValidationRule(txtServerName, notBlankRule);
			dxValidationProvider1.SetValidationRule(txtUserName, notBlankRule);
			dxValidationProvider1.SetValidationRule(txtDatabase, notBlankRule);
		}

		private void wcBrowseOldProjectFolder_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
			FolderBrowserDialog dlg = new FolderBrowserDialog();
			// Cancelling the dialog leaves the folder text unchanged.
			if( dlg.ShowDialog() != DialogResult.OK )
				return;

			this.wcBrowseOldProjectFolder.Text = dlg.SelectedPath;
		}

		private void wcLog(string msg) {
			// Each message is translated and ended with CRLF, so each call adds its own line. The
			// box is then scrolled to the caret.
			txtStatus.AppendText(string.Concat(xlate.TR(msg), "\r\n"));
			txtStatus.ScrollToCaret();
		}
    }
}
