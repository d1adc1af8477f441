using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;

namespace AldaVio
{
    public partial class frmBOM : FormEditBase
    {
    }
}
