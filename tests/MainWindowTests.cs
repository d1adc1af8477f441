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
        // On the main thread.
        internal static frmMain ShownMainWindow()
        {
            frmMain main = (frmMain)WorkspaceStart.Get().MainForm;
            if (!main.Visible)
            {
                // The program starts in a folder of its own (the explorer lists the drawings it finds there).
                string start = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "aldavio_start_" + System.Guid.NewGuid().ToString("N"));
                System.IO.Directory.CreateDirectory(start);
                System.IO.Directory.SetCurrentDirectory(start);
                // The start's modal questions (no project open, setup not run yet) are closed as a
                // user would close them.
                Timer dismiss = new Timer { Interval = 200 };
                dismiss.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                        if (f.Modal && f != main)
                            f.Close();
                };
                dismiss.Start();
                main.Show();
                Application.DoEvents();
                dismiss.Stop();
            }
            Application.DoEvents();
            Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
            return main;
        }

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
                frmMain main = ShownMainWindow();

                Assert.True(main.Visible);
                Assert.NotEmpty(main.TheBarManager.Items.Cast<BarItem>());
                Assert.NotNull(main.CommandLine.Parent);
            });
        }

        [Fact]
        public void TypedCommandsRunThroughTheRouter()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = ShownMainWindow();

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
                frmMain main = ShownMainWindow();

                Assert.Contains("ActionName: NoSuchCommand", Type(main, "NoSuchCommand"));
            });
        }

        [Fact]
        public void AMenuItemRunsItsCommand()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = ShownMainWindow();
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
