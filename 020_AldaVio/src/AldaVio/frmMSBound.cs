using System;
using System.Windows.Forms;
using VectorDraw.Professional.vdPrimaries;
using AldaVio.Translation;

namespace AldaVio
{
    /// <summary>
    /// Draws the schematic module boundaries (NewDocHelper.CreateBoundaries) into one layout of the
    /// active drawing or into all of them, with the chosen text heights.
    /// </summary>
    public class frmMSBound : Form
    {
        private readonly Workspace workspace;
        private readonly ComboBox cboLayout = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };
        /// <summary>
        /// Defaults are 0.04 for output text and 0.25 for model space text. Both use
        /// NumericUpDown's default range of 0 to 100.
        /// </summary>
        private readonly NumericUpDown numOutputHt = new NumericUpDown { DecimalPlaces = 3, Increment = 0.01m, Value = 0.04m, Dock = DockStyle.Top };
        private readonly NumericUpDown numModelHt = new NumericUpDown { DecimalPlaces = 3, Increment = 0.05m, Value = 0.25m, Dock = DockStyle.Top };

        public frmMSBound(Workspace ws)
        {
            workspace = ws;
            Text = xlate.TR("Module Boundaries");
            Width = 320; Height = 260;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            // Shown modeless (Commands.ShowBoundaryForm): Close closes it.
            Button close = new Button { Text = xlate.TR("Close") };
            close.Click += (s, e) => Close();
            Button create = new Button { Text = xlate.TR("Create") };
            create.Click += Create_Click;
            buttons.Controls.AddRange(new Control[] { close, create });
            Controls.Add(numModelHt);
            Controls.Add(new Label { Text = xlate.TR("Model space text height:"), Dock = DockStyle.Top, AutoSize = true });
            Controls.Add(numOutputHt);
            Controls.Add(new Label { Text = xlate.TR("Output text height:"), Dock = DockStyle.Top, AutoSize = true });
            Controls.Add(cboLayout);
            Controls.Add(new Label { Text = xlate.TR("Layout:"), Dock = DockStyle.Top, AutoSize = true });
            Controls.Add(buttons);
            CancelButton = close;

            // the first entry (empty name) stands for all layouts
            cboLayout.Items.Add(xlate.TR("<All layouts>"));
            if (ws.ActiveDrawing != null)
                foreach (vdLayout layout in ws.ActiveDrawing.LayOuts) cboLayout.Items.Add(layout.Name);
            // Selecting index 0 makes "all layouts" the default and keeps SelectedItem from being
            // null at Create.
            cboLayout.SelectedIndex = 0;
        }

        private void Create_Click(object sender, EventArgs e)
        {
            // Layout names were read from the drawing when the form was built. A drawing opened or
            // changed later is not reflected until the form is shown again.
            if (workspace.ActiveDrawing == null) return;
            NewDocHelper helper = new NewDocHelper(workspace, (double)numOutputHt.Value, (double)numModelHt.Value);
            // Index 0 becomes the empty name, meaning all layouts. Any other entry passes that
            // layout's name.
            helper.CreateBoundaries(cboLayout.SelectedIndex == 0 ? "" : (string)cboLayout.SelectedItem);
            // Redrawn so the new boundaries show at once.
            workspace.ActiveDrawing.Redraw(true);
        }
    }
}
