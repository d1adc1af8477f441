namespace AldaVio
{
    using System.Windows.Forms;
    using DevExpress.XtraReports.UserDesigner;
    using DevExpress.XtraEditors;

    public partial class frmReports : XtraForm
    {
    }

}
