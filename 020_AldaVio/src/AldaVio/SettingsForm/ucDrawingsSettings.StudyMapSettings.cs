/*
 * Loads, shows and resets the study-map and drawing options on this settings panel. GetSettings
 * reads each value from the user drawing settings or from the user, application or project
 * settings store, parses it, and puts it into a color label, combo box or check edit. Partway
 * through, it also refills the item lists of the sheet-limit and export-mode combos.
 * RestoreDefaults writes defaults under the same keys and stores, then calls GetSettings so the
 * controls show what was just saved. Parsing uses TryParse, so unreadable text becomes 0 or false
 * instead of throwing.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using VectorDraw.Professional.vdObjects;
using AldaVio.Translation;

namespace AldaVio.SettingsForm
{
    public partial class ucDrawingsSettings : DevExpress.XtraEditors.XtraUserControl, ISettingsControlPanel
    {
        /// <summary>
        /// Pushes every stored value into its control; it saves nothing back. RestoreDefaults calls
        /// it again, so it has to be safe to run more than once.
        /// </summary>
        public void GetSettings(Workspace ws)
        {
            // These locals are reused for every setting, so each block resets the one it parses
            // before calling TryParse.
            string val = string.Empty;
            vdColor vColor;
            bool boVal = false;
            int val2 = 0;
            string[] parts = null;

            // Background Colors
            val = SettingsUtilities.DrawingSettings.GetUserDrawingSetting(SettingsTermsAndDefaults.DrawingsSettings.SettingsKeys.StudyMapBgColor);
            // GetColor turns the stored text into a vdColor; when it returns null, the label keeps
            // the color it already had.
            vColor = GetColor(val);
            if (vColor != null)
            {
                StudyMapBgColorLabel.Color = vColor.SystemColor;
            }

            val = SettingsUtilities.DrawingSettings.GetUserDrawingSetting(SettingsTermsAndDefaults.DrawingsSettings.SettingsKeys.LongWireMsgBgColor);
            vColor = GetColor(val);
            if (vColor != null)
            {
                LongWireMsgBgColorLabel.Color = vColor.SystemColor;
            }

            val = SettingsUtilities.DrawingSettings.GetUserDrawingSetting(SettingsTermsAndDefaults.DrawingsSettings.SettingsKeys.BgColor);
            vColor = GetColor(val);
            if (vColor != null)
            {
                BgColorLabel.Color = vColor.SystemColor;
            }

            // The line thickness is stored as a combo index, not a width: a stored "2" selects the
            // third entry.
            val = SettingsUtilities.DrawingSettings.GetUserDrawingSetting(SettingsTermsAndDefaults.DrawingsSettings.SettingsKeys.SheetBoundaryLineThickness);
            val2 = 0;
            // TryParse writes 0 into val2 when the text is not an integer, so a bad or empty value
            // selects the first entry.
            int.TryParse(val, out val2);
            SheetBoundaryLineThicknessComboBoxEdit.SelectedIndex = val2;

            // Export Mode
            val = SettingsUtilities.GetProjectSetting(SettingsPaths.User, SettingsTermsAndDefaults.DrawingsSettings.SettingsKeys.SMExportType, SettingsTermsAndDefaults.DrawingsSettings.DEFAULT_EXPORT_MODE);
            // ToExportMode maps the stored text to the value the export combo holds. The combo's
            // enum items are added later by LoadComboBoxItems.
            StudyMapExportModeComboBoxEdit.EditValue = ToExportMode(val);

            // The run IO bubble mode and the Excel mode are both stored as plain combo indexes,
            // the same way as the line thickness.
            val = SettingsUtilities.DrawingSettings.GetUserDrawingSetting(SettingsTermsAndDefaults.DrawingsSettings.SettingsKeys.RunIOBubbleMode);
            val2 = 0;
            int.TryParse(val, out val2);
            DefaultRunIOBubbleModeComboBoxEdit.SelectedIndex = val2;

            val = SettingsUtilities.DrawingSettings.GetUserDrawingSetting(SettingsTermsAndDefaults.DrawingsSettings.SettingsKeys.ExcelMode);
            val2 = 0;
            int.TryParse(val, out val2);
            ExcelModesComboBox.SelectedIndex = val2;

            val = SettingsUtilities.DrawingSettings.GetUserDrawingSetting(SettingsTermsAndDefaults.DrawingsSettings.SettingsKeys.SkewStudyMapBoarder);
            boVal = false;
            // A stored "True" or "False" in any letter case parses; any other text leaves the
            // check box unchecked.
            Boolean.TryParse(val, out boVal);
            SkewStudyMapBorderCheckEdit.Checked = boVal;

            val = SettingsUtilities.DrawingSettings.GetUserDrawingSetting(SettingsTermsAndDefaults.DrawingsSettings.SettingsKeys.StudyMapRunIOBubbleVisisble);
            boVal = false;
            Boolean.TryParse(val, out boVal);
            StudyMapRunIOBubbleVisibleCheckEdit.Checked = boVal;

            // The field wire run ID source is kept in the application store, so it is shared
            // across projects rather than saved per project.
            val = SettingsUtilities.GetProjectSetting(SettingsPaths.Application, SettingsTermsAndDefaults.DrawingsSettings.SettingsKeys.FieldWireRunIdSource, SettingsTermsAndDefaults.DrawingsSettings.DEFAULT_FIELD_WIRE_RUN_ID_SOURCE);
            parts = null;
            // The value may look like "index:extra". Only the part before the first colon is used
            // as the index, so "2:abc" selects entry 2. Text with no colon is parsed whole.
            if (val.Contains(':'))
            {
                parts = val.Split(new char[] { ':' });
                val = parts[0];
            }
            val2 = 0;
            int.TryParse(val, out val2);
            FieldWiRunIdSourceComboBox.SelectedIndex = val2;

            // These project settings default to "True" when nothing is stored, but text that does
            // not parse still gives false.
            val = SettingsUtilities.GetProjectSetting(SettingsPaths.Project, SettingsTermsAndDefaults.DrawingsSettings.SettingsKeys.StudyMapAttachNotesOverlap, true.ToString());
            boVal = false;
            Boolean.TryParse(val, out boVal);
            AttachNotesOverlapCheckEdit.Checked = boVal;

            val = SettingsUtilities.GetProjectSetting(SettingsPaths.Project, SettingsTermsAndDefaults.DrawingsSettings.SettingsKeys.ShowRunIOBubblesInForms, true.ToString());
            // Presetting true does not survive a failed parse, because TryParse sets false on
            // failure.
            boVal = true;
            Boolean.TryParse(val, out boVal);
            ShowRunIOBubblesInFormsCheckEdit.Checked = boVal;

            val = SettingsUtilities.GetProjectSetting(SettingsPaths.Project, SettingsTermsAndDefaults.DrawingsSettings.SettingsKeys.OpportunisticCPActive, false.ToString());
            boVal = false;
            Boolean.TryParse(val, out boVal);
            OpportunisticCPCheckEdit.Checked = boVal;

            // Zoom Padding
            val = SettingsUtilities.GetProjectSetting(SettingsPaths.User, SettingsTermsAndDefaults.DrawingsSettings.SettingsKeys.ZoomToExtentsAddPadding, SettingsTermsAndDefaults.DrawingsSettings.DEFAULT_ZOOM_PADDING);
            val2 = 25;
            int.TryParse(val, out val2);
            ColorBandedLabel.Value = val2;

            // The sheet-limit items must be loaded before its SelectedIndex is set below, so that
            // the stored index points at one of the seven items just added.
            LoadComboBoxItems();

            // Number of study maps allowed
            val = SettingsUtilities.GetProjectSetting(SettingsPaths.User, SettingsTermsAndDefaults.DrawingsSettings.SettingsKeys.NoOfStudyMaps, SettingsTermsAndDefaults.DrawingsSettings.DEFAULT_STUDY_MAP_COUNT_in_PARTS);
            // The stored count is an index into SheetLimitItems, not a map count; a failed parse
            // gives 0.
            val2 = 1;
            int.TryParse(val, out val2);
            SheetLimitComboBox.SelectedIndex = val2;

            val = SettingsUtilities.GetProjectSetting(SettingsPaths.User, SettingsTermsAndDefaults.DrawingsSettings.SettingsKeys.SizeOfStudyMaps, SettingsTermsAndDefaults.DrawingsSettings.DEFAULT_SIZE_OF_STUDIES);
            // The stored text is upper-cased before the comparison, so "limit…" in any case
            // matches the LIMIT_BY_SELECTION constant. The constant itself is compared as written.
            if (val.ToUpper() == SettingsTermsAndDefaults.DrawingsSettings.LIMIT_BY_SELECTION)
            {
                // Size limiting by selection leaves the limit box unchecked; every other stored
                // value checks it.
                LimitStudyMapSizeCheckEdit.Checked = false;
            }
            else
            {
                LimitStudyMapSizeCheckEdit.Checked = true;
            }
        }

        /// <summary>
        /// Overwrites each stored value this panel shows with its default, then reloads the
        /// controls. The stores change right away, not when the dialog closes.
        /// </summary>
        public void RestoreDefaults(Workspace ws)
        {
            SettingsUtilities.DrawingSettings.SetUserDrawingSetting(SettingsTermsAndDefaults.DrawingsSettings.SettingsKeys.StudyMapBgColor, SettingsTermsAndDefaults.DrawingsSettings.DEFAULT_STUDY_MAP_BG_COLOR);
            SettingsUtilities.DrawingSettings.SetUserDrawingSetting(SettingsTermsAndDefaults.DrawingsSettings.SettingsKeys.LongWireMsgBgColor, SettingsTermsAndDefaults.DrawingsSettings.DEFAULT_STUDY_MAP_MSG_BG_COLOR);
            SettingsUtilities.DrawingSettings.SetUserDrawingSetting(SettingsTermsAndDefaults.DrawingsSettings.SettingsKeys.BgColor, SettingsTermsAndDefaults.DrawingsSettings.DEFAULT_BG_COLOR);
            SettingsUtilities.DrawingSettings.SetUserDrawingSetting(SettingsTermsAndDefaults.DrawingsSettings.SettingsKeys.SheetBoundaryLineThickness, SettingsTermsAndDefaults.DrawingsSettings.DEFAULT_SHEET_BOUNDARY_LINE_THICKNESS);
            SettingsUtilities.DrawingSettings.SetUserDrawingSetting(SettingsTermsAndDefaults.DrawingsSettings.SettingsKeys.RunIOBubbleMode, SettingsTermsAndDefaults.DrawingsSettings.DEFAULT_RUN_IO_BUBBLE_MODE);
            SettingsUtilities.DrawingSettings.SetUserDrawingSetting(SettingsTermsAndDefaults.DrawingsSettings.SettingsKeys.ExcelMode, SettingsTermsAndDefaults.DrawingsSettings.DEFAULT_EXCEL_MODE);
            // Border skew and study-map bubble visibility reset to "True", written as the same
            // bool text that GetSettings parses.
            SettingsUtilities.DrawingSettings.SetUserDrawingSetting(SettingsTermsAndDefaults.DrawingsSettings.SettingsKeys.SkewStudyMapBoarder, true.ToString());
            SettingsUtilities.DrawingSettings.SetUserDrawingSetting(SettingsTermsAndDefaults.DrawingsSettings.SettingsKeys.StudyMapRunIOBubbleVisisble, true.ToString());

            // Attach-notes overlap and bubbles in forms go to the project store, and the run ID
            // source goes to the application store. These are the same stores GetSettings reads
            // them from.
            SettingsUtilities.SetProjectSetting(SettingsPaths.Project, SettingsTermsAndDefaults.DrawingsSettings.SettingsKeys.StudyMapAttachNotesOverlap, true.ToString());
            SettingsUtilities.SetProjectSetting(SettingsPaths.Application, SettingsTermsAndDefaults.DrawingsSettings.SettingsKeys.FieldWireRunIdSource, SettingsTermsAndDefaults.DrawingsSettings.DEFAULT_FIELD_WIRE_RUN_ID_SOURCE);
            SettingsUtilities.SetProjectSetting(SettingsPaths.Project, SettingsTermsAndDefaults.DrawingsSettings.SettingsKeys.ShowRunIOBubblesInForms, true.ToString());

            // Study Map Export Type
            SettingsUtilities.SetProjectSetting(SettingsPaths.User, SettingsTermsAndDefaults.DrawingsSettings.SettingsKeys.SMExportType, SettingsTermsAndDefaults.DrawingsSettings.DEFAULT_EXPORT_MODE);
            // The opportunistic CP flag resets to "False", which matches the default GetSettings
            // passes when reading it.
            SettingsUtilities.SetProjectSetting(SettingsPaths.Project, SettingsTermsAndDefaults.DrawingsSettings.SettingsKeys.OpportunisticCPActive, false.ToString());
            SettingsUtilities.SetProjectSetting(SettingsPaths.User, SettingsTermsAndDefaults.DrawingsSettings.SettingsKeys.ZoomToExtentsAddPadding, SettingsTermsAndDefaults.DrawingsSettings.DEFAULT_ZOOM_PADDING);

            // Number of study maps allowed
            SettingsUtilities.SetProjectSetting(SettingsPaths.User, SettingsTermsAndDefaults.DrawingsSettings.SettingsKeys.NoOfStudyMaps, SettingsTermsAndDefaults.DrawingsSettings.DEFAULT_STUDY_MAP_COUNT_in_PARTS);
            SettingsUtilities.SetProjectSetting(SettingsPaths.User, SettingsTermsAndDefaults.DrawingsSettings.SettingsKeys.SizeOfStudyMaps, SettingsTermsAndDefaults.DrawingsSettings.DEFAULT_SIZE_OF_STUDIES);

            // Reloading here makes the panel show the values that were just written instead of the
            // user's unsaved edits.
            GetSettings(ws);
        }

        #region Private Methods
        /// <summary>
        /// Rebuilds the item lists of the sheet-limit and export-mode combos. Clearing first keeps
        /// repeated GetSettings calls from adding duplicate entries.
        /// </summary>
        private void LoadComboBoxItems()
        {
            SheetLimitComboBox.Properties.Items.Clear();
            // The seven entries are added in array order, so the stored sheet-limit index 0–6
            // lines up with SheetLimitItems 0–6.
            SheetLimitComboBox.Properties.Items.Add(SettingsTermsAndDefaults.DrawingsSettings.SheetLimitItems[0]);
            SheetLimitComboBox.Properties.Items.Add(SettingsTermsAndDefaults.DrawingsSettings.SheetLimitItems[1]);
            SheetLimitComboBox.Properties.Items.Add(SettingsTermsAndDefaults.DrawingsSettings.SheetLimitItems[2]);
            SheetLimitComboBox.Properties.Items.Add(SettingsTermsAndDefaults.DrawingsSettings.SheetLimitItems[3]);
            SheetLimitComboBox.Properties.Items.Add(SettingsTermsAndDefaults.DrawingsSettings.SheetLimitItems[4]);
            SheetLimitComboBox.Properties.Items.Add(SettingsTermsAndDefaults.DrawingsSettings.SheetLimitItems[5]);
            SheetLimitComboBox.Properties.Items.Add(SettingsTermsAndDefaults.DrawingsSettings.SheetLimitItems[6]);

            StudyMapExportModeComboBoxEdit.Properties.Items.Clear();
            // AddEnum fills the export combo with the DrawingExportMode values, which
            // ToExportMode's result is matched against.
            StudyMapExportModeComboBoxEdit.Properties.Items.AddEnum(typeof(DrawingExportMode));
        }

        #endregion
    }
}
