/*
 * Saves the advanced settings panel, but only after checking that every folder path in the grid
 * exists; any missing path aborts with a warning that lists it. Otherwise it writes the directory
 * table to XML if it changed, then user, project and application settings. It then tells open
 * forms implementing IGlobalDrawingSettingsChanged and the cable drawing control to refresh, saves
 * edited shortcuts and disposes the control. It also picks the editor for each folder row's
 * IsDefault cell.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using AldaVio.Interfaces;
using AldaVio.Translation;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using System.IO;

namespace AldaVio.SettingsForm
{
    public partial class ucAdvSettings : DevExpress.XtraEditors.XtraUserControl, ISettingsControlPanel
    {
        private void saveSettings_Click(object sender, EventArgs e)
        {
            // An empty string means every path exists; a non-empty one stops the save before
            // anything is written.
            string restoreMessage = getRepairFoldersString();
            if (restoreMessage != "")
            {
                restoreMessage = xlate.TR("Ayarlarınız aşağıdaki dizinlerde hatalı buldunuz.") + restoreMessage;
                MessageBox.Show(this, restoreMessage, xlate.TR("UYARI"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The restart notice only informs the user, and the save continues.
            if (restartNeeded)
            {
                MessageBox.Show(this, xlate.TR("Bazı ayarların etkili olması için programı yeniden başlatmanız gerekir."));
            }

            if (directoriesChanged)
            {
                // WriteSchema stores the table's schema with the rows in the XML file.
                directoriesTable.WriteXml(directoriesFolder + Path.DirectorySeparatorChar + "databaseImports.xml", XmlWriteMode.WriteSchema);
            }

            templateDirectoriesTable.AcceptChanges();
            SaveEditedSettings(SettingsPaths.User, userSettings.Tables[0]);

            // A null project data set is skipped; only user and application settings are then
            // written.
            if (projectSettings != null)
            {
                SettingsUtilities.setProjectSettings(SettingsPaths.Project, projectSettings.Tables[0], workspace);
            }

            SaveEditedSettings(SettingsPaths.Application, applicationSettings.Tables[0]);
            workspace.MainForm.Refresh();

            // Every open form that implements the interface is told that the settings changed.
            foreach (Form frm in Application.OpenForms)
            {
                if (frm is IGlobalDrawingSettingsChanged)
                {
                    ((IGlobalDrawingSettingsChanged)frm).SettingsChanged();
                }
            }

            ((frmMain)workspace.MainForm).ucDrawCables1.SettingsChanged();

            // Shortcuts are stored only when they were edited (the grid edits the workspace's
            // command list itself), which avoids an unneeded write.
            if (ucKBShortCuts1.IsDirty)
            {
                ucKBShortCuts1.Sort();
                workspace.Commands.SaveCommandInfos();
            }

            // The control is disposed only after a full save; the early return keeps it open for
            // correction.
            Dispose();
        }

        /// <summary>
        /// Writes the settings edited in a grid one by one, so what the other panels saved since the
        /// grid was loaded stays in the file.
        /// </summary>
        private static void SaveEditedSettings(SettingsPaths sp, DataTable settings)
        {
            // GetChanges returns null when no row was added or modified, hence the check. Deleted
            // rows are never written; with two edited rows out of ten, only two settings are set.
            DataTable edited = settings.GetChanges(DataRowState.Added | DataRowState.Modified);
            if (edited != null)
                foreach (DataRow row in edited.Rows)
                    SettingsUtilities.SetProjectSetting(sp, row["SettingName"].ToString(), row["SettingValue"].ToString());
            // Accepting the changes marks the rows unchanged, so a second save writes nothing
            // again.
            settings.AcceptChanges();
        }

        string getRepairFoldersString()
        {
            string toReturn = "";
            DirectoryInfo directory;

            for (int i = 0; i < gridView2.RowCount; ++i)
            {
                directory = new DirectoryInfo((string)gridView2.GetRowCellValue(i, "Path"));

                if (!directory.Exists)
                {
                    // Each missing folder adds its displayed path and a newline, so two missing
                    // folders give two lines.
                    toReturn += gridView2.GetRowCellDisplayText(i, "Path") + Environment.NewLine;
                }
            }
            return toReturn;
        }

        private void gvDirectories_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            // Only the IsDefault column gets a custom editor; names not listed below keep the
            // column's default editor.
            if (e.Column.FieldName != "IsDefault") return;
            string repoToRep = gridView5.GetRowCellValue(e.RowHandle, "Name").ToString();

            switch (repoToRep)
            {
                case "CHECKLISTS":
                case "LOGS":
                case "EQPDOCS":
                case "EQPDATASHEETS":
                case "EQPINSTRUCTION":
                case "MAILTEMPLATES":
                case "TEMPLATES":
                case "BACKUPS":
                case "REPORTS":
                case "EQUIPMENTS":
                case "TRAYDESIGN":
                    e.RepositoryItem = folderDefaultCheckEdit;
                    break;
                case "LOGO":
                    e.RepositoryItem = logoDefaultButtonEdit;
                    break;
            }
        }
    }
}
