using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace AldaVio
{
    /// <summary>
    /// Edits the drawing settings of one cable (frmDraw.EditCableProperties): CableInfo is edited in
    /// place; Cancel tells the caller to leave the cable as it was. Written from its caller; the
    /// original form is missing.
    /// </summary>
    public class frmCableInfoEdit : XtraForm
    {
        private readonly PropertyGrid grid;
        private readonly Workspace workspace;

        public frmCableInfoEdit(Workspace ws)
        {
            workspace = ws;
            grid = new PropertyGrid { Dock = DockStyle.Fill };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 32 };
            SimpleButton btnCancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
            SimpleButton btnOK = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOK);
            Controls.Add(grid);
            Controls.Add(buttons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(380, 520);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Cable Properties";
        }

        public DrawCableInfo CableInfo
        {
            get { return (DrawCableInfo)grid.SelectedObject; }
            set { grid.SelectedObject = value; }
        }
    }
}
