/*
 * Event handlers of the cable-number assignment form that turn the user's signal type,
 * manufacturer, cable type and pair choices into a proposed cable number. Each proposing handler
 * walks the detail rows of the first cable number format and acts on the first row naming the
 * relevant field. It writes the choices onto the shared cable object, asks the helper to build the
 * number string, logs it in availableCableNos as user-added and then stores it on the cable. The
 * handlers share the cable, proposedCableNo, matchingSignalTypes and the format list. Three of
 * them do nothing until isLoaded is set, and the signal-type and pair-loading handlers also stop
 * in Duplicate or Edit mode.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using AldaVio.Enums;
using AldaVio.GlobalDataAccess;
using AldaVio.ProjectFile.DAL;

namespace AldaVio
{
    public partial class frmAssignCableNos : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Proposes a number from the selected signal type. Only the first format row whose field
        /// is cable size or cable type (compared case-insensitively) triggers it, and the break
        /// stops later rows from adding a second proposal.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!isLoaded)
            {
                return;
            }
            if (FormMode == FormModes.Duplicate || FormMode == FormModes.Edit)
            {
                return;
            }
            foreach (CableNoFormatDetail detail in cableNoFormats[0].CableNoFormatDetailCollectionByFKCableFormatMaster)
            {
                if ((detail.Field.ToLower() != ProjConstants.CableNoLookUpConstants.CABLESIZE.ToLower()) && (detail.Field.ToLower() != ProjConstants.CableNoLookUpConstants.CABLETYPE.ToLower()))
                {
                    continue;
                }
                cable.SignalType = lkpSignalType.EditValue.ToString();
                // QueryReset clears the previous filter so the Where below applies only to the
                // current signal type.
                matchingSignalTypes.QueryReset();
                matchingSignalTypes.Query.Where(matchingSignalTypes.Query.SignalType == cable.SignalType);
                if (matchingSignalTypes.Query.Load())
                {
                    // When the stored signal-type row leaves the manufacturer or type empty, the
                    // form's default values are used instead.
                    cable.CableTypeManu = (string.IsNullOrEmpty(matchingSignalTypes[0].CableManu) ? defaultSignalType : matchingSignalTypes[0].CableManu);
                    cable.CableType = (string.IsNullOrEmpty(matchingSignalTypes[0].CableType) ? defaultCableType : matchingSignalTypes[0].CableType);
                }
                proposedCableNo = helper.BuildCableNoString(cable, cableNoFormats[0], null, leadingZeros, startingNumber, matchingSignalTypes[0]);
                // The info record is built before cable.CableNo is overwritten, so it pairs the
                // new proposal with the cable's previous number.
                availableCableNos.Add(new CableNoInfo(proposedCableNo, cable.CableNo, cable.DestSys, cable.SRCPin, cable.DestPin, AvailableStatus.UserAdded));
                cable.CableNo = proposedCableNo;
                break;
            }
        }

        private void BtnSelectAll_Click(object sender, EventArgs e)
        {
            lkpCableType.EditValue = null;
            FillLookups();
        }

        /// <summary>
        /// Rebuilds the proposal from the chosen manufacturer, cable type and pair. Nothing happens
        /// without a selected cable type.
        /// </summary>
        private void btnDetails_Click(object sender, EventArgs e)
        {
            if (!isLoaded)
            {
                return;
            }
            if (lkpCableType.EditValue == null)
            {
                return;
            }
            foreach (CableNoFormatDetail detail in cableNoFormats[0].CableNoFormatDetailCollectionByFKCableFormatMaster)
            {
                // Only Field is upper-cased, so the match depends on CABLETYPE being stored in
                // upper case.
                if (detail.Field.ToUpper() != ProjConstants.CableNoLookUpConstants.CABLETYPE)
                {
                    continue;
                }
                cable.CableTypeManu = lkpManufacturer.EditValue.ToString();
                cable.CableType = lkpCableType.EditValue.ToString();
                CablePairs cablePair = (CablePairs) cboCablePairs.SelectedItem;
                // With no pair selected, the cable's pair is set to null rather than keeping an
                // earlier value.
                cable.CablePair = cablePair == null ? null : cablePair.PairName;
                proposedCableNo = helper.BuildCableNoString(cable, cableNoFormats[0], null, leadingZeros, startingNumber, matchingSignalTypes[0]);
                availableCableNos.Add(new CableNoInfo(proposedCableNo, cable.CableNo, cable.DestSys, cable.SRCPin, cable.DestPin, AvailableStatus.UserAdded));
                cable.CableNo = proposedCableNo;
                cboCablePairs.Enabled = true;
                // ResetBindings(false) refreshes the bound controls' values so the new number
                // shows, without re-reading the schema.
                CableNoBindingSource.ResetBindings(false);
                return;
            }
        }

        /// <summary>
        /// Keeps IsMultiCore in step with the check box.
        /// </summary>
        private void chkMultiCore_CheckedChanged(object sender, EventArgs e)
        {
            IsMultiCore = chkMultiCore.Checked;
        }

        /// <summary>
        /// Reloads the pair list for the chosen manufacturer and cable type, then proposes a
        /// number. From here on, the pair combo starts disabled and stays so when there is no cable
        /// type, an unknown manufacturer or no matching cable type row.
        /// </summary>
        private void cmbAge_Enter(object sender, EventArgs e)
        {
            if (!isLoaded)
            {
                return;
            }
            if (FormMode == FormModes.Duplicate || FormMode == FormModes.Edit)
            {
                return;
            }
            cboCablePairs.Enabled = false;
            if (lkpCableType.EditValue == null)
            {
                return;
            }
            cboCablePairs.Properties.Items.Clear();
            CableTypes _lookUpEntity = new CableTypes();
            _lookUpEntity.es.Connection.Name = _app.GlobalEquipmentConnection.Name;
            _app.DataAccess.GlobalManufacturersCollection.QueryReset();
            // The whole manufacturer collection is reloaded before the name lookup, so the search
            // runs against freshly loaded data.
            _app.DataAccess.GlobalManufacturersCollection.LoadAll();
            Manufacturers _manufacturer = _app.DataAccess.GlobalManufacturersCollection.FindByManufacturerName(lkpManufacturer.EditValue.ToString());
            if (_manufacturer == null)
            {
                cboCablePairs.Enabled = false;
                return;
            }
            // The cable type name is matched only within the manufacturer found above, by its ID.
            _lookUpEntity.Query.Where(_lookUpEntity.Query.ManufacturerID == _manufacturer.ManufacturerID, _lookUpEntity.Query.CableType == lkpCableType.EditValue.ToString());
            if (!_lookUpEntity.Query.Load())
            {
                cboCablePairs.Enabled = false;
                return;
            }
            // A null CableMultiCore counts as not multi-core.
            if (_lookUpEntity.CableMultiCore.GetValueOrDefault())
            {
                IsMultiCore = true;
                _lookUpEntity.CablePairsCollectionByFKCableType.Sort = "";
                foreach (CablePairs _CablePair in _lookUpEntity.CablePairsCollectionByFKCableType)
                {
                    cboCablePairs.Properties.Items.Add(_CablePair);
                }
                // The first pair is selected by default; a multi-core type with no pairs leaves
                // the pair empty.
                if (cboCablePairs.Properties.Items.Count > 0)
                    cboCablePairs.EditValue = cboCablePairs.Properties.Items[0];
            }
            else
            {
                IsMultiCore = false;
                cboCablePairs.Enabled = false;
            }
            // The pair combo is enabled again here whenever a cable-type format row exists, after
            // either branch above.
            foreach (CableNoFormatDetail detail in cableNoFormats[0].CableNoFormatDetailCollectionByFKCableFormatMaster)
            {
                if (detail.Field.ToUpper() != ProjConstants.CableNoLookUpConstants.CABLETYPE)
                {
                    continue;
                }
                cable.CableTypeManu = lkpManufacturer.EditValue.ToString();
                cable.CableType = lkpCableType.EditValue.ToString();
                proposedCableNo = helper.BuildCableNoString(cable, cableNoFormats[0], null, leadingZeros, startingNumber, matchingSignalTypes[0]);
                availableCableNos.Add(new CableNoInfo(proposedCableNo, cable.CableNo, cable.DestSys, cable.SRCPin, cable.DestPin, AvailableStatus.UserAdded));
                cable.CableNo = proposedCableNo;
                cboCablePairs.Enabled = true;
                CableNoBindingSource.ResetBindings(false);
                break;
            }
        }

        /// <summary>
        /// Only the cable-number editor's mask is checked, and e is not passed on, so this handler
        /// itself never cancels validation.
        /// </summary>
        private void OnLookUpValidating(object sender, CancelEventArgs e)
        {
            ValidateCableNoMask(cboCableNo);
        }

        private void OnEditorEnter(object sender, EventArgs e)
        {
        }
    }
}
