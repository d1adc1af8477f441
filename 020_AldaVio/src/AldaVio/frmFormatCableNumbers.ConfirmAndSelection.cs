/*
 * Two dialog handlers apply a cable tag format or a system name format, depending on formatMode.
 * Choosing an entry in lookUpFormatFile binds that format's detail rows, sorted by Order, to the
 * grid. It also marks that format as the selected one among all formats and refreshes the preview
 * and buttons. Confirming looks up the same entry by its GUID, may save pending edits, and
 * rewrites the stored mask of cables or systems that still use previousFormatMask. It then raises
 * the workspace's format-changed event and closes the form. Both handlers share the lookup's
 * EditValue, formatMode, previousFormatName, previousFormatMask and the workspace's DataAccess
 * collections.
 */
using System;
using System.Data;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.DXErrorProvider;
using AldaVio.Enums;
using AldaVio.Translation;
using AldaVio.Delegates;
using AldaVio.ProjectFile.DAL;

namespace AldaVio
{
    /// <summary>
    /// Cable Tag Format GUI.
    /// </summary>
    public partial class frmFormatCableNumbers : XtraForm
    {
#region Event Handler Declaration:
        /// <summary>
        /// Confirms the format chosen in lookUpFormatFile. It returns silently when nothing is
        /// selected and throws ArgumentException when the GUID is not in the project's collection.
        /// Every path that gets past the prompts closes the form.
        /// </summary>
        private void OnCreateFormatClicked(object sender, EventArgs e)
        {
            CableNoFormatMaster cableFormatMaster;
            DialogResult res;
            CablesCollection cablesInProject;
            SysNameFormatMaster sysFormatMaster;
            string msg;
            SystemsCollection system;

            // The Cables branch works on CableNoFormatMaster and Cables.CableMask. Every other
            // mode takes the else branch, which follows the same steps with SysNameFormatMaster
            // and Systems.SysNameMask.
            if (formatMode == FormatModes.Cables)
            {
                //Validate for cable format.
                if (lookUpFormatFile.EditValue == null)
                    return;
                cableFormatMaster = ((DataAccess)workspace.DataAccess).CableNoFormatMasterCollection.FindByPrimaryKey((Guid)lookUpFormatFile.EditValue);

                if (cableFormatMaster == null)
                    throw new ArgumentException("Unable to perform the operation. Could not find the cable tag format in the project.");
                //ask to save pending changes of the formats.
                if (((DataAccess)workspace.DataAccess).CableNoFormatMasterCollection.IsDirty ||
                    cableFormatMaster.CableNoFormatDetailCollectionByFKCableFormatMaster.IsDirty)
                {
                    msg = xlate.TR("One or more Cable Types within this project do not have a Cable Tag Format associated with them." +
                                   "\n" +
                                   "\n" +
                                   "All Cable Types within the project will be assigned the selected format." +
                                   "\n" +
                                   "Are you sure you want to format this project?");
                    res = XtraMessageBox.Show(this, msg, xlate.TR(CAPTION_ASSOCIATE_FORMAT), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (res == DialogResult.Cancel)
                        return;
                    // Yes saves and continues. No closes the form without saving or touching any
                    // cables. Cancel returns early and leaves the dialog open.
                    switch (res)
                    {
                        case DialogResult.Yes:
                            // EndEdit commits the row still being edited through the binding
                            // source, so that row reaches the collection before the two Save
                            // calls.
                            formatBindingSource.EndEdit();
                            workspace.DataAccess.CableNoFormatMasterCollection.Save();
                            cableFormatMaster.CableNoFormatDetailCollectionByFKCableFormatMaster.Save();
                            break;
                        case DialogResult.No:
                            this.Close();
                            return;
                    }
                }
                // Existing cables are considered only when the chosen format's name differs from
                // previousFormatName.
                if (cableFormatMaster.FormatName != previousFormatName)
                {
                    cablesInProject = (CablesCollection)workspace.DataAccess.CablesCollection;
                    // QueryReset clears conditions left on the shared cables collection, so the
                    // Where below is the only filter for this Load.
                    cablesInProject.QueryReset();
                    cablesInProject.Query.Where(cablesInProject.Query.CableMask == cableFormatMaster.FormatMaskSimple);
                    // The update question is asked only if Load finds at least one cable whose
                    // mask already equals the new simple mask.
                    if (cablesInProject.Query.Load())
                    {
                        msg = xlate.TR("Cables using this format were found in the project." + "\n" +
                                       "Do you want to update the existing cable tags?");
                        if (XtraMessageBox.Show(msg, xlate.TR(CAPTION_ASSOCIATE_FORMAT), MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            // The collection is reloaded with the cables still carrying
                            // previousFormatMask. Each of these gets the new simple mask, and the
                            // reported total is the number of cables loaded by this second query.
                            cablesInProject.QueryReset();
                            cablesInProject.Query.Where(cablesInProject.Query.CableMask == previousFormatMask);
                            if (cablesInProject.Query.Load())
                            {
                                foreach (Cables thisCable in cablesInProject)
                                    thisCable.CableMask = cableFormatMaster.FormatMaskSimple;
                                cablesInProject.Save();
                                DevExpress.XtraEditors.XtraMessageBox.Show(xlate.TR("Total number of Cables Changed : ") + cablesInProject.Count);
                                // DataAccess is refreshed after the save so that other consumers
                                // read the rewritten masks.
                                workspace.DataAccess.Refresh();
                            }
                        }
                    }
                }
                // The notice and event fire whenever the name changed, even if the user declined
                // the cable update or no matching cables were found.
                if (cableFormatMaster.FormatName != previousFormatName)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(xlate.TR("The cable tag format has been updated."));
                    // The event arguments carry the mode name "Cables" and the new format's name.
                    workspace.OnAfterProjectSysNameFormatChanged(new WCGenericEventArgs(FormatModes.Cables.ToString(), cableFormatMaster.FormatName));
                }
                // These lines write both masks to debug output only; they do not affect the
                // result.
                System.Diagnostics.Debug.WriteLine(cableFormatMaster.FormatMaskSimple);
                System.Diagnostics.Debug.WriteLine(cableFormatMaster.FormatMaskComplex);
                this.Close();
                return;
            }
            else
            {
                //Validate for system format.
                if (lookUpFormatFile.EditValue == null)
                    return;
                sysFormatMaster = (SysNameFormatMaster)((DataAccess)workspace.DataAccess).ProjectSysNameFormatMasterCollection.FindByPrimaryKey((Guid)lookUpFormatFile.EditValue);
                if (sysFormatMaster == null)
                    throw new ArgumentException("Unable to perform the operation. Could not find the system representation format in the project.");

                // Unlike the cable branch, the system branch always asks this question, whether or
                // not any edits are pending.
                res = DevExpress.XtraEditors.XtraMessageBox.Show(this, xlate.TR("Updating the System Format will also update the System Cables within your project" + "\n" +
                                                                                "Are you sure you want to continue?"), xlate.TR(CAPTION_ASSOCIATE_FORMAT), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (res == DialogResult.Cancel)
                    return;
                switch (res)
                {
                    // Here the detail rows are saved before the master collection, which is the
                    // reverse of the cable branch's order. There is also no EndEdit on the binding
                    // source first.
                    case DialogResult.Yes:
                        sysFormatMaster.SysNameFormatDetailCollectionByFKSysNameFormatDetail.Save();
                        ((DataAccess)workspace.DataAccess).ProjectSysNameFormatMasterCollection.Save();
                        break;
                    // No closes the dialog without saving or updating any systems, just as in the
                    // cable branch.
                    case DialogResult.No:
                        this.Close();
                        return;
                }
                if (sysFormatMaster.FormatName != previousFormatName)
                {
                    system = workspace.DataAccess.SystemsCollection;
                    system.QueryReset();
                    // This query only decides whether to ask the user. It looks for systems that
                    // already use the new simple mask.
                    system.Query.Where(system.Query.SysNameMask == sysFormatMaster.FormatMaskSimple);
                    //see if there is data.
                    if (system.Query.Load())
                    {
                        msg = xlate.TR("Systems using this format were found in the project." + "\n" +
                                       "Do you want to update the existing system names?");
                        if (XtraMessageBox.Show(msg, xlate.TR(CAPTION_ASSOCIATE_FORMAT), MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            system.QueryReset();
                            // The systems to rewrite are the ones still holding
                            // previousFormatMask. The reported count is the size of this second
                            // load.
                            system.Query.Where(system.Query.SysNameMask == previousFormatMask);
                            if (system.Query.Load())
                            {
                                //update the mask values.
                                foreach (Systems sys in system)
                                    sys.SysNameMask = sysFormatMaster.FormatMaskSimple;
                                system.Save();
                                DevExpress.XtraEditors.XtraMessageBox.Show(xlate.TR("Total number of Systems Changed : ") + system.Count);
                                workspace.DataAccess.Refresh();
                            }
                        }
                    }
                }
                if (sysFormatMaster.FormatName != previousFormatName)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(xlate.TR("The system format has been updated."));
                    // The event arguments carry the mode name "SysNames" and the chosen system
                    // format's name.
                    workspace.OnAfterProjectSysNameFormatChanged(new WCGenericEventArgs(FormatModes.SysNames.ToString(), sysFormatMaster.FormatName));
                }
                System.Diagnostics.Debug.WriteLine(sysFormatMaster.FormatMaskSimple);
                System.Diagnostics.Debug.WriteLine(sysFormatMaster.FormatMaskComplex);
                this.Close();
            }
        }

        #region Combo Box Selection Changed Event Handler
        /// <summary>
        /// ComboBox selection changed handler.
        /// </summary>
        /// <param name="sender">Instance of ComboBox</param>
        /// <param name="e">Event Arguments</param>

        private void LookUpEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            CableNoFormatMaster cableFormat;
            SysNameFormatMaster cableSys;
            // Only FormatModes.Cables takes the first case. Any other mode falls to default and is
            // handled as a system name format.
            switch (formatMode)
            {
                case FormatModes.Cables:
                    if (lookUpFormatFile.EditValue == null)
                        return;
                    // An unknown GUID throws ArgumentNullException carrying the message text,
                    // rather than returning quietly.
                    cableFormat = (CableNoFormatMaster)workspace.DataAccess.CableNoFormatMasterCollection.FindByPrimaryKey((Guid)lookUpFormatFile.EditValue);
                    if (cableFormat == null)
                        throw new ArgumentNullException("Please select appropriate cable tag format to update information.");
                    // Sorting by Order makes the grid, and the preview built from it, list the
                    // parts in format sequence.
                    cableFormat.CableNoFormatDetailCollectionByFKCableFormatMaster.Sort = "Order ASC";
                    // Both the binding source and the grid are cleared before being reassigned, so
                    // they drop the previous format's rows before binding the new ones.
                    formatBindingSource.DataSource = null;
                    formatBindingSource.DataSource = cableFormat.CableNoFormatDetailCollectionByFKCableFormatMaster;
                    gridControl.DataSource = null;
                    gridControl.DataSource = formatBindingSource;
                    // SetupGrid runs after binding so it configures the grid against the new data
                    // source.
                    SetupGrid();
                    // Each part of the chosen format shows its field name as its sample in the preview.
                    foreach (CableNoFormatDetail part in cableFormat.CableNoFormatDetailCollectionByFKCableFormatMaster)
                        fieldSamples[part.Field] = part.Field;
                    // SelectedFormat becomes true only for masters whose FormatGUID matches the
                    // chosen format and false for the rest. This gives exactly one selected format
                    // as long as GUIDs are unique.
                    foreach (CableNoFormatMaster cableFormatMaster in ((DataAccess)workspace.DataAccess).CableNoFormatMasterCollection)
                        //also update the selction status.
                        cableFormatMaster.SelectedFormat = cableFormatMaster.FormatGUID == cableFormat.FormatGUID;
                    break;
                default:
                    if (lookUpFormatFile.EditValue == null)
                        return;
                    cableSys = (SysNameFormatMaster)((DataAccess)workspace.DataAccess).ProjectSysNameFormatMasterCollection.FindByPrimaryKey((Guid)lookUpFormatFile.EditValue);
                    if (cableSys == null)
                        throw new ArgumentNullException("Unable to find system cable information.");
                    //Get all the columns and then remove them.
                    cableSys.SysNameFormatDetailCollectionByFKSysNameFormatDetail.Sort = "Order ASC";
                    // The system branch clears the grid's columns and binds the detail collection
                    // straight to the grid, not through formatBindingSource, then fills its combo
                    // box.
                    gridView.Columns.Clear();
                    gridControl.DataSource = null;
                    gridControl.DataSource = cableSys.SysNameFormatDetailCollectionByFKSysNameFormatDetail;
                    PopulateSystemComboBox();
                    foreach (SysNameFormatMaster thisMaster in ((DataAccess)workspace.DataAccess).ProjectSysNameFormatMasterCollection)
                        thisMaster.SelectedFormat = thisMaster.FormatGUID == cableSys.FormatGUID;
                    break;
            }
            // Both branches reach this point unless they returned or threw. The preview and button
            // state are therefore refreshed after the new rows are bound and the selection flags
            // are set.
            RefreshPreview();
            UpdateButtonState();
        }
        #endregion Combo Box Selection Changed Event Handler
#endregion Event Handler Declaration

    }

}
