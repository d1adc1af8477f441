using System;
using DevExpress.XtraEditors;

namespace AldaVio.SettingsForm
{
    /// <summary>
    /// The panel's reads and resets through ISettingsControlPanel: the editor options of the
    /// EditorOptionsAndDesigner piece (the reverse of ApplySettings, and ResetSettings) and the cable drawing options
    /// SaveSettings writes.
    /// </summary>
    public partial class ucDrawingsSettings : XtraUserControl, ISettingsControlPanel
    {
        // Stored form of the equal-text-rotation option (the other check boxes store "True"/"False").
        private const string TRUE_VALUE = "1";
        private const string FALSE_VALUE = "0";

        public void GetSettings(Workspace ws)
        {
            seSelectionTransparency.Text = SettingsUtilities.DrawingSettings.GetUserDrawingSetting(EditorProperties.SelectionTransparencyEnabled.ToString());
            // A missing setting becomes an empty string, which FromHtml turns into Color.Empty
            // instead of a named color.
            cePickBoxColor.Color = System.Drawing.ColorTranslator.FromHtml(SettingsUtilities.DrawingSettings.GetUserDrawingSetting(EditorProperties.PickboxColor.ToString()) ?? "");
            // The comparison with bool.TrueString is ordinal and case-sensitive, so a null, "true"
            // or any other value reads as unchecked.
            chk_DNName.Checked = SettingsUtilities.DrawingSettings.GetUserDrawingSetting(EditorProperties.ShowDesignNodeNames.ToString()) == bool.TrueString;
            cbMWZoomScaleFactor.Text = SettingsUtilities.DrawingSettings.GetUserDrawingSetting(EditorProperties.MouseWheelZoomScale.ToString());
            // The design-node options are project settings: read only while a project is open (as frmDraw reads its own).
            if (Commands.IsActiveProject(ws, false))
            {
                // With no active project these three controls are not touched and keep whatever
                // they showed before.
                chk_DNjbx.Checked = SettingsUtilities.GetProjectSetting(SettingsPaths.Project, LONodeTypeSetting.IsDesignNodeAutoInsertionEnabled.ToString(), bool.FalseString) == bool.TrueString;
                cbDesignNode.Text = SettingsUtilities.GetProjectSetting(SettingsPaths.Project, LONodeTypeSetting.DesignNodeBlock.ToString(), "");
                teMaxDesignNodeCount.Text = SettingsUtilities.GetProjectSetting(SettingsPaths.Project, LONodeTypeSetting.DesignNodeMaxAutoInsertionCount.ToString(), "0");
            }
            // This is read whether or not a project is open, unlike the design-node options above.
            cmb_DNRotation.Text = SettingUtil.Application_LONodeDesignNodeAutoInsertionRotation;
            GetDrawingSettings();
        }

        /// <summary>
        /// The cable drawing options SaveSettings writes (the controls the .cs piece declares; their
        /// designer code is lost): made here and listed under the editor options, each with its key
        /// as caption.
        /// </summary>
        private void InitializeDrawingControls()
        {
            // GetDrawingSettings writes to every one of these fields, so this must run before
            // GetSettings.
            spinZSpacing = new SpinEdit();
            spinArrowLength = new SpinEdit();
            colorArrow = new ColorEdit();
            colorRacewayText = new ColorEdit();
            colorText = new ColorEdit();
            spinTextRotation = new SpinEdit();
            chkArrowRotation = new CheckEdit();
            chkAutoTextRotation = new CheckEdit();
            chkEqualTextRotationAngle = new CheckEdit();
            spinArrowSize = new SpinEdit();
            cboArrowSizeUnit = new ComboBoxEdit();
            chkArrowBlockCounter = new CheckEdit();
            spinDeletionUndoBufferSize = new SpinEdit();
            chkAutoJumpAlternativeValuesInner = new CheckEdit();
            cboMcadVersion = new ImageComboBoxEdit();
            chkBindWireInfo = new CheckEdit();

            // With two columns, each AddDrawingControl call fills one row, with the label on the
            // left and the editor on the right. The order of the calls below is the row order.
            System.Windows.Forms.TableLayoutPanel table = new System.Windows.Forms.TableLayoutPanel();
            table.ColumnCount = 2;
            table.AutoSize = true;
            table.Dock = System.Windows.Forms.DockStyle.Fill;
            AddDrawingControl(table, UserSettingsConsts.Z_SPACING, spinZSpacing);
            AddDrawingControl(table, UserSettingsConsts.ARROW_LEN, spinArrowLength);
            AddDrawingControl(table, UserSettingsConsts.ARROW_COLOR, colorArrow);
            AddDrawingControl(table, UserSettingsConsts.RACE_WAY_TEXT, colorRacewayText);
            AddDrawingControl(table, UserSettingsConsts.TEXT_COLOR, colorText);
            AddDrawingControl(table, UserSettingsConsts.TEXT_ROTATION, spinTextRotation);
            AddDrawingControl(table, UserSettingsConsts.ARROW_ROTATION, chkArrowRotation);
            AddDrawingControl(table, UserSettingsConsts.AUTO_TEXT_ROTATION, chkAutoTextRotation);
            AddDrawingControl(table, UserSettingsConsts.EQUAL_TEXT_ROTATION_ANGLE, chkEqualTextRotationAngle);
            AddDrawingControl(table, UserSettingsConsts.ARROW_SIZE, spinArrowSize);
            AddDrawingControl(table, UserSettingsConsts.ARROW_SIZE_UNIT, cboArrowSizeUnit);
            AddDrawingControl(table, UserSettingsConsts.ARROW_BLOCK_COUNTER, chkArrowBlockCounter);
            AddDrawingControl(table, ApplicationSettingsConsts.DELETION_UNDO_BUFFER_SIZE, spinDeletionUndoBufferSize);
            AddDrawingControl(table, UserSettingsConsts.AUTO_JUMP_ALTERNATIVE_VALUES_INNER, chkAutoJumpAlternativeValuesInner);
            AddDrawingControl(table, UserSettingsConsts.MCAD_VERSION_NO, cboMcadVersion);
            AddDrawingControl(table, UserSettingsConsts.BIND_WIRE_INFO, chkBindWireInfo);
            // The new table goes into the second row, in column 0.
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.Controls.Add(table, 0, 1);
        }

        private static void AddDrawingControl(System.Windows.Forms.TableLayoutPanel table, string key, System.Windows.Forms.Control control)
        {
            // The caption is the raw settings key, not a display name, so renaming a key also
            // changes what the user sees.
            table.Controls.Add(new System.Windows.Forms.Label { Text = key, AutoSize = true });
            table.Controls.Add(control);
        }

        /// <summary>
        /// Reads back what SaveSettings stores for the cable drawing options.
        /// </summary>
        private void GetDrawingSettings()
        {
            spinZSpacing.Text = SettingsUtilities.DrawingSettings.GetUserDrawingSetting(UserSettingsConsts.Z_SPACING);
            spinArrowLength.Text = SettingsUtilities.DrawingSettings.GetUserDrawingSetting(UserSettingsConsts.ARROW_LEN);
            colorArrow.Color = System.Drawing.ColorTranslator.FromHtml(SettingsUtilities.DrawingSettings.GetUserDrawingSetting(UserSettingsConsts.ARROW_COLOR) ?? "");
            colorRacewayText.Color = System.Drawing.ColorTranslator.FromHtml(SettingsUtilities.DrawingSettings.GetUserDrawingSetting(UserSettingsConsts.RACE_WAY_TEXT) ?? "");
            colorText.Color = System.Drawing.ColorTranslator.FromHtml(SettingsUtilities.DrawingSettings.GetUserDrawingSetting(UserSettingsConsts.TEXT_COLOR) ?? "");
            spinTextRotation.Text = SettingsUtilities.DrawingSettings.GetUserDrawingSetting(UserSettingsConsts.TEXT_ROTATION);
            chkArrowRotation.Checked = SettingsUtilities.DrawingSettings.GetUserDrawingSetting(UserSettingsConsts.ARROW_ROTATION) == bool.TrueString;
            chkAutoTextRotation.Checked = SettingsUtilities.DrawingSettings.GetUserDrawingSetting(UserSettingsConsts.AUTO_TEXT_ROTATION) == bool.TrueString;
            // Only the exact string "1" checks this box, and a missing value falls back to "0", so
            // it reads as unchecked.
            chkEqualTextRotationAngle.Checked = SettingsUtilities.GetProjectSetting(SettingsPaths.User, UserSettingsConsts.EQUAL_TEXT_ROTATION_ANGLE, FALSE_VALUE) == TRUE_VALUE;
            spinArrowSize.Text = SettingsUtilities.GetProjectSetting(SettingsPaths.User, UserSettingsConsts.ARROW_SIZE, "0");
            // The default "-1" leaves the combo with no selection when nothing is stored; a stored
            // value that is not an integer makes int.Parse throw, and the rest of
            // GetDrawingSettings is skipped.
            cboArrowSizeUnit.SelectedIndex = int.Parse(SettingsUtilities.GetProjectSetting(SettingsPaths.User, UserSettingsConsts.ARROW_SIZE_UNIT, "-1"));
            chkArrowBlockCounter.Checked = SettingsUtilities.GetProjectSetting(SettingsPaths.User, UserSettingsConsts.ARROW_BLOCK_COUNTER, bool.FalseString) == bool.TrueString;
            // This value comes from the application settings, while its neighbours come from the
            // user settings.
            spinDeletionUndoBufferSize.Text = SettingsUtilities.GetProjectSetting(SettingsPaths.Application, ApplicationSettingsConsts.DELETION_UNDO_BUFFER_SIZE, "0");
            chkAutoJumpAlternativeValuesInner.Checked = SettingsUtilities.GetProjectSetting(SettingsPaths.User, UserSettingsConsts.AUTO_JUMP_ALTERNATIVE_VALUES_INNER, bool.FalseString) == bool.TrueString;
            cboMcadVersion.Text = SettingsUtilities.GetProjectSetting(SettingsPaths.User, UserSettingsConsts.MCAD_VERSION_NO, "");
            chkBindWireInfo.Checked = SettingsUtilities.GetProjectSetting(SettingsPaths.User, UserSettingsConsts.BIND_WIRE_INFO, bool.FalseString) == bool.TrueString;
        }

        public void RestoreDefaults(Workspace ws)
        {
            // The workspace is not used here. Defaults come only from ResetSettings.
            ResetSettings();
        }

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose, not from the finalizer.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
