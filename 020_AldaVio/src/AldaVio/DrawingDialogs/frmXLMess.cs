using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace AldaVio
{
    /// <summary>
    /// Message box for long texts (frmDraw: cable limit, component list). Written from its callers;
    /// the original form is missing.
    /// </summary>
    public class frmXLMess : XtraForm
    {
        private readonly MemoEdit txtMessage;

        public frmXLMess()
        {
            txtMessage = new MemoEdit { Dock = DockStyle.Fill };
            // The text can be scrolled and selected but not edited.
            txtMessage.Properties.ReadOnly = true;
            SimpleButton btnOK = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(txtMessage);
            Controls.Add(btnOK);
            AcceptButton = btnOK;
            // OK is both the accept and the cancel button, so Enter and Esc both close with OK.
            CancelButton = btnOK;
            ClientSize = new System.Drawing.Size(480, 320);
            StartPosition = FormStartPosition.CenterParent;
        }

        public DialogResult Show(string message, string caption)
        {
            txtMessage.Text = message;
            Text = caption;
            return ShowDialog();
        }

        /// <summary>
        /// Same as Show, shown modally with no owner.
        /// </summary>
        public DialogResult ShowMessage(string message, string caption)
        {
            return Show(message, caption);
        }
    }
}
