/*
 * Runs a connection dialog for a backup server: it queries the server with a formatted command,
 * matches the reply against string-table entries and updates both the form's controls and the
 * shared backEndInfo settings from the result. Changes to backEndInfo are written out through
 * SaveBackEndInfo after each state change. The hostChanged and connectionAccepted flags are set by
 * host validation and connection checks, and the OK button reads hostChanged to decide between
 * closing and hiding. The interval combo stores the sync interval in backEndInfo.
 */
namespace DxP.Networking.ClientSync.Gui {
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraLayout;
    using AldaVio.Translation;

    internal partial class ConnectionDialog : XtraForm
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int CheckHostKey(BackEndInfo backEndInfo)
        {
            // Returns 0 when the hostname is empty or the reply matches one of the accepted
            // patterns. It returns 1 when the reply starts with one particular entry, or after the
            // failure path has reset the stored settings.
            string output = string.Empty;
            if (string.IsNullOrEmpty(backEndInfo.GetServerHostname()))
            {
                return 0;
            }
            string command = string.Format(StringProtection.StringTable.Get(32890), backEndInfo.GetServerHostname(), backEndInfo.GetServerPort());
            output = QueryServer(command);
            if (TextStartsWith(output, StringProtection.StringTable.Get(33026)))
            {
                return 0;
            }
            if (output.Contains(StringProtection.StringTable.Get(33062)))
            {
                return 0;
            }
            if (TextStartsWith(output, StringProtection.StringTable.Get(33078)))
            {
                return 1;
            }
            // The reply is trimmed and compared as a whole, so surrounding whitespace does not
            // stop an exact match.
            string firstLine = (string)TrimOutput(output);
            if (firstLine == StringProtection.StringTable.Get(33130))
            {
                return 0;
            }
            statusLabel.Text = StringProtection.StringTable.Get(33136);
            XtraMessageBox.Show("Backup server key could not be validated. \nPlease check if the server hostname settings are correct.");
            // On failure the host key, user name, password and sync interval are cleared and saved
            // together, so no partial credentials remain on disk.
            this.backEndInfo.SetHostKey("");
            SetUserName(this.backEndInfo, "");
            SetPassword(this.backEndInfo, "");
            SetSyncInterval(this.backEndInfo, 0);
            SaveBackEndInfo(this.backEndInfo);
            return 1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void okButton_Click(object sender, EventArgs e)
        {
            // Any mode other than Normal only re-runs the connection check, using silentCheck, and
            // leaves the dialog open.
            if (dialogMode != ConnectionDialogMode.Normal)
            {
                CheckConnection(silentCheck);
                return;
            }
            // After a host change the edit is cleared and the form closes with connectionAccepted
            // true. Otherwise the form is only hidden, with connectionAccepted false.
            if (hostChanged)
            {
                SetText(hostnameEdit, "");
                connectionAccepted = true;
                CloseForm(this);
                return;
            }
            connectionAccepted = false;
            Hide();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string CheckConnection(bool silent)
        {
            string command = "";
            string output = "";
            // Only an interactive check asks for confirmation; answering No returns an empty
            // string before anything is saved.
            if (!silent)
            {
                string question = string.Format(StringProtection.StringTable.Get(33584), Application.ProductName);
                if (ShowQuestion(question, FormatCaption(StringProtection.StringTable.Get(33902), Application.ProductName), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return string.Empty;
                }
            }
            // The check time is saved before the query, so it is recorded even when the server
            // gives no reply.
            AssignValue(backEndInfo, CurrentTime());
            SaveBackEndInfo(backEndInfo);
            command = (string)FormatText(StringProtection.StringTable.Get(33930), hostnameEdit.Text, ServerPortOf(backEndInfo));
            output = QueryServer(command);
            // An empty reply means no answer. Silent mode returns a translated message for the
            // caller to show, while interactive mode shows a message box and returns empty.
            if (output == "")
            {
                if (silent)
                {
                    return xlate.TR(StringProtection.StringTable.Get(34542));
                }
                XtraMessageBox.Show(xlate.TR(StringProtection.StringTable.Get(34434)));
                connectionAccepted = false;
                return string.Empty;
            }
            if (output == StringProtection.StringTable.Get(34040))
            {
                if (silent)
                {
                    return (string)Translate(StringProtection.StringTable.Get(34184));
                }
                XtraMessageBox.Show(xlate.TR(StringProtection.StringTable.Get(34076)));
                connectionAccepted = false;
            }
            // From here the returned key is stored, the layout switches to show the key and status
            // rows, and the saved host key and sync interval are reset until the new key is
            // confirmed.
            StoreHostKey(output, 1);
            SetVisible(connectButton, false);
            connectionAccepted = false;
            SetText(statusLabel, Translate(StringProtection.StringTable.Get(34292)));
            connectButton.Text = xlate.TR(StringProtection.StringTable.Get(34354));
            SetVisible(connectButton, true);
            SetEnabled(connectButton, true);
            okButton.Visible = false;
            keyLayoutItem.ContentVisible = true;
            statusLayoutItem.ContentVisible = true;
            AssignValue(statusLayoutItem, SizeConstraintsType.Default);
            keyLayoutItem.SizeConstraintsType = SizeConstraintsType.Default;
            AssignValue(buttonLayoutItem, SizeConstraintsType.Default);
            backEndInfo.SetHostKey("");
            SetSyncInterval(backEndInfo, 0);
            keyEdit.Text = "";
            SaveBackEndInfo(backEndInfo);
            return xlate.TR(StringProtection.StringTable.Get(34372));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void intervalCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The starting value also covers an index outside 0 to 4, such as -1 when nothing is
            // selected. In that case it falls back to the same value as index 2. The listed values
            // are 1, 2, 3 and 7 times 86400.
            int interval = 259200;
            switch (intervalCombo.SelectedIndex)
            {
                case 0:
                    interval = 86400;
                    break;
                case 1:
                    interval = 172800;
                    break;
                case 2:
                    interval = 259200;
                    break;
                case 3:
                    interval = 604800;
                    break;
                case 4:
                    // The "never" choice stores int.MaxValue and hides the options panel. The
                    // warning appears only while showNeverWarning is set.
                    if (showNeverWarning)
                    {
                        XtraMessageBox.Show(this, StringProtection.StringTable.Get(34650));
                    }
                    interval = int.MaxValue;
                    SetVisible(intervalOptionsPanel, false);
                    SetReadOnly(intervalOptionsPanel, false);
                    break;
            }
            // Every other index, including an unmatched one, shows the options panel again.
            if (intervalCombo.SelectedIndex != 4)
            {
                SetVisible(intervalOptionsPanel, true);
            }
            SetSyncInterval(backEndInfo, interval);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void hostnameEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Only the glyph button shows the help message; other editor buttons are ignored.
            if (((EditorButton)PressedButton(e)).Kind != ButtonPredefines.Glyph)
            {
                return;
            }
            string message = (string)Translate(StringProtection.StringTable.Get(34986));
            XtraMessageBox.Show(this, message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void hostnameEdit_Validated(object sender, EventArgs e)
        {
            // Validation can fire before the window handle exists or on an empty box, and both
            // cases are ignored.
            if (!IsHandleCreated)
            {
                return;
            }
            if (IsBlank(hostnameEdit.Text))
            {
                return;
            }
            // Without the backup option checked, both Check and OK are disabled and nothing is
            // stored.
            if (!IsChecked(useBackupCheck))
            {
                checkButton.Enabled = false;
                SetVisible(okButton, false);
                return;
            }
            // A nonzero result from the known-hosts lookup accepts the host directly. The trimmed
            // text is stored and OK is enabled.
            if (KnownHostsManager.CheckKnownHost(hostnameEdit.Text) != 0)
            {
                backEndInfo.SetServerHostname((string)TrimmedText(hostnameEdit));
                SetVisible(checkButton, true);
                okButton.Enabled = true;
                return;
            }
            HostTools.Validator validator = new HostTools.Validator();
            // When the validator accepts the text and the form is shown, the hostname is cleared,
            // the reset time is saved and refreshTimer is started. Both flags are set false.
            if (validator.Validate(hostnameEdit.Text) && IsFormVisible(this))
            {
                ShowMessage(Translate(StringProtection.StringTable.Get(36626)));
                backEndInfo.SetServerHostname(string.Empty);
                backEndInfo.SetLastReset(CurrentTime());
                connectionAccepted = false;
                hostChanged = false;
                SaveBackEndInfo(backEndInfo);
                refreshTimer.Enabled = true;
                return;
            }
            // In the remaining case the host is treated as changed. Check is hidden, OK is
            // disabled and the connect button is offered, with both flags set true so that OK
            // later closes the dialog.
            SetVisible(checkButton, false);
            okButton.Enabled = false;
            SetText(connectButton, Translate(StringProtection.StringTable.Get(36928)));
            connectButton.Enabled = true;
            connectionAccepted = true;
            hostChanged = true;
            backEndInfo.SetLastValidation(CurrentTime());
            SaveBackEndInfo(backEndInfo);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Cancel closes the form without touching connectionAccepted or the saved settings.
            CloseForm(this);
        }
    }
}
