using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using AldaVio.Translation;

namespace AldaVio
{
    /// <summary>
    /// Asked when the main window closes (frmMain_FormClosing): lists the windows with unsaved
    /// changes; the checked ones are saved, Cancel keeps the program open.
    /// </summary>
    public class frmSaveSelect : XtraForm
    {
        /// <summary>
        /// Internal so the list can be filled and its checked items read outside this form;
        /// CheckOnClick toggles an item on one click.
        /// </summary>
        internal CheckedListBoxControl chkListDirty;
        private Label lblInfo;
        private Button btnOK, btnCancel;

        public frmSaveSelect(Workspace ws)
        {
            InitializeComponent();
            this.Icon = ws.ProgramIcon;
        }

        private void InitializeComponent()
        {
            this.chkListDirty = new CheckedListBoxControl();
            this.lblInfo = new Label();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            this.SuspendLayout();
            this.lblInfo.Dock = DockStyle.Top;
            this.lblInfo.Text = xlate.TR("Save changes to the following items?");
            this.chkListDirty.Dock = DockStyle.Fill;
            this.chkListDirty.CheckOnClick = true;
            this.btnOK.Text = xlate.TR("OK");
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnCancel.Text = xlate.TR("Cancel");
            this.btnCancel.DialogResult = DialogResult.Cancel;
            buttons.Dock = DockStyle.Bottom;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Height = 34;
            buttons.Controls.AddRange(new Control[] { this.btnCancel, this.btnOK });
            this.Controls.Add(this.chkListDirty);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(buttons);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(400, 300);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = xlate.TR("Save");
            this.ResumeLayout(false);
        }
    }
}
