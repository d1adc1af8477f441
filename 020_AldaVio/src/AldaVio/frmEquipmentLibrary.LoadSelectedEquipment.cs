/*
 * Loads the equipment record currently selected in bsEquipment into the form's editors. It builds
 * the display settings shown in the property grid, then loads the equipment's input and output pin
 * collections, applies the current group's permissions to them and binds them to two grids. It
 * also sets sorting and lookup editors on the pin views and loads the linked manufacturer.
 * LoadSelectedEquipment does nothing until m_IsInitialized is set, and it unbinds both grids first
 * so they stay empty while the collections reload. Small helpers sort a pin view between BeginSort
 * and EndSort, fit column widths from menus, and let a property-grid file button pick a file.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

using AldaVio.GlobalDataAccess;
using AldaVio.CommonPaths;
using AldaVio.Permissions.DAL;
using System.IO;

namespace AldaVio
{
    public partial class frmEquipmentLibrary : DevExpress.XtraEditors.XtraForm, AldaVio.Interfaces.IGlobalDrawingSettingsChanged
    {
        internal void LoadSelectedEquipment()
        {
            // Calls that arrive before the form has finished initializing are ignored, so nothing
            // is bound to half-built controls.
            if (!m_IsInitialized)
                return;

            // Unbinding first means that when nothing is selected, the method returns with both
            // pin grids empty rather than still showing the previous equipment's pins.
            gridInputs.DataSource = null;
            gridOutputs.DataSource = null;

            AldaVio.GlobalDataAccess.Equipment loEquipment = bsEquipment.Current as AldaVio.GlobalDataAccess.Equipment;
            if (loEquipment == null)
                return;

            DisplayPropertyInfo loDisplayInfo = null;
            DisplayPropertyInfo loSelectedInfo = null;
            if (!string.IsNullOrEmpty(loEquipment.DisplayParams))
                loDisplayInfo = new DisplayPropertyInfo(loEquipment.DisplayParams);

            // With project settings present, the displayed settings come from the project setting;
            // otherwise they come from PresetModes.DefaultValues.
            if (_application.ProjectSettings != null)
            {
                string lsSetting = SettingsUtilities.GetProjectSetting(SettingsPaths.Project, "", string.Empty, _application);
                loSelectedInfo = new DisplayPropertyInfo(lsSetting);
            }
            else
            {
                loSelectedInfo = new DisplayPropertyInfo(PresetModes.DefaultValues);
            }

            // Only loSelectedInfo is shown in the grid; loDisplayInfo is reassigned from this
            // selected object later in the method.
            propertyGridDisplay.SelectedObject = loSelectedInfo;
            propertyGridDisplay.Refresh();

            // Removing the handler before adding it keeps exactly one subscription per collection
            // even when the same equipment is loaded repeatedly, because delegate removal matches
            // by target and method.
            loEquipment.InputsCollectionByFKEquip.ListChanged -= new ListChangedEventHandler(PinsCollection_ListChanged);
            loEquipment.OutputsCollectionByFkEquipment.ListChanged -= new ListChangedEventHandler(PinsCollection_ListChanged);
            loEquipment.InputsCollectionByFKEquip.ListChanged += new ListChangedEventHandler(PinsCollection_ListChanged);
            loEquipment.OutputsCollectionByFkEquipment.ListChanged += new ListChangedEventHandler(PinsCollection_ListChanged);

            loEquipment.OutputsCollectionByFkEquipment.LoadAll();
            loEquipment.InputsCollectionByFKEquip.LoadAll();
            // Permissions for the identity's group are applied after LoadAll, to the same
            // collection objects that are then bound.
            _application.Identity.Permissions.SetPermissionsOnCollection(_application.Identity.MyGroup, loEquipment.OutputsCollectionByFkEquipment);
            _application.Identity.Permissions.SetPermissionsOnCollection(_application.Identity.MyGroup, loEquipment.InputsCollectionByFKEquip);

            // Clearing DataSource before assigning the collection makes the binding source rebind
            // even when the same collection object is assigned again.
            bsOutputs.DataSource = null;
            bsOutputs.DataSource = loEquipment.OutputsCollectionByFkEquipment;
            bsInputs.DataSource = null;
            bsInputs.DataSource = loEquipment.InputsCollectionByFKEquip;

            // Any exception from assigning the grid sources is swallowed, and the refresh below
            // still runs.
            try
            {
                gridOutputs.DataSource = bsOutputs;
                gridInputs.DataSource = bsInputs;
            }
            catch
            {
            }
            gridInputs.RefreshDataSource();
            gridOutputs.RefreshDataSource();

            // Sorting errors are swallowed so column setup and the manufacturer load still run.
            try
            {
                // When EditMode converts to zero, sorting follows the chkClearSorting box; in any
                // other mode the sort is removed from both views.
                if ((int)EditMode == 0)
                {
                    if (chkClearSorting.Checked)
                    {
                        gridViewPinsInput.ClearSorting();
                        gridViewPinsOutput.ClearSorting();
                    }
                    else
                    {
                        SortInputsView(gridViewPinsInput);
                        SortOutputsView(gridViewPinsOutput);
                    }
                }
                else
                {
                    gridViewPinsOutput.SortInfo.Clear();
                    gridViewPinsInput.SortInfo.Clear();
                }
            }
            catch
            {
            }

            gridViewPinsOutput.Columns[""].ColumnEdit = repositoryItemConnectorLookUp;
            gridViewPinsOutput.Columns[""].ColumnEdit = repositoryItemSignalLookUp;
            // Click mode opens a cell editor on the first click instead of needing a focused cell
            // to be clicked again.
            gridViewPinsOutput.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            gridViewPinsOutput.Columns[""].Visible = false;
            gridViewPinsInput.Columns[""].Visible = false;
            gridViewPinsOutput.Columns[""].Visible = false;
            gridViewPinsInput.Columns[""].Visible = false;
            gridViewPinsInput.Columns[""].ColumnEdit = repositoryItemConnectorLookUp;
            gridViewPinsInput.Columns[""].ColumnEdit = repositoryItemSignalLookUp;
            gridViewPinsInput.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;

            if (loEquipment.FKManufacturer.HasValue)
            {
                // QueryReset clears any earlier criteria, so the query filters only by this
                // equipment's manufacturer key.
                m_Manufacturers.QueryReset();
                m_Manufacturers.Query.Where(m_Manufacturers.Query.PKManufacturer == loEquipment.FKManufacturer).OrderBy("", esOrderByDirection.Ascending);
                m_Manufacturers.Query.Load();
                bsManufacturer.DataSource = null;
                bsManufacturer.DataSource = m_Manufacturers;
            }
            else
            {
                bsManufacturer.DataSource = null;
            }

            // The block path is attached to the property grid's object only when BlockRef resolves
            // to a full path of an existing file; otherwise the method returns with it unset.
            loDisplayInfo = (DisplayPropertyInfo)propertyGridDisplay.SelectedObject;
            if (loDisplayInfo == null)
                return;

            string lsBlockPath = m_PathHelper.ConvertSupportPathToFullPath(loEquipment.BlockRef);
            if (string.IsNullOrEmpty(lsBlockPath))
                return;
            if (!File.Exists(lsBlockPath))
                return;

            loDisplayInfo.BlockReferecePath = lsBlockPath;
        }

        /// <summary>
        /// Clears any existing sort, then sorts by a single column ascending; finally ensures
        /// EndSort runs even if the column lookup throws, so the view is not left with sorting
        /// suspended.
        /// </summary>
        private static void SortInputsView(GridView view)
        {
            try
            {
                view.SortInfo.Clear();
                view.BeginSort();
                view.Columns[""].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            }
            finally
            {
                view.EndSort();
            }
        }

        /// <summary>
        /// Same pattern as SortInputsView, applied to the outputs view.
        /// </summary>
        private static void SortOutputsView(GridView view)
        {
            try
            {
                view.SortInfo.Clear();
                view.BeginSort();
                view.Columns[""].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            }
            finally
            {
                view.EndSort();
            }
        }

        /// <summary>
        /// Menu handler that resizes the output grid's columns to their content.
        /// </summary>
        private void mnuOutputsBestFit_Click(object sender, EventArgs e)
        {
            gridViewPinsOutput.BestFitColumns();
        }

        private void mnuInputsBestFit_Click(object sender, EventArgs e)
        {
            gridViewPinsInput.BestFitColumns();
        }

        /// <summary>
        /// Shows a single-file dialog set up according to the focused property row's name;
        /// cancelling leaves the editor text unchanged.
        /// </summary>
        private void FileButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            OpenFileDialog loDialog = new OpenFileDialog();
            loDialog.Multiselect = false;

            ButtonEdit loEdit = (ButtonEdit)sender;
            if (loEdit == null)
                return;

            string lsRowName = vGridProperties.FocusedRow.Name;
            if (lsRowName == "")
            {
                loDialog.Filter = "";
                if (loDialog.ShowDialog() == DialogResult.Cancel)
                    return;
                // The row's in-place editor is activated before the text is written, and the
                // chosen file is stored as a support-relative path rather than a full path.
                vGridProperties.ShowEditor();
                loEdit.Text = m_PathHelper.ConvertFullPathToSupportPath(loDialog.FileName, "");
            }
            else if (lsRowName == "")
            {
                loDialog.Filter = "";
                if (loDialog.ShowDialog() == DialogResult.Cancel)
                    return;
                vGridProperties.ShowEditor();
                loEdit.Text = m_PathHelper.ConvertFullPathToSupportPath(loDialog.FileName, "");
            }
            else if (lsRowName == "")
            {
                // This branch sets a starting folder under the support path instead of a file
                // filter.
                loDialog.InitialDirectory = Paths.GetSupportPath("");
                if (loDialog.ShowDialog() == DialogResult.Cancel)
                    return;
                vGridProperties.ShowEditor();
                loEdit.Text = m_PathHelper.ConvertFullPathToSupportPath(loDialog.FileName, "");
            }
            else if (lsRowName == "")
            {
                loDialog.Filter = "";
                if (loDialog.ShowDialog() == DialogResult.Cancel)
                    return;
                vGridProperties.ShowEditor();
                loEdit.Text = m_PathHelper.ConvertFullPathToSupportPath(loDialog.FileName, "");
            }

            // Update repaints the edit so the new text shows at once.
            loEdit.Update();
        }
    }
}
