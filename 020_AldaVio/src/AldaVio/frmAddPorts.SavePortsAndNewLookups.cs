/*
 * Creates input and output port records for the current equipment from the form's settings, and
 * adds new connector and signal-type lookup entries through a name-and-description dialog. Port
 * creation validates first, then fills and saves the input collection and/or the output
 * collection, and finally raises a project-wide ports-changed event. The lookup handlers check
 * record permissions, apply group permissions to the shared global collection, add and save one
 * entity, and rebind the matching combo so the new entry appears. The eqGuid field links every
 * created port to its equipment.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using AldaVio.GlobalDataAccess;
using AldaVio.Translation;

namespace AldaVio
{
    public partial class frmAddPorts : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Expects sender to be a SimpleButton, because the cast further down throws otherwise.
        /// </summary>
        private void OtherParent_EditValueChanged(object sender, EventArgs e)
        {
            // Short-circuit order: ValidatePorts runs only when ValidateEquipment passes, and
            // nothing is saved if either fails.
            if (!ValidateEquipment() || !ValidatePorts()) return;
            string numbering = string.Empty;

            // chkBoth adds both inputs and outputs. Inputs are saved before outputs are attempted.
            if (chkInputs.Checked || chkBoth.Checked)
            {
                if (UseNumbering.Checked)
                {
                    // Creates editConnects ports numbered from editStartNo. For example, start 1
                    // and count 4 gives indices 1, 2, 3 and 4. A count of zero or less adds
                    // nothing, but Save still runs.
                    int RefIndx = Convert.ToInt32(editStartNo.EditValue);
                    int LastRefIndx = Convert.ToInt32(editConnects.EditValue) + Convert.ToInt32(editStartNo.EditValue);
                    while (RefIndx < LastRefIndx)
                    {
                        numbering = GetPortName(RefIndx);
                        objInput = objInputCollection.AddNew();
                        // Both lookups must hold a value, since ToString on a null EditValue
                        // throws. cmbExOfEq_ButtonClick can set them to null.
                        objInput.Conn = GridLookUpEdit1.EditValue.ToString();
                        objInput.Type = GridLookUpEdit2.EditValue.ToString();
                        objInput.Name = numbering;
                        objInput.PinType = cmbInpPinType.Text;
                        objInput.FKEquip = eqGuid;
                        objInput.EndEdit();
                        RefIndx++;
                    }
                }
                else
                {
                    // Without numbering, exactly one port is added, named by GetPortName with -1
                    // instead of an index.
                    objInput = objInputCollection.AddNew();
                    objInput.BeginEdit();
                    objInput.Conn = GridLookUpEdit1.EditValue.ToString();
                    objInput.Type = GridLookUpEdit2.EditValue.ToString();
                    objInput.Name = GetPortName(-1);
                    objInput.PinType = cmbInpPinType.Text;
                    objInput.FKEquip = eqGuid;
                    objInput.EndEdit();
                }
                // Persists all ports added above in one collection save.
                objInputCollection.Save();
            }

            if (chkOutputs.Checked || chkBoth.Checked)
            {
                if (UseNumbering.Checked)
                {
                    // Same range rule as the input loop, with the output pin type and FkEquipment
                    // as the foreign key.
                    int LastNo = Convert.ToInt32(editStartNo.EditValue);
                    int LastNoTo = Convert.ToInt32(editConnects.EditValue) + Convert.ToInt32(editStartNo.EditValue);
                    while (LastNo < LastNoTo)
                    {
                        numbering = GetPortName(LastNo);
                        objOut = objOutCollection.AddNew();
                        objOut.Conn = GridLookUpEdit1.EditValue.ToString();
                        objOut.Type = GridLookUpEdit2.EditValue.ToString();
                        objOut.Name = numbering;
                        objOut.PinType = cmbOutPinType.Text;
                        objOut.FkEquipment = eqGuid;
                        objOut.EndEdit();
                        LastNo++;
                    }
                }
                else
                {
                    objOut = objOutCollection.AddNew();
                    objOut.Conn = GridLookUpEdit1.EditValue.ToString();
                    objOut.Type = GridLookUpEdit2.EditValue.ToString();
                    objOut.Name = GetPortName(-1);
                    objOut.PinType = cmbOutPinType.Text;
                    objOut.FkEquipment = eqGuid;
                    objOut.EndEdit();
                }
                objOutCollection.Save();
            }

            SimpleButton ctrl = (SimpleButton)sender;
            // The form closes only when the clicked button's Name matches this exact text. The
            // ports-changed event is still raised afterwards.
            if (ctrl.Name == "Διαγραφή σύνδεσης")
            {
                Close();
            }
            ProjectEvents.RaisePortsChanged();
        }

        private void Description_Validating(object sender, CancelEventArgs e)
        {
            // Descriptions longer than 32 characters are flagged by ValidateLength.
            ValidateLength((BaseEdit)sender, 32);
        }

        private void editInpDesc_Validating(object sender, CancelEventArgs e)
        {
            // Reports an empty field as a warning rather than an error.
            ValidateRequired((BaseEdit)sender, ErrorType.Warning, "Περιγραφή πεδίου είναι απαραίτητη!!!");
        }

        private void editOutDesc_Validating(object sender, CancelEventArgs e)
        {
            ValidateRequired((BaseEdit)sender, ErrorType.Warning, "Περιγραφή πεδίου είναι απαραίτητη!!!");
        }

        private void GridLookUpEdit2View_CustomRowUnboundColumnData(object sender, CancelEventArgs e)
        {
            // Builds lookup names on every unbound-column data request for the grid view.
            NameOfLookUp();
        }

        private void cmbExOfEq_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Any answer other than No, which with YesNo buttons means Yes, resets the mechanism,
            // both lookups, both pin types to their first item, and the count and start number to
            // 0.
            if (DialogResult.No != XtraMessageBox.Show(this, xlate.TR("Θέλετε να σβήσετε το μηχανισμό και τις θύρες του;"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                cmbExMech.EditValue = string.Empty;
                GridLookUpEdit1.EditValue = null;
                GridLookUpEdit2.EditValue = null;
                cmbInpPinType.SelectedIndex = 0;
                cmbOutPinType.SelectedIndex = 0;
                editConnects.EditValue = 0;
                editStartNo.EditValue = 0;
            }
        }

        private void EQMainBtn_Click(object sender, ButtonPressedEventArgs e)
        {
            // The permission check runs before the button-kind check, so pressing any button
            // without permission shows the message.
            if (!PermissionsHelper.ValidPermsOnRecord(((DataAccess)gDataAccess.DataAccess).PermsCollection, gDataAccess, new PermisionsFor().MyPermisions))
            {
                XtraMessageBox.Show("Δεν έχετε σχετική άδεια!!!");
                return;
            }
            // Only the Close-kind button goes on to create a connector.
            if (e.Button.Kind != ButtonPredefines.Close) return;

            frmNameAndDesc frmDlg = new frmNameAndDesc(gDataAccess);
            // A cancelled dialog leaves the global collection untouched.
            if (DialogResult.Cancel == frmDlg.ShowNameAndDesc(xlate.TR("Καταχώριση νέας σύνδεσης"), xlate.TR("Δημιουργία νέας σύνδεσης...")))
            {
                return;
            }

            ((AldaVio.Permissions.DAL.PermissionsFunctions)((DataAccess)gDataAccess.DataAccess).PermsFunctions).SetPermissionsOnCollection(gDataAccess.Identity.MyGroup, (EntitySpaces.Core.esEntityCollection)gDataAccess.DataAccess.GlobalConnectorsCollection);
            // Group permissions are applied to the global collection just before the new connector
            // is added to it.
            AldaVio.GlobalDataAccess.Connectors newConn = (AldaVio.GlobalDataAccess.Connectors)gDataAccess.DataAccess.GlobalConnectorsCollection.AddNew();
            newConn.Connector = frmDlg.ItemName;
            newConn.Description = frmDlg.ItemDesc;
            newConn.EndEdit();
            ((EntitySpaces.Core.esEntity)newConn).Collection.Save();
            // Clearing DataSource before assigning it again forces the combo to rebind, so the new
            // connector is listed.
            cmbInConnector.DataSource = null;
            cmbInConnector.DataSource = gDataAccess.DataAccess.GlobalConnectorsCollection;
            // Selects the new entry by the name entered in the dialog.
            GridLookUpEdit1.Text = frmDlg.ItemName;
        }

        private void SgnMgrBtn_Click(object sender, ButtonPressedEventArgs e)
        {
            if (!PermissionsHelper.ValidPermsOnRecord((AldaVio.Permissions.DAL.PermissionsCollection)((DataAccess)gDataAccess.DataAccess).PermsCollection, gDataAccess, new PermisionsFor().MyPermisions))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Δεν έχετε σχετική άδεια!!!");
                return;
            }
            // As with connectors, only the Close-kind button proceeds, and only after the
            // permission check passes.
            if (e.Button.Kind != ButtonPredefines.Close) return;

            frmNameAndDesc frmDlg = new frmNameAndDesc(gDataAccess);
            if (DialogResult.Cancel == frmDlg.ShowNameAndDesc(AldaVio.Translation.xlate.TR("Καταχώριση νέου τύπου σήματος"), AldaVio.Translation.xlate.TR("Δημιουργία νέου τύπου σήματος...")))
            {
                return;
            }

            ((AldaVio.Permissions.DAL.PermissionsFunctions)((DataAccess)gDataAccess.DataAccess).PermsFunctions).SetPermissionsOnCollection(gDataAccess.Identity.MyGroup, (EntitySpaces.Core.esEntityCollection)gDataAccess.DataAccess.GlobalSignalTypesCollection);
            AldaVio.GlobalDataAccess.SignalTypes signalTypes = (AldaVio.GlobalDataAccess.SignalTypes)gDataAccess.DataAccess.GlobalSignalTypesCollection.AddNew();
            // Each signal type created here gets this fixed category value.
            signalTypes.Category = "SIGNAL_CATEGORY";
            signalTypes.Type = frmDlg.ItemName;
            signalTypes.Description = frmDlg.ItemDesc;
            signalTypes.EndEdit();
            ((EntitySpaces.Core.esEntity)signalTypes).Collection.Save();
            // Rebinding through null makes the new signal type visible in the combo before it is
            // selected by name below.
            cmbSygxMgrTypes.DataSource = null;
            cmbSygxMgrTypes.DataSource = gDataAccess.DataAccess.GlobalSignalTypesCollection;
            GridLookUpEdit2.Text = frmDlg.ItemName;
        }
    }
}
