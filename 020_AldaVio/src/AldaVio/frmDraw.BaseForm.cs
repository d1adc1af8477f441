using System.Windows.Forms;
using AldaVio.Interfaces;

namespace AldaVio
{
	public partial class frmDraw : Form, IGlobalDrawingSettingsChanged, IBaseForm, IIsDirtySaveAndClose
    {
    }
}
