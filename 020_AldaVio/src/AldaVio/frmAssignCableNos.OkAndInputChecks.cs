/*
 * Handles the OK button of the cable-number dialog. It first runs field checks through
 * IsValidInput, then passes the cable in a Validating request to _app.OnValidateCableNumber, and
 * only saves the cable if that request still reports it as valid. IsValidInput stops at the first
 * field that fails, so later fields are not checked.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace AldaVio
{
    public partial class frmAssignCableNos : DevExpress.XtraEditors.XtraForm
    {
        #region • Properties & Methods •

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Failed input returns here, so the dialog stays open and txtCableNoStatus is never
            // disabled.
            if (!IsValidInput())
            {
                return;
            }

            // Kept disabled while the number is validated and the cable saved, and re-enabled when
            // the number is refused or just before the dialog closes.
            txtCableNoStatus.Enabled = false;

            nextNumberArgs = new Delegates.QueryNextNumberEventArgs(cable);
            nextNumberArgs.Action = Delegates.QueryNextNumberEventArgs.NextNumberAction.Validating;
            // The flag starts as true, so the number is refused only if the validation call sets
            // Validated to false.
            nextNumberArgs.Validated = true;

            _app.OnValidateCableNumber(nextNumberArgs);
            if (!nextNumberArgs.Validated)
            {
                txtCableNoStatus.Enabled = true;
                return;
            }

            // A failed save only shows a message. The code then goes on to close the dialog with
            // OK, the same as after a successful save.
            if (!SaveCable())
            {
                XtraMessageBox.Show(this, StringProtection.StringTable.Get(453090));
            }

            txtCableNoStatus.Enabled = true;
            this.Close();
            this.DialogResult = DialogResult.OK;
        }


        /// <summary>    /// Validates that the user entered in a legal range    /// </summary>    
        private bool IsValidInput()
        {
            // Every field here is passed to ValidateCableNoLength with 50 as its second argument.
            // Because || short-circuits, a failure in one condition skips the other fields in that
            // same condition.
            if (!ValidateCableNoLength(lkpCableType, 50))
            {
                return false;
            }
            if (!ValidateCableNoLength(lkpManufacturer, 50) || !ValidateCableNoLength(lkpSignalType, 50) || !ValidateCableNoLength(txtSrcSys, 50))
            {
                return false;
            }
            if (!ValidateCableNoLength(txtSrcPin, 50))
            {
                return false;
            }
            if (!ValidateCableNoLength(POACGKKJNJPMLLCCCEPFNEGMADDEIPHCHGPB, 50))
            {
                return false;
            }
            if (!ValidateCableNoLength(CEEJLJJDFEKJOJNMIPJHOMGIIAJOFCJCNPGN, 50))
            {
                return false;
            }
            if (!ValidateCableNoLength(BHCGMINOKEGAOMOENNIHDIJKGGOABMADAFFB, 50) || !ValidateCableNoLength(HIPDEGNJKPDMEDMPKNGOMJBGOGIBCACMMCJE, 50))
            {
                return false;
            }
            if (!ValidateCableNoLength(txtDestSys, 50))
            {
                return false;
            }
            if (!ValidateCableNoLength(FJHOICDAECLDBMAGFJMODDNBPAMBLJDLNBFO, 50) || !ValidateCableNoLength(txtDestPin, 50))
            {
                return false;
            }
            if (!ValidateCableNoLength(JPPGAJMBKANHCBBGFMCPFJGLBPLBOLIKAFHD, 50))
            {
                return false;
            }

            // These checks run only after every ValidateCableNoLength call has passed. txtSrcSys,
            // txtSrcPin, txtDestSys and txtDestPin go through both kinds of check.
            if (!ValidateCableNo(cboCableNo))
            {
                return false;
            }
            if (!ValidateCableNo(txtSrcSys))
            {
                return false;
            }
            if (!ValidateCableNo(txtSrcPin))
            {
                return false;
            }
            if (!ValidateCableNo(txtDestSys))
            {
                return false;
            }
            // The last check's result is returned directly, so true means every check passed.
            return ValidateCableNo(txtDestPin);
        }

        #endregion
    }
}
