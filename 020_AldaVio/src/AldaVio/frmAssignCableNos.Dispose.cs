/*
 * Frees the form's component container on explicit disposal, then passes control to the base
 * form's cleanup.
 */
namespace AldaVio
{		
    using System.Windows.Forms;

    public partial class frmAssignCableNos : DevExpress.XtraEditors.XtraForm
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            // Runs on every call, including when disposing is false or components is null.
            base.Dispose(disposing);
        }
    }
}
