/*
 * Keeps the cable-drawing panel in step with the current project and with the user's choices. When
 * the project changes, the outgoing project's cable settings are saved beside its path. The new
 * project's settings are then loaded, bound to both grids and shown on the relationship buttons,
 * and SettingsChanged applies viewer-mode limits and the stored write-drawing setting. Event
 * handlers write option changes back into cableInfo, switch between the single and multi entry
 * pages, and enable or disable buttons and options; checking one-to-one-only clears and locks the
 * single-connection check.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using AldaVio.Interfaces;

namespace AldaVio;

public partial class ucDrawCables :
    XtraUserControl,
    IGlobalDrawingSettingsChanged
{
    public void CurrentProjectChanged(string oldProjectPath)
    {
        string str = string.Empty;
        if (!string.IsNullOrEmpty(oldProjectPath))
        {
            // Concatenation adds no separator, so a path of "C:\Proj\" gives "C:\Proj\Cables.wcp"
            // while "C:\Proj" would give "C:\ProjCables.wcp".
            str = oldProjectPath + "Cables.wcp";
            // Saving comes before loading so the outgoing project's settings are written while
            // cableInfo still holds them; with no cableInfo nothing is saved.
            if (this.cableInfo != null)
                CableDrawingInfoFileOperations.SaveAs(str, this.cableInfo);
        }

        // With no current project nothing is loaded, and the existing cableInfo stays bound to the
        // grids.
        if (AldaVio.Workspace.Current.CurrentProjectLocation == null)
            return;
        str = AldaVio.Workspace.Current.CurrentProjectLocation.ToString() + "Cables.wcp";
        var cableInfo = CableDrawingInfoFileOperations.LoadFromFile(str);
        // A failed load returns here, leaving the previous cableInfo and its bindings in place
        // even though they were just saved to the old project.
        if (cableInfo == null)
            return;
        // Unhooking the old instance before the swap stops it from still raising
        // cableInfo_PropertyChanged on this control.
        if (this.cableInfo != null)
            this.cableInfo.PropertyChanged -= cableInfo_PropertyChanged;
        this.cableInfo = null;
        this.cableInfo = cableInfo;
        this.cableInfo.PropertyChanged += cableInfo_PropertyChanged;
        gridControlCables.DataSource = this.cableInfo;
        // The detail grid shares the cable grid's data source, so both edit the same object.
        vGridControlCableDetails.DataSource = gridControlCables.DataSource;
        gridControlCables.Enabled = true;
        UpdateDisplay();
        // Presses the button for the loaded relationship; a value not listed here leaves the
        // button states unchanged.
        switch (this.cableInfo.CableRelationship)
        {
            case DrawCableInfo.CableRelationships.OneToMany:
                btnOneToMany.Down = true;
                break;
            case DrawCableInfo.CableRelationships.ManyToOne:
                btnManyToOne.Down = true;
                break;
            case DrawCableInfo.CableRelationships.ManyToMany:
                btnManyToMany.Down = true;
                break;
            case DrawCableInfo.CableRelationships.OneToTerminal:
                btnOneToTerminal.Down = true;
                break;
            case DrawCableInfo.CableRelationships.TerminalToOne:
                btnTerminalToOne.Down = true;
                break;
            case DrawCableInfo.CableRelationships.OneToOne:
                btnOneToOne.Down = true;
                break;
        }
        // Runs after the buttons are set so the viewer-mode restrictions are applied last.
        SettingsChanged();
    }

    public string CurrentProjectPath() => null;

    private void barButtonItemDefaults_ItemClick(object sender, ItemClickEventArgs e)
    {
    }

    private void barCheckItemShowCableLines_ItemClick(object sender, ItemClickEventArgs e) =>
        this.cableInfo.ShowCableLines = barCheckItemShowCableLines.Down;

    private void barButtonItemOptionPage_ItemClick(
        object sender,
        ItemClickEventArgs e)
    {
        // All five option panels are hidden with layout suspended; only barButtonItemAdvanced
        // shows its panel again, and any other item leaves every panel hidden.
        SuspendLayout();
        panelCableOptions.Visible = false;
        panelLabelOptions.Visible = false;
        panelLineOptions.Visible = false;
        panelLayerOptions.Visible = false;
        panelAdvancedOptions.Visible = false;
        if (e.Item.Equals(barButtonItemAdvanced))
            panelAdvancedOptions.Visible = true;
        ResumeLayout();
    }

    private void gridControlCables_Click(object sender, EventArgs e)
    {
    }

    private void radioGroupEntryMode_SelectedIndexChanged(
        object sender,
        EventArgs e)
    {
        // The cast throws for a sender of another type, so the null check only catches a null
        // sender.
        var radioGroup = (RadioGroup)sender;
        if (radioGroup == null)
            return;
        // Index 0 means single entry and any other index means multi entry; the same index picks
        // the tab page, so radio items and tab pages must stay in the same order.
        if (radioGroup.SelectedIndex != 0)
            this.cableInfo.DatabaseEntryMode = DrawCableInfo.DatabaseEntryModes.MultiEntry;
        else
            this.cableInfo.DatabaseEntryMode = DrawCableInfo.DatabaseEntryModes.SingleEntry;
        entryModeTabControl.SelectedTabPageIndex = radioGroup.SelectedIndex;
    }

    /// <summary>
    /// Shows the entry page of the current DatabaseEntryMode (0 single, 1 multi), as
    /// radioGroupEntryMode_SelectedIndexChanged does for a user choice.
    /// </summary>
    private void UpdateEntryControls() =>
        entryModeTabControl.SelectedTabPageIndex =
            this.cableInfo.DatabaseEntryMode == DrawCableInfo.DatabaseEntryModes.MultiEntry ? 1 : 0;

    private void radioGroupEntryMode_EditValueChanged(object sender, EventArgs e)
    {
    }

    private void spinEdit_Spin(
        object sender,
        SpinEventArgs e)
    {
        var edit = (BaseEdit)sender;
        if (edit == null || edit.Parent == null)
            return;
        edit.Parent.Refresh();
    }

    private void checkEditSingleConnections_CheckedChanged(object sender, EventArgs e)
    {
        // In viewer mode the three multi-connection buttons stay disabled whatever the check says;
        // otherwise they are enabled exactly when single connections is unchecked.
        if (AldaVio.Workspace.Current.AppMode == AppModes.Viewer)
        {
            btnManyToMany.Enabled = false;
            btnManyToOne.Enabled = false;
            btnOneToMany.Enabled = false;
        }
        else
        {
            btnManyToMany.Enabled = !checkEditSingleConnections.Checked;
            btnManyToOne.Enabled = !checkEditSingleConnections.Checked;
            btnOneToMany.Enabled = !checkEditSingleConnections.Checked;
        }

        // These controls follow the check in every app mode.
        panelControlFanOut.Enabled = !checkEditSingleConnections.Checked;
        spinEditFanOut.Enabled = !checkEditSingleConnections.Checked;
        barButtonItemGrouping.Enabled = !checkEditSingleConnections.Checked;
        barButtonItemAdvanced.Enabled = !checkEditSingleConnections.Checked;
        checkEditOneToOneOnly.Enabled = !checkEditSingleConnections.Checked;
    }

    private void checkEditOneToOneOnly_CheckedChanged(object sender, EventArgs e)
    {
        layoutControlGroupOptions.Enabled = !checkEditOneToOneOnly.Checked;
        if (checkEditOneToOneOnly.Checked)
        {
            // If the box was checked, this assignment raises
            // checkEditSingleConnections_CheckedChanged, which re-enables several controls; the
            // assignments below run after it and disable the buttons and bar items again.
            checkEditSingleConnections.Checked = false;
            checkEditSingleConnections.Enabled = false;
        }
        else
        {
            checkEditSingleConnections.Enabled = true;
        }

        btnManyToMany.Enabled = !checkEditOneToOneOnly.Checked;
        btnManyToOne.Enabled = !checkEditOneToOneOnly.Checked;
        btnOneToMany.Enabled = !checkEditOneToOneOnly.Checked;
        btnOneToTerminal.Enabled = !checkEditOneToOneOnly.Checked;
        btnTerminalToOne.Enabled = !checkEditOneToOneOnly.Checked;
        barButtonItemGrouping.Enabled = !checkEditOneToOneOnly.Checked;
        barButtonItemAdvanced.Enabled = !checkEditOneToOneOnly.Checked;
    }

    public void SettingsChanged()
    {
        // Viewer mode disables the multi-connection buttons and forces the write-drawing check off
        // and locked, returning before the stored setting is read.
        if (AldaVio.Workspace.Current.AppMode == AppModes.Viewer)
        {
            btnManyToMany.Enabled = false;
            btnManyToOne.Enabled = false;
            btnOneToMany.Enabled = false;
            barCheckItem1.Checked = false;
            barCheckItem1.Enabled = false;
            return;
        }

        btnManyToMany.Enabled = true;
        btnManyToOne.Enabled = true;
        btnOneToMany.Enabled = true;
        barCheckItem1.Enabled = true;

        // A missing setting defaults to "True"; a stored value that does not parse returns early
        // and leaves barCheckItem1's checked state as it was.
        if (
            !bool.TryParse(
                SettingsUtilities.GetProjectSetting(SettingsPaths.User,
                    "Cables-WriteDrawing",
                    true.ToString()), out var result)) return;
        barCheckItem1.Checked = result;
    }

    /// <summary>
    /// Stores the check as "True" or "False" under the same key SettingsChanged reads back.
    /// </summary>
    private void barButtonItemWriteCablesLinesDrawing_ItemClick(
        object sender,
        ItemClickEventArgs e) =>
        SettingsUtilities.SetProjectSetting(SettingsPaths.User, "Cables-WriteDrawing",
            barCheckItem1.Checked.ToString());
}
