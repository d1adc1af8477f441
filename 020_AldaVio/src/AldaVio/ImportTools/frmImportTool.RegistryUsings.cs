using System.Windows.Forms;

using Microsoft.Win32;


namespace AldaVio.ImportTools
{
    public partial class frmImportTool : DevExpress.XtraEditors.XtraForm
    {
    }
}
