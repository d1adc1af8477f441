using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdObjects;

namespace AldaVio
{
    /// <summary>
    /// Rectangular array dialog (Commands.RArray). OK copies the selection into rows and columns at
    /// the horizontal and vertical steps; "Pick" closes with Ignore so the command lets the user
    /// pick the steps with two points and shows the dialog again.
    /// </summary>
    public class frmRectArray : XtraForm
    {
        private readonly Workspace ws;
        /// <summary>
        /// Set by the caller before OK is pressed; the copies are made of it.
        /// </summary>
        public vdSelection Selection;
        internal TextEdit txtHStep, txtVStep;
        internal SpinEdit spinRows, spinColumns;

        public frmRectArray(Workspace ws)
        {
            this.ws = ws;
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            double hStep, vStep;
            // Both steps are parsed with the current culture's number format.
            if (!double.TryParse(txtHStep.Text, out hStep) || !double.TryParse(txtVStep.Text, out vStep))
            {
                XtraMessageBox.Show(this, AldaVio.Translation.xlate.TR("Invalid step"));
                return;
            }
            vdDocument doc = ws.ActiveDrawing;
            gPoint origin = new gPoint(0, 0);
            // Rows and columns are cast to int, which drops any fraction; 0 in either gives no
            // copies. Example: 2 rows, 2 columns and steps of 10 give copies at (10,0), (0,10) and
            // (10,10).
            for (int row = 0; row < (int)spinRows.Value; row++)
                for (int col = 0; col < (int)spinColumns.Value; col++)
                {
                    // Cell (0, 0) is the selection itself.
                    if (row == 0 && col == 0) continue;
                    doc.CommandAction.CmdCopy(Selection, origin, new gPoint(col * hStep, row * vStep));
                }
            // Closed only once the array is made: an invalid step keeps the dialog open.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            panel.Controls.Add(new Label { Text = "Rows", AutoSize = true });
            spinRows = new SpinEdit();
            spinRows.Value = 2;
            panel.Controls.Add(spinRows);
            panel.Controls.Add(new Label { Text = "Columns", AutoSize = true });
            spinColumns = new SpinEdit();
            spinColumns.Value = 2;
            panel.Controls.Add(spinColumns);
            panel.Controls.Add(new Label { Text = "Horizontal step", AutoSize = true });
            txtHStep = new TextEdit();
            txtHStep.Text = "10";
            panel.Controls.Add(txtHStep);
            panel.Controls.Add(new Label { Text = "Vertical step", AutoSize = true });
            txtVStep = new TextEdit();
            txtVStep.Text = "10";
            panel.Controls.Add(txtVStep);
            SimpleButton btnPick = new SimpleButton { Text = "Pick", DialogResult = DialogResult.Ignore };
            SimpleButton btnOK = new SimpleButton { Text = "OK" };
            SimpleButton btnCancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
            btnOK.Click += new EventHandler(btnOK_Click);
            panel.Controls.Add(btnPick);
            panel.Controls.Add(btnOK);
            panel.Controls.Add(btnCancel);
            Controls.Add(panel);
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(260, 380);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Rectangular Array";
        }
    }
}
