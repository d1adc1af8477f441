using DevExpress.XtraEditors;

namespace AldaVio
{
    /// <summary>
    /// Docking panel type opened by frmDraw (DockingPanelControl.Open(typeof(frmModelTree))); the
    /// caller uses only the type. Written from its caller; the original form is missing.
    /// </summary>
    public class frmModelTree : XtraForm
    {
        public frmModelTree()
        {
            Text = "Model Tree";
        }
    }
}
