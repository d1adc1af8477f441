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
        /// <summary>
        /// Close-kind button opens the VectorDraw colour picker; any other button copies the row's
        /// hex column text into the focused cell.
        /// </summary>
        private void colorEdit1_ButtonClick(object sender, ButtonPressedEventArgs e) {
            if (e.Button.Kind == ButtonPredefines.Close) {
                vdColor vdColor = new vdColor();
                // The picker is seeded from the focused row's colHexCol text, but the result is
                // written to colColor, so the two columns can differ after editing.
                string s = (string)this.gridView1.GetFocusedRowCellValue(this.colHexCol);
                vdColor.Palette = new vdPalette();
                vdColor.FromString(s);
                frmColor frmColor = new frmColor(vdColor, true, true);
                frmColor.ShowInTaskbar = false;
                ((Form)frmColor).ShowDialog();
                StringBuilder stringBuilder = ColorToString(vdColor);
                this.gridView1.SetFocusedRowCellValue(this.colColor, stringBuilder.ToString());
            } else {
                this.gridView1.SetFocusedValue(this.gridView1.GetFocusedRowCellDisplayText(this.colHexCol).ToString());
            }
        }
        /// <summary>
        /// Builds "#R@GDBPalette" with decimal byte values, e.g. red 255, green 0, blue 128 gives
        /// "#255@0D128Palette". Each component is 0 to 255.
        /// </summary>
        private static StringBuilder ColorToString(vdColor mVdColor) {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("#");
            StringBuilder stringBuilder2 = stringBuilder;
            byte red = mVdColor.Red;
            stringBuilder2.Append(red.ToString());
            stringBuilder.Append("@");
            StringBuilder stringBuilder3 = stringBuilder;
            byte green = mVdColor.Green;
            stringBuilder3.Append(green.ToString());
            stringBuilder.Append("D");
            StringBuilder stringBuilder4 = stringBuilder;
            byte blue = mVdColor.Blue;
            stringBuilder4.Append(blue.ToString());
            stringBuilder.Append("Palette");
            return stringBuilder;
        }
        private void ucAdvSettings_Load(object sender, EventArgs e) {
            foreach (SkinContainer skin in SkinManager.Default.Skins) {
                this.repositoryItemComboBoxSkins.Items.Add((object)skin.SkinName);
            }
            // Hiding the text editor limits the skin field to picking from the list instead of
            // typing a name.
            this.repositoryItemComboBoxSkins.TextEditStyle = TextEditStyles.HideTextEditor;
            this.LoadGeneralSettings();
            this.LoadPathSettings();
            this.LoadDrawingSettings();
            this.LoadProjectSettings();
            // Without an open project only layoutControlItem1 is shown and no project or equipment
            // data is queried, so cableTypesCollection stays null.
            if (this.session.CurrentProject == null) {
                this.layoutControlItem1.Visibility = LayoutVisibility.Always;
            } else {
                this.versionPropertiesDataSet = (DataSet)GenericSPs.QueryMDB(SettingsPaths.Project, "select * from Version", this.session);
                this.repositoryItemLookUpEdit1.DataSource = this.versionPropertiesDataSet.Tables[0];
                this.layoutControlItem1.Visibility = LayoutVisibility.Never;
                this.gridView2.Columns["Id"].OptionsColumn.AllowEdit = false;
                ManufacturersCollection mManufacturerCollection = new ManufacturersCollection();
                // Manufacturers come from the global connection while cable types come from the
                // global equipment connection.
                mManufacturerCollection.es.Connection.Name = this.session.GlobalConnection.Name;
                mManufacturerCollection.Query.Where(mManufacturerCollection.Query.Active.Equal(true));
                // Load returns false when no active manufacturer exists, leaving the manufacturer
                // list empty.
                if (mManufacturerCollection.Query.Load()) {
                    mManufacturerCollection.Sort = "Manufacturer";
                    foreach (Manufacturers current2 in mManufacturerCollection) {
                        this.repositoryItemManufacturer.Items.Add((object)((object)current2).ToString());
                    }
                }
                this.cableTypesCollection = new CableTypesCollection();
                this.cableTypesCollection.es.Connection.Name = this.session.GlobalEquipmentConnection.Name;
                this.cableTypesCollection.LoadAll();
                // Newest cable types are listed first until a manufacturer is chosen.
                this.cableTypesCollection.Sort = "LastModified DESC";
                foreach (CableTypes current in this.cableTypesCollection) {
                    this.repositoryItemCableType.Items.Add(current);
                }
            }
            // Handlers are attached after the data loads, so filling the lists does not trigger
            // them.
            this.gridView1.ValidateRow += new ValidateRowEventHandler(this.gridView1_ValidateRow);
            this.gridView4.ValidateRow += new ValidateRowEventHandler(this.gridView4_ValidateRow);
            this.gridView3.CustomRowCellEdit += new CustomRowCellEditEventHandler(this.gridView3_CustomRowCellEdit);
            this.propertyGridControl1.SelectedObject = this.session;
            this.repositoryItemManufacturer.EditValueChanged += new EventHandler(this.repositoryItemManufacturer_EditValueChanged);
            this.repositoryItemManufacturer.EditValueChanging += new ChangingEventHandler(this.repositoryItemManufacturer_EditValueChanging);
            this.repositoryItemComboBox1.Items.Add((object)"Yes");
            this.repositoryItemComboBox1.Items.Add((object)"No");
            this.lookUpEdit1.Enabled = this.session.IsLoggedIn;
            this.xtraTabPage1.PageEnabled = this.session.IsLoggedIn;
            // The cable properties page depends on the current user's permissions, so it assumes
            // CurrentUser is set when the control loads.
            this.xtraTabPage4.Enabled = PermissionChecker.Default.HasPermission(((DataAccess)this.session.CurrentUser).PermsCollection, this.session, Resources.RuleCableProperties);
        }
        private void gridView3_CustomRowCellEdit(object sender,
            CustomRowCellEditEventArgs e) {
            if (e.Column.FieldName != "Value") {
                return;
            }
            // ToString throws if the row's Type cell is null; other types keep the column's
            // default editor.
            string text = this.gridView3.GetRowCellValue(e.RowHandle, this.colType).ToString();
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
            // Clears the cable type on the row after the focused one, not the focused row itself.
            this.gridView2.SetRowCellValue(this.gridView2.FocusedRowHandle + 1, this.colCableType, null);
            // The filter is reset before the list is rebuilt, so earlier filters do not stack.
            this.cableTypesCollection.Filter = null;
            this.repositoryItemCableType.Items.Clear();
            // The new value is inserted into the filter text unchanged, so a manufacturer name
            // containing a quote breaks the expression.
            string text = string.Format("Manufacturer = '{0}'", e.NewValue);
            this.cableTypesCollection.Filter = text;
            this.cableTypesCollection.Sort = "CableType";
            foreach (CableTypes current in this.cableTypesCollection) {
                this.repositoryItemCableType.Items.Add((object)current.CableType);
            }
        }
    }
}
