/*
 * The cable form fills its two port pickers only when they open. Each popup handler looks up the
 * typed equipment tag as a system in the current project database. It then finds that system's
 * manufacturer and equipment record in the global equipment database and lists the equipment's
 * outputs or inputs by name. The edit-value handlers copy the chosen port's type, and the output's
 * name, into the text fields. The next-number button needs those fields filled: it checks every
 * box, runs a numbering preflight, confirms the output type is a known signal type, then asks a
 * helper whether either cable end is already used before building or reusing a number.
 */
namespace AldaVio
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using DevExpress.XtraEditors.Repository;
    using Enums;
    using ProjectFile.DAL;
    using Translation;

    public partial class frmNewCable : DevExpress.XtraEditors.XtraForm
    {
        #region Events...
        #region cboOutputs_QueryPopUp
        /// <summary>
        /// The list is cleared first, so if any lookup below finds nothing and returns early, the
        /// dropdown is left empty rather than showing ports of an earlier equipment.
        /// </summary>
        private void cboOutputs_QueryPopUp(object sender, CancelEventArgs e)
        {
            cboOutputs.Properties.Items.Clear();

            // Equipment and manufacturers use the global equipment connection while systems use
            // the project connection, so this chain reads from two databases.
            GlobalDataAccess.EquipmentCollection equipment = new GlobalDataAccess.EquipmentCollection();
            equipment.es.Connection.Name = _Workspace.GlobalEquipmentConnection.Name;

            SystemsCollection systems = new SystemsCollection();
            systems.es.Connection.Name = _Workspace.CurrentProjectConnection.Name;

            string equipmentTag = cboEquip.Text;
            if (string.IsNullOrEmpty(equipmentTag))
                return;

            systems.Query.Where(systems.Query.Sysname == equipmentTag);
            // Load returns false when no row matches; from here on only the first loaded row,
            // systems[0], is used even if the tag matches several systems.
            if (!systems.Query.Load())
                return;

            GlobalDataAccess.ManufacturersCollection manufacturers = new GlobalDataAccess.ManufacturersCollection();
            manufacturers.es.Connection.Name = _Workspace.GlobalEquipmentConnection.Name;
            // The manufacturer name stored on the project system is turned into an ID because
            // equipment is matched on manufacturer ID together with equipment name.
            manufacturers.Query.Where(manufacturers.Query.ManufacturerName == systems[0].Manufacturer);
            if (!manufacturers.Query.Load())
                return;

            equipment.Query.Where(equipment.Query.ManufacturerID == manufacturers[0].ManufacturerID,
                equipment.Query.EquipmentName == systems[0].EquipmentName);
            if (!equipment.Query.Load())
                return;

            // Sort is set before the loop so the items are added in ascending name order.
            equipment[0].OutputsCollectionByFkEquipment.Sort = "Name ASC";
            // The Outputs objects themselves are added, not their names;
            // OutputCombo_EditValueChanged only fills the signal fields when EditValue is an
            // Outputs instance.
            foreach (GlobalDataAccess.Outputs output in equipment[0].OutputsCollectionByFkEquipment)
                cboOutputs.Properties.Items.Add(output);
        }
        #endregion

        #region cboInputs_QueryPopUp
        /// <summary>
        /// Same lookup chain as cboOutputs_QueryPopUp, but the tag comes from cboInputEquipment and
        /// the equipment's inputs are listed.
        /// </summary>
        private void cboInputs_QueryPopUp(object sender, CancelEventArgs e)
        {
            cboInputs.Properties.Items.Clear();

            GlobalDataAccess.EquipmentCollection equipment = new GlobalDataAccess.EquipmentCollection();
            equipment.es.Connection.Name = _Workspace.GlobalEquipmentConnection.Name;

            SystemsCollection systems = new SystemsCollection();
            systems.es.Connection.Name = _Workspace.CurrentProjectConnection.Name;

            string equipmentTag = cboInputEquipment.Text;
            if (string.IsNullOrEmpty(equipmentTag))
                return;

            systems.Query.Where(systems.Query.Sysname == equipmentTag);
            if (!systems.Query.Load())
                return;

            GlobalDataAccess.ManufacturersCollection manufacturers = new GlobalDataAccess.ManufacturersCollection();
            manufacturers.es.Connection.Name = _Workspace.GlobalEquipmentConnection.Name;
            manufacturers.Query.Where(manufacturers.Query.ManufacturerName == systems[0].Manufacturer);
            if (!manufacturers.Query.Load())
                return;

            equipment.Query.Where(equipment.Query.ManufacturerID == manufacturers[0].ManufacturerID,
                equipment.Query.EquipmentName == systems[0].EquipmentName);
            if (!equipment.Query.Load())
                return;

            equipment[0].InputsCollectionByFKEquip.Sort = "Name ASC";
            foreach (GlobalDataAccess.Inputs input in equipment[0].InputsCollectionByFKEquip)
                cboInputs.Properties.Items.Add(input);
        }
        #endregion

        private void btnNext_Click(object sender, ButtonPressedEventArgs e)
        {
            // All four boxes must hold text; the same message is shown whichever one is empty.
            if (string.IsNullOrEmpty(cboEquip.Text)
                || string.IsNullOrEmpty(cboOutputs.Text)
                || string.IsNullOrEmpty(cboInputEquipment.Text)
                || string.IsNullOrEmpty(cboInputs.Text))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(xlate.TR("Please provide a Cable Number..."));
                return;
            }

            CableNumberHelper cableNumber = new CableNumberHelper(_Workspace);
            // A non-empty result is shown as a message and stops the button; only a null or empty
            // result lets numbering go on.
            string suggestedCableNo = cableNumber.PreFlightMessage(_Workspace.DataAccess.CableNoFormatMasterCollection);

            if (!string.IsNullOrEmpty(suggestedCableNo))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, suggestedCableNo);
                return;
            }

            GlobalDataAccess.SignalTypesCollection signalTypes = new GlobalDataAccess.SignalTypesCollection();
            signalTypes.es.Connection.Name = _Workspace.GlobalEquipmentConnection.Name;
            // textOutputType is filled only by OutputCombo_EditValueChanged, so with no output
            // chosen, or a type missing from the global signal types, the button stops here.
            signalTypes.Query.Where(signalTypes.Query.SignalType == textOutputType.Text);
            if (!signalTypes.Query.Load())
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, xlate.TR("The selected cable type could not be found..."));
                return;
            }

            CableToWorkWith = new Cables();
            // Runs before the duplicate check below, which reads _editCable.
            StoreCableProperties();

            CableNoFormatMasterCollection formats = _Workspace.DataAccess.CableNoFormatMasterCollection;

            // Both settings are read once and passed to every BuildCableNoString call below.
            string process = SettingsUtilities.GetProjectSetting(SettingsPaths.Project,
                NewCableSettings.ProjectCableProcessItem, NewCableSettings.ProjectCableProcess, _Workspace);
            string tagPisition = SettingsUtilities.GetProjectSetting(SettingsPaths.Project,
                NewCableSettings.ProjectTagPositionItem, NewCableSettings.ProjectTagPosition, _Workspace);

            frmOptionCableAssignment frm = new frmOptionCableAssignment(_Workspace);

            _Workspace.MainForm.ShowInStatusBar(xlate.TR("Checking cable number..."));
            // _editCable is passed by ref, so the helper may replace it; _sugestedNoList comes
            // back as an out value and feeds both the option form and the AllowDuplicates branch.
            CableErrors errors = cableNumber.GetCableErrors(
                ref _editCable,
                out _sugestedNoList,
                _Workspace.CurrentProjectConnection.Name);

            switch (errors)
            {
                case CableErrors.None:
                    // The first format record and the first matching signal type are always the
                    // ones used to build the number.
                    _editCable.CableNo = cableNumber.BuildCableNoString(_editCable, formats[0], null, process, tagPisition, signalTypes[0]);
                    txtNumber.Text = CableToWorkWith.CableNo;
                    break;
                case CableErrors.SourceExists:
                case CableErrors.DestExists:
                    // Either duplicate end gives the same choices; ErrorMode tells the option
                    // form which end clashed.
                    frm.InitList(_sugestedNoList);
                    frm.ErrorMode = errors;
                    // Cancelling the option form leaves the number field untouched.
                    if (frm.ShowDialog() == DialogResult.Cancel)
                        return;
                    switch (frm.ReturnValue)
                    {
                        case frmOptionCableAssignment.CableOptions.NewNumber:
                            _editCable.CableNo = cableNumber.BuildCableNoString(_editCable, formats[0], null, process, tagPisition, signalTypes[0]);
                            txtNumber.Text = CableToWorkWith.CableNo;
                            break;
                        case frmOptionCableAssignment.CableOptions.AllowDuplicates:
                            // Takes the number of the first suggested cable, so this branch needs
                            // _sugestedNoList to hold at least one entry.
                            _editCable.CableNo = _sugestedNoList[0].CableNo;
                            txtNumber.Text = CableToWorkWith.CableNo;
                            break;
                        case frmOptionCableAssignment.CableOptions.ShowInDatabase:
                            // Opens the project cables grid instead of assigning a number; the
                            // number field is not changed.
                            Commands.ShowProjectCablesGrid(_Workspace);
                            break;
                        case frmOptionCableAssignment.CableOptions.Cancel:
                            break;
                    }
                    break;
                case CableErrors.Both:
                    // No number is built when both ends clash; the field shows whatever CableNo
                    // CableToWorkWith already holds.
                    txtNumber.Text = CableToWorkWith.CableNo;
                    DevExpress.XtraEditors.XtraMessageBox.Show(xlate.TR("Sorry, I don´t know wich of them should be rejected..."));
                    break;
            }
        }

        #region cboOutputs_SelectedValueChanged
        private void OutputCombo_EditValueChanged(object sender, EventArgs e)
        {
            AldaVio.GlobalDataAccess.Outputs output = null;

            // Both fields are cleared first, so a null or non-Outputs value leaves them empty
            // instead of showing the previous output's data.
            txtSignalName.Text = null;
            textOutputType.Text = null;
            if (cboOutputs.EditValue == null)
                return;

            if (!(cboOutputs.EditValue is GlobalDataAccess.Outputs))
                return;

            output = (GlobalDataAccess.Outputs)cboOutputs.EditValue;
            // For an output named A with type B, the signal name field shows A and the type field
            // shows B; btnNext_Click later looks B up among the signal types.
            txtSignalName.Text = output.Name;
            textOutputType.Text = output.Type;
        }
        #endregion

        #region cboInputs_SelectedValueChanged
        private void cboInputs_SelectedValueChanged(object sender, EventArgs e)
        {
            AldaVio.GlobalDataAccess.Inputs input = null;

            // Only the type is shown for inputs, so only that field is cleared.
            textInputType.Text = null;
            if (cboInputs.EditValue == null)
                return;

            // Like the output handler, a non-null EditValue that is not an Inputs leaves the type
            // cleared.
            if (!(cboInputs.EditValue is GlobalDataAccess.Inputs))
                return;

            input = (GlobalDataAccess.Inputs)cboInputs.EditValue;
            // The input type is shown for reference; btnNext_Click only checks that cboInputs
            // holds text and does not read this field.
            textInputType.Text = input.Type;
        }
        #endregion
        #endregion
    }
}
