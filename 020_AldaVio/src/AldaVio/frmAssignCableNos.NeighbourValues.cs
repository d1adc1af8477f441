/*
 * Sets up the cable-number form's controls and bound cable data to match the status of the chosen
 * cable number. First, the named groups of the number format's regular expression decide whether
 * the multi-core and pair controls can be used. AssignCableNeighbourValues re-enables the editing
 * controls, calls ValidateData, and then acts on cableNoStatus. An in-use number loads the
 * existing cable and locks fields that make up the number, while an available number receives the
 * current cable's data and is saved. Both methods read cableNoFormats[0], so at least one format
 * must be loaded before either runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AldaVio.Enums;
using AldaVio.Translation;
using DevExpress.XtraEditors.Controls;
using AldaVio.ProjectFile.DAL;
using System.Text.RegularExpressions;
using DevExpress.XtraEditors;
namespace AldaVio
{
    public partial class frmAssignCableNos : DevExpress.XtraEditors.XtraForm
    {
        #region [ METHODS --------------------------------------------------------------------------------------- ]
        /// <summary>
        /// Each status is handled by its own if block, tested against cableNoStatus in turn.
        /// cableno is looked up in existingCables for the in-use and available statuses, and is
        /// written back into the combo for the user-added status.
        /// </summary>
        private void AssignCableNeighbourValues(string cableno)
        {
            CablesCollection o_cables;
            Cables o_cable;

            // Everything is re-enabled first, so buttons disabled for an earlier in-use cable do
            // not stay disabled after the status changes.
            lkpSignalType.Enabled = true;
            lkpCableType.Enabled = true;
            lkpManufacturer.Enabled = true;
            btnTagNo.Enabled = true;
            btnAlias.Enabled = true;
            btnPanel.Enabled = true;
            btnPanelAlias.Enabled = true;
            btnConn.Enabled = true;

            // Runs for every status, before any branch, so the multi-core and pair controls are
            // set even when a branch returns early.
            ValidateData();

            // Check if cable number exists
            if (cableNoStatus == AvailableStatus.ExistingInUse)
            {
                // A null or empty number in the in-use case leaves only the re-enabled controls
                // and the ValidateData result.
                if (!string.IsNullOrEmpty(cableno))
                {
                    o_cables = existingCables.FindByCableNumber(cableno);

                    // If no cable matches, a message is shown and the method returns before
                    // anything is bound.
                    if (o_cables.Count.Equals(0))
                    {
                        XtraMessageBox.Show(this, Translation.xlate.TR("-- NO DATA --"));
                        return;
                    }

                    // When several cables share the number, only the first match is used.
                    cable = (Cables)o_cables[0];
                    CableNoBindingSource.DataSource = cable;
                    txtCableNoStatus.Text = "-- NO DATA --";
                    PJLHPPKCDBMPAGEGPNFIPJEHNOCLNLLBNCHC.Enabled = true;
                    cboCableNo.Text = cable.CableNo;

                    // Passing false tells the binding source that only values changed, not the
                    // schema, so bound editors reread the new cable.
                    CableNoBindingSource.ResetBindings(false);
                    cboCableNo.BackColor = Color.LightGray;
                    // Hiding the text editor shows an existing cable's number but stops it from
                    // being typed over.
                    cboCableNo.Properties.Buttons[1].Enabled = true;
                    cboCableNo.Properties.TextEditStyle = TextEditStyles.HideTextEditor;

                    // Matching uses ToUpper, so a detail field of "panel" disables btnPanel just
                    // as "PANEL" does. Field names outside these five leave every button enabled.
                    foreach (CableNoFormatDetail v_detail in cableNoFormats[0].CableNoFormatDetailCollectionByFKCableFormatMaster)
                    {
                        switch (v_detail.Field.ToUpper())
                        {
                            case "TAGNO":
                                {
                                    this.btnTagNo.Enabled = false;
                                    break;
                                }

                            case "ALIAS":
                                {
                                    this.btnAlias.Enabled = false;
                                    break;
                                }

                            case "PANEL":
                                {
                                    this.btnPanel.Enabled = false;
                                    break;
                                }

                            case "PANELALIAS":
                                {
                                    this.btnPanelAlias.Enabled = false;
                                    break;
                                }

                            case "CONN":
                                {
                                    this.btnConn.Enabled = false;
                                    break;
                                }
                        }
                    }
                }
            }

            // A gap in the sequence makes the number editable again on a white background.
            if (cableNoStatus == AvailableStatus.GapInSequence)
            {
                cboCableNo.Properties.Buttons[1].Enabled = true;
                PJLHPPKCDBMPAGEGPNFIPJEHNOCLNLLBNCHC.Enabled = false;
                cboCableNo.BackColor = Color.White;
                cboCableNo.Properties.TextEditStyle = TextEditStyles.Standard;
            }

            if (cableNoStatus == AvailableStatus.New)
            {
                // New is the only status that turns off the combo's second button.
                cboCableNo.Properties.Buttons[1].Enabled = false;
                txtCableNoStatus.Text = xlate.TR("-- NO DATA --");
                PJLHPPKCDBMPAGEGPNFIPJEHNOCLNLLBNCHC.Enabled = false;
                cboCableNo.BackColor = newCableNoBackColor;
                cboCableNo.Properties.TextEditStyle = TextEditStyles.Standard;
            }

            if (cableNoStatus == AvailableStatus.UserAdded)
            {
                cboCableNo.Properties.Buttons[1].Enabled = true;
                txtCableNoStatus.Text = xlate.TR("-- NO DATA --");
                PJLHPPKCDBMPAGEGPNFIPJEHNOCLNLLBNCHC.Enabled = false;
                cboCableNo.BackColor = newCableNoBackColor;
                // Puts the user's own number back into the combo, since the branches above may
                // have changed its text.
                cboCableNo.Text = cableno;
                cboCableNo.Properties.TextEditStyle = TextEditStyles.Standard;
            }

            // Moves the current cable's data onto the free number's row and saves that row. The
            // current cable must already be loaded; if it is null, the first copy below throws.
            if (cableNoStatus == AvailableStatus.Available)
            {
                txtCableNoStatus.Text = xlate.TR("-- NO DATA --");
                // Uses the same lookup and no-match return as the in-use branch.
                o_cables = existingCables.FindByCableNumber(cableno);

                if (o_cables.Count.Equals(0))
                {
                    XtraMessageBox.Show(this, xlate.TR("-- NO DATA --"));
                    return;
                }

                o_cable = (Cables)o_cables[0];
                o_cable.CableType = cable.CableType;
                o_cable.CableTypeManu = cable.CableTypeManu;
                o_cable.DestLoc = cable.DestLoc;
                o_cable.DestSys = cable.DestSys;
                o_cable.DSTAlias = cable.DSTAlias;
                o_cable.Integrator = cable.Integrator;
                o_cable.Length = cable.Length;
                o_cable.Sheet = cable.Sheet;
                o_cable.SignalType = cable.SignalType;
                o_cable.SRCAlias = cable.SRCAlias;
                o_cable.SRCConn = cable.SRCConn;
                o_cable.User1 = cable.User1;
                o_cable.User2 = cable.User2;
                // Only the listed fields are copied, so the free row keeps its own cable number
                // and any other fields. It is saved before cable is repointed to it.
                o_cable.Save();

                cable = o_cable;
                cboCableNo.BackColor = Color.White;
                cboCableNo.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
                PJLHPPKCDBMPAGEGPNFIPJEHNOCLNLLBNCHC.Enabled = true;
                cboCableNo.Properties.Buttons[1].Enabled = true;
                CableNoBindingSource.DataSource = cable;
            }
        }

        /// <summary>
        /// The Regex constructor throws ArgumentException if FormatMaskComplex is not a valid
        /// pattern. GetGroupNames also returns "0" for the whole match alongside the named groups.
        /// </summary>
        private void ValidateData()
        {
            Regex re;
            bool found;
            string[] ss_Groups;

            re = new Regex(this.cableNoFormats[0].FormatMaskComplex);
            found = false;

            ss_Groups = re.GetGroupNames();
            for (int i = 0; i <= ss_Groups.Length - 1; i++)
            {
                // Names are compared after ToUpper, so group names differing only in case still
                // match.
                if (ss_Groups[i].ToUpper() == "-- NO DATA --")
                    found = true;
            }

            // If no group matched, both controls are enabled; one match is enough to disable both.
            chkMultiCore.Enabled = !found;
            cboCablePairs.Enabled = !found;
        }

        #endregion
    }
}
