using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using AldaVio.SettingsForm;
using static AldaVio.Tests.FormFields;

namespace AldaVio.Tests
{
    /// <summary>
    /// Commands of the main window's settings, permissions and misc groups, each run through
    /// Commands.CommandRouter behind the licence check.
    /// </summary>
    public class CommandTests
    {
        [Fact]
        public void ThePermissionsGridListsTheGroupsPermissions()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                // A copy of the shipped permissions database, connected as the setup wizard connects it.
                string folder = Path.Combine(Path.GetTempPath(), "aldavio_permsgrid_" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(folder);
                string shipped = AldaVio.CommonPaths.Paths.GetSupportPath("Database");
                File.Copy(Path.Combine(ApplicationPaths.GetAssemblyPath(), "Support", "Database", "Permissions.vdb3"), Path.Combine(folder, "Permissions.vdb3"));
                // From here the support path points at the copy. The finally below restores the
                // value read just above, even when an assertion fails.
                AldaVio.CommonPaths.Paths.SetSupportPath("Database", folder);
                try
                {
                    ws.DataAccess.SetPermissionsCollectionConnection(ws.DataAccess.GetPermissionConnection());
                    Assert.True(ws.Commands.CommandRouter("ShowPermissionsGrid"));
                    // Pumps pending window messages before OpenForms is searched for the new grid.
                    Application.DoEvents();
                    // Last() takes the most recently opened grid if an earlier one is still open.
                    frmPermissionsGrid grid = Application.OpenForms.OfType<frmPermissionsGrid>().Last();
                    try
                    {
                        Assert.Null(WorkspaceStart.WindowError);
                        GridView view = Field<GridView>(grid, "gridView1");
                        // The grid should have one row per permission held by the data access
                        // layer.
                        Assert.Equal(ws.DataAccess.PermsCollection.Count, view.RowCount);
                        Assert.Contains(Enumerable.Range(0, view.RowCount), r => (string)view.GetRowCellValue(r, "GroupName") == "Administrators");
                        Assert.False(view.Columns["FKGroups"].Visible);
                    }
                    finally { grid.Close(); }
                }
                finally { AldaVio.CommonPaths.Paths.SetSupportPath("Database", shipped); }
            });
        }

        [Fact]
        public void AnAdvancedSettingIsSavedAndReadAgain()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                WorkspaceStart.ShownMainWindow();
                // "before" is returned only when the setting is absent. The value read here is
                // written back after the assertions.
                string before = SettingsUtilities.GetProjectSetting(SettingsPaths.User, "CommandTestsSetting", "before");
                string changed = "changed " + Guid.NewGuid().ToString("N");
                bool answered = false;
                Exception error = null;
                // The settings dialog is looked for as modal, so CommandRouter below does not
                // return until it closes. A timer answers it, since its ticks run inside that
                // modal loop.
                Timer timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    frmSettings f = Application.OpenForms.OfType<frmSettings>().FirstOrDefault(x => x.Modal && x.Visible);
                    // Ticks keep firing until the dialog closes, and answered keeps the dialog
                    // from being edited twice.
                    if (f == null || answered) return;
                    answered = true;
                    // The advanced panel's user settings grid: the setting's value edited; on its
                    // shortcut list's tab, a shortcut for ListAllCommands; then OK (a fault closes it).
                    try
                    {
                        ListBox list = f.Controls.OfType<ListBox>().First();
                        list.SelectedIndex = list.Items.IndexOf("Advanced");
                        ucAdvSettings panel = FindPanel(f);
                        GridView view = Field<GridView>(panel, "gridView5");
                        int row = Enumerable.Range(0, view.RowCount).First(r => (string)view.GetRowCellValue(r, "SettingName") == "CommandTestsSetting");
                        view.SetRowCellValue(row, "SettingValue", changed);
                        Field<DevExpress.XtraTab.XtraTabControl>(panel, "xtraTabControl1").SelectedTabPage = Field<DevExpress.XtraTab.XtraTabPage>(panel, "xtraTabPage6");
                        Application.DoEvents();
                        GridView shortcuts = Field<GridView>(Field<ucKBShortCuts>(panel, "ucKBShortCuts1"), "grvShortCuts");
                        row = Enumerable.Range(0, shortcuts.RowCount).First(r => (string)shortcuts.GetRowCellValue(r, "MethodName") == "ListAllCommands");
                        shortcuts.SetRowCellValue(row, shortcuts.Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().Single(c => c.Caption == "Shortcut"), "lac");
                        f.AcceptButton.PerformClick();
                    }
                    catch (Exception ex) { error = ex; f.Close(); }
                };
                timer.Start();
                try { Assert.True(WorkspaceStart.Get().Commands.CommandRouter("ShowSettings")); }
                finally { timer.Stop(); }
                // False here means the dialog never appeared while the timer ran.
                Assert.True(answered);
                Assert.Null(error);
                Assert.Null(WorkspaceStart.WindowError);
                // The default "x" differs from the saved value, so a setting that was never
                // written fails here.
                Assert.Equal(changed, SettingsUtilities.GetProjectSetting(SettingsPaths.User, "CommandTestsSetting", "x"));
                SettingsUtilities.SetProjectSetting(SettingsPaths.User, "CommandTestsSetting", before);

                // The shortcut, typed, runs its command.
                frmMain main = (frmMain)WorkspaceStart.Get().MainForm;
                main.CommandLine.InitCommandLine();
                main.CommandLine.Text = "lac";
                // 0x100 is WM_KEYDOWN. Enter is passed through the command line's own key
                // handling, as a typed key would be.
                Message enter = Message.Create(main.Handle, 0x100, (IntPtr)(int)Keys.Enter, IntPtr.Zero);
                main.CommandLine.vdProcessKeyMessage(ref enter);
                Application.DoEvents();
                Assert.Contains("ShowStartPage", main.CommandLine.CommandListView.Text);
                // Removes the shortcut and announces the change, so later tests don't see "lac"
                // bound.
                WorkspaceStart.Get().Commands["lac"].ShortCut = null;
                WorkspaceStart.Get().Commands.OnCommandInfosChanged();
            });
        }

        [Fact]
        public void TheDrawingsGridOpensOnTheProjectsDrawings()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                ProjectStart.NewProject("DrawingsGrid");
                try
                {
                    Assert.True(ws.Commands.CommandRouter("ShowDrawingsGrid"));
                    Application.DoEvents();
                    frmDrawingsGrid grid = Application.OpenForms.OfType<frmDrawingsGrid>().Last();
                    Assert.Null(WorkspaceStart.WindowError);
                    // The drawings, with the four detail levels (lines, symbols, harnesses, legends).
                    Assert.Equal(ws.DataAccess.DrawingsCollection.Count, Field<GridView>(grid, "gridView1").RowCount);
                    Assert.Equal(4, Field<DevExpress.XtraGrid.GridControl>(grid, "gridControl1").LevelTree.Nodes.Count);
                    // Drawings added in the grid's new row (their paths still empty) are in the project's drawings.
                    GridView view = Field<GridView>(grid, "gridView1");
                    foreach (string name in new[] { "Stage plan", "Rack room" })
                    {
                        view.AddNewRow();
                        view.SetFocusedRowCellValue("DrawingName", name);
                        view.UpdateCurrentRow();
                    }
                    // The names are compared sorted, so the order in which the collection holds
                    // the drawings doesn't matter.
                    Assert.Equal(new[] { "Rack room", "Stage plan" }, ws.DataAccess.DrawingsCollection.Cast<AldaVio.ProjectFile.DAL.Drawings>().Select(d => d.DrawingName).OrderBy(n => n));
                    ProjectStart.Answering(grid.Close);
                }
                finally { ProjectStart.Close(); }
            });
        }

        /// <summary>
        /// Depth-first search that returns the first ucAdvSettings found, or null when the tree
        /// holds none.
        /// </summary>
        static ucAdvSettings FindPanel(Control root)
        {
            foreach (Control c in root.Controls)
            {
                if (c is ucAdvSettings) return (ucAdvSettings)c;
                ucAdvSettings inner = FindPanel(c);
                if (inner != null) return inner;
            }
            return null;
        }
    }
}
