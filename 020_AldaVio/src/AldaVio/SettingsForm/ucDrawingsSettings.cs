/*
 * Presents a panel of spin, color, check and combo editors for drawing options and, when
 * SaveSettings is called, copies each editor's current state into stored settings as a string. Z
 * spacing, arrow length, the three colors, text rotation, and the arrow-rotation and
 * auto-text-rotation flags go through SettingsUtilities.DrawingSettings.SetUserDrawingSetting. The
 * remaining options go through SettingsUtilities.SetProjectSetting with an explicit settings path.
 * The string format differs from editor to editor, so code that reads these settings back must
 * parse each one the way it was written.
 */
using System.Windows.Forms;
using System.Drawing;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Render;
using DevExpress.XtraEditors;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdCommandLine;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.ActionUtilities;
using DevExpress.LookAndFeel;
using VectorDraw.Professional.vdObjects;

namespace AldaVio.SettingsForm
{
    public partial class ucDrawingsSettings : DevExpress.XtraEditors.XtraUserControl, ISettingsControlPanel
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SpinEdit spinZSpacing;
        private DevExpress.XtraEditors.SpinEdit spinArrowLength;
        private DevExpress.XtraEditors.ColorEdit colorRacewayText;
        private DevExpress.XtraEditors.ColorEdit colorArrow;
        private DevExpress.XtraEditors.ColorEdit colorText;
        private DevExpress.XtraEditors.SpinEdit spinDeletionUndoBufferSize;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem1;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private System.Windows.Forms.PictureBox pictureBox4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.CheckEdit chkAutoTextRotation;
        private DevExpress.XtraEditors.CheckEdit chkArrowRotation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.CheckEdit chkArrowBlockCounter;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.SpinEdit spinTextRotation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.CheckEdit chkAutoJumpAlternativeValuesInner;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraEditors.SpinEdit spinArrowSize;
        private DevExpress.XtraEditors.CheckEdit chkBindWireInfo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraEditors.ComboBoxEdit cboArrowSizeUnit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraEditors.CheckEdit chkEqualTextRotationAngle;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraEditors.ImageComboBoxEdit cboMcadVersion;

        /// <summary>
        /// Order matters here: InitializeDrawingControls is called only after InitializeComponent
        /// has built the designer layout.
        /// </summary>
        public ucDrawingsSettings()
        {
            InitializeComponent();
            InitializeDrawingControls();
        }

        /// <summary>
        /// Writes one setting per editor from the control's current state, converting every value
        /// to a string first; the per-line comments note where formats differ.
        /// </summary>
        public void SaveSettings(Workspace ws)
        {
            // Value is a decimal formatted with the current culture, so 2.5 may be stored as "2,5"
            // under a culture that uses a decimal comma.
            SettingsUtilities.DrawingSettings.SetUserDrawingSetting(UserSettingsConsts.Z_SPACING, spinZSpacing.Value.ToString());

            // Uses EditValue rather than Value, so the stored text is whatever object the editor
            // currently holds, converted by that object's own ToString.
            SettingsUtilities.DrawingSettings.SetUserDrawingSetting(UserSettingsConsts.ARROW_LEN, spinArrowLength.EditValue.ToString());

            // Colors are stored as a "#" prefix followed by whatever ColorConverter.GetColor
            // returns for the chosen color; the raceway-text and text colors below follow the same
            // pattern.
            SettingsUtilities.DrawingSettings.SetUserDrawingSetting(UserSettingsConsts.ARROW_COLOR, "#" + ColorConverter.GetColor(colorArrow.Color));

            SettingsUtilities.DrawingSettings.SetUserDrawingSetting(UserSettingsConsts.RACE_WAY_TEXT, "#" + ColorConverter.GetColor(colorRacewayText.Color));

            SettingsUtilities.DrawingSettings.SetUserDrawingSetting(UserSettingsConsts.TEXT_COLOR, "#" + ColorConverter.GetColor(colorText.Color));

            SettingsUtilities.DrawingSettings.SetUserDrawingSetting(UserSettingsConsts.TEXT_ROTATION, spinTextRotation.Value.ToString());

            // Checked.ToString() stores "True" or "False", and the same holds for the other
            // checkbox flags saved this way.
            SettingsUtilities.DrawingSettings.SetUserDrawingSetting(UserSettingsConsts.ARROW_ROTATION, chkArrowRotation.Checked.ToString());
            SettingsUtilities.DrawingSettings.SetUserDrawingSetting(UserSettingsConsts.AUTO_TEXT_ROTATION, chkAutoTextRotation.Checked.ToString());

            // Unlike the neighboring flags, this one stores the TRUE_VALUE or FALSE_VALUE
            // constants, so its stored form need not match the "True"/"False" text that
            // Checked.ToString() writes.
            if (chkEqualTextRotationAngle.Checked)
                SettingsUtilities.SetProjectSetting(SettingsPaths.User, UserSettingsConsts.EQUAL_TEXT_ROTATION_ANGLE, TRUE_VALUE);
            else
                SettingsUtilities.SetProjectSetting(SettingsPaths.User, UserSettingsConsts.EQUAL_TEXT_ROTATION_ANGLE, FALSE_VALUE);

            // Stores the editor's displayed Text rather than its numeric Value, so the saved
            // string follows the spin edit's display formatting.
            SettingsUtilities.SetProjectSetting(SettingsPaths.User, UserSettingsConsts.ARROW_SIZE, spinArrowSize.Text);

            // Saves the item position, not its text: with nothing selected SelectedIndex is -1,
            // and reordering the combo's items would change what existing stored indexes mean.
            SettingsUtilities.SetProjectSetting(SettingsPaths.User, UserSettingsConsts.ARROW_SIZE_UNIT, cboArrowSizeUnit.SelectedIndex.ToString());

            SettingsUtilities.SetProjectSetting(SettingsPaths.User, UserSettingsConsts.ARROW_BLOCK_COUNTER, chkArrowBlockCounter.Checked.ToString());

            // This is the only SetProjectSetting call here that targets SettingsPaths.Application
            // instead of SettingsPaths.User; the value is again the spin edit's display Text.
            SettingsUtilities.SetProjectSetting(SettingsPaths.Application, ApplicationSettingsConsts.DELETION_UNDO_BUFFER_SIZE, spinDeletionUndoBufferSize.Text);

            SettingsUtilities.SetProjectSetting(SettingsPaths.User, UserSettingsConsts.AUTO_JUMP_ALTERNATIVE_VALUES_INNER, chkAutoJumpAlternativeValuesInner.Checked.ToString());

            // Stores the combo's display Text, not the value behind the selected image-combo item.
            SettingsUtilities.SetProjectSetting(SettingsPaths.User, UserSettingsConsts.MCAD_VERSION_NO, cboMcadVersion.Text);

            SettingsUtilities.SetProjectSetting(SettingsPaths.User, UserSettingsConsts.BIND_WIRE_INFO, chkBindWireInfo.Checked.ToString());
        }
    }
}
