using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using AldaVio.Translation;

namespace AldaVio.SettingsForm
{
    /// <summary>
    /// Members the other pieces of the panel use that stand in none of them,
    /// written from their callers.
    /// </summary>
    public partial class ucAdvSettings : XtraUserControl, ISettingsControlPanel
    {
        // Template folder list shown in gridView3 (InitTemplateDirectories), accepted on save.
        private System.Data.DataTable templateDirectoriesTable = new System.Data.DataTable();
        // Folder button editor of the template list (made in InitTemplateDirectories, chosen per row in gridView1_CustomRowCellEdit).
        private RepositoryItemButtonEdit templatePathEdit;
        // Per-row editors of gridView5's IsDefault column: the folder rows and the logo row (gvDirectories_CustomRowCellEdit).
        private RepositoryItemCheckEdit folderDefaultCheckEdit = new RepositoryItemCheckEdit();
        private RepositoryItemButtonEdit logoDefaultButtonEdit = new RepositoryItemButtonEdit();

        /// <summary>
        /// The template list's folder button: the same rule as Edit_ButtonPressed of the directory
        /// list, on gridView3.
        /// </summary>
        private void TemplatePathEdit_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index != 0)
            {
                gridView3.SetFocusedValue(gridView3.GetFocusedRowCellValue("Path").ToString());
                return;
            }
            folderBrowserDialog1.Description = string.Format(xlate.TR("PropsPath"), "CAD");
            if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
            {
                gridView3.SetFocusedValue(folderBrowserDialog1.SelectedPath);
            }
        }

        /// <summary>
        /// Reload on request: the user and application settings grids read their stores again.
        /// </summary>
        private void ReloadSettings()
        {
            LoadUserSettings();
            LoadApplicationSettings();
        }

        // The embedded shortcut list fills itself from the workspace when it is shown.
        private void ucKBShortCuts1_Load(object sender, EventArgs e)
        {
            ucKBShortCuts1.GetSettings(workspace);
        }
    }
}
