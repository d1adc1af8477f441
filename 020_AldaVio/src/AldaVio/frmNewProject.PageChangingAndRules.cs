/*
 * Drives page navigation and input checks for a new-project wizard. TitleBottomText runs as pages
 * change: it validates the project fields, warns about files already in the target folder, and
 * reads four application settings to skip or redirect pages. It refreshes the summary and starts
 * timer1 after the location page. FILL_GENERAL_VALIDATE_RULES registers the dxValidationProvider1
 * rules that the first check relies on, and txtProjectName_TextChanged switches the database
 * credential rules on or off.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using AldaVio.CustomDXValidationRules;
using AldaVio.Translation;

namespace AldaVio
{
	/// <summary>
	/// Summary description for frmNewProject.
	/// </summary>
	public partial class frmNewProject : DevExpress.XtraEditors.XtraForm
	{
		private void TitleBottomText(object sender, DevExpress.XtraWizard.WizardPageChangingEventArgs e)
		{
			//VALIDATE NAME AND DIRECTORY WHEN LEAVING THE NAME PAGE
			if (e.PrevPage == this.projectInfoPage && e.Direction == DevExpress.XtraWizard.Direction.Forward)
			{
				// Each field is validated separately, in this order, and the first failure stops
				// the rest. Setting e.Page back to projectInfoPage keeps the user on the page that
				// holds the bad input.
				if (!this.dxValidationProvider1.Validate(this.txtProjectFolder)
					|| !this.dxValidationProvider1.Validate(this.txtProjectName)
					|| !this.dxValidationProvider1.Validate(this.txtDescription))
				{
					e.Page = this.projectInfoPage;
					return;
				}

				// A folder that does not exist yet skips the file check entirely, so the user
				// moves on.
				if (Directory.Exists(this.txtFullProjectPath.Text))
				{
					// SearchFolder is called here so that existingNames is current for this path
					// before its count is read.
					SearchFolder(this.txtFullProjectPath.Text, false);
					if (existingNames.Count > 0)
					{
						StringBuilder sbFiles = new StringBuilder(xlate.TR("frmNewProject.ExistingFilesHeader"));

						foreach (string existingFile in existingNames)
						{
							sbFiles.AppendLine(existingFile);
						}

						//SHOW LIST OF EXISTING FILES AND ASK TO CONTINUE
						if (DialogResult.No == XtraMessageBox.Show(this, sbFiles.ToString(), this.Text, MessageBoxButtons.YesNo))
						{
							// Answering No clears the folder and documentation location, so the
							// user must choose the folder again before leaving the page.
							this.txtProjectFolder.Text = "";
							this.txtProDocLoc.Text = "";
							e.Page = this.projectInfoPage;
							return;
						}
					}
					else
					{
						// An existing folder where existingNames comes back empty is also refused,
						// with the same fields cleared.
						XtraMessageBox.Show(this, xlate.TR("frmNewProject.NoFilesFound"), this.Text, MessageBoxButtons.OK);
						this.txtProjectFolder.Text = "";
						this.txtProDocLoc.Text = "";
						e.Page = this.projectInfoPage;
						return;
					}
				}
			}

			bool showWelcomeSetting = true;
			// If the stored text cannot be parsed, bool.TryParse sets the value to false rather
			// than keeping the true default, so the welcome page is skipped both forward and back.
			bool.TryParse(SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "NewProjectWizard.Setting1", true.ToString()), out showWelcomeSetting);

			if (e.PrevPage == this.welcomeWizardPage1 && e.Direction == DevExpress.XtraWizard.Direction.Forward && !showWelcomeSetting)
			{
				e.Page = this.projectInfoPage;
			}

			if (e.PrevPage == this.projectInfoPage && !showWelcomeSetting && e.Direction == DevExpress.XtraWizard.Direction.Backward)
			{
				e.Page = this.welcomeWizardPage1;
			}

			if (e.PrevPage == this.projectInfoPage)
			{
				bool showOptionsSetting = true;
				bool.TryParse(SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "NewProjectWizard.Setting2", true.ToString()), out showOptionsSetting);

				// Demo projects, or a false Setting2, jump straight from projectInfoPage to
				// projectLocationPage.
				if (e.Direction == DevExpress.XtraWizard.Direction.Forward && (this.chkIsDemo.Checked || !showOptionsSetting))
				{
					e.Page = this.projectLocationPage;
				}
			}

			if (e.PrevPage == this.wizardPage1 && e.Page == this.projectLocationPage && e.Direction == DevExpress.XtraWizard.Direction.Forward)
			{
				string prefixText = this.txtPrefix.Text;
				// The prefix is checked only when leaving wizardPage1 for the location page. For
				// example, "1abc" cancels the change, while "abc1" passes.
				if (!string.IsNullOrEmpty(prefixText) && char.IsDigit(prefixText.Substring(0, 1), 0))
				{
					e.Cancel = true;
					// The error text is set to the key itself, not to its translation through
					// xlate.TR.
					this.txtPrefix.ErrorText = "frmNewProject.PrefixStartsWithDigit";
					return;
				}

				this.txtPrefix.ErrorText = null;
				UpdateSummary();
			}
			else if (e.Page == this.projectLocationPage)
			{
				// This branch also covers the redirects made above. Because they change e.Page to
				// projectLocationPage before this point, the summary is refreshed even when
				// wizardPage1 is skipped.
				UpdateSummary();
			}

			if (e.PrevPage == this.projectLocationPage && e.Direction == DevExpress.XtraWizard.Direction.Forward)
			{
				// Returning here skips every later check for this forward move, including the
				// completion page and log page handling.
				this.timer1.Enabled = true;
				return;
			}

			bool skipOptionsSetting = false;
			bool.TryParse(SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "NewProjectWizard.Setting3", false.ToString()), out skipOptionsSetting);

			if (e.PrevPage == this.projectLocationPage && e.Direction == DevExpress.XtraWizard.Direction.Backward
				&& (this.chkIsDemo.Checked || skipOptionsSetting))
			{
				e.Page = this.projectInfoPage;
			}

			if (e.Page == this.completionWizardPage1 && e.Direction == DevExpress.XtraWizard.Direction.Forward)
			{
				base.Hide();
			}

			if (e.Page == this.logPage)
			{
				bool optionChecked = false;
				bool.TryParse(SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "NewProjectWizard.Setting4", false.ToString()), out optionChecked);
				// The checkbox is reset from the stored setting each time logPage becomes the
				// target page.
				this.chkCustomProDocLoc.Checked = optionChecked;
			}
		}
		#region INITIALIZE DXVALIDATION RULES
		/// <summary>
		/// One ConditionValidationRule instance is shared by the description, data source and
		/// prefix editors. Changing it changes all three.
		/// </summary>
		private void FILL_GENERAL_VALIDATE_RULES()
		{
			// EMPTY CHECK VALIDATION
			ConditionValidationRule conditionValidateEmptyTextBox = new ConditionValidationRule();
			conditionValidateEmptyTextBox.ConditionOperator = ConditionOperator.IsNotBlank;
			conditionValidateEmptyTextBox.ErrorText = xlate.TR("frmNewProject.RuleNotBlank.ErrorText");

			// ILLEGAL CHARACTER VALIDATION FOR THE NAME
			NotEmptyNoIllegalPathAndFileChars nameRule = new NotEmptyNoIllegalPathAndFileChars();
			nameRule.ErrorText = xlate.TR("frmNewProject.RuleName.ErrorText");

			// ILLEGAL CHARACTER AND EXISTENCE VALIDATION FOR THE PATH
			NotEmptyNoIllegalPathCharsMustExist pathRule = new NotEmptyNoIllegalPathCharsMustExist();
			pathRule.ErrorText = xlate.TR("frmNewProject.RulePath.ErrorText");

			this.dxValidationProvider1.SetValidationRule(this.txtDescription, conditionValidateEmptyTextBox);
			this.dxValidationProvider1.SetValidationRule(this.txtDBDataSource, conditionValidateEmptyTextBox);
			this.dxValidationProvider1.SetValidationRule(this.txtPrefix, conditionValidateEmptyTextBox);
			this.dxValidationProvider1.SetValidationRule(this.txtProjectName, nameRule);
			this.dxValidationProvider1.SetValidationRule(this.txtProjectFolder, pathRule);
		}

		private void txtProjectName_TextChanged(object sender, EventArgs e)
		{
			// The user and password fields follow cbUseWindowsAuthentication each time this runs,
			// whatever text changed.
			this.txtDBUser.Enabled = !this.cbUseWindowsAuthentication.Checked;
			this.txtDBPass.Enabled = this.txtDBUser.Enabled;

			ConditionValidationRule notEmptyValidationRule = new ConditionValidationRule();
			notEmptyValidationRule.ConditionOperator = ConditionOperator.IsNotBlank;
			notEmptyValidationRule.ErrorText = xlate.TR("frmNewProject.RuleBlank.ErrorText");

			if (this.cbUseWindowsAuthentication.Checked)
			{
				// Passing null removes the rule, so blank credentials pass validation when Windows
				// authentication is on.
				this.dxValidationProvider1.SetValidationRule(this.txtDBPass, null);
				this.dxValidationProvider1.SetValidationRule(this.txtDBUser, null);
			}
			else
			{
				this.dxValidationProvider1.SetValidationRule(this.txtDBPass, notEmptyValidationRule);
				this.dxValidationProvider1.SetValidationRule(this.txtDBUser, notEmptyValidationRule);
			}
		}
		#endregion
	}
}
