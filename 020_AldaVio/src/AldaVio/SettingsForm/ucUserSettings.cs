/*
 * Links the settings panel's editors to stored user settings. GetSettings fills the skin list and
 * reads each stored value into its check box, spin editor or combo box. SaveSettings writes the
 * current editor values back under SettingsPaths.User. RestoreDefaults writes fixed values and
 * then calls GetSettings, so the editors reload from what it just stored. Selecting a skin in the
 * combo box applies it right away through the designer's DefaultLookAndFeel component, before
 * anything is saved. Every setting key comes from StringProtection.StringTable by number.
 */
namespace AldaVio.SettingsForm
{
    using DevExpress.Skins;
    using DevExpress.XtraEditors;
    using System;
    using System.Drawing;
    using System.Text;

    public partial class ucUserSettings : XtraUserControl, ISettingsControlPanel
    {
        public ucUserSettings()
        {
            // gmh has an empty body, so the only setup work here is InitializeComponent, which
            // builds the layout and editors the other methods read and write.
            gmh(this);
            this.InitializeComponent();
        }

        /// <summary>
        /// Proxy of the base (XtraUserControl) constructor call the constructor starts with; the base
        /// constructor has already run when the body starts, so it does no further work.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void gmh(object b)
        {
        }

        /// <summary>
        /// Writes thirteen settings, one per editor. It reads each editor's current state, so it
        /// should run only after InitializeComponent and normally after GetSettings has filled
        /// them.
        /// </summary>
        public void SaveSettings(Workspace ws)
        {
            // The tooltip height is stored as a string of '0' characters whose length is the spin
            // value, not as digits. For example, a spin value of 150 gives a 150-character string,
            // and GetSettings turns it back into 150 by taking its Length.
            string tooltipSize = string.Empty;
            int length = 0;
            // If the spin value's text does not parse as an int, TryParse leaves length at 0, so
            // an empty string is stored and reads back as 0.
            int.TryParse(this.cb_define_tooltip_size.EditValue.ToString(), out length);
            tooltipSize = tooltipSize.PadLeft(length, '0');
            SettingsUtilities.SetProjectSetting(SettingsPaths.User, StringProtection.StringTable.Get(259934), tooltipSize);
            // The skin is saved as the combo box's display text, which GetSettings later assigns
            // back to the same Text property.
            SettingsUtilities.SetProjectSetting(SettingsPaths.User, StringProtection.StringTable.Get(259984), this.cbSkinsList.Text);
            SettingsUtilities.SetProjectSetting(SettingsPaths.User, StringProtection.StringTable.Get(260006), this.execute_command_and_then_open_control_form_ckb.Checked.ToString());
            SettingsUtilities.SetProjectSetting(SettingsPaths.User, StringProtection.StringTable.Get(260056), this.execute_command_and_then_highlight_ckb.Checked.ToString());
            SettingsUtilities.SetProjectSetting(SettingsPaths.User, StringProtection.StringTable.Get(260094), this.behaviour_AllowLeftClickToCancelCommandInProgress_ckb.Checked.ToString());
            SettingsUtilities.SetProjectSetting(SettingsPaths.User, StringProtection.StringTable.Get(260154), this.cbShowConfirmationDialog.Checked.ToString());
            SettingsUtilities.SetProjectSetting(SettingsPaths.User, StringProtection.StringTable.Get(260188), this.allow_multiple_main_forms_to_be_opened_ckb.Checked.ToString());
            SettingsUtilities.SetProjectSetting(SettingsPaths.User, StringProtection.StringTable.Get(260240), this.close_control_form_after_apply_command_ckb.Checked.ToString());
            SettingsUtilities.SetProjectSetting(SettingsPaths.User, StringProtection.StringTable.Get(260330), this.show_details_based_on_current_level_ckb.Checked.ToString());
            SettingsUtilities.SetProjectSetting(SettingsPaths.User, StringProtection.StringTable.Get(260356), this.show_warning_when_zoom_is_activated_ckb.Checked.ToString());
            SettingsUtilities.SetProjectSetting(SettingsPaths.User, StringProtection.StringTable.Get(260394), this.use_ctrl_middle_button_to_pan_and_zoom_ckb.Checked.ToString());
            SettingsUtilities.SetProjectSetting(SettingsPaths.User, StringProtection.StringTable.Get(260434), this.copy_opens_material_dialog_ckb.Checked.ToString());
            SettingsUtilities.SetProjectSetting(SettingsPaths.User, StringProtection.StringTable.Get(260484), this.icon_thiconframe_ckb.Checked.ToString());
        }

        /// <summary>
        /// Fills the skin combo box first so that the stored skin name can match one of its
        /// entries. It then sets each check box and the tooltip spin editor from stored values,
        /// passing a default text for each one.
        /// </summary>
        public void GetSettings(Workspace ws)
        {
            foreach (SkinContainer skin in SkinManager.Default.Skins)
            {
                // Names are lowercased before comparison, so the three excluded names match
                // regardless of case. The original SkinName is still what gets added to the list.
                string skinName = skin.SkinName.ToLower();
                if (skinName == StringProtection.StringTable.Get(260500) || skinName == StringProtection.StringTable.Get(260522) || skinName == StringProtection.StringTable.Get(260546))
                    continue;
                this.cbSkinsList.Properties.Items.Add(skin.SkinName);
            }
            // Sorting is turned on after all items are added, so the list shows the skins
            // alphabetically whatever order SkinManager enumerates them in.
            this.cbSkinsList.Properties.Sorted = true;
            this.cbSkinsList.Text = SettingsUtilities.GetProjectSetting(SettingsPaths.User, StringProtection.StringTable.Get(260576), StringProtection.StringTable.Get(260598));

            // flag1 is reused for every check box. bool.TryParse sets it to false whenever the
            // returned text does not parse, so a malformed stored value clears the box even when
            // the supplied default is true.
            bool flag1 = false;
            bool.TryParse(SettingsUtilities.GetProjectSetting(SettingsPaths.User, StringProtection.StringTable.Get(260618), false.ToString()), out flag1);
            this.execute_command_and_then_open_control_form_ckb.Checked = flag1;
            bool.TryParse(SettingsUtilities.GetProjectSetting(SettingsPaths.User, StringProtection.StringTable.Get(260668), false.ToString()), out flag1);
            this.execute_command_and_then_highlight_ckb.Checked = flag1;
            bool.TryParse(SettingsUtilities.GetProjectSetting(SettingsPaths.User, StringProtection.StringTable.Get(260706), false.ToString()), out flag1);
            this.behaviour_AllowLeftClickToCancelCommandInProgress_ckb.Checked = flag1;
            bool.TryParse(SettingsUtilities.GetProjectSetting(SettingsPaths.User, StringProtection.StringTable.Get(260766), true.ToString()), out flag1);
            this.cbShowConfirmationDialog.Checked = flag1;
            bool.TryParse(SettingsUtilities.GetProjectSetting(SettingsPaths.User, StringProtection.StringTable.Get(260800), true.ToString()), out flag1);
            this.allow_multiple_main_forms_to_be_opened_ckb.Checked = flag1;
            bool.TryParse(SettingsUtilities.GetProjectSetting(SettingsPaths.User, StringProtection.StringTable.Get(260852), true.ToString()), out flag1);
            this.close_control_form_after_apply_command_ckb.Checked = flag1;
            bool.TryParse(SettingsUtilities.GetProjectSetting(SettingsPaths.User, StringProtection.StringTable.Get(260942), false.ToString()), out flag1);
            this.show_details_based_on_current_level_ckb.Checked = flag1;
            bool.TryParse(SettingsUtilities.GetProjectSetting(SettingsPaths.User, StringProtection.StringTable.Get(260968), false.ToString()), out flag1);
            this.show_warning_when_zoom_is_activated_ckb.Checked = flag1;

            string ProjectSetting1 = SettingsUtilities.GetProjectSetting(SettingsPaths.User, StringProtection.StringTable.Get(261006), StringProtection.StringTable.Get(261056));
            // Converts the stored zero-string back to a number by its length. This is the inverse
            // of the PadLeft in SaveSettings.
            this.cb_define_tooltip_size.EditValue = ProjectSetting1.Length;

            bool.TryParse(SettingsUtilities.GetProjectSetting(SettingsPaths.User, StringProtection.StringTable.Get(261066), false.ToString()), out flag1);
            this.use_ctrl_middle_button_to_pan_and_zoom_ckb.Checked = flag1;
            bool.TryParse(SettingsUtilities.GetProjectSetting(SettingsPaths.User, StringProtection.StringTable.Get(261106), true.ToString()), out flag1);
            this.copy_opens_material_dialog_ckb.Checked = flag1;
            bool.TryParse(SettingsUtilities.GetProjectSetting(SettingsPaths.User, StringProtection.StringTable.Get(261156), false.ToString()), out flag1);
            this.icon_thiconframe_ckb.Checked = flag1;
        }

        /// <summary>
        /// The first value goes under SettingsPaths.Application and the other eleven under
        /// SettingsPaths.User. The closing GetSettings call then refreshes every editor from the
        /// stored values.
        /// </summary>
        public void RestoreDefaults(Workspace ws)
        {
            SettingsUtilities.SetProjectSetting(SettingsPaths.Application, StringProtection.StringTable.Get(261172), StringProtection.StringTable.Get(261194));
            SettingsUtilities.SetProjectSetting(SettingsPaths.User, StringProtection.StringTable.Get(261214), false.ToString());
            SettingsUtilities.SetProjectSetting(SettingsPaths.User, StringProtection.StringTable.Get(261264), true.ToString());
            SettingsUtilities.SetProjectSetting(SettingsPaths.User, StringProtection.StringTable.Get(261302), false.ToString());
            SettingsUtilities.SetProjectSetting(SettingsPaths.User, StringProtection.StringTable.Get(261362), true.ToString());
            SettingsUtilities.SetProjectSetting(SettingsPaths.User, StringProtection.StringTable.Get(261396), true.ToString());
            SettingsUtilities.SetProjectSetting(SettingsPaths.User, StringProtection.StringTable.Get(261448), true.ToString());
            SettingsUtilities.SetProjectSetting(SettingsPaths.User, StringProtection.StringTable.Get(261538), false.ToString());
            SettingsUtilities.SetProjectSetting(SettingsPaths.User, StringProtection.StringTable.Get(261564), false.ToString());
            SettingsUtilities.SetProjectSetting(SettingsPaths.User, StringProtection.StringTable.Get(261602), false.ToString());
            SettingsUtilities.SetProjectSetting(SettingsPaths.User, StringProtection.StringTable.Get(261642), true.ToString());
            SettingsUtilities.SetProjectSetting(SettingsPaths.User, StringProtection.StringTable.Get(261692), false.ToString());
            this.GetSettings(ws);
        }

        /// <summary>
        /// Builds a text form of a color from its R, G and B bytes, in that order, each written as
        /// a decimal number from 0 to 255. Four StringTable strings surround and separate the three
        /// numbers. For example, R=255, G=128, B=0 gives table string, "255", table string, "128",
        /// table string, "0", table string.
        /// </summary>
        private static string ColorToString(Color color)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(StringProtection.StringTable.Get(261708));
            builder.Append(color.R.ToString());
            builder.Append(StringProtection.StringTable.Get(261714));
            builder.Append(color.G.ToString());
            builder.Append(StringProtection.StringTable.Get(261720));
            builder.Append(color.B.ToString());
            builder.Append(StringProtection.StringTable.Get(261726));
            return builder.ToString();
        }

        /// <summary>
        /// Applies the chosen skin at once by setting the designer's DefaultLookAndFeel component,
        /// replacing the skin name set in InitializeComponent. The cast to string holds for list
        /// entries because GetSettings adds only SkinName strings.
        /// </summary>
        private void cbSkinsList_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.defaultLookAndFeel1.LookAndFeel.SkinName = (string)this.cbSkinsList.EditValue;
        }
    }
}
