namespace AldaVio
{
    using System.Windows.Forms;
    using AldaVio.Translation;

    public partial class frmLibConcept : DevExpress.XtraEditors.XtraForm
    {
    }
}
