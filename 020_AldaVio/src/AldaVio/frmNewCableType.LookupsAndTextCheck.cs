namespace AldaVio
{
    public partial class frmNewCableType : FormBase
    {
        // Manufacturers for the manufacturer lookup and the colour code names for the colour
        // code list, from the global library.
        private void LoadLookups()
        {
            workspace.DataAccess.GlobalManufacturersCollection.LoadAll();
            lookUpEdit1.Properties.DataSource = workspace.DataAccess.GlobalManufacturersCollection;
            lookUpEdit1.Properties.DisplayMember = "ManufacturerName";
            lookUpEdit1.Properties.ValueMember = "ManufacturerID";
            workspace.DataAccess.GlobalColorCodesCollection.LoadAll();
            comboBoxEdit1.Properties.Items.Clear();
            foreach (AldaVio.GlobalDataAccess.ColorCodes colorCode in workspace.DataAccess.GlobalColorCodesCollection)
            {
                if (!comboBoxEdit1.Properties.Items.Contains(colorCode.CCName))
                    comboBoxEdit1.Properties.Items.Add(colorCode.CCName);
            }
        }

        // A count is valid when it is a whole number above zero.
        private bool IsTextValid(string text)
        {
            int value;
            return int.TryParse(text, out value) && value > 0;
        }
    }
}
