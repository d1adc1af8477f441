/*
 * Keeps two system collections filtered by a list of location names while the user moves systems
 * between list boxes. The add handlers copy the locations of chosen systems into lstSystemList,
 * skipping duplicates, and then call ApplySystemFilters. ApplySystemFilters builds one filter
 * string per collection, with one formatted piece for each location, and assigns them to
 * _allSystems and _selectedSystems. Remove-all clears the location list and resets both filters
 * directly, without calling ApplySystemFilters. Creating a system clears the selected filter, adds
 * an unavailable row at the entered device location, and then rebuilds the filters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

using VectorDraw.Actions;
using VectorDraw.Render;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Geometry;
using VectorDraw.Serialize;

using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;
using DevExpress.XtraPrinting;

namespace AldaVio
{
    /// <summary>
    /// Summary description for frmRackBuilder.
    /// </summary>
    public partial class frmRackBuilder : DevExpress.XtraEditors.XtraForm
    {
        private Workspace workspace;
        /// <summary>
        /// Its Filter is replaced by ApplySystemFilters and cleared to null by remove-all and by
        /// system creation.
        /// </summary>
        private AldaVio.ProjectFile.DAL.SystemsCollection _selectedSystems;
        /// <summary>
        /// Its Filter is rebuilt by ApplySystemFilters and set to a fixed string-table value by
        /// remove-all.
        /// </summary>
        private AldaVio.ProjectFile.DAL.SystemsCollection _allSystems;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.SimpleButton btnPreview;
        private DevExpress.XtraEditors.ListBoxControl lstSelectedSystems;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.ListBoxControl lstSystemList;
        private DevExpress.XtraEditors.SimpleButton btnRemove;
        private DevExpress.XtraEditors.SimpleButton btnRemoveAll;
        private DevExpress.XtraEditors.SimpleButton btnAddAll;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.CheckEdit chkWireCatalog;
        private DevExpress.XtraEditors.CheckEdit chkElevation;
        private DevExpress.XtraEditors.SpinEdit seColumnWidth;
        private DevExpress.XtraEditors.PictureEdit picPlanning;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.ListBoxControl listBoxControl2;
        private DevExpress.XtraLayout.TabbedControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraEditors.SpinEdit seRackBay;
        private DevExpress.XtraEditors.SpinEdit seRackDistance;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.CheckEdit chkAddRackFlag;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraEditors.TextEdit txtDoorName;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmboDrawingType;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraEditors.SpinEdit spinEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraEditors.ColorEdit seRackBorderColor;
        private DevExpress.XtraEditors.ColorEdit seRackColor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.SpinEdit ceRackHeights;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        internal DevExpress.XtraEditors.ButtonEdit ceSetTemplateExcelFile;
        private DevExpress.XtraEditors.ButtonEdit ceExportFileName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;

        private void cmdSelectAll_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds both collection filters from the locations currently held in lbLocations.
        /// Call this after every change to that list so the two collections stay in step with it.
        /// </summary>
        private void ApplySystemFilters()
        {
            // Each collection gets its own builder and its own format string, so one loop over the
            // locations produces both filters.
            StringBuilder allFilter = new StringBuilder();
            StringBuilder selectedFilter = new StringBuilder();

            foreach (string location in lbLocations.Items)
            {
                // Every location adds one formatted piece to each builder, so n locations give n
                // pieces per filter.
                allFilter.Append(string.Format(StringProtection.StringTable.Get(468928), location));
                selectedFilter.Append(string.Format(StringProtection.StringTable.Get(468972), location));
            }

            string filter = allFilter.ToString();
            // The builder text is cut at the last occurrence of this string. When that string
            // isn't found, the method returns and both filters keep their earlier values.
            int index = filter.LastIndexOf(StringProtection.StringTable.Get(469026));
            if (index == -1)
            {
                return;
            }

            // Remove(index) drops everything from the last occurrence to the end. With two
            // locations, the text is p1 + p2, and only the end of p2 from that occurrence onward
            // is cut away. A string-table prefix is then put in front before the result is
            // assigned.
            filter = filter.Remove(index);
            filter = string.Concat(StringProtection.StringTable.Get(469034), filter);
            _allSystems.Filter = filter;

            // The selected collection's filter is trimmed the same way but gets no prefix, so its
            // text differs from the one given to _allSystems.
            filter = selectedFilter.ToString();
            index = filter.LastIndexOf(StringProtection.StringTable.Get(469086));
            filter = filter.Remove(index);
            _selectedSystems.Filter = filter;
        }

        private void cmdAdd_Click(object sender, System.EventArgs e)
        {
            // Only the Location of each selected system is kept, not the system object itself.
            foreach (AldaVio.ProjectFile.DAL.Systems sys in lstSelectedSystems.SelectedItems)
            {
                // The Contains check keeps locations unique. For example, three selected systems
                // at two locations add two entries, and a location already in the list is not
                // added again.
                if (!lstSystemList.Items.Contains(sys.Location))
                {
                    lstSystemList.Items.Add(sys.Location);
                }
            }

            // The filters are rebuilt once, after all locations are added, rather than once per
            // system.
            ApplySystemFilters();
        }

        private void cmdAddAll_Click(object sender, System.EventArgs e)
        {
            // Selecting every item first lets the same loop as cmdAdd_Click cover the whole list.
            lstSelectedSystems.SelectAll();

            foreach (AldaVio.ProjectFile.DAL.Systems sys in lstSelectedSystems.SelectedItems)
            {
                if (!lstSystemList.Items.Contains(sys.Location))
                {
                    lstSystemList.Items.Add(sys.Location);
                }
            }

            ApplySystemFilters();
        }

        private void cmdRemoveAll_Click(object sender, System.EventArgs e)
        {
            // The location list is emptied and both filters are set here directly, rather than
            // through ApplySystemFilters.
            lstSystemList.Items.Clear();
            _allSystems.Filter = StringProtection.StringTable.Get(469096);
            // The selected collection's filter is set to null, while the all-systems collection
            // gets a string-table value instead.
            _selectedSystems.Filter = null;
        }

        private void chkAddRackFlag_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        private void cmboDrawingType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        private void cbxOnDevice_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        private void ceRackSpace_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        private void ceHeightText_EditValueChanged(object sender, System.EventArgs e)
        {
        }

        // The device location's button takes the location of the system selected in the list.
        private void riceDeviceLocation_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The type test fails for null, so with no selection, or a selection of another type,
            // the edit value stays unchanged.
            if (lbSystems.SelectedItem is AldaVio.ProjectFile.DAL.Systems)
                riceDeviceLocation.EditValue = ((AldaVio.ProjectFile.DAL.Systems)lbSystems.SelectedItem).Location;
        }

        // A new system, not yet available, is added to the selected systems at the device location.
        private void sbCreateSystem_Click(object sender, System.EventArgs e)
        {
            // A null or empty location stops the method before the collection is touched, so no
            // row is added.
            if (string.IsNullOrEmpty((string)riceDeviceLocation.EditValue))
                return;
            // The filter is cleared before AddNew, and ApplySystemFilters rebuilds it after the
            // new row's fields are set.
            _selectedSystems.Filter = null;
            AldaVio.ProjectFile.DAL.Systems systems = (AldaVio.ProjectFile.DAL.Systems)_selectedSystems.AddNew();
            // The new row is marked unavailable and takes the device location entered in the
            // editor.
            systems.Available = false;
            systems.Location = (string)riceDeviceLocation.EditValue;
            ApplySystemFilters();
        }
    }
}
