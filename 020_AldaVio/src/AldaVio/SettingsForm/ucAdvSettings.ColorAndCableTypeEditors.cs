/*
 * Event handlers for the advanced settings grids. One opens a modal color dialog for the focused
 * row and writes the color back as text. One picks the editor for the Value cell from the row's
 * type. One rebuilds the cable type dropdown when a row's manufacturer changes. The handlers work
 * through the control's grid views, repository items and cable type collection.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout.Utils;
using VectorDraw.Professional.Dialogs;
using VectorDraw.Professional.vdObjects;
using AldaVio.GlobalDataAccess;
using AldaVio.Properties;
namespace AldaVio.SettingsForm {
    public partial class ucAdvSettings : XtraUserControl, ISettingsControlPanel {
        private void colorEdit1_ButtonClick(object sender, ButtonPressedEventArgs e) {
            // Only the Close-kind button opens the dialog; any other button sets the focused value
            // to the hex column's display text.
            if (e.Button.Kind == ButtonPredefines.Close) {
                vdColor vdColor = new vdColor();
                string s = (string)this.gridView1.GetFocusedRowCellValue(this.colHexCol);
                vdColor.Palette = new vdPalette();
                vdColor.FromString(s);
                frmColor frmColor = new frmColor(vdColor, true, true);
                frmColor.ShowInTaskbar = false;
                ((Form)frmColor).ShowDialog();
                // Whatever vdColor holds after the modal dialog closes is written to the color
                // column.
                StringBuilder stringBuilder = ColorToString(vdColor);
                this.gridView1.SetFocusedRowCellValue(this.colColor, stringBuilder.ToString());
            } else {
                this.gridView1.SetFocusedValue(this.gridView1.GetFocusedRowCellDisplayText(this.colHexCol).ToString());
            }
        }
        /// <summary>
        /// Writes red, green and blue as decimal numbers between fixed markers; red 255, green 0,
        /// blue 128 gives "#255@0D128Palette".
        /// </summary>
        private static StringBuilder ColorToString(vdColor mVdColor) {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("#");
            stringBuilder.Append(mVdColor.Red.ToString());
            stringBuilder.Append("@");
            stringBuilder.Append(mVdColor.Green.ToString());
            stringBuilder.Append("D");
            stringBuilder.Append(mVdColor.Blue.ToString());
            stringBuilder.Append("Palette");
            return stringBuilder;
        }
        private void gridView3_CustomRowCellEdit(object sender,
            CustomRowCellEditEventArgs e) {
            if (e.Column.FieldName != "Value") {
                return;
            }
            string text = this.gridView3.GetRowCellValue(e.RowHandle, this.colType).ToString();
            // Types not named here keep the column's default editor.
            switch (text) {
                case "List":
                case "Combo":
                    e.RepositoryItem = this.repositoryItemComboBox1;
                    break;
                case "Lookup":
                case "Conductor":
                    e.RepositoryItem = this.repositoryItemLookUpEdit5;
                    break;
            }
        }
        private void repositoryItemManufacturer_EditValueChanging(object sender, ChangingEventArgs e) {
            // Clears the edited row's cable type, which belonged to the old manufacturer.
            this.gridView2.SetRowCellValue(this.gridView2.FocusedRowHandle, this.colCableType, null);
            // The filter is removed before the items are cleared, and the new filter and sort stay
            // on the collection after the loop.
            this.cableTypesCollection.Filter = null;
            this.repositoryItemCableType.Items.Clear();
            // For a new value X the filter is Manufacturer = 'X', so the dropdown lists only X's
            // cable types, sorted by CableType.
            string text = string.Format("Manufacturer = '{0}'", e.NewValue);
            this.cableTypesCollection.Filter = text;
            this.cableTypesCollection.Sort = "CableType";
            foreach (CableTypes current in this.cableTypesCollection) {
                this.repositoryItemCableType.Items.Add((object)current.CableType);
            }
        }
    }
}
