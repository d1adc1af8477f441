using System;
using System.Windows.Forms;

using AldaVio.ProjectFile.DAL;


namespace AldaVio
{
    public partial class frmAddCircuit : Form
    {
        public Circuits CircuitToWorkWith { get; set; }

        public frmAddCircuit()
        {
            // Both collections are created before InitializeComponent so they exist before Load
            // binds them.
            grdSelectedPinsDataSource = new CablesCollection();
            allCables = new CablesCollection();
            InitializeComponent();
        }

        private void frmAddCircuit_Load(object sender, EventArgs e)
        {
            // Each collection runs its own LoadAll, so both grids read every cable record
            // separately; a binding source is only assigned when its load succeeds.
            if (grdSelectedPinsDataSource.LoadAll())
            {
                pinsBindingSource.DataSource = grdSelectedPinsDataSource;
            }
            if (allCables.LoadAll())
            {
                equipmentBindingSource.DataSource = allCables;
            }
        }

        private void gridView1_CustomRowCellEdit(object sender, 
            EventArgs e)
        {

        }
    }
}
