/*
 * Loads a single equipment item by its GUID, together with its manufacturer's name, into the
 * library editor, and applies the user's group permissions to it. It also renumbers the SortOrder
 * of the input and output pin grids and saves the item's collection. Leaving the in-place block
 * editor needs the user's confirmation. A timer tick reloads the data and redraws the preview.
 * Changes in the look panel set the display shape mode from the selected tab's Tag, and each of
 * these handlers ends by redrawing the display shape.
 */
using System;
using System.Security.Permissions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using VectorDraw.Professional.Control;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Render;
using VectorDraw.Generics;
using VectorDraw.Geometry;
using AldaVio.Interfaces;
using EntitySpaces.Interfaces;
using AldaVio.GlobalDataAccess;
using AldaVio.Translation;
using VectorDraw.Serialize;

namespace AldaVio
{
    /// <summary>
    /// This form is used to edit a library of equipment items.
    /// </summary>
    public partial class frmEquipmentLibrary : XtraForm, IGlobalDrawingSettingsChanged
    {
        #region Private Methods

        /// <summary>
        /// Switches to the library tab and leaves community-library mode before loading. A null
        /// GUID stops right after the layer visibility is reset, so nothing is loaded.
        /// </summary>
        public void FindItem(Guid? itemGuid)
        {
            xtraTabControl1.SelectedTabPage = tabPageLibrary;
            // Processes pending window messages so the tab switch is handled before the checkbox
            // and layer changes run.
            Application.DoEvents();
            chkCommunityLibrary.Checked = false;
            setLayerVisibility(null, null);
            if (!itemGuid.HasValue)
            {
                setLayerVisibility(null, null);
                return;
            }

            // Clears the previous query on the shared collection so the new Load sees only this
            // item.
            _selectedEquipment.QueryReset();
            ManufacturersQuery manuQuery = new ManufacturersQuery("m");
            EquipmentQuery mycoll = new EquipmentQuery("e");
            // Both queries must run on the global equipment connection, or the join would target
            // another database.
            manuQuery.es.Connection.Name = _application.GlobalEquipmentConnection.Name;
            mycoll.es.Connection.Name = _application.GlobalEquipmentConnection.Name;
            manuQuery.es.DefaultConjunction = esConjunction.Or;
            mycoll.es.DefaultConjunction = esConjunction.Or;
            // Returns every equipment column plus the manufacturer's name. The left join keeps
            // equipment whose FKManufacturer matches no manufacturer, with a null name.
            mycoll.Select(manuQuery.ManufacturerName, mycoll);
            mycoll.LeftJoin(manuQuery).On(manuQuery.ManuGUID == mycoll.FKManufacturer);
            mycoll.OrderBy(manuQuery.ManufacturerName.Ascending, mycoll.EquipmentName.Ascending);
            mycoll.Where(mycoll.EquipmentGUID == itemGuid);
            _selectedEquipment.Load(mycoll);
            // Passing false refreshes the bound values without rereading the schema.
            equipmentBindingSource.ResetBindings(false);
            setFormPermissions();
            // Permissions are applied after Load, so they cover the rows just loaded.
            _application.DataAccess.PermissionsFunctions.SetPermissionsOnCollection(_application.Identity.MyGroup, _selectedEquipment);
            UpdatePreview(equipmentLibraryPreviewScrollableControl.ActiveDocument);
        }

        /// <summary>
        /// Each pin list is asked about separately. In a confirmed list, each row's SortOrder
        /// becomes its index in the grid's current order, so three rows get 0, 1 and 2.
        /// </summary>
        private void renumberButton_Click(object sender, EventArgs e)
        {
            bool renumbered = false;
            if (XtraMessageBox.Show(this, xlate.TR("Renumber the rows of the first list?"), xlate.TR("Renumber rows"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                for (int t = 0; t <= gridViewPinsInput.RowCount - 1; t++)
                    gridViewPinsInput.SetRowCellValue(t, "SortOrder", (short)t);
                renumbered = true;
            }
            if (XtraMessageBox.Show(this, xlate.TR("Renumber the rows of the second list?"), xlate.TR("Renumber rows"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                for (int t = 0; t <= gridViewPinsOutput.RowCount - 1; t++)
                    gridViewPinsOutput.SetRowCellValue(t, "SortOrder", (short)t);
                renumbered = true;
            }
            // If both prompts are declined, nothing is saved.
            if (!renumbered)
                return;
            Equipment executingObj = equipmentBindingSource.Current as Equipment;
            // Without a current item, or one with no name, the new numbers stay only in the grids.
            if (executingObj == null || executingObj.EquipmentName == null)
                return;
            // Saves the whole collection that the current item belongs to. On an exception a
            // message is shown and the changes stay unsaved.
            if (executingObj.Collection != null)
                try
                {
                    executingObj.Collection.Save();
                }
                catch (Exception)
                {
                    MessageBox.Show("Couldnt save changes.");
                }
        }

        private void xtraTabControl1_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
        {
            // Only leaving the block editor's tab while a block is edited in place is asked about;
            // other tab changes are never blocked.
            if (EditMode != EquipmentLibraryEditModes.EditBlockInPlace || e.PrevPage != tabPageEditInPlace)
                return;
            Equipment executingObj = (Equipment)equipmentBindingSource.Current;
            // With an item loaded for editing, No keeps the block editor's tab open.
            if (executingObj != null && executingObj.Collection != null
                && XtraMessageBox.Show(xlate.TR("Block editor is open. Do you wish to exit without saving changes?"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                e.Cancel = true;
        }

        /// <summary>
        /// The timer is disabled first, so each enable gives only one reload. _isRefreshing is true
        /// only while reloadData runs.
        /// </summary>
        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            refreshTimer.Enabled = false;
            _isRefreshing = true;
            reloadData(null, null);
            _isRefreshing = false;
            UpdatePreview(equipmentLibraryPreviewScrollableControl.ActiveDocument);
        }

        #endregion

        /// <summary>
        /// Deletes from whichever pin grid has focus, output first. If neither has focus, nothing
        /// is deleted.
        /// </summary>
        void DeleteButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridViewPinsOutput.IsFocusedView)
                DeleteARow(gridViewPinsOutput);
            else if (gridViewPinsInput.IsFocusedView)
                DeleteARow(gridViewPinsInput);
        }


        /// <summary>
        /// Does nothing while the form is hidden. It copies the current stock shape file's path
        /// into the look settings, then sets the shape mode from the selected look tab.
        /// </summary>
        private void GridView2_FocusedRowChanged(object sender, EventArgs e)
        {
            if (!Visible)
                return;
            DisplayPropertyInfo source = (DisplayPropertyInfo)equipmentLibraryLookPropertyGrid.SelectedObject;
            ShapeFileInfo shapeFileInfo = (ShapeFileInfo)stockShapeFilesBindingSource.Current;
            // With no current shape file the previous shape file is kept.
            if (shapeFileInfo != null)
                source.ShapePath = shapeFileInfo.Path;
            equipmentLibraryLookPropertyGrid.Refresh();
            // A tab whose Tag matches no case leaves ShapeMode and page visibility unchanged, but
            // the shape is still redrawn.
            switch ((string)grpControlLook.SelectedTabPage.Tag)
            {
                case "Stock":
                    source.ShapeMode = ShapeModes.StockShape;
                    setDisplayTabPageVisibility(source, CreationModes.FunctionalBlock);
                    break;
                case "Terminal":
                    source.ShapeMode = ShapeModes.MappableTerminal;
                    setDisplayTabPageVisibility(source, CreationModes.FunctionalBlock);
                    break;
                case "Custom":
                    source.ShapeMode = ShapeModes.CustomShape;
                    setDisplayTabPageVisibility(source, CreationModes.FunctionalBlock);
                    break;
            }
            refreshDisplayShape(null, null);
        }

        /// <summary>
        /// Like the focused-row handler, it sets the shape mode from the look tab's Tag and
        /// redraws, but it keeps the shape path and page visibility as they are.
        /// </summary>
        private void propertyGrid1_CellValueChanged(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
        {
            if (!Visible)
                return;
            DisplayPropertyInfo source = (DisplayPropertyInfo)equipmentLibraryLookPropertyGrid.SelectedObject;
            switch ((string)grpControlLook.SelectedTabPage.Tag)
            {
                case "Stock":
                    source.ShapeMode = ShapeModes.StockShape;
                    break;
                case "Terminal":
                    source.ShapeMode = ShapeModes.MappableTerminal;
                    break;
                case "Custom":
                    source.ShapeMode = ShapeModes.CustomShape;
                    break;
            }
            refreshDisplayShape(null, null);
        }

        private void OnPreviewMouseDown(object sender, MouseEventArgs e)
        {
        }

        private void OnPreviewClick(object sender, EventArgs e)
        {
        }

        private void OnPreviewMouseUp(object sender, MouseEventArgs e)
        {
        }

    }
}
