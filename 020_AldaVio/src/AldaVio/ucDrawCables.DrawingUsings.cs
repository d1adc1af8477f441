using System.Windows.Forms;

using DevExpress.XtraEditors;

using VectorDraw.Geometry;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.ActionUtility;
using VectorDraw.Professional.vdPrimaries;

namespace AldaVio
{
    public partial class ucDrawCables : DevExpress.XtraEditors.XtraUserControl, AldaVio.Interfaces.IGlobalDrawingSettingsChanged
    {
    }
}
