/*
 * Keeps the wizard's text fields within length limits and handles its editor buttons. Each
 * Validating handler passes its control and limit to a shared helper, which clears any old mark on
 * dxErrorProvider1 and sets a critical error when the text is too long. One button opens an image
 * preview dialog under a support folder and writes the chosen file into the image path box, and
 * another opens a form for adding a manufacturer to the global collection.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using AldaVio.Translation;
using VectorDraw.ExDialogs;

namespace AldaVio
{
    public partial class frmNewEquipmentWizard : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The error is cleared first so a field fixed since the last check loses its old mark. It
        /// returns false only when the length exceeds MaxLength: with 50, a 50-character text
        /// passes and 51 fails.
        /// </summary>
        private bool ValidateTextBase(DevExpress.XtraEditors.BaseEdit c, int MaxLength)
        {
            dxErrorProvider1.SetError(c, "");

            if (c.Text.Length > MaxLength)
            {
                dxErrorProvider1.SetError(c, string.Format((string)xlate.TR("Το κείμενο είναι πολύ μεγάλο. Το Όρισμα Native + 1 {0}"), MaxLength.ToString()), DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
                return false;
            }

            return true;
        }

        private void BC_Validating(object sender, CancelEventArgs e)
        {
            valName(ctrlTextName, 50);
        }

        private void BE_Validating(object sender, CancelEventArgs e)
        {
            // e.Cancel is never set, so focus may still leave the control and the error icon is
            // the only feedback.
            if (!ValidateTextBase(ctrlTextDescription, 50))
                return;
        }

        private void BF_Validating(object sender, CancelEventArgs e)
        {
            if (!ValidateTextBase(ctrlTextModel, 50))
                return;
        }

        private void BJ_Validating(object sender, CancelEventArgs e)
        {
            if (!ValidateTextBase(ctrlButtonImagePath, 255))
                return;
        }


        private void BD_Validating(object sender, CancelEventArgs e)
        {
        }
        

        private void BI_Validating(object sender, CancelEventArgs e)
        {
            if (!ValidateTextBase(ctrlTextAbbreviation, 50))
                return;
        }

        private void BH_Validating(object sender, CancelEventArgs e)
        {
        }

        private void Clicked_Discard(object sender, EventArgs e)
        {
        }

        private void BJ_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            string path;

            path = AldaVio.CommonPaths.Paths.GetSupportPath("Manufacturer Logos");
            string SelectedFile = "";

            string f = (string)System.IO.Path.Combine((string)path, (string)xlate.TR("Yφistάmena Ρόλοια Kataskeuastώn"));
            OpenPreviewDialog PreviewDlg = new OpenPreviewDialog(VectorDraw.ExDialogs.OPDialogOptions.Images, f, null, false);
            PreviewDlg.Show(this);
            // An empty selection leaves the text box unchanged; otherwise only the first selected
            // path is used.
            if (PreviewDlg.SelectedPath.Length == 0)
            {
                return;
            } 
            else
            {
                SelectedFile = PreviewDlg.SelectedPath[0];
            }
            // The support folder part of the full path is replaced by a fixed string before the
            // text is stored.
            SelectedFile = SelectedFile.Replace(path, "Το αρχείο;");

            ctrlButtonImagePath.Text = SelectedFile;
        }

        private void Manufacturer_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            frmNewManufacturer frm;
            // Button index 0 does nothing here; any other button opens the manufacturer form
            // modally.
            if (e.Button.Index == 0)
                return;
            frm = new frmNewManufacturer(m_app);
            frm.Manufacturers = m_app.DataAccess.GlobalManufacturersCollection;
            frm.ShowDialog();
        }

        private void Clicked_Ignore(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Designer components are released only on explicit disposal, before the base form
        /// disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
