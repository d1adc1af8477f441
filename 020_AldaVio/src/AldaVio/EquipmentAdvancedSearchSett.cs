using System.Windows.Forms;
using AldaVio.Translation;

namespace AldaVio
{
    /// <summary>
    /// Lets the user give the manufacturer (picked from the global library's manufacturers or
    /// typed) and the part number of an equipment insert that lacks them.
    /// </summary>
    public class EquipmentAdvancedSearchSett
    {
        private readonly Workspace workspace;

        public EquipmentAdvancedSearchSett(Workspace ws)
        {
            workspace = ws;
        }

        /// <summary>
        /// Shows the search dialog; both values are empty when the user cancels.
        /// </summary>
        public void GetSettFromInsert(out string manufacturer, out string partNumber)
        {
            // Assigned first so that every return path, including cancel, leaves both values
            // empty.
            manufacturer = string.Empty;
            partNumber = string.Empty;
            using (Form f = new Form { Text = xlate.TR("Equipment Search"), Width = 340, Height = 190, FormBorderStyle = FormBorderStyle.FixedDialog })
            {
                // The default drop-down style also lets the user type a manufacturer that is not
                // in the list.
                ComboBox cboManu = new ComboBox { Dock = DockStyle.Top };
                TextBox txtPart = new TextBox { Dock = DockStyle.Top };
                FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
                Button cancel = new Button { Text = xlate.TR("Cancel"), DialogResult = DialogResult.Cancel };
                Button ok = new Button { Text = xlate.TR("OK"), DialogResult = DialogResult.OK };
                // Right-to-left flow puts Cancel at the far right with OK to its left.
                buttons.Controls.AddRange(new Control[] { cancel, ok });
                // Top-docked controls added later sit above earlier ones, so these are added
                // bottom-up: the manufacturer label ends up first.
                f.Controls.Add(txtPart);
                f.Controls.Add(new Label { Text = xlate.TR("Part number:"), Dock = DockStyle.Top, AutoSize = true });
                f.Controls.Add(cboManu);
                f.Controls.Add(new Label { Text = xlate.TR("Manufacturer:"), Dock = DockStyle.Top, AutoSize = true });
                f.Controls.Add(buttons);
                f.AcceptButton = ok;
                f.CancelButton = cancel;

                GlobalDataAccess.ManufacturersCollection manufacturers = workspace.DataAccess.GlobalManufacturersCollection;
                // The query is reset before loading all, so every manufacturer is listed.
                manufacturers.QueryReset();
                manufacturers.LoadAll();
                foreach (GlobalDataAccess.Manufacturers m in manufacturers)
                    cboManu.Items.Add(m.ManufacturerName);

                if (f.ShowDialog(workspace.MainForm) != DialogResult.OK) return;
                // Trimmed; an entry of only spaces gives an empty string, the same as cancel.
                manufacturer = cboManu.Text.Trim();
                partNumber = txtPart.Text.Trim();
            }
        }
    }
}
