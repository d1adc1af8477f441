using System;
using System.Windows.Forms;
using AldaVio.Translation;

namespace AldaVio
{
    /// <summary>
    /// Shown on a new drawing while the application setting FIRSTTIME is true: creates the new
    /// drawing (Commands.NewDrawingWithWiz without the wizard), optionally with the schematic
    /// module boundaries, and can turn the wizard off.
    /// </summary>
    public class frmNewDrawingWizard : Form
    {
        private readonly Workspace workspace;
        private readonly CheckBox chkBoundaries = new CheckBox { Text = xlate.TR("Create module boundaries"), AutoSize = true, Dock = DockStyle.Top };
        private readonly CheckBox chkDontShow = new CheckBox { Text = xlate.TR("Do not show this wizard again"), AutoSize = true, Dock = DockStyle.Top };

        public frmNewDrawingWizard(Workspace ws)
        {
            workspace = ws;
            Text = xlate.TR("New Drawing");
            Width = 340; Height = 180;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            // Cancel closes without creating a drawing or touching the setting.
            Button cancel = new Button { Text = xlate.TR("Cancel"), DialogResult = DialogResult.Cancel };
            Button finish = new Button { Text = xlate.TR("Finish") };
            finish.Click += Finish_Click;
            buttons.Controls.AddRange(new Control[] { cancel, finish });
            Controls.Add(chkDontShow);
            Controls.Add(chkBoundaries);
            Controls.Add(buttons);
            AcceptButton = finish;
            CancelButton = cancel;
        }

        private void Finish_Click(object sender, EventArgs e)
        {
            // Written only when checked, as the text "False". Leaving it unchecked never sets
            // FIRSTTIME back to true.
            if (chkDontShow.Checked)
                SettingsUtilities.SetProjectSetting(SettingsPaths.Application, "FIRSTTIME", false.ToString());
            // The drawing must exist before the boundaries are drawn into it. ActiveDrawing is
            // checked because creation may leave none.
            Commands.NewDrawingWithWiz(workspace, true);
            if (chkBoundaries.Checked && workspace.ActiveDrawing != null)
                new NewDocHelper(workspace).CreateBoundaries();
            // Finish has no DialogResult of its own, so OK is set here to tell the caller a
            // drawing was created.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
