using System.Windows.Forms;

using DevExpress.XtraEditors;


namespace AldaVio.ImportTools
{
    public partial class frmImportTool : DevExpress.XtraEditors.XtraForm
    {
    }
}
