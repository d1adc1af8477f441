/*
 * Handles the equipment library form's create and refresh actions and sets up its grid. The new
 * and copy buttons each check the AddEquipment permission against the application's permission
 * collection. If it is missing, they stop with a message; otherwise they open a modal dialog.
 * btnrefreshData_Click restores ten filter editors from a comma-separated user setting.
 * ConfigureGridData hides internal columns of the equipment grid and puts the thumbnail first. The
 * handlers share the form's _application, whose DataAccess supplies both the permissions and the
 * manufacturers collection.
 */
using AldaVio.Interfaces;
using AldaVio.GlobalDataAccess;
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;

namespace AldaVio
{
    public partial class frmEquipmentLibrary : DevExpress.XtraEditors.XtraForm, IGlobalDrawingSettingsChanged
    {
        private void btnNewEquipment_Click(object sender, EventArgs e)
        {
            // The check runs before any dialog is built, so a user without AddEquipment sees only
            // the message and nothing is created.
            if (!PimsPermissions.HasPermission(this._application.DataAccess.PermsCollection, this._application, PermissionAccessType.AddEquipment))
            {
                XtraMessageBox.Show("You do not have the required permission.");
                return;
            }

            frmNewEquipmentWizard frm;
            // The form passes itself to the wizard and is also the dialog owner. ShowDialog blocks
            // this handler until the wizard closes, and CenterParent centres it over this form.
            frm = new frmNewEquipmentWizard(_application, this);
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog(this);
        }

        private void btnCopyCurrentEquipment_Click(object sender, EventArgs e)
        {
            if (!PimsPermissions.HasPermission(this._application.DataAccess.PermsCollection, this._application, PermissionAccessType.AddEquipment))
            {
                XtraMessageBox.Show("You do not have the required permission.");
                return;
            }

            // This handler does not read or copy any equipment row. It opens the new-manufacturer
            // dialog on a fresh manufacturer row, gated by the same AddEquipment permission as the
            // new-equipment button.
            frmNewManufacturer frm = new frmNewManufacturer(this._application);
            // AddNew attaches the new row to the shared manufacturers collection before the dialog
            // shows; closed without OK, the dialog takes it out again.
            frm.Manufacturer = (Manufacturers)this._application.DataAccess.GlobalManufacturersCollection.AddNew();
            frm.StartPosition = FormStartPosition.CenterParent;
            // ShowDialog returns only after the dialog closes, so the new row has already been
            // kept or removed by the time this handler ends.
            frm.ShowDialog();
        }

        internal void btnrefreshData_Click()
        {
            // The default of nine commas splits into ten empty strings, so with no saved setting
            // every filter is cleared. Field order is fixed: manufacturer, entity item, model,
            // description, category, sub-category, part number, keywords, vendor, notes.
            string settingsName = SettingsUtilities.GetProjectSetting(SettingsPaths.User, CODES.FiltersLastTimeOn, ",,,,,,,,,");
            // The saved value must hold at least ten fields, or the indexed reads below throw.
            // Fields past the tenth are ignored.
            string[] filterString = settingsName.Split(',');
            cmbManufacturersFilter.EditValue = filterString[0];
            cmbEntityItemFilter.EditValue = filterString[1];
            txtModelFilter.EditValue = filterString[2];
            txtDescriptionFilter.EditValue = filterString[3];
            txtCategoryFilter.EditValue = filterString[4];
            txtSubCategoryFilter.EditValue = filterString[5];
            txtPartNumberFilter.EditValue = filterString[6];
            txtKeywordsFilter.EditValue = filterString[7];
            txtVendorFilter.EditValue = filterString[8];
            txtNotesFilter.EditValue = filterString[9];
        }

        #region Functions and Methods
        /// <summary>
        /// Method that configures the grid control showing the data
        /// </summary>
        void ConfigureGridData()
        {
            // BeginUpdate and EndUpdate bracket all the column changes, so the view lays out and
            // repaints once rather than after each change.
            gView.BeginUpdate();
            // Columns are looked up by field name, some through the query's column objects and
            // some through FldName constants. Each named column has to exist in the view for this
            // lookup to work.
            gView.Columns[m_equipments.Query.EquipmentGUID.ToString()].Visible = false;
            gView.Columns[PimsEquipmentQuery.FldName.ManufactType].Visible = false;
            gView.Columns[PimsEquipmentQuery.FldName.HelpURL].Visible = false;
            gView.Columns[PimsEquipmentQuery.FldName.DynamicManufacturer].Visible = false;
            gView.Columns[PimsEquipmentQuery.FldName.DynamicEntityItem].Visible = false;
            gView.Columns[PimsEquipmentQuery.FldName.VectorDrawID].Visible = false;
            gView.Columns[PimsEquipmentQuery.FldName.BlockName].Visible = false;
            gView.Columns[PimsEquipmentQuery.FldName.FastAccessNodeOID].Visible = false;
            gView.Columns[PimsEquipmentQuery.FldName.FastAccessPathOID].Visible = false;
            gView.Columns[PimsEquipmentQuery.FldName.FastAccessFunctionOID].Visible = false;
            gView.Columns[PimsEquipmentQuery.FldName.X].Visible = false;
            gView.Columns[PimsEquipmentQuery.FldName.Y].Visible = false;
            gView.Columns[PimsEquipmentQuery.FldName.Version].Visible = false;
            gView.Columns[PimsEquipmentQuery.FldName.DynamicIdentify].Visible = false;
            // VisibleIndex 0 makes the thumbnail the leftmost visible column.
            gView.Columns[FldName.Thumbnail].VisibleIndex = 0;
            ((RepositoryItemPictureEdit)cImagesRepositoryItem).SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            gView.Columns[FldName.Thumbnail].ColumnEdit = cImagesRepositoryItem;
            // Hiding only clears Visible, so these fields remain columns of the view.
            gView.Columns[PimsEquipmentQuery.FldName.BendRadius].Visible = false;
            gView.Columns[PimsEquipmentQuery.FldName.DefaultAngle].Visible = false;
            gView.Columns[PimsEquipmentQuery.FldName.AngleIsEditable].Visible = false;
            gView.Columns[PimsEquipmentQuery.FldName.LightDutyLabel].Visible = false;
            gView.Columns[PimsEquipmentQuery.FldName.HeavyDutyLabel].Visible = false;
            gView.Columns[PimsEquipmentQuery.FldName.Diameter].Visible = false;
            gView.Columns[PimsEquipmentQuery.FldName.Length].Visible = false;
            gView.Columns[PimsEquipmentQuery.FldName.Width].Visible = false;
            gView.Columns[PimsEquipmentQuery.FldName.Height].Visible = false;
            gView.Columns[PimsEquipmentQuery.FldName.CriticalDimensions].Visible = false;
            gView.Columns[PimsEquipmentQuery.FldName.IsInner].Visible = false;
            gView.Columns[PimsEquipmentQuery.FldName.FlangeThickness].Visible = false;
            gView.Columns[PimsEquipmentQuery.FldName.MagneticClass].Visible = false;
            gView.Columns[PimsEquipmentQuery.FldName.MagneticTag].Visible = false;
            gView.Columns[PimsEquipmentQuery.FldName.XFormFactor].Visible = false;
            gView.Columns[PimsEquipmentQuery.FldName.XFormConstant].Visible = false;
            gView.Columns[PimsEquipmentQuery.FldName.ColorIndex].Visible = false;
            gView.Columns[PimsEquipmentQuery.FldName.Keywords].Visible = false;
            gView.Columns[PimsEquipmentQuery.FldName.Remark].Visible = false;
            gView.Columns[FldName.BasePointX_Width].Visible = false;
            gView.Columns[FldName.BasePointY_Height].Visible = false;
            gView.Columns[m_equipments.Query.ModifiedBy.ToString()].Visible = false;
            gView.Columns[m_equipments.Query.LastModifiedByDate.ToString()].Visible = false;
            gView.Columns[m_equipments.Query.LastModifiedByComment.ToString()].Visible = false;
            gView.Columns[FldName.ManufacturerName].Visible = false;
            gView.Columns[FldName.EntityItemName].Visible = false;
            gView.Columns[m_equipments.Query.Manufacturer.ToString()].Visible = false;
            gView.Columns[m_equipments.Query.EntityItem.ToString()].Visible = false;
            // EndUpdate pairs with the BeginUpdate above; the view resumes drawing with the new
            // layout once it runs.
            gView.EndUpdate();
        }
        #endregion
    }
}
