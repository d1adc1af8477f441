using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Xunit;

namespace AldaVio.Tests
{
    /// <summary>
    /// The main window behind the licence check: it shows with its bars and panels, and commands
    /// typed in its command line or chosen from its menus run through Commands.CommandRouter.
    /// </summary>
    public class MainWindowTests
    {
        // Typed as the drawing window hands key presses on: the input line, then Enter.
        static string Type(frmMain main, string command)
        {
            main.CommandLine.Text = command;
            Message enter = Message.Create(main.Handle, 0x100, (System.IntPtr)(int)Keys.Enter, System.IntPtr.Zero);
            main.CommandLine.vdProcessKeyMessage(ref enter);
            Application.DoEvents();
            return main.CommandLine.CommandListView.Text;
        }

        [Fact]
        public void MainWindowShowsWithItsMenusAndPanels()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = WorkspaceStart.ShownMainWindow();

                Assert.True(main.Visible);
                Assert.NotEmpty(main.TheBarManager.Items.Cast<BarItem>());
                Assert.NotNull(main.CommandLine.Parent);
                // No support path the start asks for is missing (no "ID ... not found" installation error).
                Assert.DoesNotContain(WorkspaceStart.StartMessages, m => m.Contains("not found"));
                // The start-up operations: the setup wizard on the first start, the start page, and
                // Window > Toolbars enabled.
                Assert.Contains("frmAppSetupWiz", WorkspaceStart.StartWindows);
                Assert.Contains("frmStartUp", WorkspaceStart.StartWindows);
                Assert.True(main.TheBarManager.Items["ToolbarListItem"].Enabled);
                // Laid out: a plug-in's panel (Search), shown by its command, docked beside the project explorer.
                Type(main, "srch");
                DevExpress.XtraBars.Docking.DockPanel explorer = main.TheDockManager.Panels["dpProjectExplorer"], search = main.TheDockManager.Panels["Search"];
                Assert.Equal(new[] { explorer.Top, explorer.Bottom }, new[] { search.Top, search.Bottom });
                // (another plug-in's panel, Favorites, may stand between them)
                Assert.True(search.Parent == explorer.Parent && search.Dock == explorer.Dock, explorer.Bounds + " " + search.Bounds);
            });
        }

        [Fact]
        public void ThePanelTogglesHideAndShowTheirPanels()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = WorkspaceStart.ShownMainWindow();
                foreach (string panel in new[] { "ProjectExplorer", "DrawingProperites", "DrawCables" })
                {
                    DevExpress.XtraBars.Docking.DockPanel dock = main.TheDockManager.Panels[panel == "DrawingProperites" ? "dpProperties" : "dp" + panel];
                    bool shown = dock.Visible;
                    Type(main, "Toggle" + panel);
                    Assert.Equal(!shown, dock.Visible);
                    Type(main, "Toggle" + panel);
                    Assert.Equal(shown, dock.Visible);
                }
            });
        }

        [Fact]
        public void HelpContentsLooksForTheHelpFileInTheHelpFolder()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = WorkspaceStart.ShownMainWindow();
                string message = null;
                // No help file ships: the help viewer's message names the file it was asked for.
                DrawingTests.Answering(f => { message = message ?? FormFields.Field<string>(f, "msgbox_text"); f.Close(); }, () => Type(main, "HelpContents"));
                Assert.Contains(System.IO.Path.Combine(WorkspaceStart.Get().GetApplicationDataDirectory(), "Help"), message);
            });
        }

        [Fact]
        public void TypedCommandsRunThroughTheRouter()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = WorkspaceStart.ShownMainWindow();

                Assert.Contains("ShowStartPage", Type(main, "ListAllCommands"));

                Type(main, "ShowStartPage");
                Assert.Contains(main.MdiChildren, f => f is frmStartUp);
            });
        }

        [Fact]
        public void AnUnknownCommandGetsTheRoutersAnswer()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = WorkspaceStart.ShownMainWindow();

                Assert.Contains("ActionName: NoSuchCommand", Type(main, "NoSuchCommand"));
            });
        }

        [Fact]
        public void AWindowsBarsMergeIntoTheMainWindowWhileItIsActive()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                Bar status = main.TheBarManager.StatusBar;
                int statusLinks = status.ItemLinks.Count;
                frmDraw draw = DrawingTests.NewDrawing(main, ws);
                try
                {
                    // The drawing's Draw bar shows in the main window, its own one hidden.
                    Bar drawBar = main.TheBarManager.Bars.Cast<Bar>().SingleOrDefault(b => b.BarName == "Draw");
                    Assert.True(drawBar != null && drawBar.Visible, string.Join(", ", main.TheBarManager.Bars.Cast<Bar>().Select(b => b.BarName)));
                    Assert.NotEmpty(drawBar.ItemLinks.Cast<BarItemLink>());

                    // A grid opened and left again takes nothing from the main window's status bar.
                    ws.Commands.CommandRouter("ShowColorCodesGrid");
                    Application.DoEvents();
                    Form grid = main.MdiChildren.OfType<frmColorCodesGrid>().Single();
                    draw.Activate();
                    Application.DoEvents();
                    grid.Close();
                    Application.DoEvents();
                    Assert.True(status.Visible);
                    Assert.Equal(statusLinks, status.ItemLinks.Count);
                }
                finally { DrawingTests.Close(draw); }
            });
        }

        [Fact]
        public void AMenuItemRunsItsCommand()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = WorkspaceStart.ShownMainWindow();
                BarItem item = main.TheBarManager.Items.Cast<BarItem>()
                    .First(i => i.Tag is CommandInfo && ((CommandInfo)i.Tag).CommandLongName == "ListAllCommands");
                main.CommandLine.InitCommandLine();

                item.PerformClick();
                Application.DoEvents();

                Assert.Contains("ShowStartPage", main.CommandLine.CommandListView.Text);
            });
        }
    }
}
