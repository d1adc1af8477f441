/*
 * Sets up the grid for a project's manufacturer items and fills the editors and lookup lists the
 * grid uses. SetupGridView adds highlighting rules for missing manufacturer data, gives a button
 * editor a magnifier glyph and builds two detail views with fixed column layouts.
 * LookupListBuilder loads the shared manufacturers collection into binding sources and fills two
 * combo boxes from enum names. While the lookup list is open, the popup handler narrows it to the
 * items of the focused row's manufacturer, and the caption helpers show or clear an
 * unsaved-changes marker.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using AldaVio.GridFormBase;

namespace AldaVio
{
    public partial class frmProjectSystemsGrid
    {
        #region GUI Helpers

        private void SetupGridView()
        {
            // One detail view per entry in strings; both arrays must stay the same length because
            // the loop below indexes them together.
            var views = new DevExpress.XtraGrid.Views.Grid.GridView[2];
            var strings = new string[2];
            strings[0] = "Manufacturer Items";
            strings[1] = "Manufacturer Item Details";

            // A blank ManufacturerName is caught by two rules, one comparing with null and one
            // with the empty string, so both kinds of blank get the same MistyRose and DarkRed
            // colours.
            var formatRule = new DevExpress.XtraGrid.StyleFormatCondition(
                DevExpress.XtraGrid.FormatConditionEnum.Equal,          // Condition.
                this.gridView1.Columns["ManufacturerName"],             // Column to evaluate.
                null, null);

            formatRule.Appearance.BackColor = System.Drawing.Color.MistyRose;
            formatRule.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.gridView1.FormatConditions.Add(formatRule);

            formatRule = new DevExpress.XtraGrid.StyleFormatCondition(
                DevExpress.XtraGrid.FormatConditionEnum.Equal,          // Condition.
                this.gridView1.Columns["ManufacturerName"],             // Column to evaluate.
                null, string.Empty);

            formatRule.Appearance.BackColor = System.Drawing.Color.MistyRose;
            formatRule.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.gridView1.FormatConditions.Add(formatRule);

            formatRule = new DevExpress.XtraGrid.StyleFormatCondition(
                DevExpress.XtraGrid.FormatConditionEnum.Equal,          // Condition.
                this.gridView1.Columns["ManufacturerItemName"],         // Column to evaluate.
                null, null);

            formatRule.Appearance.BackColor = System.Drawing.Color.MistyRose;
            formatRule.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.gridView1.FormatConditions.Add(formatRule);

            // Unlike the null rule above, an empty-string ManufacturerItemName is shown in yellow
            // with black text, so the two kinds of blank item name can be told apart.
            formatRule = new DevExpress.XtraGrid.StyleFormatCondition(
                DevExpress.XtraGrid.FormatConditionEnum.Equal,          // Condition.
                this.gridView1.Columns["ManufacturerItemName"],         // Column to evaluate.
                null, string.Empty);

            formatRule.Appearance.BackColor = System.Drawing.Color.Yellow;
            formatRule.Appearance.ForeColor = System.Drawing.Color.Black;
            this.gridView1.FormatConditions.Add(formatRule);

            // Only the first button of the editor is changed: it becomes a centred magnifier glyph
            // with a translated tooltip.
            this.repositoryItemButtonEdit1.Buttons[0].Kind = DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph;
            this.repositoryItemButtonEdit1.Buttons[0].Visible = true;
            this.repositoryItemButtonEdit1.Buttons[0].ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.repositoryItemButtonEdit1.Buttons[0].Image = AldaVio.Properties.Resources.magnifier_medium_left;
            this.repositoryItemButtonEdit1.Buttons[0].ToolTip = AldaVio.Translation.xlate.TR("Look up");

            // Any column that uses this editor raises OpenDrawing when its button is clicked.
            repositoryItemButtonEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(OpenDrawing);

            for (var i = 0; i <= strings.Length - 1; i++)
            {
                // Each view belongs to gridControl1 and is added to its level tree under the
                // matching text in strings, which the grid matches against relation names to find
                // a view for each detail level.
                views[i] = new DevExpress.XtraGrid.Views.Grid.GridView(this.gridControl1);

                views[i].OptionsDetail.ShowDetailTabs = true;
                views[i].OptionsDetail.AllowExpandEmptyDetails = true;
                views[i].OptionsView.ShowGroupPanel = false;

                // PopulateColumns makes a column for each data field, so the lookups by name below
                // expect fields such as ManufacturerItemName and StatusDate to exist.
                views[i].PopulateColumns();
                this.gridControl1.LevelTree.Nodes.Add(strings[i], views[i]);

                if (i == 0)
                {
                    views[i].Columns["ManufacturerItemName"].VisibleIndex = 0;
                    views[i].Columns["ManufacturerItemsTypeText"].VisibleIndex = 1;
                    // AddField creates a column for a field that has no column yet, and the value
                    // assigned to VisibleIndex gives its position.
                    views[i].Columns.AddField("CatalogNumberText").VisibleIndex = 2;
                    views[i].Columns["Description"].VisibleIndex = 3;
                    views[i].Columns.AddField("Unit").VisibleIndex = 4;
                    views[i].Columns.AddField("Status").VisibleIndex = 5;
                    views[i].Columns["StatusDate"].VisibleIndex = 6;
                    // A VisibleIndex of -1 keeps the ID column in the view but hides it from the
                    // user.
                    views[i].Columns.AddField("ManufacturerItemsID").VisibleIndex = -1;

                    views[i].Columns["ManufacturerItemName"].Caption = "Manufacturer Item Name";
                    var buttonColumn = (DevExpress.XtraGrid.Columns.GridColumn)views[i].Columns["Description"];
                    buttonColumn.Caption = "Description";
                    // Placing the button editor on Description is what makes the magnifier button
                    // appear in that column.
                    buttonColumn.ColumnEdit = repositoryItemButtonEdit1;

                    views[i].ViewCaption = "Manufacturer Items";
                }
                else
                {
                    views[i].Columns["ManufacturerItemName"].VisibleIndex = 0;
                    views[i].Columns["Description"].VisibleIndex = 1;
                    views[i].Columns["Status"].VisibleIndex = 2;
                    views[i].Columns["ManufacturerItemsID"].VisibleIndex = -1;

                    views[i].Columns["ManufacturerItemName"].Caption = "Manufacturer Item Name";
                    var detailColumn = views[i].Columns["Description"];
                    detailColumn.Caption = "Description";
                    detailColumn.ColumnEdit = repositoryItemButtonEdit1;

                    views[i].ViewCaption = "Manufacturer Item Details";
                }

                // ShowAlways draws the cell buttons all the time, not only while a cell is being
                // edited.
                views[i].ShowButtonMode
                    = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            }
        }

        private void gridView1_MasterRowGetRelationName(object sender, DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationNameEventArgs e)
        {
        }

        private void gridView1_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {

        }

        /// <summary>
        /// Runs when the lookup list opens and swaps its data source so that it lists only the
        /// equipment of the focused row's manufacturer.
        /// </summary>
        private void repositoryItemLookUpEdit1_Popup(object sender, System.EventArgs e)
        {
            // The sender is usually the editor, so the view is taken from the grid's focused view.
            var view = sender as DevExpress.XtraGrid.Views.Grid.GridView
                ?? gridControl1.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView;

            if (view == null)
            {
                return;
            }

            // Only the ManufacturerItemName column is narrowed; popups in any other column keep
            // their full list.
            if (view.FocusedColumn.FieldName != "ManufacturerItemName")
            {
                return;
            }

            if (!(view.ActiveEditor is DevExpress.XtraEditors.LookUpEdit))
            {
                return;
            }

            var lookUpEdit = (DevExpress.XtraEditors.LookUpEdit)view.ActiveEditor;
            // The manufacturer name is read from gridView1's focused row, even when view is a
            // detail view.
            AldaVio.GlobalDataAccess.Manufacturers manufacturer = workspace.DataAccess.GlobalManufacturersCollection.FindByManufacturerName(gridView1.GetFocusedRowCellDisplayText("ManufacturerName").ToString());

            // If no manufacturer matches, the list keeps whatever data source it had before.
            if (null == manufacturer)
            {
                return;
            }

            lookUpEdit.Properties.DataSource = manufacturer.EquipmentCollectionByFKManufacturer;
        }

        private void repositoryItemLookUpEdit1_ButtonClick(object sender, System.EventArgs e)
        {
            // Clears the item name on the focused row of gridView1.
            gridView1.SetFocusedRowCellValue(gridView1.Columns["ManufacturerItemName"], null);
        }

        private void LookUpEdit11_ButtonClick(object sender, AldaVio.Delegates.WCGenericEventArgs e)
        {
            // Puts back defaultCaption, which drops any unsaved-changes marker added by
            // NeedsRefresh.
            this.Text = defaultCaption;
        }

        public void NeedsRefresh()
        {
            // While the caption equals the translated "Manufacturer Items", no marker is added;
            // any other caption gets the translated suffix appended.
            if (this.Text == AldaVio.Translation.xlate.TR("Manufacturer Items"))
                return;
            this.Text = Text + AldaVio.Translation.xlate.TR("* (Unsaved Changes)");
        }

        private void LookupListBuilder()
        {
            // Lets the grid's columns use the repository items held in persistentRepository1.
            gridControl1.ExternalRepository = persistentRepository1;

            // Enum.GetNames gives the names in order of their underlying values, so the combo
            // boxes list them in that order.
            var typeNames = Enum.GetNames(typeof(AldaVio.Enums.SysNameConflictResolutionModes));

            for (int i = 0; i < typeNames.Length; i++)
            {
                repositoryItemComboBox2.Items.Add(typeNames[i]);
            }

            var statusNames = Enum.GetNames(typeof(AldaVio.Enums.SysNameFlags));

            for (int i = 0; i < statusNames.Length; i++)
            {
                repositoryItemComboBox1.Items.Add(statusNames[i]);
            }

            // Pending edits are discarded before the reload, and the Sort makes the lookup list
            // alphabetical by manufacturer name.
            workspace.DataAccess.GlobalManufacturersCollection.RejectChanges();
            workspace.DataAccess.GlobalManufacturersCollection.LoadAll();
            workspace.DataAccess.GlobalManufacturersCollection.Sort = "ManufacturerName";

            bindingSource2.DataSource = workspace.DataAccess.GlobalManufacturersCollection;
            // The lookup editor reads manufacturers through bindingSource2, not from the
            // collection itself.
            repositoryItemLookUpEdit1.DataSource = bindingSource2;

            workspace.DataAccess.GlobalManufacturersCollection.RejectChanges();
            workspace.DataAccess.GlobalManufacturersCollection.LoadAll();

            // bindingSource3 is bound to the same collection object as bindingSource2, so both see
            // the second reload.
            bindingSource3.DataSource = workspace.DataAccess.GlobalManufacturersCollection;
        }
        #endregion
    }
}
