using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace AldaVio
{
    /// <summary>
    /// Lets the user pick one row of a list (frmEquipmentLibraryGrid: set the manufacturer); the
    /// caller fills label and lookUpEdit1 and reads lookUpEdit1.EditValue.
    /// </summary>
    public class frmInputListLookup : XtraForm
    {
        internal LabelControl label;
        internal LookUpEdit lookUpEdit1;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        public frmInputListLookup()
        {
            label = new LabelControl { Dock = DockStyle.Top };
            lookUpEdit1 = new LookUpEdit { Dock = DockStyle.Top };
            // A button's DialogResult closes the dialog opened with ShowDialog and sets its result
            // without a click handler.
            btnOK = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            btnCancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 28 };
            buttons.Controls.AddRange(new Control[] { btnOK, btnCancel });
            // Docking runs from the last added control, so the buttons take the bottom, the label
            // the top, and the lookup sits under the label.
            Controls.Add(lookUpEdit1);
            Controls.Add(label);
            Controls.Add(buttons);
            ClientSize = new System.Drawing.Size(320, 90);
            StartPosition = FormStartPosition.CenterParent;
            // Enter presses OK and Esc presses Cancel.
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }
    }
}
