using DevExpress.XtraEditors;

namespace AldaVio
{
  public partial class frmAddPorts : XtraForm
  {
  }
}
