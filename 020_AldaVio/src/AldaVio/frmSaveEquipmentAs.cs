using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using AldaVio.GlobalDataAccess;

namespace AldaVio
{
    /// <summary>
    /// Asks for the manufacturer (lueManufacturers, value ManuGUID) and the name (textEdit1)
    /// that a piece of equipment is saved as; EquipmentLibrarySaver does the copy.
    /// </summary>
    public class frmSaveEquipmentAs : XtraForm
    {
        private Workspace workspace;
        internal LookUpEdit lueManufacturers;
        internal TextEdit textEdit1;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        public frmSaveEquipmentAs(Workspace ws, Equipment equipment)
        {
            workspace = ws;
            lueManufacturers = new LookUpEdit { Dock = DockStyle.Top };
            lueManufacturers.Properties.DataSource = ws.DataAccess.GlobalManufacturersCollection;
            lueManufacturers.Properties.DisplayMember = "ManufacturerName";
            // EditValue is a ManuGUID, so FKManufacturer has to hold a manufacturer GUID to
            // preselect one.
            lueManufacturers.Properties.ValueMember = "ManuGUID";
            textEdit1 = new TextEdit { Dock = DockStyle.Top };
            // With null equipment both fields start empty.
            if (equipment != null)
            {
                lueManufacturers.EditValue = equipment.FKManufacturer;
                textEdit1.Text = equipment.EquipmentName;
            }
            // OK closes with DialogResult.OK without checking either field; the fields are
            // internal so other classes in the assembly can read them.
            btnOK = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            btnCancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 28 };
            buttons.Controls.AddRange(new Control[] { btnOK, btnCancel });
            // Docked controls are added innermost first, so each label shows above its editor and
            // the manufacturer comes first.
            Controls.Add(textEdit1);
            Controls.Add(new LabelControl { Text = "Equipment Name", Dock = DockStyle.Top });
            Controls.Add(lueManufacturers);
            Controls.Add(new LabelControl { Text = "Manufacturer", Dock = DockStyle.Top });
            Controls.Add(buttons);
            ClientSize = new System.Drawing.Size(320, 120);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Save Equipment As";
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }
    }
}
