/*
 * Runs one import action chosen by which check box is ticked.
 */
using DevExpress.XtraEditors;
using System.Windows.Forms;
using AldaVio.Data;
using AldaVio.Settings;
using AldaVio.Common;
using VectorDraw.Serialize;



namespace AldaVio.ImportTools
{
    public partial class frmImportTool : XtraForm
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RunSelectedImport()
        {
            // Checks run in order checkEdit2, checkEdit1, then checkEdit3, so only the first
            // ticked one acts, and nothing happens if none is ticked.
            if (checkEdit2.Checked)
            {
                ImportCables();
            }
            else if (checkEdit1.Checked)
            {
                ValidateImportData();
            }
            else if (checkEdit3.Checked)
            {
                // This calls ImportCables, the same call as checkEdit2.
                ImportCables();
            }
        }
    }
}
