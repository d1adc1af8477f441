using DevExpress.XtraEditors.Repository;

namespace AldaVio.ImportTools
{
    // The members the settings button, the equipment-path list and the import page rule call (written from those callers).
    public partial class frmImportTool
    {
        /// <summary>Opens the program settings (where the import separators are kept); the settings button is usable again once it closes.</summary>
        private void OpenImportSettings()
        {
            Commands.ShowSettings(workspace);
            btnSettings.Enabled = true;
        }

        /// <summary>A new equipment path is worth a warning once rows have been read for import.</summary>
        private bool ShouldWarnOnPathChange()
        {
            return dtImport != null && dtImport.Rows.Count > 0;
        }

        /// <summary>The target-field column of the mapping grid offers the fields of the chosen import type.</summary>
        private void SetTargetFieldEditor(RepositoryItem targetFields)
        {
            gridView1.Columns[1].ColumnEdit = targetFields;
        }
    }
}
