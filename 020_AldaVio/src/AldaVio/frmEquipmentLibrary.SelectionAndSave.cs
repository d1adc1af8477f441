/*
 * Handles the equipment library form's pin selection, saving, cancelling, port editing, preview
 * setting and equipment search. The handlers copy the selection state of gridViewPinsInput and
 * gridViewPinsOutput into each row's "SelRow" cell, and redraw the preview when chkShowPreview is
 * checked. Two fields coordinate this. _syncingSelection makes both selection handlers skip all
 * work. _bulkSelecting lets them still update "SelRow" but holds back the preview, so a type
 * button that selects many rows redraws only once. Search either filters the local library or
 * reloads _equipment from a query and rebinds the grid.
 */
using System;
using System.Windows.Forms;
using AldaVio.GlobalDataAccess;
using DevExpress.XtraEditors;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Generics;
using VectorDraw.Geometry;
using EntitySpaces.Core;
using VectorDraw.Professional.vdCollections;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;
using GlobalDAL;
using VectorDraw.Serialize;
using VectorDraw.Render;
using DevExpress.Data;
using _Object = System.Object;
using AldaVio.Interfaces;
using VistaDB;
using static KFAKOBJPIBPMLNGNAKIJCJBLKKDDNPDPMECG.FLPPAAHEGEBLPHOOADLODEFJONIJGEIGCLGM;



namespace AldaVio
{
    public partial class frmEquipmentLibrary : DevExpress.XtraEditors.XtraForm, IGlobalDrawingSettingsChanged
    {
        #region Event Handlers

        //SelectionButton_Click
        private void SelectionButton_Click(object sender, EventArgs e)
        {
            // The clicked button's caption is the Equipment_Type value that rows are matched
            // against.
            SimpleButton button = (SimpleButton)sender;

            if (button == null)
                return;

            // Set before selecting so each selection change updates SelRow without redrawing the
            // preview; for example, three matching rows give three SelRow updates but one preview
            // at the end.
            _bulkSelecting = true;

            // Rows are only added to the selection, never deselected, and matching is exact,
            // case-sensitive string equality with button.Text.
            for (int i = 0; i <= gridViewPinsInput.RowCount - 1; i++)
            {
                if (gridViewPinsInput.GetRowCellValue(i, "Equipment_Type").ToString() == button.Text)
                    gridViewPinsInput.SelectRow(i);
            }

            for (int i = 0; i <= gridViewPinsOutput.RowCount - 1; i++)
            {
                if (gridViewPinsOutput.GetRowCellValue(i, "Equipment_Type").ToString() == button.Text)
                    gridViewPinsOutput.SelectRow(i);
            }

            _bulkSelecting = false;

            if (chkShowPreview.Checked)
                UpdatePreview(equipmentLibraryPreviewScrollableControl.ActiveDocument);
        }

        //grvLibraryEquipments_SelectionChanged
        private void grvLibraryEquipments_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // While this flag is set, neither the SelRow copy nor the preview runs.
            if (_syncingSelection)
                return;

            for (int i = 0; i <= gridViewPinsInput.RowCount - 1; i++)
            {
                // Every row is rewritten from its current selection state, not just the changed
                // row, so SelRow always matches the grid's selection.
                gridViewPinsInput.SetRowCellValue(i, gridViewPinsInput.Columns["SelRow"], gridViewPinsInput.IsRowSelected(i));
            }

            // This check comes after the SelRow loop so that bulk selection still keeps SelRow
            // current.
            if (_bulkSelecting)
                return;

            if (chkShowPreview.Checked)
                UpdatePreview(equipmentLibraryPreviewScrollableControl.ActiveDocument);
        }

        //grvEquipments_SelectionChanged
        private void grvEquipments_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            if (_syncingSelection)
                return;

            for (int i = 0; i <= gridViewPinsOutput.RowCount - 1; i++)
            {
                gridViewPinsOutput.SetRowCellValue(i, gridViewPinsOutput.Columns["SelRow"], gridViewPinsOutput.IsRowSelected(i));
            }

            if (_bulkSelecting)
                return;

            if (chkShowPreview.Checked)
                UpdatePreview(equipmentLibraryPreviewScrollableControl.ActiveDocument);
        }

        //BtnSave_ItemClick
        private void btnSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The grid edits the list the binding source shows: _equipment, or _selectedEquipment
            // in the local library and block edit views.
            _equipment.Save();
            _selectedEquipment.Save();
            _manufacturers.Save();
            // The save button follows isDirty, so it is disabled after a save.
            isDirty = false;
            bbiSave.Enabled = isDirty;
        }

        //btnEditPorts_Click
        private void btnEditPorts_Click(object sender, EventArgs e)
        {
            // Both lookups through JAOIPEGBCKPMNMNAELOPACBOGKBEGFLHOPEE must return true; if
            // either is false, only the message is shown.
            Boolean canEditLibrary = JAOIPEGBCKPMNMNAELOPACBOGKBEGFLHOPEE(_application.DataAccess.PermsCollection, _application, "EquipmentLibrary_Edit");
            Boolean canEditPorts = JAOIPEGBCKPMNMNAELOPACBOGKBEGFLHOPEE(_application.DataAccess.PermsCollection, _application, "EquipmentLibrary_EditPorts");

            if (canEditLibrary && canEditPorts)
            {
                Equipment selEquipment = equipmentBindingSource.Current as Equipment;

                // With no current equipment row the handler returns silently, without a message.
                if (selEquipment == null)
                    return;

                frmAddPorts portInput = new frmAddPorts(_application, selEquipment.EquipmentGUID.Value, this);
                portInput.ShowDialog(this);
                // Runs after the modal dialog closes, so buttons and ports reflect any changes
                // made in it.
                UpdateButtonsState();
                RefreshPorts();
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("You do not have permission to edit the ports of this equipment.");
            }
        }

        //BtnCancel_ItemClick
        private void BtnCancel_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Reverts the collections first (_equipment is the one the grid edits), then the current
            // equipment's input and output child collections. These child edits are not covered by
            // the top-level reject.
            _manufacturers.RejectChanges();
            _equipment.RejectChanges();
            _selectedEquipment.RejectChanges();
            Equipment selEquipment = equipmentBindingSource.Current as Equipment;

            if (selEquipment == null)
                return;

            selEquipment.OutputsCollectionByFkEquipment.RejectChanges();
            selEquipment.InputsCollectionByFKEquip.RejectChanges();
            bbiCancel.Enabled = isDirty;
        }

        //chkShowFloatingPreview_CheckedChanged
        private void chkShowFloatingPreview_CheckedChanged(object sender, EventArgs e)
        {
            // The setting is stored as the string "True" or "False".
            SettingsUtilities.SetProjectSetting(SettingsPaths.User, "ShowEquipmentLibraryPreview", chkShowFloatingPreview.Checked.ToString());
            UpdateButtonsState();
        }

        //cmbEquipments_EditValueChanged
        private void cmbEquipments_EditValueChanged(object source, EventArgs e)
        {
            String Str = null;
            EquipmentQuery qry;

            if (chkLocalLibrary.Checked)
            {
                // The local library is filtered with a trailing wildcard: "PUMP" becomes "PUMP%",
                // and empty text becomes "%".
                FilterEquipments(txtSearch.Text + "%");
            }
            else
            {
                _equipment.Clear();

                // When the search text is empty, Str stays null and EquipmentFromBarcode receives
                // null; otherwise "PUMP" becomes "PUMP%".
                if (!String.IsNullOrEmpty(txtSearch.Text))
                {
                    Str = txtSearch.Text + '%';
                }
                qry = EquipmentFromBarcode(Str);

                _equipment.Clear();
                _equipment.Load(qry);
                // Setting each DataSource to null before reassigning it makes the binding source
                // and the grid rebind to the reloaded collection; RestoreGridState runs only after
                // that.
                equipmentBindingSource.DataSource = null;
                equipmentBindingSource.DataSource = _equipment;
                equipmentGridControl.DataSource = null;
                equipmentGridControl.DataSource = equipmentBindingSource;
                RestoreGridState();
            }

            // Runs in both branches, applying the group's permissions to _selectedEquipment; the
            // preview is then redrawn whether or not chkShowPreview is checked.
            _application.DataAccess.PermissionsFunctions.SetPermissionsOnCollection(_application.Identity.MyGroup, _selectedEquipment);
            UpdatePreview(equipmentLibraryPreviewScrollableControl.ActiveDocument);
        }
        #endregion
	}
}
