/*
 * Partial form code that keeps the equipment library's grids, preview and property grid in step
 * with the current selection. The two grids share one binding source and are rebound together. The
 * display settings edited in the property grid live in a DisplayPropertyInfo object, which the
 * stencil handler fills from the current stencil and whose creation mode is mirrored into the
 * rdFileType radio group. Two property-grid button handlers open a color or location dialog and
 * then may store that object's text as a project setting, after a gating setting and a Yes/No
 * prompt allow it.
 */
using System;
using System.Windows.Forms;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Professional.Utilities;
using DevExpress.XtraBars;
using VectorDraw.Professional.vdCollections;
using AldaVio.Interfaces;
using DevExpress.XtraWizard;
using VectorDraw.Actions;
using DevExpress.XtraEditors;
using AldaVio.Properties;
using AldaVio.Translation;

namespace AldaVio
{
    public partial class frmEquipmentLibrary : DevExpress.XtraEditors.XtraForm, IGlobalDrawingSettingsChanged
    {
        /// <summary>
        /// reset the grids with the new data
        /// </summary>
        private void ResetBinding()
        {
            // Both grids are detached and then reattached to the same binding source, so each
            // rebinds from the current list; the ports are refreshed only after both grids are
            // bound again.
            this.equipmentGridControl.DataSource = null;
            this.equipmentCardsGridControl.DataSource = null;

            this.equipmentGridControl.DataSource = equipmentBindingSource;
            this.equipmentCardsGridControl.DataSource = equipmentBindingSource;

            RefreshPorts();
        }

        private void fileBindingSource_CurrentItemChanged(object sender, EventArgs e)
        {
            // Until the form has been shown and its preview updated, stencil changes are ignored,
            // so binding during loading does not touch the property grid.
            if (!this.HasBeenShownAndPreviewUpdated)
                return;

            DisplayPropertyInfo info = (DisplayPropertyInfo)this.equipmentLibraryLookPropertyGrid.SelectedObject;

            MechStencilInfo display =
                mechStencilsBindingSource.Current as MechStencilInfo;
            // With no current item, or one that is not a MechStencilInfo, the property grid is
            // left unchanged.
            if (display == null)
                return;

            // The display info is switched to front-elevation mode with the stencil's block. With
            // _suppressPreview set, these values still change but the preview is not redrawn.
            info.CreationMode = CreationModes.MechanicalFrontElevation;
            //reload the property grid
            info.BlockReferecePath = display.BlockName;

            if (this._suppressPreview)
                return;

            //set the drawing preview
            UpdatePreview(equipmentLibraryPreviewScrollableControl.ActiveDocument);
        }

        private void displayPropertyInfo_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            DisplayPropertyInfo info = (DisplayPropertyInfo)this.equipmentLibraryLookPropertyGrid.SelectedObject;
            if (info == null)
                return;

            // Only one property name is acted on; the event's name is lowercased before the
            // comparison, so its casing does not matter.
            if (e.PropertyName.ToLower() != StringProtection.StringTable.Get(572992))
                return;

            //keep the elevation selection in step with the creation mode
            switch (info.CreationMode)
            {
                // Each creation mode maps to a fixed radio index, e.g. ConceptHighDetail selects
                // index 2; a mode not listed leaves the selection as it is.
                case CreationModes.FunctionalBlock:
                    this.rdFileType.SelectedIndex = 0;
                    break;
                case CreationModes.ConceptLowDetail:
                    this.rdFileType.SelectedIndex = 1;
                    break;
                case CreationModes.ConceptHighDetail:
                    this.rdFileType.SelectedIndex = 2;
                    break;
                case CreationModes.MechanicalFrontElevation:
                    this.rdFileType.SelectedIndex = 3;
                    break;
                case CreationModes.MechanicalPlanView:
                    this.rdFileType.SelectedIndex = 4;
                    break;
                case CreationModes.MechanicalSideElevation:
                    this.rdFileType.SelectedIndex = 5;
                    break;
            }
        }

        private void ButtonGrid_PropertyGrid_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            //color selection button
            DisplayPropertyInfo info = (DisplayPropertyInfo)equipmentLibraryLookPropertyGrid.SelectedObject;

            //give the color a default palette if it has none
            if (info.BodyColor.Palette == null)
                info.BodyColor.Palette = new vdPalette();

            // The dialog edits info.BodyColor directly; on OK the property grid is refreshed so
            // the new color shows.
            VectorDraw.Professional.Dialogs.frmColor dialog = new VectorDraw.Professional.Dialogs.frmColor(info.BodyColor, false, true);
            if (dialog.ShowDialog() == DialogResult.Cancel)
                return;

            equipmentLibraryLookPropertyGrid.Refresh();

            // With no project open, nothing is saved and no prompt appears.
            if (_application.CurrentProjectLocation == null)
                return;

            // The gating setting defaults to "True". TryParse sets showDialog to false for text it
            // cannot parse, so "True" leads on to the prompt while "abc" returns here.
            string modeAsString = ((string)SettingsUtilities.GetProjectSetting(SettingsPaths.Project, StringProtection.StringTable.Get(573020), bool.TrueString, _application));
            bool showDialog = true;
            bool.TryParse(modeAsString, out showDialog);
            if (!showDialog)
                return;

            // Answering No keeps the project setting as it was; Yes stores the display info's text
            // form.
            if (MessageBox.Show(this,
                    xlate.TR(StringProtection.StringTable.Get(573106)),
                    xlate.TR(StringProtection.StringTable.Get(573236)),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            //set the setting
            SettingsUtilities.SetProjectSetting(SettingsPaths.Project, StringProtection.StringTable.Get(573282),
                info.ToString(), _application);
        }

        private void ButtonGrid_Locations_Click(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            ucDescriptorLocations dialog = new ucDescriptorLocations();
            // The current locations string is read from a child row of the property grid and handed
            // to the dialog as its starting value.
            string s = equipmentLibraryLookPropertyGrid.Rows[StringProtection.StringTable.Get(573330)]
                .ChildRows[StringProtection.StringTable.Get(573360)]
                .Grid.EditingValue.ToString();

            // The dialog starts from the text currently held in the property grid's child row.
            dialog.InitDescriptorPositions(s);
            if (dialog.ShowDialog() == DialogResult.Cancel)
                return;

            // The chosen location is written back into the grid's editing value before any saving,
            // so the grid keeps it even if the user declines the prompt.
            equipmentLibraryLookPropertyGrid.Rows[StringProtection.StringTable.Get(573408)]
                .ChildRows[StringProtection.StringTable.Get(573438)]
                .Grid.EditingValue = dialog.selectedLocation;

            if (_application.CurrentProjectLocation == null)
                return;

            // The same gating as for the color button: an unparsable value skips the prompt and
            // the save.
            string modeAsString = ((string)SettingsUtilities.GetProjectSetting(SettingsPaths.Project, StringProtection.StringTable.Get(573486), bool.TrueString, _application));
            bool showDialog = true;
            bool.TryParse(modeAsString, out showDialog);
            if (!showDialog)
                return;

            if (MessageBox.Show(this,
                    xlate.TR(StringProtection.StringTable.Get(573572)),
                    xlate.TR(StringProtection.StringTable.Get(573702)),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            // The display info is read only after the grid edit, so its text form is what gets
            // saved.
            DisplayPropertyInfo info = (DisplayPropertyInfo)equipmentLibraryLookPropertyGrid.SelectedObject;

            //set the setting
            SettingsUtilities.SetProjectSetting(SettingsPaths.Project, StringProtection.StringTable.Get(573748),
                info.ToString(), _application);
        }
    }
}
