using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using AldaVio.GlobalDataAccess;

namespace AldaVio
{
    /// <summary>
    /// Adds or edits one manufacturer of the global library (frmManuGrid, frmNewEquipmentWizard,
    /// frmEquipmentLibrary). The row is the given Manufacturer, or a new row of Manufacturers
    /// (the global manufacturers when none is given); OK writes the fields and saves the row.
    /// </summary>
    public class frmNewManufacturer : XtraForm
    {
        private Workspace workspace;
        private TextEdit txtManufacturerName;
        private TextEdit txtWebSite;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        public Manufacturers Manufacturer { get; set; }
        public ManufacturersCollection Manufacturers { get; set; }

        public frmNewManufacturer(Workspace ws)
        {
            workspace = ws;
            txtManufacturerName = new TextEdit { Dock = DockStyle.Top };
            txtWebSite = new TextEdit { Dock = DockStyle.Top };
            btnOK = new SimpleButton { Text = "OK", Dock = DockStyle.Right };
            btnCancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            btnOK.Click += new EventHandler(btnOK_Click);
            // frmManuGrid shows the dialog modeless, where a button's DialogResult alone does not close it.
            btnCancel.Click += delegate { Close(); };
            FormClosed += new FormClosedEventHandler(frmNewManufacturer_FormClosed);
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 28 };
            buttons.Controls.AddRange(new Control[] { btnOK, btnCancel });
            Controls.Add(txtWebSite);
            Controls.Add(new LabelControl { Text = "Web Site", Dock = DockStyle.Top });
            Controls.Add(txtManufacturerName);
            Controls.Add(new LabelControl { Text = "Manufacturer Name", Dock = DockStyle.Top });
            Controls.Add(buttons);
            ClientSize = new System.Drawing.Size(320, 120);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Manufacturer";
            CancelButton = btnCancel;
            Load += new EventHandler(frmNewManufacturer_Load);
        }

        private void frmNewManufacturer_Load(object sender, EventArgs e)
        {
            if (Manufacturer == null)
                return;
            txtManufacturerName.Text = Manufacturer.ManufacturerName;
            txtWebSite.Text = Manufacturer.ManfacturerWebSite;
        }

        // Closed without OK: a new row handed in (frmManuGrid, frmEquipmentLibrary), never saved,
        // leaves its list, so no later save of the list stores it blank.
        private void frmNewManufacturer_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (Manufacturer != null && Manufacturer.es.IsAdded)
                Manufacturer.RejectChanges();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtManufacturerName.Text.Trim().Length == 0)
                return;
            if (Manufacturer == null)
                Manufacturer = (Manufacturers ?? workspace.DataAccess.GlobalManufacturersCollection).AddNew();
            Manufacturer.ManufacturerName = txtManufacturerName.Text.Trim();
            // A new manufacturer's short name (the ID cable types and equipment name it by) is its name.
            if (string.IsNullOrEmpty(Manufacturer.ManufacturerID))
                Manufacturer.ManufacturerID = Manufacturer.ManufacturerName;
            Manufacturer.ManfacturerWebSite = txtWebSite.Text;
            Manufacturer.Save();
            DialogResult = DialogResult.OK;
            // frmManuGrid shows the dialog modeless: the result alone does not close it.
            Close();
        }
    }
}
