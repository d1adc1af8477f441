using System.Windows.Forms;
using DevExpress.XtraEditors;
using AldaVio.Translation;
using VectorDraw.Professional.vdFigures;
using System.Runtime.CompilerServices;

namespace AldaVio.ImportTools
{
    public partial class frmImportTool : DevExpress.XtraEditors.XtraForm
    {
    }
}
