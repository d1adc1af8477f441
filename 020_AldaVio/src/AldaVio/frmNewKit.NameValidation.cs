/*
 * Checks the new-kit form's text fields and shows each problem as an error icon through
 * dxErrorProvider1. ValidateStringLength rejects a blank or overlong name, requires a selection in
 * cmbEquipmentType, and then queries addedKitsCollection for a kit with the same trimmed name
 * under that manufacturer. ValidateMaxLength checks only the length. The Validating handlers apply
 * a 50-character limit and ignore the returned bool, so focus can still move on.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using AldaVio.Translation;
using VectorDraw.Geometry;
using VectorDraw.Professional;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Actions;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Serialize;
using Microsoft.SqlServer.Management.Smo;
using VectorDraw.Generics;
using AldaVio.GlobalDataAccess;
using EntitySpaces.Interfaces;
using DevExpress.XtraDataLayout;

namespace AldaVio
{
    public partial class frmNewKit : DevExpress.XtraEditors.XtraForm
    {
        bool ValidateStringLength(DevExpress.XtraEditors.BaseEdit b, int maxlength)
        {
            // At design time it returns false without setting any error.
            if (this.DesignMode) return false;

            // Whitespace-only text counts as blank, because "   " trims to length 0.
            if (b.Text == null || b.Text.Trim().Length == 0)
            {
                dxErrorProvider1.SetError(b, xlate.TR(strings.presskeyonfocusoutfornewkits), DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
                return false;

            }
            else if (b.Text.Length > maxlength)
            {
                // The limit is compared with the untrimmed text, so 49 characters plus two
                // trailing spaces gives 51 and fails a limit of 50.
                dxErrorProvider1.SetError(b, xlate.TR(strings.characterlimit) + maxlength.ToString(), DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
                return false;
            }
            else if (this.cmbEquipmentType.EditValue == null)
            {
                // This check runs before the duplicate lookup, which casts EditValue to Guid.
                dxErrorProvider1.SetError(b, xlate.TR("Please select a manufacturer."), DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
                return false;
            }
            else
            {
                // Load returns true when a row matches both conditions, and the name is trimmed
                // first, so " Kit A " matches a stored "Kit A" for the same manufacturer.
                if (((EntitySpaces.Interfaces.esDynamicQuery)(this.addedKitsCollection.Query)).Where((object)(this.addedKitsCollection.Query.KitName == ((DevExpress.XtraEditors.TextEdit)b).Text.Trim()), (object)(this.addedKitsCollection.Query.FKManuID == (System.Guid)(this.cmbEquipmentType.EditValue))).Load() == true)
                {
                    dxErrorProvider1.SetError(b, xlate.TR(strings.NewkitNameExistsAForThisManufacturer), DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
                    this.addedKitsCollection.QueryReset();
                    return false;
                }
                // Setting an empty string clears any earlier error icon on the editor.
                dxErrorProvider1.SetError(b, "");
                // The query is reset on both paths, so the Where clause is not carried
                // into the next Load of this collection.
                this.addedKitsCollection.QueryReset();
            }
            return true;
        }

        bool ValidateMaxLength(DevExpress.XtraEditors.BaseEdit b, int maxlength)
        {
            // Empty text passes here, because only the upper bound is checked.
            if (b.Text.Length > maxlength)
            {
                dxErrorProvider1.SetError(b, xlate.TR(strings.characterlimit) + maxlength.ToString(), DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
                return false;
            }
            dxErrorProvider1.SetError(b, "");
            return true;
        }

        private void textBox2_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The name box gets the full check, including the duplicate lookup.
            ValidateStringLength((DevExpress.XtraEditors.BaseEdit)sender, 50);
        }

        private void textBox1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ValidateMaxLength((DevExpress.XtraEditors.BaseEdit)sender, 50);
        }

        private void textbox_Size_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ValidateMaxLength((DevExpress.XtraEditors.BaseEdit)sender, 50);
        }
        private void buttonEdit_AddMaker_Click(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Only buttons other than the first one open the wizard.
            if (e.Button.Index != 0)
            {//add equipment button clicked
                // With no manufacturer chosen yet, the wizard opens without one preset.
                frmNewEquipmentWizard newEgMakerDlg = new frmNewEquipmentWizard(this.workspace, (System.Guid)(this.cmbEquipmentType.EditValue ?? System.Guid.Empty));
                if (newEgMakerDlg.ShowDialog() == DialogResult.Cancel) return;

                // After a wizard that was not cancelled, the type-change handler is called again
                // with null sender and args.
                this.editType_EditValueChanged(null, null);
            }
        }
    }
}
