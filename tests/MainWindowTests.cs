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
