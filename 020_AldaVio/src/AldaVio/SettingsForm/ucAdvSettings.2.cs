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
            string path = null;
            // The Path cell is read only when Active is non-null; a row with a null Active is
            // never hidden, and ToString throws if Path itself is null.
            if (LGODCIJFAFGIBJGFGDMOAPNNLJPCBGNEIPOD.GetRowCellValue(e.ListSourceRow, "Active") != null)
                path = LGODCIJFAFGIBJGFGDMOAPNNLJPCBGNEIPOD.GetRowCellValue(e.ListSourceRow, "Path").ToString();
            if (string.IsNullOrEmpty(path)) return;
            // Rows whose Path is exactly "HiddenDirectory" stay in the data source but are
            // filtered out of the view; Handled stops the grid applying its own filter to them.
            if (path == "HiddenDirectory") {
                e.Visible = false;
                e.Handled = true;
            }
        }

        private void gvDirectories_ValidateRow(object sender, ValidateRowEventArgs e) {
            NOOBNKLHDIENMAHGNJBOGOKABNNBEAGEMEKP = true;
        }

        private void InitDirectories() {
            RepositoryItemButtonEdit Edit;
            EditorButton eb;
            // In restricted mode neither grid is bound, so the column setup that follows never
            // runs.
            if (!WCApplication.IsRestrictedMode) {
                char d = Path.DirectorySeparatorChar;
                // The file name is the translated word "Directories" plus ".xml", so the file read
                // depends on the active language.
                HIAPNJOCEPHNEFIPHAOJNFDBAJHIHPJJHMIE.ReadXml(OFDJAFNHNNNPDNBPJIPFEACCIODKIAMKPOFL + d + xlate.TR("Directories") + ".xml");
                // Any column change in the table marks the list as changed, including changes made
                // by the folder dialog.
                HIAPNJOCEPHNEFIPHAOJNFDBAJHIHPJJHMIE.ColumnChanged += new DataColumnChangeEventHandler(ItemSelected);
                KELINBMHNFCKMHCLPLLBFOFABMLIIAJNBPMI.DataSource = HIAPNJOCEPHNEFIPHAOJNFDBAJHIHPJJHMIE;
                CMGGOONAJMKCOMNKKBPHBEEEKHFBLAIKCOKG.ValidateRow += new ValidateRowEventHandler(gvDirectories_ValidatePath);
                Edit = new RepositoryItemButtonEdit();
                eb = new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, xlate.TR("Delete"));
                Edit.Buttons.Add(eb);
                Edit.ButtonPressed += new ButtonPressedEventHandler(Edit_ButtonPressed);
                CMGGOONAJMKCOMNKKBPHBEEEKHFBLAIKCOKG.Columns["Active"].Visible = false;
                CMGGOONAJMKCOMNKKBPHBEEEKHFBLAIKCOKG.Columns["SearchPattern"].Visible = false;
                // Path cannot be typed into directly; it changes only through the button editor.
                CMGGOONAJMKCOMNKKBPHBEEEKHFBLAIKCOKG.Columns["Path"].OptionsColumn.AllowEdit = false;
                CMGGOONAJMKCOMNKKBPHBEEEKHFBLAIKCOKG.Columns["FilterTitle"].Visible = false;
                CMGGOONAJMKCOMNKKBPHBEEEKHFBLAIKCOKG.Columns["Path"].ColumnEdit = Edit;
                CMGGOONAJMKCOMNKKBPHBEEEKHFBLAIKCOKG.Columns["Path"].ShowButtonMode = ShowButtonModeEnum.ShowAlways;
                CMGGOONAJMKCOMNKKBPHBEEEKHFBLAIKCOKG.OptionsView.ColumnAutoWidth = true;
                CMGGOONAJMKCOMNKKBPHBEEEKHFBLAIKCOKG.Columns["Path"].Width = 30;
                // This runs before the ascending sort is applied, so the text shows whichever row
                // is focused in load order.
                AFHCKBMFMKBGAOPHPHNPAOGLMHHOIPEDMLPM.Text = (string)CMGGOONAJMKCOMNKKBPHBEEEKHFBLAIKCOKG.GetFocusedRowCellValue("Path");
                CMGGOONAJMKCOMNKKBPHBEEEKHFBLAIKCOKG.Columns["Path"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            }
        }

        private void gvDirectories_ValidatePath(object sender, ValidateRowEventArgs e) {
            try {
                // The row is accepted only if the directory exists when the row is validated. A
                // malformed path makes DirectoryInfo throw ArgumentException, and its message is
                // shown as the row error. A null Path is not caught here.
                DirectoryInfo path2 = new DirectoryInfo((string)CMGGOONAJMKCOMNKKBPHBEEEKHFBLAIKCOKG.GetRowCellValue(e.RowHandle, "Path"));
                if (path2.Exists) {
                    e.Valid = true;
                }
                else {
                    e.ErrorText = xlate.TR("Invalid Path");
                    e.Valid = false;
                }
            } catch (ArgumentException exc) {
                e.ErrorText = exc.Message.ToString();
                e.Valid = false;
            }
        }

        private void ItemSelected(object sender, DataColumnChangeEventArgs e) {
            ADKCNMABHBJALLBDHOIGBBPIGHELGAADMMAG = true;
        }

        private void Edit_ButtonPressed(object sender, ButtonPressedEventArgs e) {
            String pth;
            // Only button index 0 opens the folder dialog. Any other button writes the current
            // Path back into the focused cell unchanged, so pressing it leaves the value as it
            // was.
            if (e.Button.Index != 0) {
                CMGGOONAJMKCOMNKKBPHBEEEKHFBLAIKCOKG.SetFocusedValue(CMGGOONAJMKCOMNKKBPHBEEEKHFBLAIKCOKG.GetFocusedRowCellValue("Path").ToString());
                return;
            }
            // The description text comes from the translated "PropsPath" format with "CAD" filled
            // into its first placeholder.
            pth = string.Format(xlate.TR("PropsPath"),"CAD");
            folderBrowserDialog1.Description = pth;
            // The focused cell changes only when the dialog returns OK; a cancel leaves the
            // existing path in place.
            if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK) {
                CMGGOONAJMKCOMNKKBPHBEEEKHFBLAIKCOKG.SetFocusedValue(folderBrowserDialog1.SelectedPath.ToString());
            }
        }

        private void InitTemplateDirectories() {
            EditorButton button;
            if (!WCApplication.IsRestrictedMode) {
                DGLHDGDIPHFKIPJGJAOJKOJIBMHPPEGLOIGK = Settings.Instance.GetTemlatePaths();
                OHGHOOAADEAIPDIPOLIMHJOJNIOCEDJJBLMA.DataSource = DGLHDGDIPHFKIPJGJAOJKOJIBMHPPEGLOIGK;
                IFJNPPJKGAJHHAAJJHKHPOEPJGJHCJPOGMMB = new RepositoryItemButtonEdit();
                button = new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, xlate.TR("Delete"));
                IFJNPPJKGAJHHAAJJHKHPOEPJGJHCJPOGMMB.Buttons.Add(button);
                IFJNPPJKGAJHHAAJJHKHPOEPJGJHCJPOGMMB.ButtonPressed += new ButtonPressedEventHandler(BIOKJHFPLBBOBGLDPFGIHAAFCENDEGJKNMBO);
                OKJECCKHMDEOCMNBMGDDKBFPECMKGPMEHKHK.Columns["Active"].Visible = false;
                OKJECCKHMDEOCMNBMGDDKBFPECMKGPMEHKHK.Columns["SearchPattern"].Visible = false;
                OKJECCKHMDEOCMNBMGDDKBFPECMKGPMEHKHK.Columns["Path"].OptionsColumn.AllowEdit = false;
                OKJECCKHMDEOCMNBMGDDKBFPECMKGPMEHKHK.Columns["FilterTitle"].Visible = false;
                OKJECCKHMDEOCMNBMGDDKBFPECMKGPMEHKHK.Columns["Path"].ShowButtonMode = ShowButtonModeEnum.ShowAlways;
                OKJECCKHMDEOCMNBMGDDKBFPECMKGPMEHKHK.OptionsView.ColumnAutoWidth = true;
                OKJECCKHMDEOCMNBMGDDKBFPECMKGPMEHKHK.Columns["Path"].Width = 300;
                JGLLAGAFPELPLPJLGPPKIHOFPGFKDIBGOHMI.Text = (string)OKJECCKHMDEOCMNBMGDDKBFPECMKGPMEHKHK.GetFocusedRowCellValue("Path");
                OKJECCKHMDEOCMNBMGDDKBFPECMKGPMEHKHK.Columns["Path"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                // The items are the framework strings for true and false ("True" and "False"), not
                // translated text.
                JPJECOGANAEJIEMCAMOLAKBOCAANGCDDDPFB.Items.Add(true.ToString());
                JPJECOGANAEJIEMCAMOLAKBOCAANGCDDDPFB.Items.Add(false.ToString());
                OOFOKHKNNEMOIBLNPPGPPLANLBKDDAFABFAM.Items.Add(xlate.TR("New Template"));
                OOFOKHKNNEMOIBLNPPGPPLANLBKDDAFABFAM.Items.Add(xlate.TR("Template"));
            }
        }
    }
}
