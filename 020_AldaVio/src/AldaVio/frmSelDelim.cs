using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace AldaVio
{
    /// <summary>
    /// Asks for the column delimiter of a text export (GridFormBase.ExportText_ItemClick).
    /// </summary>
    public class frmSelDelim : XtraForm
    {
        private ComboBoxEdit cboDelimiter;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        public frmSelDelim()
        {
            cboDelimiter = new ComboBoxEdit { Dock = DockStyle.Top };
            cboDelimiter.Properties.Items.AddRange(new object[] { ",", ";", "|", "\t" });
            cboDelimiter.SelectedIndex = 0;
            // Setting DialogResult closes a modal ShowDialog without a click handler.
            btnOK = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            btnCancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 28 };
            // Docking lays out the last added control first, so Cancel ends at the far right with
            // OK to its left.
            buttons.Controls.AddRange(new Control[] { btnOK, btnCancel });
            Controls.Add(cboDelimiter);
            Controls.Add(buttons);
            Text = "Delimiter";
            ClientSize = new System.Drawing.Size(240, 70);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        public string SelectedItem
        {
            // Returns the editor text rather than the chosen list entry, so anything typed into
            // the box is returned as entered.
            get { return cboDelimiter.Text; }
        }
    }
}
