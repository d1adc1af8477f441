/*
 * Turns the form's sync options into a query-string style option fragment, puts a path rule on the
 * result-path control, and saves and restores the form's values as one pipe-delimited user
 * setting. On load, the validation rule is set up first and the stored values are restored after
 * it. On closing, the values are saved if chkSaveSettings is checked; otherwise the stored setting
 * is overwritten with an empty string. Saving and restoring depend on the same seven-field order.
 */
#pragma warning disable CS8981 // The type name only contains lower-cased ascii characters. Such names may become reserved for the language.


namespace AldaVio
{
	using System;
	using System.Text;
	using System.Windows.Forms;
	using DevExpress.XtraBars;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraEditors.DXErrorProvider;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraLayout;
	using CustomDXValidationRules;

	/// <summary>
	/// The frm sync equip.
	/// </summary>
	public partial class frmSyncEquip : XtraForm
	{
		#region Methods

		/// <summary>
		/// The get command line options.
		/// </summary>
		/// <returns>
		/// The <see cref="string"/>.
		/// </returns>
		private string GetCommandLineOptions()
		{
			// When the box is checked the result holds the compare type, the result path and the
			// email options. For example, compare type "X", path "C:\out" and email off give
			// "&cmd=autoSave&compareType=X&resultPath=C:\out&sendEmailNotifications=false&emailServerName=&emailFrom=".
			if (this.chkSyncGlobalDB.Checked)
			{
				return string.Concat(
					string.Format(
						"&cmd=autoSave&compareType={0}&resultPath={1}",
						this.txtCompareType.Text,
						this.btnSyncDB.Text),
					string.Format(
						this.chkSendEmail.Checked
							? "&sendEmailNotifications=true&emailServerName={0}&emailFrom={1}"
							: "&sendEmailNotifications=false&emailServerName={0}&emailFrom={1}",
						this.txtEmailServer.Text,
						this.txtEmailFrom.Text));
			}
			else
			{
				// Without the auto-save option only the compare type is passed.
				return string.Format("&cmd=AutoClose&compareType={0}", this.txtCompareType.Text);
			}
		}

		/// <summary>
		/// The supply validation providers.
		/// </summary>
		private void SupplyValidationProviders()
		{
			// In Auto mode the rule is checked as values change, and controls that are not visible
			// are left out of validation.
			this.dxValidationProvider1.ValidationMode = ValidationMode.Auto;
			this.dxValidationProvider1.ValidateHiddenControls = false;

			// The rule is set on the text of btnSyncDB, which holds the result path used above.
			NotEmptyNoIllegalPathChars notEmptyNoIllegalPathCharsRule = new NotEmptyNoIllegalPathChars
			                                                            {
				                                                            ErrorText = ResourceAldaVio.MacroPath_Empty
			                                                            };
			this.dxValidationProvider1.SetValidationRule(
				this.btnSyncDB,
				notEmptyNoIllegalPathCharsRule);
		}

		/// <summary>
		/// The write parameters to xml.
		/// </summary>
		private void WriteParametersToXml()
		{
			// Fields are written in a fixed order so that ReadParametersFromXml can read them back
			// by position 0 to 6.
			StringBuilder projectSetting = new StringBuilder();

			projectSetting.Append(this.chkSyncGlobalDB.Checked.ToString() + "|");
			projectSetting.Append(this.txtCompareType.Text + "|");
			projectSetting.Append(this.btnSyncDB.Text + "|");
			projectSetting.Append(this.chkSendEmail.Checked.ToString() + "|");
			// An empty server or sender still gets its own slot, so the string always has seven
			// fields.
			projectSetting.Append(string.IsNullOrEmpty(this.txtEmailServer.Text) ? string.Empty : this.txtEmailServer.Text);
			projectSetting.Append("|");
			projectSetting.Append(string.IsNullOrEmpty(this.txtEmailFrom.Text) ? string.Empty : this.txtEmailFrom.Text);
			projectSetting.Append("|");
			projectSetting.Append(this.rgSyncDirection.SelectedIndex.ToString());

			SettingsUtilities.SetProjectSetting(SettingsPaths.User, "SyncEquipSettings", projectSetting.ToString());
		}

		/// <summary>
		/// The read parameters from xml.
		/// </summary>
		private void ReadParametersFromXml()
		{
			string projectSetting;
			string[] projectSettingArray = null;

			// The empty-string default covers both a setting that was never saved and one cleared
			// on close; in both cases the controls keep their current values.
			projectSetting = SettingsUtilities.GetProjectSetting(SettingsPaths.User, "SyncEquipSettings", string.Empty);
			if (!string.IsNullOrEmpty(projectSetting))
			{
				projectSettingArray = projectSetting.Split('|');
				// A value that itself contains '|' makes more than seven parts, and then nothing
				// is restored.
				if (projectSettingArray.Length == 7)
				{
					// Convert.ToBoolean accepts only "True" or "False", in any letter case, and
					// throws FormatException for other text.
					this.chkSyncGlobalDB.Checked = Convert.ToBoolean(projectSettingArray[0]);
					this.txtCompareType.Text = projectSettingArray[1];
					this.btnSyncDB.Text = projectSettingArray[2];
					this.chkSendEmail.Checked = Convert.ToBoolean(projectSettingArray[3]);
					this.txtEmailServer.Text = projectSettingArray[4];
					this.txtEmailFrom.Text = projectSettingArray[5];
					this.rgSyncDirection.SelectedIndex = Convert.ToInt32(projectSettingArray[6]);
				}
			}
		}
		#endregion

		#region Event Handling

		/// <summary>
		/// The frm sync equip_ load.
		/// </summary>
		/// <param name="sender">
		/// The sender.
		/// </param>
		/// <param name="e">
		/// The e.
		/// </param>
		private void frmSyncEquip_Load(object sender, EventArgs e)
		{
			// The rule is set before the stored values are loaded into the controls.
			this.SupplyValidationProviders();
			this.ReadParametersFromXml();
		}

		/// <summary>
		/// The frm sync equip_ form closing.
		/// </summary>
		/// <param name="sender">
		/// The sender.
		/// </param>
		/// <param name="e">
		/// The e.
		/// </param>
		private void frmSyncEquip_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this.chkSaveSettings.Checked)
			{
				this.WriteParametersToXml();
			}
			else
			{
				// Writing an empty string means the next load restores nothing.
				SettingsUtilities.SetProjectSetting(SettingsPaths.User, "SyncEquipSettings", string.Empty);
			}
		}
		#endregion
	}
}
