using System.Windows.Forms;

using Microsoft.Win32;

using AldaVio.Common.ExceptionHandler;

namespace AldaVio.ImportTools
{
    public partial class frmImportTool : DevExpress.XtraEditors.XtraForm
    {
    }
}
