using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using VectorDraw.Professional.vdObjects;

namespace AldaVio.ExtraMethods
{
    /// <summary>
    /// Purge dialog (Commands.Purge): shows how many blocks, layers and text styles the drawing
    /// holds and removes the unused ones.
    /// </summary>
    public class frmPurge : XtraForm
    {
        private vdDocument doc;
        private Label lblCounts;

        public frmPurge()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before the dialog is shown: ShowCounts and Purge read doc, which is null
        /// until then.
        /// </summary>
        public void InitializeDialog(vdDocument document, Workspace ws)
        {
            doc = document;
            ShowCounts();
        }

        private void ShowCounts()
        {
            lblCounts.Text = string.Format("Blocks: {0}\r\nLayers: {1}\r\nText styles: {2}", doc.Blocks.Count, doc.Layers.Count, doc.TextStyles.Count);
        }

        private void btnPurge_Click(object sender, EventArgs e)
        {
            doc.Purge();
            doc.Redraw(true);
            // The counts are read again so the label shows what remains after the purge.
            ShowCounts();
        }

        private void InitializeComponent()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            lblCounts = new Label { AutoSize = true };
            panel.Controls.Add(lblCounts);
            SimpleButton btnPurge = new SimpleButton { Text = "Purge" };
            btnPurge.Click += new EventHandler(btnPurge_Click);
            SimpleButton btnClose = new SimpleButton { Text = "Close", DialogResult = DialogResult.Cancel };
            panel.Controls.Add(btnPurge);
            panel.Controls.Add(btnClose);
            Controls.Add(panel);
            CancelButton = btnClose;
            ClientSize = new System.Drawing.Size(240, 160);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Purge";
        }
    }
}
