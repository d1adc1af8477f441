/*
 * A dialog that picks project systems, locations and signal types from a workspace's databases. On
 * load it fills the available-systems list, a location combo of distinct locations and a checked
 * list of signal types. The select and select-all buttons copy systems into the selected list, and
 * RefreshWorkFlow then rebuilds a text filter on the all-systems collection from the selected
 * names. Deselect-all empties the selection and clears both collection filters. The naming-mode
 * radio group enables or disables two option groups.
 */
using System;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using VectorDraw.Geometry;
using VectorDraw.Serialize;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using AldaVio.ProjectFile.DAL;
using AldaVio.GlobalDataAccess;
using DevExpress.XtraLayout;
using System.Collections.Generic;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

namespace AldaVio
{
    public partial class frmAutoBlock : Form
    {
        private Utilities Settings;
        /// <summary>
        /// Created in the constructor but filled only in Load, from the global equipment connection
        /// rather than the project connection.
        /// </summary>
        private AldaVio.GlobalDataAccess.SignalTypesCollection signalTypes;
        /// <summary>
        /// Holds one row per distinct Location value of the project's systems; it only feeds the
        /// location combo.
        /// </summary>
        private AldaVio.ProjectFile.DAL.SystemsCollection systemLocations;
        /// <summary>
        /// Every system of the current project, bound to lstAvailableSystems; its Filter is
        /// rewritten by RefreshWorkFlow and cleared by deselect-all.
        /// </summary>
        private AldaVio.ProjectFile.DAL.SystemsCollection allSystems;
        private Workspace workspace;
        private System.ComponentModel.IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private ListBoxControl lstSelectedSystems;
        private ListBoxControl lstAvailableSystems;
        private SimpleButton simpleButton2;
        private SimpleButton simpleButton3;
        private TabbedControlGroup tabbedControlGroup1;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlGroup layoutControlGroup3;
        private SimpleButton simpleButton4;
        private SimpleButton simpleButton5;
        private ComboBoxEdit cboLocation;
        private LayoutControlItem layoutControlItem7;
        private CheckedListBoxControl chkSignalTypes;
        private LayoutControlItem layoutControlItem9;
        private SimpleButton simpleButton6;
        private SimpleButton simpleButton7;
        private CheckEdit chkAllSignalTypes;
        private LayoutControlItem layoutControlItem10;
        private LayoutControlGroup layoutControlGroup4;
        private CheckEdit checkEdit2;
        private LayoutControlItem layoutControlItem14;
        private RadioGroup rgNamingMode;
        private LayoutControlItem layoutControlItem16;
        private LayoutControlGroup layoutControlGroup5;
        private LayoutControlItem layoutControlItem17;
        private EmptySpaceItem emptySpaceItem5;
        private SpinEdit spinEdit5;
        private LayoutControlItem layoutControlItem19;
        private ButtonEdit buttonEdit1;
        private LayoutControlItem layoutControlItem20;
        private EmptySpaceItem emptySpaceItem6;
        private ProgressBarControl progressBarControl1;
        private CheckEdit checkEdit3;

        /// <summary>
        /// Only stores the workspace; the database connections are read from it later in Load, so
        /// nothing is loaded here.
        /// </summary>
        public frmAutoBlock(Workspace ws)
        {
            InitializeComponent();
            workspace = ws;
            signalTypes = new AldaVio.GlobalDataAccess.SignalTypesCollection();
        }

        #region Events
        /// <summary>
        /// Copies each highlighted available system into the selected list, skipping any that
        /// Items.Contains reports as already present, so repeated clicks add no duplicates.
        /// </summary>
        private void btnSelectSystem_Click(object sender, EventArgs e)
        {
            foreach (AldaVio.ProjectFile.DAL.Systems entSystems in lstAvailableSystems.SelectedItems)
            {
                if (!lstSelectedSystems.Items.Contains(entSystems))
                {
                    lstSelectedSystems.Items.Add(entSystems);
                }
            }
            RefreshWorkFlow();

        }

        /// <summary>
        /// Appends, for each selected system, a string-table prefix followed by its Sysname, then
        /// cuts the text at the last occurrence of a second table string. For example, if the
        /// joined text has 30 characters and that string last starts at index 22, the first 22
        /// characters become the filter.
        /// </summary>
        private void RefreshWorkFlow()
        {
            StringBuilder filter = new StringBuilder();
            // Reset first so that when no cut point is found, including an empty selection, the
            // collection is left unfiltered.
            allSystems.Filter = null;
            foreach (AldaVio.ProjectFile.DAL.Systems entSystems in lstSelectedSystems.Items)
            {
                filter.Append(string.Concat(StringProtection.StringTable.Get(809878), entSystems.Sysname));
            }
            string filterText = filter.ToString();
            int index = filterText.LastIndexOf(StringProtection.StringTable.Get(809930));
            if (index != -1)
            {
                filterText = filterText.Remove(index);
                allSystems.Filter = filterText;
            }
        }

        /// <summary>
        /// Adds each system enumerated from allSystems that is not already selected, then rebuilds
        /// the filter.
        /// </summary>
        private void btnSelectAllSystem_Click(object sender, EventArgs e)
        {
            foreach (AldaVio.ProjectFile.DAL.Systems entSystems in allSystems)
            {
                if (!lstSelectedSystems.Items.Contains(entSystems))
                {
                    lstSelectedSystems.Items.Add(entSystems);
                }
            }
            RefreshWorkFlow();
        }

        /// <summary>
        /// Clears the selection and both filters, so every system is listed again.
        /// </summary>
        private void btnDeselectAllSystem_Click(object sender, EventArgs e)
        {
            lstSelectedSystems.Items.Clear();
            allSystems.Filter = null;
            systemLocations.Filter = null;
        }

        private void rgNamingMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 3 disables both groups; any other index enables them.
            layoutControlGroup4.Enabled = !(rgNamingMode.SelectedIndex == 3);
            layoutControlGroup5.Enabled    = !(rgNamingMode.SelectedIndex == 3);
        }

        /// <summary>
        /// Button handlers rely on allSystems, created here, so they need Load to have run first.
        /// </summary>
        private void frmAutoBlock_Load(object sender, EventArgs e)
        {
            rgNamingMode.SelectedIndex = 0;
            allSystems = new AldaVio.ProjectFile.DAL.SystemsCollection();
            allSystems.es.Connection.Name = workspace.CurrentProjectConnection.Name;
            allSystems.LoadAll();
            allSystems.Sort = StringProtection.StringTable.Get(809940);

            lstAvailableSystems.DataSource = allSystems;

            systemLocations = new AldaVio.ProjectFile.DAL.SystemsCollection();
            systemLocations.es.Connection.Name = workspace.CurrentProjectConnection.Name;
            // Distinct plus selecting only Location yields one row per location value.
            systemLocations.Query.es.Distinct = true;
            systemLocations.Query.Select(systemLocations.Query.Location);
            systemLocations.Query.Load();

            // A blank first entry lets the combo be left with no location chosen.
            cboLocation.Properties.Items.Add(string.Empty);
            foreach (AldaVio.ProjectFile.DAL.Systems entSystems in systemLocations)
            {
                // Null or empty locations are skipped, so the blank entry above appears once.
                if (!string.IsNullOrEmpty(entSystems.Location))
                {
                    cboLocation.Properties.Items.Add(entSystems.Location);
                }
            }

            signalTypes.es.Connection.Name = workspace.GlobalEquipmentConnection.Name;
            signalTypes.LoadAll();
            signalTypes.Sort = StringProtection.StringTable.Get(809966);

            // Items are added one at a time below, so the list is emptied and unbound first.
            chkSignalTypes.Items.Clear();
            chkSignalTypes.DataSource = null;
            foreach (AldaVio.GlobalDataAccess.SignalTypes signal in signalTypes)
            {
                chkSignalTypes.Items.Add(signal);
            }
            // Applies the group state for index 0 directly, in case setting the index raised no
            // change event; the handler ignores its arguments, so nulls are fine.
            rgNamingMode_SelectedIndexChanged(null, null);
        }
#endregion
    }
}
