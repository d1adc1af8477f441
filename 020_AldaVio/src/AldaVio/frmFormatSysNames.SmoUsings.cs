using System.Windows.Forms;
using Microsoft.SqlServer.Management.Smo;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;

namespace AldaVio
{
    public partial class frmFormatSysNames : DevExpress.XtraEditors.XtraForm
    {
    }
}
