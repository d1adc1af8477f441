using System.Windows.Forms;
using DevExpress.XtraEditors;
using VectorDraw.Professional.vdPrimaries;

namespace AldaVio
{
    /// <summary>
    /// Insert Block dialog (Commands.ShowInsertsDialog): the block name and, for insertion point,
    /// scale and rotation, either values or "specify on screen". The command does the insert.
    /// </summary>
    public class frmInsertBlocks : XtraForm
    {
        internal ComboBoxEdit cboBlock;
        internal CheckEdit ceInsertion, ceScale, ceRotation;
        /// <summary>
        /// Internal so that the command can read the choices after the dialog closes.
        /// </summary>
        internal SpinEdit spinXIns, spinYins, spinZIns, spinXScale, spinYScale, spinRot;

        public frmInsertBlocks(Workspace ws)
        {
            InitializeComponent();
            // Every block of the active drawing is offered by name. If the drawing has none, the
            // list stays empty and nothing is selected.
            foreach (vdBlock block in ws.ActiveDrawing.Blocks)
                cboBlock.Properties.Items.Add(block.Name);
            if (cboBlock.Properties.Items.Count > 0)
                cboBlock.SelectedIndex = 0;
        }

        /// <summary>
        /// Adds a caption and then a spin edit, in flow order.
        /// </summary>
        private SpinEdit Spin(FlowLayoutPanel panel, string caption, decimal value)
        {
            panel.Controls.Add(new Label { Text = caption, AutoSize = true });
            SpinEdit spin = new SpinEdit();
            spin.Value = value;
            panel.Controls.Add(spin);
            return spin;
        }

        private CheckEdit Check(FlowLayoutPanel panel, string caption)
        {
            CheckEdit check = new CheckEdit();
            check.Text = caption;
            // Every option starts checked, so on-screen picking is the default.
            check.Checked = true;
            check.Width = 300;
            panel.Controls.Add(check);
            return check;
        }

        private void InitializeComponent()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoScroll = true };
            panel.Controls.Add(new Label { Text = "Block", AutoSize = true });
            cboBlock = new ComboBoxEdit();
            cboBlock.Width = 300;
            panel.Controls.Add(cboBlock);
            ceInsertion = Check(panel, "Specify insertion point on screen");
            spinXIns = Spin(panel, "X", 0);
            spinYins = Spin(panel, "Y", 0);
            spinZIns = Spin(panel, "Z", 0);
            ceScale = Check(panel, "Specify scale on screen");
            spinXScale = Spin(panel, "X scale", 1);
            spinYScale = Spin(panel, "Y scale", 1);
            ceRotation = Check(panel, "Rotation 0");
            spinRot = Spin(panel, "Rotation", 0);
            SimpleButton btnOK = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK };
            SimpleButton btnCancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
            panel.Controls.Add(btnOK);
            panel.Controls.Add(btnCancel);
            Controls.Add(panel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(330, 560);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Insert Block";
        }
    }
}
