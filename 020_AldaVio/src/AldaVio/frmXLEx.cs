using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using AldaVio.Translation;

namespace AldaVio
{
    /// <summary>
    /// Shown by the main window at start when no project is open: starts a new project or just
    /// closes.
    /// </summary>
    public class frmXLEx : XtraForm
    {
        private readonly Workspace workspace;
        private Button btnNewProject, btnClose;

        public frmXLEx(Workspace ws)
        {
            workspace = ws;
            this.btnNewProject = new Button();
            this.btnClose = new Button();
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Fill;
            this.btnNewProject.Text = xlate.TR("New Project");
            this.btnNewProject.AutoSize = true;
            this.btnNewProject.Click += new EventHandler(this.btnNewProject_Click);
            this.btnClose.Text = xlate.TR("Close");
            this.btnClose.DialogResult = DialogResult.Cancel;
            buttons.Controls.AddRange(new Control[] { this.btnNewProject, this.btnClose });
            this.Controls.Add(buttons);
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(360, 80);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Icon = ws.ProgramIcon;
            this.Text = xlate.TR("Welcome");
        }

        // The dialog shows while the main window loads: the wizard opens once the main window is
        // shown, else the main window comes up over it.
        private void btnNewProject_Click(object sender, EventArgs e)
        {
            this.Close();
            workspace.MainForm.Shown += this.MainForm_Shown;
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            workspace.MainForm.Shown -= this.MainForm_Shown;
            Commands.NewProjectWizard(workspace);
        }
    }
}
