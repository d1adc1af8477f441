/*
 * Event handlers for the cable-number format form. The ribbon button handler either adds a named
 * format master or deletes the one selected in lookUpFormatFile. formatMode decides whether
 * cable-number masters or system-name masters are used. Both branches write through the
 * collections held by workspace.DataAccess. Editing a grid cell either fills the row's FormatName
 * from formatTokens, or revalidates the formats and redraws the grid.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using AldaVio.ProjectFile.DAL;
using AldaVio.Enums;
using AldaVio.Translation;

namespace AldaVio
{
    /// <summary>
    /// Format cable numbers form.
    /// </summary>
    public partial class frmFormatCableNumbers : DevExpress.XtraEditors.XtraForm
    {
        #region Methods

        #region Instance Methods
        
        /// <summary>
        /// Closing.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event args.</param>
        private void frmFormatCableNumbers_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        
        /// <summary>
        /// Row updated.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event args.</param>
        private void gridView1_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
        {
        }
        
        /// <summary>
        /// Button press.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event args.</param>
        private void formatInfoRepoRibbonBar1_buttonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Only the Up (add) and Down (delete) button kinds do anything; any other kind leaves
            // the switch without effect.
            switch (e.Button.Kind)
            {
                   #region Add Format
                case ButtonPredefines.Up:
                    InputBoxes.InputBoxes ibox = new InputBoxes.InputBoxes();
                    string formatName = ibox.GetUserStringInput
                    ("Enter a name for this format",//prompt
                    "Please enter cable format name");//title
                    // A null name ends the handler before anything is queried or created.
                    if (formatName == null)
                        return;
                    // In cable mode, cable-number masters are checked and created, and the handler
                    // returns at the end of that block; any other mode continues to the
                    // system-name masters below.
                    if (formatMode == FormatModes.Cables)
                    {
                        // A separate collection bound to the current project connection is used
                        // only to look up the name, so the workspace's own collection is not
                        // filtered.
                        CableNoFormatMasterCollection cSource = new CableNoFormatMasterCollection();
                        cSource.es.Connection.Name = workspace.CurrentProjectConnection.Name;
                        cSource.Query.Where(cSource.Query.FormatName == formatName);
                        // The code treats a true Load result as meaning the name is already taken,
                        // and rejects the duplicate before the mask is asked for.
                        if (cSource.Query.Load())
                        {
                            XtraMessageBox.Show(this, xlate.TR("A Format by that name already exists"));
                            return;
                        }
                        string cableNumberFormat = ibox.GetUserStringInput(
                       "Enter the format to be used in DESG1-Cable No.:\r\n(Leave empty to cancel)\r\n     - use <<SYSTEM>> to embed source system data\r\nwhere:\r\n    <<AZ>> stands for 'alpha sequence'\r\n    <<1>> = 'standard value'\r\n    <<1#>> = 'pad/trim # digits'\r\n    <<1##>> = 'pad/trim ## digits'",//prompt
                       "Please enter cable format definition");//title
                        // A null mask aborts after the name check, so no master is added.
                        if (cableNumberFormat == null) return;
                        CableNoFormatMasterCollection cableMasters = ((DataAccess)workspace.DataAccess).CableNoFormatMasterCollection;
                        // The new master goes into the workspace's shared collection, so it
                        // appears wherever that collection is bound.
                        CableNoFormatMaster cEntity = cableMasters.AddNew();
                        cEntity.FormatName = formatName;
                        cEntity.FormatMaskSimple = cableNumberFormat;
                        // The entity is saved, and then the whole collection is saved.
                        cEntity.Save();
                        cableMasters.Save();
                        return;
                    }
                    // System-name mode repeats the cable pattern: a name check on the project
                    // connection, a mask prompt, then an add and save on the project's system-name
                    // collection.
                    SysNameFormatMasterCollection sysSource = new SysNameFormatMasterCollection();
                    sysSource.es.Connection.Name = workspace.CurrentProjectConnection.Name;
                    sysSource.Query.Where(sysSource.Query.FormatName == formatName);
                    if (sysSource.Query.Load())
                    {
                        XtraMessageBox.Show(this, xlate.TR("A Format by that name already exists"));
                        return;
                    }
                    string systemNameFormat = ibox.GetUserStringInput
                   ("Please enter desired Value\r\nfor this format item\r\n(Leave empty to cancel)",//prompt
                   "Please enter format Value");//title
                    if (systemNameFormat == null)
                        return;
                    SysNameFormatMasterCollection sysMasters = ((DataAccess)workspace.DataAccess).ProjectSysNameFormatMasterCollection;
                    SysNameFormatMaster sEntity = sysMasters.AddNew();
                    sEntity.FormatName = formatName;
                    sEntity.FormatMaskSimple = systemNameFormat;
                    sEntity.Save();
                    sysMasters.Save();
                    break;
                    #endregion

                   #region Delete Format
                case ButtonPredefines.Down:
                // The confirmation message names the selected format using the lookup's display
                // text, and answering No leaves everything unchanged.
                if (System.Windows.Forms.DialogResult.No == XtraMessageBox.Show(this, string.Format(xlate.TR("This will remove all currently seleced format definition values\r\nfor all {0} cable types.\r\n\r\nDo you wish to continue?"), lookUpFormatFile.Text), xlate.TR("Confirm"), System.Windows.Forms.MessageBoxButtons.YesNo))
                    return;
                    if (formatMode == FormatModes.Cables)
                    {
                        // The lookup's EditValue is cast to Guid and used as the primary key, so a
                        // format must be selected when Down is pressed.
                        CableNoFormatMaster cEntityMaster = ((DataAccess)workspace.DataAccess).CableNoFormatMasterCollection
                        .FindByPrimaryKey((Guid)lookUpFormatFile.EditValue);
                        // The master is only marked as deleted here; this handler calls no Save.
                        cEntityMaster.MarkAsDeleted();
                        return;
                    }
                    ((DataAccess)workspace.DataAccess)
                    .ProjectSysNameFormatMasterCollection.FindByPrimaryKey((Guid)lookUpFormatFile.EditValue).MarkAsDeleted();
                    break;
                    #endregion
            }
        }
        
        /// <summary>
        /// Cell value changed.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event args.</param>
        private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // An edit in the cable format column uses the cell's text as a key into formatTokens
            // and writes the result into that row's FormatName.
            if (e.Column.Name == "gridColumnCableFormat")
            {
                gridView.SetRowCellValue(e.RowHandle, "FormatName", formatTokens[e.Value.ToString()]);
                return;
            }
            // Edits to any other column revalidate the formats first, then refresh the grid, in
            // that order.
            ValidateFormats();
            RefreshGrid();
        }
        #endregion

        #endregion

    }
}
