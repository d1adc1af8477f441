using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace AldaVio
{
    /// <summary>
    /// Asks for the name and description of a new library item (colour code, connector, signal
    /// type): ShowNameAndDesc shows the dialog, ItemName and ItemDesc hold the entries.
    /// </summary>
    public class frmNameAndDesc : XtraForm
    {
        private Workspace workspace;
        private LabelControl lblPrompt;
        private TextEdit txtName;
        private TextEdit txtDesc;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        public frmNameAndDesc(Workspace ws)
        {
            workspace = ws;
            lblPrompt = new LabelControl { Dock = DockStyle.Top };
            txtName = new TextEdit { Dock = DockStyle.Top };
            txtDesc = new TextEdit { Dock = DockStyle.Top };
            btnOK = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            btnCancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 28 };
            buttons.Controls.AddRange(new Control[] { btnOK, btnCancel });
            // Docked to the top in reverse order, the controls stack down as prompt, Name label,
            // name box, Description label, description box.
            Controls.Add(txtDesc);
            Controls.Add(new LabelControl { Text = "Description", Dock = DockStyle.Top });
            Controls.Add(txtName);
            Controls.Add(new LabelControl { Text = "Name", Dock = DockStyle.Top });
            Controls.Add(lblPrompt);
            Controls.Add(buttons);
            ClientSize = new System.Drawing.Size(320, 150);
            StartPosition = FormStartPosition.CenterParent;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// Returns whatever was typed, even after Cancel, and may be empty. Check the result of
        /// ShowNameAndDesc before using it.
        /// </summary>
        public string ItemName
        {
            get { return txtName.Text; }
        }

        public string ItemDesc
        {
            get { return txtDesc.Text; }
        }

        /// <summary>
        /// Caption and prompt are set on every call, so one instance can ask again. The result is
        /// OK or Cancel from the buttons, and Cancel from Esc.
        /// </summary>
        public DialogResult ShowNameAndDesc(string caption, string prompt)
        {
            Text = caption;
            lblPrompt.Text = prompt;
            return ShowDialog();
        }
    }
}
