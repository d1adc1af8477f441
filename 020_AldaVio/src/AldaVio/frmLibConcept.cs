namespace AldaVio
{
    using System.Windows.Forms;
    using AldaVio.Translation;

    public partial class frmLibConcept : DevExpress.XtraEditors.XtraForm
    {
        public frmLibConcept(Workspace ws)
        {
            InitializeComponent();
            workspace = ws;
        }
    }
}
