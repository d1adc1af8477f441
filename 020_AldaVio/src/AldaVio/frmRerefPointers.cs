using System;
using System.Windows.Forms;
using AldaVio.ProjectFile.DAL;
using AldaVio.Translation;

namespace AldaVio
{
    /// <summary>
    /// Re-points the sheet pointers of all project drawings from one drawing to another
    /// (Utilities.ReReferencePointersInAllDrawings) and shows the report.
    /// </summary>
    public class frmRerefPointers : Form
    {
        private readonly Workspace workspace;
        private readonly ComboBox cboSource = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };
        private readonly ComboBox cboDest = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };
        private readonly TextBox txtReport = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };

        public frmRerefPointers(Workspace ws)
        {
            workspace = ws;
            Text = xlate.TR("Re-reference Pointers");
            Width = 520; Height = 420;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            // As CancelButton it also answers Escape.
            Button close = new Button { Text = xlate.TR("Close"), DialogResult = DialogResult.Cancel };
            Button run = new Button { Text = xlate.TR("Re-reference") };
            run.Click += Run_Click;
            buttons.Controls.AddRange(new Control[] { close, run });
            // Docked controls added later sit further out, so the buttons take the bottom edge,
            // each label sits above its combo, and the report fills the rest.
            Controls.Add(txtReport);
            Controls.Add(cboDest);
            Controls.Add(new Label { Text = xlate.TR("To drawing:"), Dock = DockStyle.Top, AutoSize = true });
            Controls.Add(cboSource);
            Controls.Add(new Label { Text = xlate.TR("From drawing:"), Dock = DockStyle.Top, AutoSize = true });
            Controls.Add(buttons);
            CancelButton = close;

            // Both lists hold the same paths in the same order.
            DrawingsCollection drawings = ws.DataAccess.DrawingsCollection;
            foreach (Drawings d in drawings)
            {
                cboSource.Items.Add(d.DrawingPath);
                cboDest.Items.Add(d.DrawingPath);
            }
        }

        private void Run_Click(object sender, EventArgs e)
        {
            // Nothing runs until both drawings are chosen.
            if (cboSource.SelectedItem == null || cboDest.SelectedItem == null) return;
            Cursor = Cursors.WaitCursor;
            try
            {
                // The returned text replaces any earlier report.
                txtReport.Text = workspace.Utilities.ReReferencePointersInAllDrawings((string)cboSource.SelectedItem, (string)cboDest.SelectedItem);
            }
            finally
            {
                // Runs even when the re-reference throws, so the wait cursor never stays; the
                // exception still goes to the caller.
                Cursor = Cursors.Default;
            }
        }
    }
}
