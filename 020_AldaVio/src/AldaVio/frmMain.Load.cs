/*
 * Prepares the main window once when it loads. The steps run in a fixed order: skin and icon
 * first, then the permission and global database connections, then plugins. Next every view,
 * modify and draw toolbar is hidden with its earlier visibility recorded, and a file named on the
 * command line is opened. After that come the timer state, the layout and toolbar build, the
 * start-up operations, and a modal dialog if no project is open. The method ends by setting up
 * help and the simulation buttons, notifying the workspace, and setting `_initialized`.
 */
namespace AldaVio
{
  using DevExpress.XtraBars;
  using DevExpress.XtraBars.Docking;
  using DevExpress.XtraEditors;
  using DevExpress.XtraTab;
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Runtime.CompilerServices;
  using System.Windows.Forms;
  using AldaVio.Interfaces;
  using AldaVio.Plugins;

  public partial class frmMain : XtraForm, IGlobalDrawingSettingsChanged
  {
    /// <summary>
    /// Prepares the main window: look and feel, plugins, toolbars,
    /// command line file, trial timer, help and simulation commands.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void frmMain_Load(object sender, EventArgs e)
    {
      #region Look and feel

      // With no stored user skin the name is empty, and that empty name is passed on to
      // `SetSkinStyle` as it is.
      string skinName = SettingsUtilities.GetProjectSetting(SettingsPaths.User, "skin", "");
      this.defaultLookAndFeel1.LookAndFeel.SetSkinStyle(skinName);
      this.UpdateSkins(this.repositoryItemComboBox1, this.defaultLookAndFeel1.LookAndFeel);

      this.Icon = this._workspace.ProgramIcon;
      // `timer2` stays stopped until the timer-state region decides whether to start it.
      this.timer2.Stop();

      #endregion

      this.ob = new Utilities(this._workspace);
      // The data the program starts with: the permissions and the global equipment library.
      this._workspace.DataAccess.SetPermissionsCollectionConnection(this._workspace.DataAccess.GetPermissionConnection());
      this._workspace.Utilities.ConnectToGlobalDatabase();
      this.TheDockManager.ActiveChildChanged += new DockPanelEventHandler(this.dockManager1_DockPanelEvent);

      this.TheBarManager.AllowCustomization = false;
      this.barLinkContainerItem2.Visibility = BarItemVisibility.Never;
      this.TheBarManager.ShortcutItemClick += new ShortcutItemClickEventHandler(this.m_mActions_DynamicActionEvents);
      this._frmCheckForUpdates = new frmCheckForUpdates(this._workspace);

      this._workspace.DrawingManager.Clear();
      this.TheTabManager.ClosePageButtonShowMode = ClosePageButtonShowMode.InActiveTabPageHeader;
      this._workspace.DrawingManager.Refresh();

      this.InitializePanelDocking();
      // Layout stays suspended while controls are initialised and plugins loaded.
      // `ResumeLayout(false)` below skips the layout pass, so `PerformLayout` runs once, after the
      // toolbars have been created.
      this.SuspendLayout();

      this.TheProjectExplorer.InitControl(this._workspace);
      this.ucDrawCables1.InitControl(this._workspace);

      #region Plugins

      this._workspace.HasCommandLineSwitch("/log");
      AldaVio.PluginIntegration.PluginIntegration plIntegration = new AldaVio.PluginIntegration.PluginIntegration(this._workspace);
      string path = this._workspace.GetApplicationPath();

      // A fresh empty dictionary is assigned before loading, so with `/noplugins` the workspace
      // holds an empty collection rather than an earlier one.
      this._workspace.LoadedPlugins = new Dictionary<PluginInfo, IPluginCore>();
      if (!this._workspace.HasCommandLineSwitch("/noplugins"))
      {
        plIntegration.LoadPlugins(path, this._workspace);
      }

      #endregion

      #region Save the toolbars' visibilities and hide them

      // Records each bar's current visibility in `visibleBars`, updating an existing entry instead
      // of adding a second one, then hides the bar.
      foreach (Bar bar in this._viewBars)
      {
        if (this.visibleBars.ContainsKey(bar))
        {
          this.visibleBars[bar] = bar.Visible;
        }
        else
        {
          this.visibleBars.Add(bar, bar.Visible);
        }
        bar.Visible = false;
      }

      foreach (Bar bar in this._modifyBars)
      {
        if (this.visibleBars.ContainsKey(bar))
        {
          this.visibleBars[bar] = bar.Visible;
        }
        else
        {
          this.visibleBars.Add(bar, bar.Visible);
        }
        bar.Visible = false;
      }

      foreach (Bar bar in this._drawBars)
      {
        if (this.visibleBars.ContainsKey(bar))
        {
          this.visibleBars[bar] = bar.Visible;
        }
        else
        {
          this.visibleBars.Add(bar, bar.Visible);
        }
        bar.Visible = false;
      }

      #endregion

      this._workspace.DrawingManager.Clear();

      #region Open the file passed on the command line

      // Only the first command-line argument is considered. An argument with any other extension
      // opens nothing and leaves this false.
      this._openedFromCommandLine = false;
      if (this._workspace.CommandLineArgs.Length > 0)
      {
        // Only the extension test uses the lowercased copy, and the commands get the argument as
        // typed. For example, "Plan.WPP" matches ".wpp" and is opened as "Plan.WPP". "book.xls"
        // does not end with ".xl", so it reaches the spreadsheet branch, while "book.xlsx" matches
        // no branch.
        string fileName = this._workspace.CommandLineArgs[0].ToLower();

        if (fileName.EndsWith(".wpp") ||
            fileName.EndsWith(".vpj") ||
            fileName.EndsWith(".wpz") ||
            fileName.EndsWith(".vpz") ||
            fileName.EndsWith(".xl"))
        {
          Commands.OpenDrawing(this._workspace, this._workspace.CommandLineArgs[0], false);
          this._openedFromCommandLine = true;
        }
        else if (fileName.EndsWith(".wcp"))
        {
          Commands.OpenProject(this._workspace, this._workspace.CommandLineArgs[0]);
          this._openedFromCommandLine = true;
        }
        else if (fileName.EndsWith(".xls"))
        {
          Commands.ImportSpreadsheet(this._workspace, this._workspace.CommandLineArgs[0]);
          this._openedFromCommandLine = true;
        }
      }

      #endregion

      #region Trial timer

      this._autoSaveTime = SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "StartTime", "");
      // A stored value of "Yes" keeps `timer2` stopped and shows the off caption. Any other value,
      // including the empty default, is prefixed with "0" before conversion, so "" becomes "0".
      if (this._autoSaveTime == "Yes")
      {
        this.timer2.Stop();
        this.barStaticItem2.Caption = this._autoSaveOffCaption;
      }
      else
      {
        this._autoSaveTime = string.Concat("0", this._autoSaveTime);
        this.StartTime = this.ConvertSetTime(this._autoSaveTime);
        this.timer2.Start();
      }

      #endregion

      this.RegisterStockCommandInfosWithMenuItems();

      this.ucProjectExplorer1.LoadLayout(this.GetProjectExplorerLayout());
      this.CommandLine.InitCommandLine();

      this.WindowState = FormWindowState.Maximized;
      this.CommandLine.Visible = true;
      this.dockPanel3.Visible = true;
      // Layout is resumed before the bar manager is forced to initialise and build its links, and
      // before `CreateToolbars` adds toolbars.
      this.ResumeLayout(false);

      this.barManager1.ForceInitialize();
      this.barManager1.ForceLinkCreate();
      this.CreateToolbars();
      this.PerformLayout();
      this.barManager1.EndInit();
      // The drawing manager is initialised only after the toolbars exist.
      this._workspace.DrawingManager.Initialize();

      // The last project, the setup wizard until it is completed, the start page.
      this.DoFormStartupOperations();

      // The dialog appears only when no project is open after the command-line handling and the
      // start-up operations above.
      if (this._workspace.GetProjectCount() == 0)
      {
        // `ShowDialog` is modal, so the rest of this method, including the background worker,
        // waits until the dialog closes.
        frmXLEx form = new frmXLEx(this._workspace);
        form.ShowDialog();
      }

      // `RunWorkerAsync` throws if the worker is already busy. It is started once here, at load.
      this.backgroundWorker1.RunWorkerAsync();
      this.dockManager1.ActivePanel = this.dockManager1.Panels["dpProjectExplorer"];

      #region Help

      // `File.Exists` is false for a directory or a missing path, so `HelpNamespace` is set only
      // when a file named "documentation" sits in the application folder.
      string helpFile = Path.Combine(this._workspace.GetApplicationPath(), "documentation");
      if (File.Exists(helpFile))
      {
        this.helpProvider1.HelpNamespace = helpFile;
      }

      #endregion

      #region Simulation commands

      // Both simulation items belong to `TheBarManager`, are identified by their `ACTION_` names,
      // and share `barItemClickHandler`.
      BarButtonItem showSimulationItem = new BarButtonItem(this.TheBarManager, AldaVio.Translation.xlate.TR("Show drawing simulation..."));
      showSimulationItem.Name = "ACTION_ShowSimulation";
      showSimulationItem.ItemClick += new ItemClickEventHandler(this.barItemClickHandler);

      BarButtonItem demoSimulationItem = new BarButtonItem(this.TheBarManager, AldaVio.Translation.xlate.TR("Demonstration Drawing"));
      demoSimulationItem.Name = "ACTION_DemoSimulation";
      demoSimulationItem.ItemClick += new ItemClickEventHandler(this.barItemClickHandler);

      #endregion

      this.TheBarManager.ShowToolbarsContextMenu += new ShowToolbarsContextMenuEventHandler(this.barManager1_ShowToolbarsContextMenu);
      this.ucDrawCables1.SettingsChanged();
      this.barButtonItem27.Caption = "&About";
      this.barLinkContainerItem1.Visibility = BarItemVisibility.Never;

      // The workspace is told the main form has loaded only after plugins, toolbars, the opened
      // file and the dialog are all done.
      this._workspace.OnMainFormLoaded(null);
      this.CommandLine.Focus();

      // `_initialized` is set only here, at the very end, and `timer4` is enabled after it.
      this._initialized = true;
      this.timer4.Enabled = true;
    }
  }
}
