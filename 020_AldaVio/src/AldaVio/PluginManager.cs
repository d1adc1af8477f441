/*
 * Shows a workspace's plugins in three grids: the ones it has loaded, the ones it has unloaded,
 * and the ones it enumerates. The constructor creates the form's three binding lists and stores
 * the workspace, then calls RefreshBinding, which rebuilds every list from the workspace and
 * rebinds the grids. Unloading takes the focused row of the loaded grid and hands it to
 * PluginIntegration, then refreshes so all three grids match the workspace again. The lists belong
 * to the form and are refilled in place on each refresh, never replaced.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using AldaVio.Interfaces;
using AldaVio.Plugins;

namespace AldaVio
{
    public partial class PluginManager : DevExpress.XtraEditors.XtraForm
    {
        #region Variables
        /// <summary>
        /// These mirror the keys of the workspace's LoadedPlugins and UnLoadedPlugins and are
        /// cleared and refilled on every refresh, so anything changed through the grids does not
        /// survive a refresh.
        /// </summary>
        BindingList<PluginInfo> SourceLoaded, SourceUnloaded;
        /// <summary>
        /// Holds one PluginInfo per enumerated plugin, with only AssemblyName set, and feeds the
        /// enumerated grid.
        /// </summary>
        BindingList<PluginInfo> LoadedPluginNames;
        Workspace _workspace;
        #endregion

        #region Controls
        private IContainer components;
        private LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private PictureBox pictureBox1;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem1;
        private EmptySpaceItem emptySpaceItem1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private LayoutControlItem layoutControlItem5;
        private EmptySpaceItem emptySpaceItem2;
        private GridControl gridLoaded;
        private GridView gridViewLoaded;
        private GridView gridViewLoaded2;
        private LayoutControlItem layoutControlItem6;
        private BindingSource bindingSourceLoaded;
        private GridColumn loadedColumn1;
        private GridColumn loadedColumn2;
        private GridColumn loadedColumn3;
        private GridColumn loadedColumn4;
        private GridColumn loadedColumn5;
        private GridColumn loadedColumn6;
        private GridColumn loadedColumn7;
        private GridColumn loadedColumn8;
        private GridColumn loadedColumn9;
        private GridColumn loadedColumn10;
        private GridColumn loadedColumn11;
        private GridColumn loadedColumn12;
        private GridColumn loadedColumn13;
        private GridColumn loadedColumn14;
        private GridColumn loadedColumn15;
        private GridColumn loadedColumn16;
        private GridColumn loadedColumn17;
        private LayoutControlGroup layoutControlGroup2;
        private GridControl gridUnloaded;
        private GridView gridViewUnloaded;
        private LayoutControlGroup layoutControlGroup3;
        private LayoutControlItem layoutControlItem7;
        private GridColumn unloadedColumn1;
        private GridColumn unloadedColumn2;
        private GridColumn unloadedColumn3;
        private GridColumn unloadedColumn4;
        private GridColumn unloadedColumn5;
        private GridColumn unloadedColumn6;
        private GridColumn unloadedColumn7;
        private GridColumn unloadedColumn8;
        private GridColumn unloadedColumn9;
        private GridColumn unloadedColumn10;
        private GridColumn unloadedColumn11;
        private GridColumn unloadedColumn12;
        private GridColumn unloadedColumn13;
        private GridColumn unloadedColumn14;
        private GridColumn unloadedColumn15;
        private GridColumn unloadedColumn16;
        private GridColumn unloadedColumn17;
        private LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private LayoutControlItem layoutControlItem8;
        private LayoutControlItem layoutControlItem9;
        public DevExpress.XtraEditors.SimpleButton btnRescan;
        private GridControl gridEnumerated;
        private GridView gridViewEnumerated;
        private LayoutControlGroup layoutControlGroup5;
        private LayoutControlItem layoutControlItem10;
        private GridColumn enumeratedColumn1;
        private GridColumn enumeratedColumn2;
        private GridColumn enumeratedColumn3;
        private GridColumn enumeratedColumn4;
        private GridColumn enumeratedColumn5;
        private GridColumn enumeratedColumn6;
        private GridColumn enumeratedColumn7;
        private GridColumn enumeratedColumn8;
        private GridColumn enumeratedColumn9;
        private GridColumn enumeratedColumn10;
        private GridColumn enumeratedColumn11;
        private GridColumn enumeratedColumn12;
        private GridColumn enumeratedColumn13;
        private GridColumn enumeratedColumn14;
        private GridColumn enumeratedColumn15;
        private GridColumn enumeratedColumn16;
        private GridColumn enumeratedColumn17;
        private GridColumn enumeratedColumn18;
        private SplitterItem splitterItem1;
        private SplitterItem splitterItem2;
        #endregion

        public PluginManager(Workspace ws)
        {
            InitializeComponent();
            // The lists must exist before RefreshBinding runs, because it clears them first.
            SourceLoaded = new BindingList<PluginInfo>();
            SourceUnloaded = new BindingList<PluginInfo>();
            LoadedPluginNames = new BindingList<PluginInfo>();
            PrepareForm(this);
            // RefreshBinding reads _workspace, so it has to be assigned before the refresh below.
            _workspace = ws;
            SetupControls();
            Icon = ws.Icon;
            RefreshBinding();
            CompleteForm(this);
        }

        private void RefreshBinding()
        {
            // Each list is cleared before it is filled, so repeated refreshes replace rows instead
            // of appending duplicates.
            SourceLoaded.Clear();
            foreach (PluginInfo info in _workspace.LoadedPlugins.Keys)
                SourceLoaded.Add(info);

            SourceUnloaded.Clear();
            foreach (PluginInfo info in _workspace.UnLoadedPlugins.Keys)
                SourceUnloaded.Add(info);

            LoadedPluginNames.Clear();
            foreach (IPluginCore item in _workspace.GetEnumeratedPlugins())
            {
                // Each enumerated plugin gets a fresh PluginInfo whose other fields keep their
                // defaults, so two plugins from one assembly show as two rows with the same
                // AssemblyName.
                PluginInfo info = new PluginInfo();
                // Looks up the plugin's public Load method (every IPluginCore has one) only to
                // reach the assembly that declares the plugin's type.
                MethodInfo method = item.GetType().GetMethod("Load");
                // FullName is the assembly's display name, which includes its version, culture and
                // public key token along with the simple name.
                info.AssemblyName = method.Module.Assembly.FullName;
                LoadedPluginNames.Add(info);
            }

            // Setting the sources to null first detaches the binding source and grid and then
            // reattaches them to the same list, so they reread its current contents.
            bindingSourceLoaded.DataSource = null;
            gridLoaded.DataSource = null;
            bindingSourceLoaded.DataSource = SourceLoaded;
            gridLoaded.DataSource = bindingSourceLoaded;

            gridUnloaded.DataSource = null;
            gridUnloaded.DataSource = SourceUnloaded;
            gridEnumerated.DataSource = LoadedPluginNames;
        }

        #region Event Handlers
        private void btnUnload_Click(object sender, EventArgs e)
        {
            // This check only requires that some row is selected, but the row actually used is the
            // focused one, so with several rows selected only the focused plugin is unloaded.
            if (gridViewLoaded.SelectedRowsCount == 0)
                return;

            // GetRow returns null when the focused handle is not a data row, and the check below
            // then throws before any unload is attempted.
            PluginInfo inf = (PluginInfo)gridViewLoaded.GetRow(gridViewLoaded.FocusedRowHandle);
            // A new integration object is built from the workspace on every click and is not kept.
            PluginIntegration.PluginIntegration integ = new PluginIntegration.PluginIntegration(_workspace);
            if (inf == null)
                throw new NullReferenceException();
            // The unload acts on the workspace itself; the form's lists only change through the
            // refresh that follows.
            integ.UnloadPlugin(inf);
            // This refresh rebuilds all three lists, so the plugin moves between grids according
            // to where the workspace now holds it.
            RefreshBinding();
        }

        private void btnRunCommand_Click(object sender, EventArgs e)
        {
            // Sends an empty command string to the workspace's command router, with no input taken
            // from the form.
            _workspace.Commands.CommandRouter("");
        }
        #endregion
    }
}
