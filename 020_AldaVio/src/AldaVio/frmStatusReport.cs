using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace AldaVio
{
    /// <summary>
    /// Shows a long status text (sync statistics, renumbering and import reports) read-only,
    /// with a Close button.
    /// </summary>
    public class frmStatusReport : XtraForm
    {
        private Workspace workspace;
        private MemoEdit memoStatus;
        private SimpleButton btnClose;

        public frmStatusReport()
        {
            memoStatus = new MemoEdit { Dock = DockStyle.Fill };
            memoStatus.Properties.ReadOnly = true;
            btnClose = new SimpleButton { Text = "Close", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            // The memo is added before the button because WinForms docks the last-added control
            // first, so the button takes the bottom strip and the memo fills the rest.
            Controls.Add(memoStatus);
            Controls.Add(btnClose);
            ClientSize = new System.Drawing.Size(520, 400);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Status Report";
            // Enter and Escape both press Close, which ends the dialog with OK.
            AcceptButton = btnClose;
            CancelButton = btnClose;
        }

        public frmStatusReport(Workspace ws) : this()
        {
            workspace = ws;
        }

        public string StatusText
        {
            get { return memoStatus.Text; }
            set { memoStatus.Text = value; }
        }
    }
}
