/*
 * Handles the buttons and grids of a plugin management form. It loads the plugin focused in the
 * unloaded grid, opens the DLL of the plugin focused in the loaded grid, reinstalls plugins from
 * the workspace's plugin path, routes help and closes the form. Loading and installing each create
 * a new PluginIntegration around the shared _workspace, change its LoadedPlugins or
 * UnLoadedPlugins collections, and then call RefreshBinding. Several handlers are wired to events
 * but have empty bodies.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

using AldaVio.PluginIntegration;
using AldaVio.Plugins;
using GlobalDAL;
using Microsoft.SqlServer.Management.Smo;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;

using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdCollections;
using AldaVio.Translation;

namespace AldaVio
{
    public partial class PluginManager : DevExpress.XtraEditors.XtraForm
    {
        #region UI Events

        private void btnLoad_Click(object sender, System.EventArgs e)
        {
            PluginInfo Plugin;
            PluginIntegration.PluginIntegration pluginIntegrator;
            PluginLoadReturnValues returnValue;

            // With no rows there is no focused plugin to load, so nothing happens.
            if (gridViewUnloaded.RowCount == 0)
                return;

            Plugin = (PluginInfo)gridViewUnloaded.GetRow(gridViewUnloaded.FocusedRowHandle);
            pluginIntegrator = new PluginIntegration.PluginIntegration(_workspace);

            returnValue = pluginIntegrator.LoadPlugin(Plugin);

            // The plugin leaves UnLoadedPlugins whatever LoadPlugin returned, so after a Failed or
            // NoMethod result it is no longer listed as unloaded either.
            if (_workspace.UnLoadedPlugins.ContainsKey(Plugin))
            {
                _workspace.UnLoadedPlugins.Remove(Plugin);
            }

            RefreshBinding();

            // Each outcome shows its own translated message. Failed passes the plugin name and the
            // integrator's LastLoadExceptionString as format arguments, NotPermittedToRun and
            // NoMethod pass only the name, and any other return value shows nothing.
            switch (returnValue)
            {
                case PluginLoadReturnValues.Loaded:
                    DevExpress.XtraEditors.XtraMessageBox.Show(xlate.TR(""));
                    break;
                case PluginLoadReturnValues.Failed:
                    DevExpress.XtraEditors.XtraMessageBox.Show(string.Format(xlate.TR(""), Plugin.Name, pluginIntegrator.LastLoadExceptionString));
                    break;
                case PluginLoadReturnValues.NotPermittedToRun:
                    DevExpress.XtraEditors.XtraMessageBox.Show(string.Format(xlate.TR(""), Plugin.Name));
                    break;
                case PluginLoadReturnValues.NoMethod:
                    DevExpress.XtraEditors.XtraMessageBox.Show(string.Format(xlate.TR(""), Plugin.Name));
                    break;
            }
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void PluginManager_Load(object sender, System.EventArgs e)
        {
        }

        private void gridControl_Click(object sender, System.EventArgs e)
        {
        }

        private void btnOpenPlugin_Click(object sender, System.EventArgs e)
        {
            PluginInfo Plugin;

            // Reads the focused loaded plugin. The empty-grid and null-row checks both end
            // silently.
            if (gridViewLoaded.RowCount == 0)
                return;

            Plugin = (PluginInfo)gridViewLoaded.GetRow(gridViewLoaded.FocusedRowHandle);

            if (Plugin == null)
                return;

            // A missing path and a path to a file that does not exist each show a message and
            // stop. Only an existing file reaches OpenPlugin, together with the workspace.
            if (string.IsNullOrEmpty(Plugin.DllLocation))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, xlate.TR(""));
                return;
            }

            if (File.Exists(Plugin.DllLocation))
            {
                _workspace.Commands.OpenPlugin(_workspace, Plugin.DllLocation);
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, xlate.TR(""));
            }
        }

        private void gridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (gridViewLoaded.RowCount == 0)
                return;

            PluginInfo Plugin;
            Plugin = (PluginInfo)gridViewLoaded.GetRow(gridViewLoaded.FocusedRowHandle);

            if (Plugin != null && !string.IsNullOrEmpty(Plugin.SolutionPath) && File.Exists(Plugin.DllLocation))
            {
            }
        }

        private void popUpMenu_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
        }

        private void unloadedGridControl_Click(object sender, System.EventArgs e)
        {
        }

        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            // Help is delegated to the workspace's command router instead of being handled in this
            // form.
            _workspace.Commands.CommandRouter("");
        }

        private void btnInstallPlugins_Click(object sender, System.EventArgs e)
        {
            PluginIntegration.PluginIntegration pluginIntegrator = new PluginIntegration.PluginIntegration(_workspace);

            // Order matters: plugins are unloaded before both collections are cleared, so the
            // install call starts from empty collections and any entries afterward come from it.
            pluginIntegrator.UnloadPlugins();

            // The workspace's PluginsPath is what InstallPluginFromPackage receives as the package
            // location.
            string fileName = _workspace.PluginsPath;

            _workspace.LoadedPlugins.Clear();
            _workspace.UnLoadedPlugins.Clear();

            pluginIntegrator.InstallPluginFromPackage(fileName, _workspace);

            RefreshBinding();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit Dispose(true), not on the
            // finalizer path, and the base form is disposed in both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
