using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace AldaVio.Forms
{
    /// <summary>
    /// Layouts dialog (Commands.ShowLayOutsDialog): lists the model and the paper layouts of the
    /// active drawing, activates, adds and deletes layouts.
    /// </summary>
    public class frmLayouts : XtraForm
    {
        private readonly vdDocument doc;
        private ListBoxControl lstLayouts;
        private TextEdit txtName;

        public frmLayouts(Workspace workSpace)
        {
            // The drawing is taken once, so a later change of the active drawing is not followed.
            doc = workSpace.ActiveDrawing;
            InitializeComponent();
            FillList();
        }

        private void FillList()
        {
            lstLayouts.Items.Clear();
            // The model is listed first and is told apart from paper layouts only by its name.
            lstLayouts.Items.Add(doc.Model.Name);
            foreach (vdLayout layout in doc.LayOuts)
                lstLayouts.Items.Add(layout.Name);
        }

        private vdLayout SelectedLayout()
        {
            string name = lstLayouts.SelectedItem as string;
            if (name == null) return null;
            // A name equal to the model's always means the model. New refuses such names, so this
            // match stays unambiguous.
            return name == doc.Model.Name ? doc.Model : doc.LayOuts.FindName(name);
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            vdLayout layout = SelectedLayout();
            if (layout == null) return;
            doc.ActiveLayOut = layout;
            doc.Redraw(true);
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // An empty name, the model's name, or a name already in use is ignored without a
            // message.
            if (string.IsNullOrEmpty(txtName.Text) || txtName.Text == doc.Model.Name || doc.LayOuts.FindName(txtName.Text) != null) return;
            doc.LayOuts.Add(txtName.Text);
            FillList();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            vdLayout layout = SelectedLayout();
            // The model cannot be deleted.
            if (layout == null || layout == doc.Model) return;
            // The model is activated first, so a layout being removed never stays active.
            if (doc.ActiveLayOut == layout) doc.ActiveLayOut = doc.Model;
            doc.LayOuts.RemoveItem(layout);
            FillList();
            doc.Redraw(true);
        }

        private SimpleButton Button(FlowLayoutPanel panel, string caption, EventHandler click)
        {
            SimpleButton button = new SimpleButton { Text = caption };
            button.Click += click;
            panel.Controls.Add(button);
            return button;
        }

        private void InitializeComponent()
        {
            lstLayouts = new ListBoxControl { Dock = DockStyle.Fill };
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Right, Width = 130, FlowDirection = FlowDirection.TopDown };
            Button(panel, "Activate", btnActivate_Click);
            txtName = new TextEdit();
            panel.Controls.Add(txtName);
            Button(panel, "New", btnNew_Click);
            Button(panel, "Delete", btnDelete_Click);
            SimpleButton btnClose = new SimpleButton { Text = "Close", DialogResult = DialogResult.Cancel };
            panel.Controls.Add(btnClose);
            Controls.Add(lstLayouts);
            Controls.Add(panel);
            CancelButton = btnClose;
            ClientSize = new System.Drawing.Size(400, 300);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Layouts";
        }
    }
}
