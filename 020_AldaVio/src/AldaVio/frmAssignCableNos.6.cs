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
            if (!IsValidInput())
            {
                return;
            }

            // Kept disabled while the number is validated and the cable saved, and re-enabled just
            // before the dialog closes.
            LCICKBFGHDCLPNIGJDHAKADHJAKEOJLBGPKE.Enabled = false;

            // A new args object is built on every click, so no IsValid result carries over from an
            // earlier attempt.
            FJLIMPIMOBHBHBGFIGHGFKEFAKAOGANHKAND = new Delegates.QueryNextNumberEventArgs(CCHBJOPHEKKOIOKCDPGINBPCCECBIGNLPAHK);
            // These settings are fixed here before the call; the workspace reports its verdict
            // back through IsValid on this same object.
            FJLIMPIMOBHBHBGFIGHGFKEFAKAOGANHKAND.Action = Delegates.QueryNextNumberEventArgs.NextNumberAction.Ignore;
            FJLIMPIMOBHBHBGFIGHGFKEFAKAOGANHKAND.CancelUpdate = true;

            JDMHBAIIIAJGNBELIIBDLGCIMPFIPJEHACFD.OnValidateCableNumber(FJLIMPIMOBHBHBGFIGHGFKEFAKAOGANHKAND);
            // The dialog stays open so the user can change the number and try again.
            if (!FJLIMPIMOBHBHBGFIGHGFKEFAKAOGANHKAND.IsValid)
            {
                return;
            }

            // A failed save is only reported to the user; the dialog still goes on to close with
            // OK.
            if (!SaveCable())
            {
                XtraMessageBox.Show(this, StringProtection.StringTable.Get(453090));
            }

            LCICKBFGHDCLPNIGJDHAKADHJAKEOJLBGPKE.Enabled = true;
            this.Close();
            this.DialogResult = DialogResult.OK;
        }


        /// <summary>    /// Validates that the user entered in a legal range    /// </summary>    
        private bool IsValidInput()
        {
            // Every field is limited to 50 characters, and the first field that fails ends the
            // check, so later fields are not examined.
            if (!IsLengthValid(OLOPOGKNHEDKHAGBKKDNHJKMACGNBJDKAJIF, 50))
            {
                return false;
            }
            if (!IsLengthValid(MBICFALPCPCJGPOIEJJMLFGKOENDIFICCHAP, 50) || !IsLengthValid(EGENJEJADEPFOMNHNNFNNBNAKKLGCIBBBHAE, 50) || !IsLengthValid(OAKPEJAAGCOEHPDBDKBLOJKAKAHBIKPOLMCH, 50))
            {
                return false;
            }
            if (!IsLengthValid(HNCIBAFNIDDABGINGIPKPDGOMBPGNHNPIBPJ, 50))
            {
                return false;
            }
            if (!IsLengthValid(POACGKKJNJPMLLCCCEPFNEGMADDEIPHCHGPB, 50))
            {
                return false;
            }
            if (!IsLengthValid(CEEJLJJDFEKJOJNMIPJHOMGIIAJOFCJCNPGN, 50))
            {
                return false;
            }
            if (!IsLengthValid(BHCGMINOKEGAOMOENNIHDIJKGGOABMADAFFB, 50) || !IsLengthValid(HIPDEGNJKPDMEDMPKNGOMJBGOGIBCACMMCJE, 50))
            {
                return false;
            }
            if (!IsLengthValid(AELPNPGCDJLPFFPDLMBADFFBNHDEFFHAMPKF, 50))
            {
                return false;
            }
            if (!IsLengthValid(FJHOICDAECLDBMAGFJMODDNBPAMBLJDLNBFO, 50) || !IsLengthValid(LAFBFCKDOIBDIIMAOPBECDMHGNFEGCNDPCHL, 50))
            {
                return false;
            }
            if (!IsLengthValid(JPPGAJMBKANHCBBGFMCPFJGLBPLBOLIKAFHD, 50))
            {
                return false;
            }

            // Value checks run only after every length check has passed, and only on these five
            // fields.
            if (!IsValidEntry(OABKGDJILGFKBIFOLJFHGBGHNAILBAIGPCKI))
            {
                return false;
            }
            if (!IsValidEntry(OAKPEJAAGCOEHPDBDKBLOJKAKAHBIKPOLMCH))
            {
                return false;
            }
            if (!IsValidEntry(HNCIBAFNIDDABGINGIPKPDGOMBPGNHNPIBPJ))
            {
                return false;
            }
            if (!IsValidEntry(AELPNPGCDJLPFFPDLMBADFFBNHDEFFHAMPKF))
            {
                return false;
            }
            return IsValidEntry(LAFBFCKDOIBDIIMAOPBECDMHGNFEGCNDPCHL);
        }

        #endregion
    }
}
