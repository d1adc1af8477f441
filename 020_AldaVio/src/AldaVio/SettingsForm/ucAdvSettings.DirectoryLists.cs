/*
 * Sets up and handles the settings grids that list directories and template directories.
 * InitDirectories loads a directory table from a translated XML file name, and
 * InitTemplateDirectories pulls template paths from Settings; both skip setup in restricted mode.
 * Grid events then validate paths, let the user pick a folder through a button editor, hide a
 * marker row, and set the shared restartNeeded and directoriesChanged flags.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO;
using AldaVio.Translation;
using CSScriptLibrary;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Controls;
using AldaVio.Enums;

namespace AldaVio.SettingsForm {
    public partial class ucAdvSettings : DevExpress.XtraEditors.XtraUserControl,ISettingsControlPanel
    {
        private void grvDirectories_RowFilter(object sender, DevExpress.XtraGrid.Views.Base.RowFilterEventArgs e) {
            // Path is read only when the Active cell is non-null, so rows without an Active value
            // are never filtered out.
            string path = null;
            if (gridView1.GetRowCellValue(e.ListSourceRow, "Active") != null)
                path = gridView1.GetRowCellValue(e.ListSourceRow, "Path").ToString();
            if (string.IsNullOrEmpty(path)) return;
            // A row whose Path is exactly "HiddenDirectory" is dropped from the view; Handled
            // stops the grid's own filtering from showing it again.
            if (path == "HiddenDirectory") {
                e.Visible = false;
                e.Handled = true;
            }
        }

        private void gvDirectories_ValidateRow(object sender, ValidateRowEventArgs e) {
            // Any row validation on this view marks a restart as needed, even when no value
            // changed.
            restartNeeded = true;
        }

        private void InitDirectories() {
            RepositoryItemButtonEdit Edit;
            EditorButton eb;
            // In restricted mode nothing is loaded or bound, so the grid stays empty.
            if (!WCApplication.IsRestrictedMode) {
                char d = Path.DirectorySeparatorChar;
                // For example, a directoriesFolder of "C:\cfg" and a translation of "Directories"
                // read "C:\cfg\Directories.xml".
                directoriesTable.ReadXml(directoriesFolder + d + xlate.TR("Directories") + ".xml");
                // The handler is attached after the read, so it only sees edits made once the
                // table is loaded.
                directoriesTable.ColumnChanged += new DataColumnChangeEventHandler(ItemSelected);
                gridControl2.DataSource = directoriesTable;
                gridView2.ValidateRow += new ValidateRowEventHandler(gvDirectories_ValidatePath);
                Edit = new RepositoryItemButtonEdit();
                eb = new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, xlate.TR("Delete"));
                Edit.Buttons.Add(eb);
                Edit.ButtonPressed += new ButtonPressedEventHandler(Edit_ButtonPressed);
                // These column lookups depend on the XML supplying these column names; the binding
                // two lines above creates the grid columns from the table.
                gridView2.Columns["Active"].Visible = false;
                gridView2.Columns["SearchPattern"].Visible = false;
                gridView2.Columns["Path"].OptionsColumn.AllowEdit = false;
                gridView2.Columns["FilterTitle"].Visible = false;
                gridView2.Columns["Path"].ColumnEdit = Edit;
                gridView2.Columns["Path"].ShowButtonMode = ShowButtonModeEnum.ShowAlways;
                gridView2.OptionsView.ColumnAutoWidth = true;
                gridView2.Columns["Path"].Width = 30;
                // The label shows the focused row's path once, at initialisation.
                labelControl3.Text = (string)gridView2.GetFocusedRowCellValue("Path");
                gridView2.Columns["Path"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            }
        }

        private void gvDirectories_ValidatePath(object sender, ValidateRowEventArgs e) {
            try {
                // DirectoryInfo throws ArgumentException, or ArgumentNullException, which derives
                // from it, for an empty, null or malformed path, and the catch reports these.
                // Existence is checked on disk at validation time.
                DirectoryInfo path2 = new DirectoryInfo((string)gridView2.GetRowCellValue(e.RowHandle, "Path"));
                if (path2.Exists) {
                    e.Valid = true;
                }
                else {
                    e.ErrorText = xlate.TR("Invalid Path");
                    e.Valid = false;
                }
            } catch (ArgumentException exc) {
                e.ErrorText = exc.Message;
                e.Valid = false;
            }
        }

        private void ItemSelected(object sender, DataColumnChangeEventArgs e) {
            directoriesChanged = true;
        }

        private void Edit_ButtonPressed(object sender, ButtonPressedEventArgs e) {
            String pth;
            // Only one button is added to the editor, so index 0 is that button. Any other index
            // writes the current path back unchanged.
            if (e.Button.Index != 0) {
                gridView2.SetFocusedValue(gridView2.GetFocusedRowCellValue("Path").ToString());
                return;
            }
            pth = string.Format(xlate.TR("PropsPath"),"CAD");
            folderBrowserDialog1.Description = pth;
            if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK) {
                // The chosen folder replaces the focused cell's value. Cancelling leaves the value
                // as it was.
                gridView2.SetFocusedValue(folderBrowserDialog1.SelectedPath);
            }
        }

        private void InitTemplateDirectories() {
            EditorButton button;
            if (!WCApplication.IsRestrictedMode) {
                // Unlike the directory list, this table comes from Settings rather than an XML
                // file.
                templateDirectoriesTable = Settings.Instance.GetTemlatePaths();
                gridControl3.DataSource = templateDirectoriesTable;
                templatePathEdit = new RepositoryItemButtonEdit();
                button = new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, xlate.TR("Delete"));
                templatePathEdit.Buttons.Add(button);
                templatePathEdit.ButtonPressed += new ButtonPressedEventHandler(TemplatePathEdit_ButtonPressed);
                gridView3.Columns["Active"].Visible = false;
                gridView3.Columns["SearchPattern"].Visible = false;
                gridView3.Columns["Path"].OptionsColumn.AllowEdit = false;
                gridView3.Columns["FilterTitle"].Visible = false;
                gridView3.Columns["Path"].ShowButtonMode = ShowButtonModeEnum.ShowAlways;
                gridView3.OptionsView.ColumnAutoWidth = true;
                gridView3.Columns["Path"].Width = 300;
                labelControl1.Text = (string)gridView3.GetFocusedRowCellValue("Path");
                gridView3.Columns["Path"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                // The two combo items are the culture-invariant strings "True" and "False". The
                // other combo gets the translated template kinds.
                repositoryItemComboBox2.Items.Add(true.ToString());
                repositoryItemComboBox2.Items.Add(false.ToString());
                repositoryItemComboBox4.Items.Add(xlate.TR("New Template"));
                repositoryItemComboBox4.Items.Add(xlate.TR("Template"));
            }
        }
    }
}
