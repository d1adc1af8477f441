using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace AldaVio
{
    /// <summary>
    /// Picks the target drawing of a sheet pointer (frmDraw.LinkTraversePointers): the caller fills
    /// lbDrawings and reads the selection and cePersist after ShowDialog. Written from its caller;
    /// the original form is missing.
    /// </summary>
    public class frmSelectDrawing : XtraForm
    {
        public ListBoxControl lbDrawings;
        public CheckEdit cePersist;
        private readonly Workspace workspace;

        public frmSelectDrawing(Workspace ws)
        {
            workspace = ws;
            lbDrawings = new ListBoxControl { Dock = DockStyle.Fill };
            lbDrawings.DoubleClick += (s, e) => { DialogResult = DialogResult.OK; };
            cePersist = new CheckEdit { Text = "Remember this drawing", Dock = DockStyle.Bottom };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 32 };
            SimpleButton btnCancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
            SimpleButton btnOK = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOK);
            Controls.Add(lbDrawings);
            Controls.Add(cePersist);
            Controls.Add(buttons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(320, 360);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Select Drawing";
        }
    }
}
