using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;

namespace AldaVio
{
    /// <summary>
    /// The keyboard shortcut editor ucKBShortCuts opens: the workspace's commands in a grid whose
    /// cells edit the command list directly; the caller refreshes its own grid unless Cancel is
    /// pressed.
    /// </summary>
    public class frmShortCut : XtraForm
    {
        private readonly Workspace workspace;
        private readonly GridControl grdCommands = new GridControl();
        private readonly SimpleButton btnOK = new SimpleButton();
        private readonly SimpleButton btnCancel = new SimpleButton();

        public frmShortCut(Workspace ws)
        {
            workspace = ws;
            Text = "Shortcut";
            StartPosition = FormStartPosition.CenterParent;
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Dock = DockStyle.Bottom;
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Dock = DockStyle.Bottom;
            grdCommands.Dock = DockStyle.Fill;
            grdCommands.DataSource = workspace.Commands.CommandInfos;
            Controls.Add(grdCommands);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }
    }
}
