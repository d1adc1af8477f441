/*
 * Writes conversion progress into the wizard's status label, and starts the project conversion
 * from a timer tick after switching off wcConversionTimer.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using DevExpress.XtraGrid.Views.Layout;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
namespace AldaVio
{
    public partial class frmConvertProjectWizard : DevExpress.XtraEditors.XtraForm
    {
        #region Methods

        private void AddLogText(string newText, bool lastLineImportant)
        {
            lblProgressStatus.Text = newText + LangResources._278534;
            // Refresh repaints the label at once, so the new text shows even while the conversion
            // keeps the UI thread busy.
            lblProgressStatus.Refresh();
        }
        
        #endregion
            #region Events

        #region PreProcess

        private void tmrPreventProcess_Tick(object sender, EventArgs e)
        {
            // Switched off before ConvertProject so that timer raises no further ticks while the
            // conversion runs.
            this.wcConversionTimer.Enabled = false;
            ConvertProject();
        }
        #endregion
        #endregion
    }
}
