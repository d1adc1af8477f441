using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using AldaVio.Translation;

namespace AldaVio
{
    /// <summary>
    /// Reminder shown now and then in the XL edition (every fifth check, see the permission
    /// checker) that this edition is limited.
    /// </summary>
    public class frmNag : XtraForm
    {
        private Label lblMessage;
        private Button btnOK;

        public frmNag(Workspace ws)
        {
            this.lblMessage = new Label();
            this.btnOK = new Button();
            this.lblMessage.Dock = DockStyle.Fill;
            this.lblMessage.Text = xlate.TR("This edition is limited.");
            this.btnOK.Dock = DockStyle.Bottom;
            this.btnOK.Text = xlate.TR("OK");
            this.btnOK.DialogResult = DialogResult.OK;
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnOK);
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(360, 140);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Icon = ws.ProgramIcon;
            this.Text = ws.AppMode.ToString();
        }
    }
}
