using System;
using System.Windows.Forms;
using AldaVio.Translation;

namespace AldaVio
{
    /// <summary>
    /// Draws the rats nest of the project's cables in the active drawing (Utilities.RatsNest): a
    /// straight line from each cable's source point to its destination point, with the cable
    /// numbers if asked; the cables that could not be drawn are listed.
    /// </summary>
    public class frmRatsNest : Form
    {
        private readonly Workspace workspace;
        private readonly CheckBox chkCableNos = new CheckBox { Text = xlate.TR("Display cable numbers"), Checked = true, AutoSize = true, Dock = DockStyle.Top };
        private readonly TextBox txtResult = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };

        public frmRatsNest(Workspace ws)
        {
            workspace = ws;
            Text = xlate.TR("Rats Nest");
            Width = 460; Height = 360;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            Button close = new Button { Text = xlate.TR("Close"), DialogResult = DialogResult.Cancel };
            Button draw = new Button { Text = xlate.TR("Draw") };
            draw.Click += Draw_Click;
            buttons.Controls.AddRange(new Control[] { close, draw });
            Controls.Add(txtResult);
            Controls.Add(chkCableNos);
            Controls.Add(buttons);
            CancelButton = close;
        }

        private void Draw_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                string problems = workspace.Utilities.RatsNest(workspace.DataAccess.CablesCollection, workspace.ActiveDrawing, chkCableNos.Checked);
                txtResult.Text = string.IsNullOrEmpty(problems) ? xlate.TR("All cables drawn.") : xlate.TR("Cables not drawn:") + Environment.NewLine + problems;
                workspace.ActiveDrawing.Redraw(true);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }
}
