/*
 * Shows cables in two grids and, on OK, builds a new circuit from the focused cable in each one.
 * It writes the circuit's new GUID into both cables' CktID and saves both cable collections. The
 * caller reads CircuitToWorkWith once the dialog returns OK.
 */
using System;
using System.Windows.Forms;

using AldaVio.ProjectFile.DAL;


namespace AldaVio
{
    public partial class frmAddCircuit : Form
    {
        /// <summary>
        /// Stays null until OK succeeds with both grids focused on a cable.
        /// </summary>
        public Circuits CircuitToWorkWith { get; set; }

        public frmAddCircuit()
        {
            grdSelectedPinsDataSource = new CablesCollection();
            allCables = new CablesCollection();
            InitializeComponent();
        }

        private void frmAddCircuit_Load(object sender, EventArgs e)
        {
            // If LoadAll returns false, that binding source is left without the collection and its
            // grid shows none of it.
            if (grdSelectedPinsDataSource.LoadAll())
            {
                pinsBindingSource.DataSource = grdSelectedPinsDataSource;
            }
            if (allCables.LoadAll())
            {
                equipmentBindingSource.DataSource = allCables;
            }
        }

        /// <summary>
        /// The circuit runs from the source of the cable picked on the left to the destination of
        /// the cable picked on the right; both cables are tied to it. Nothing is made until both
        /// are picked.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Cables source = gridView1.GetFocusedRow() as Cables;
            Cables destination = gridView2.GetFocusedRow() as Cables;
            if (source == null || destination == null) return;

            CircuitToWorkWith = new Circuits();
            CircuitToWorkWith.CktGUID = Guid.NewGuid();
            CircuitToWorkWith.CktSrc = source.SRCSys;
            CircuitToWorkWith.CktSrcLocation = source.SRCLoc;
            CircuitToWorkWith.CktDst = destination.DestSys;
            CircuitToWorkWith.CktDstLocation = destination.DestLoc;
            // For example, cables "C1" and "C2" give the description "C1 / C2".
            CircuitToWorkWith.CktDescription = source.CableNo + " / " + destination.CableNo;
            source.CktID = CircuitToWorkWith.CktGUID;
            destination.CktID = CircuitToWorkWith.CktGUID;
            grdSelectedPinsDataSource.Save();
            allCables.Save();
            // Set after both saves, so a modal form closes with OK only once Save has returned for
            // both collections.
            DialogResult = DialogResult.OK;
        }

        private void gridView1_CustomRowCellEdit(object sender, 
            EventArgs e)
        {

        }
    }
}
