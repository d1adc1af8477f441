/*
 * Constructs the rack builder dialog and rebuilds InsertionPoint from both starting-point spins
 * whenever either spin changes.
 */
using DevExpress.XtraEditors;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Geometry;
using AldaVio.ProjectFile.DAL;
using AldaVio.DAL;
using EntitySpaces.Core;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;

namespace AldaVio
{
    public partial class frmRackBuilder : XtraForm
    {
        public frmRackBuilder()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the controls exist before the workspace is
        /// stored.
        /// </summary>
        public frmRackBuilder(Workspace ws) : this()
        {
            workspace = ws;
        }

        // The starting point spins and InsertionPoint show the same point.
        private void cePointX_EditValueChanged(object sender, System.EventArgs e)
        {
            // Both spins are read on every change, so the point never mixes stale values; X=10,
            // Y=5 gives gPoint(10, 5).
            InsertionPoint.EditValue = new gPoint(System.Convert.ToDouble(ceStartingPointX.EditValue), System.Convert.ToDouble(ceStartingPointY.EditValue));
        }

        private void cePointY_EditValueChanged(object sender, System.EventArgs e)
        {
            // Delegates to the X handler, which already reads both spins.
            cePointX_EditValueChanged(sender, e);
        }
    }
}
