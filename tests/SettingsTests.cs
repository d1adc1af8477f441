/*
 * Drives the program's settings centre, setup wizard, scripting window, permissions form and
 * update check through the program's own commands, on the UI thread. Each test gets the workspace
 * through Start, which first copies any missing shipped user-profile files into the user data
 * folder. RunWithDialog starts a WinForms timer before routing the command, so the timer keeps
 * ticking inside the modal loop the command opens. On each tick it clicks away edition reminders,
 * records and closes any unexpected modal form, and hands the expected dialog once to the test's
 * callback. Settings, app mode, administrator flag, support paths and main window bounds that a
 * test changes are put back afterwards so later tests start from the same values.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;
using AldaVio.SettingsForm;

namespace AldaVio.Tests
{
    /// <summary>
    /// The settings centre, the permissions form, the script runner and the update check, each
    /// started through the program's own command behind the licence check.
    /// </summary>
    public class SettingsTests
    {
        /// <summary>
        /// Joins the text of a control with that of all its descendants, recursively and
        /// space-separated, so a phrase can be found anywhere in a dialog, such as a message held
        /// in a child label.
        /// </summary>
        static string Texts(Control root)
        {
            // A control with no children yields its own text plus one trailing space.
            return root.Text + " " + string.Join(" ", root.Controls.Cast<Control>().Select(Texts));
        }

        /// <summary>
        /// Searches the whole control tree by Name and casts the first match. A missing name throws
        /// from First, and a control of another type throws on the cast, so a renamed or retyped
        /// control fails the test at once.
        /// </summary>
        static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).First();
        }

        /// <summary>
        /// Runs the command; while its modal dialog is open, answers it with the given action (none:
        /// the command opens no modal dialog).
        /// </summary>
        static void RunWithDialog<TForm>(string command, Action<TForm> answer) where TForm : Form
        {
            Workspace ws = WorkspaceStart.Get();
            // Tick handlers run inside the command's modal loop, so their exceptions cannot reach
            // the test directly; the first one is kept here and rethrown once the command returns.
            Exception error = null;
            // Ensures the callback runs only once, although the timer keeps ticking while the
            // answered dialog closes.
            bool answered = false;
            // System.Windows.Forms.Timer raises Tick through the message loop on the UI thread,
            // and a modal dialog's own loop keeps pumping, so ticks arrive while CommandRouter is
            // blocked in ShowDialog.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The edition's reminder (every fifth command) is acknowledged as a user does; any
                // other modal window (a message box) is a fault here: noted and closed.
                foreach (frmNag nag in Application.OpenForms.OfType<frmNag>().Where(f => f.Modal && f.Visible).ToArray())
                    ((IButtonControl)nag.AcceptButton).PerformClick();
                // A modal form of the expected type is spared only when there is a callback. With
                // a null answer every visible modal form except the reminder counts as unexpected,
                // even when TForm is Form.
                foreach (Form other in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !(answer != null && f is TForm) && !(f is frmNag)).ToArray())
                {
                    // The message holds the form's type, caption and the values of its private
                    // string fields, so the text of an unexpected message box appears in the
                    // failure.
                    if (error == null) error = new Exception(other.GetType().Name + ": " + other.Text + " " + string.Join(" ", other.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Where(fi => fi.FieldType == typeof(string)).Select(fi => fi.GetValue(other))));
                    // Closing ends that form's modal loop, so the command returns and the test
                    // fails with the recorded error instead of hanging.
                    other.Close();
                }
                // With TForm as Form, any visible modal form other than the reminder matches here.
                TForm dlg = Application.OpenForms.OfType<TForm>().FirstOrDefault(f => f.Modal && f.Visible && !(f is frmNag));
                // Waits while no dialog is open yet, and does nothing after the single answer or
                // when no answer is wanted.
                if (dlg == null || answered || answer == null) return;
                // Set before the call, so a tick raised by DoEvents inside the callback cannot run
                // it a second time.
                answered = true;
                // A failed assertion inside the callback is kept, and the dialog is closed so that
                // ShowDialog returns.
                try { answer(dlg); } catch (Exception ex) { if (error == null) error = ex; dlg.Close(); }
            };
            // Started before the command, because the command does not return until its dialog is
            // closed.
            timer.Start();
            Assert.True(ws.Commands.CommandRouter(command));
            timer.Stop();
            // The outer exception only marks the failure; the recorded form details or the
            // assertion are its inner exception.
            if (error != null) throw new Exception("dialog", error);
            // If a callback was given but never called, the failure names the command and the
            // expected form type.
            Assert.True(answered || answer == null, command + " showed no " + typeof(TForm).Name);
        }

        /// <summary>
        /// The workspace, with the user profile and the support path file as a first start on a new
        /// machine leaves them (the start copies the shipped profile only into a new folder and
        /// writes the support path file only when there is none; this machine's may be older).
        /// </summary>
        static Workspace Start()
        {
            Workspace ws = WorkspaceStart.Get();
            // The shipped profile files sit in Configuration/UserProfile beside the program's
            // assembly.
            string shipped = Path.Combine(ApplicationPaths.GetAssemblyPath(), "Configuration", "UserProfile");
            foreach (string file in Directory.GetFiles(shipped))
            {
                string target = Path.Combine(AldaVio.CommonPaths.Paths.GetUserDataDir(), Path.GetFileName(file));
                // Files already present are kept. The check also keeps File.Copy, which does not
                // overwrite here, from throwing.
                if (!File.Exists(target)) File.Copy(file, target);
            }
            return ws;
        }

        [Fact]
        public void ASettingChangedInTheSettingsCentreIsSavedAndReadAgain()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                Start();
                // An absent setting counts as true. bool.Parse accepts only True or False, in any
                // case, and throws on any other stored text.
                bool before = bool.Parse(SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "OpenLastProjectAutomatically", true.ToString()));
                RunWithDialog<frmSettings>("ShowSettings", f =>
                {
                    // An assertion failing here is caught by RunWithDialog, which closes the
                    // dialog and rethrows.
                    Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                    CheckEdit box = Find<CheckEdit>(f, "checkEditOpenLastProjectAutomatically");
                    Assert.Equal(before, box.Checked);
                    box.Checked = !before;
                    // The other panels are shown too, so OK saves them as well, the advanced panel's
                    // settings grids after the application panel.
                    ListBox list = f.Controls.OfType<ListBox>().First();
                    for (int i = 1; i < list.Items.Count; i++) list.SelectedIndex = i;
                    f.AcceptButton.PerformClick();
                });
                // The default "x" makes a setting that was not saved fail the comparison instead
                // of matching a default.
                Assert.Equal((!before).ToString(), SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "OpenLastProjectAutomatically", "x"));
                RunWithDialog<frmSettings>("ShowSettings", f =>
                {
                    CheckEdit box = Find<CheckEdit>(f, "checkEditOpenLastProjectAutomatically");
                    Assert.Equal(!before, box.Checked);
                    // A new dialog proves the value was read back. It is then ticked so that the
                    // replayed start below opens the last project.
                    box.Checked = true;
                    f.AcceptButton.PerformClick();
                });

                // Ticked: the next start opens the project that was open when the program was closed.
                Workspace ws = WorkspaceStart.Get();
                frmMain main = WorkspaceStart.ShownMainWindow();
                string wcp = ProjectStart.NewProject("LastOpened");
                // Subscribed after the program's own handlers, this one runs last and cancels the
                // close, so those handlers run while the window stays open.
                FormClosingEventHandler stay = (s, e) => e.Cancel = true;     // the tests' one main window stays open
                main.FormClosing += stay;
                main.Close();
                // Removed at once, so later closes of the main window are not blocked.
                main.FormClosing -= stay;
                // With no project open, the assertion below can only pass if the replayed start
                // reopened the project.
                ProjectStart.Close();
                // The main window's private start-up routine is called by reflection to replay a
                // program start without a new process.
                typeof(frmMain).GetMethod("DoFormStartupOperations", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(main, null);
                // The start loads the project tree a little later.
                for (System.Diagnostics.Stopwatch wait = System.Diagnostics.Stopwatch.StartNew(); wait.Elapsed.TotalSeconds < 6; System.Threading.Thread.Sleep(50))
                    Application.DoEvents();
                try
                {
                    // A null location is compared as null, so an unopened project fails the
                    // assertion rather than throwing.
                    Assert.Equal(wcp, ws.CurrentProjectLocation == null ? null : ws.CurrentProjectLocation.FullName);
                    Assert.EndsWith("LastOpened", main.ProjectStatusItem.Caption);
                }
                finally { ProjectStart.Close(); }
                // Puts back the value read at the beginning.
                SettingsUtilities.SetProjectSetting(SettingsPaths.Application, "OpenLastProjectAutomatically", before.ToString());
                Assert.Null(WorkspaceStart.WindowError);
            });
        }

        [Fact]
        public void AUserSeesTheShortcutListWithoutItsKeysInTheSettingsCentre()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                Workspace ws = Start();
                AppModes before = ws.AppMode;
                // The user edition is forced for this check; the finally block restores the
                // previous mode even if the dialog fails.
                ws.AppMode = AppModes.User;
                try
                {
                    // The advanced panel's shortcut tab, shown: its list fills for the user's edition.
                    RunWithDialog<frmSettings>("ShowSettings", f =>
                    {
                        ListBox list = f.Controls.OfType<ListBox>().First();
                        // Selects the panel by its list text; the panel control is then found in
                        // the form by type.
                        list.SelectedIndex = list.Items.IndexOf("Advanced");
                        Control panel = FormFields.Find<ucAdvSettings>(f);
                        // The tab control and the shortcut tab are reached through the panel's
                        // private fields by name.
                        FormFields.Field<DevExpress.XtraTab.XtraTabControl>(panel, "xtraTabControl1").SelectedTabPage = FormFields.Field<DevExpress.XtraTab.XtraTabPage>(panel, "xtraTabPage6");
                        // Lets the newly shown tab finish its pending work before the grid is
                        // read.
                        Application.DoEvents();
                        DevExpress.XtraGrid.Views.Grid.GridView shortcuts = FormFields.Field<DevExpress.XtraGrid.Views.Grid.GridView>(FormFields.Find<ucKBShortCuts>(f), "grvShortCuts");
                        Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                        // The list must have rows, with the key column hidden and the method name
                        // column read-only.
                        Assert.NotEqual(0, shortcuts.RowCount);
                        Assert.False(shortcuts.Columns["ShortCut"].Visible);
                        Assert.True(shortcuts.Columns["MethodName"].OptionsColumn.ReadOnly);
                        // Closed without the accept button, so nothing is saved.
                        f.Close();
                    });
                }
                finally { ws.AppMode = before; }
                Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
            });
        }

        /// <summary>
        /// Returns the first check editor, anywhere in the wizard, whose caption matches exactly;
        /// First throws if there is none.
        /// </summary>
        static CheckEdit Box(Form wizard, string caption)
        {
            return FormFields.All(wizard).OfType<CheckEdit>().First(c => c.Properties.Caption == caption);
        }

        [Fact]
        public void TheSetupWizardShowsWhatItSavedAndIsNotForcedOnceFinished()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                Workspace ws = Start();
                // The main window is shown before the wizard is opened.
                WorkspaceStart.ShownMainWindow();
                // As on a new installation: the wizard not completed yet.
                SettingsUtilities.SetProjectSetting(SettingsPaths.Application, "AppSetupCompleted", false.ToString());
                RunWithDialog<frmAppSetupWiz>("ShowAppSettings", w =>
                {
                    DevExpress.XtraWizard.WizardControl pages = FormFields.Field<DevExpress.XtraWizard.WizardControl>(w, "wizardControl1");
                    Assert.True(Box(w, "Dash zero").Checked);                               // the default number format
                    // Ticked so that, after finishing, the wizard stays set to show again;
                    // FirstRun is checked for this below.
                    Box(w, "Show this wizard at start-up").Checked = true;
                    FormFields.Field<Button>(pages, "next").PerformClick();                 // -> database
                    Box(w, "Client connection").Checked = true;
                    Box(w, "Use formatting standard").Checked = false;
                    Box(w, "Use permissions").Checked = true;
                    foreach (string box in new[] { "Server", "Catalog", "Credentials" })
                        w.Controls.Find(box, true).First().Text = "my" + box;
                    FormFields.Field<Button>(pages, "next").PerformClick();                 // -> settings
                    Box(w, "Dashes").Checked = true;
                    FormFields.Field<Button>(pages, "next").PerformClick();                 // -> shortcuts
                    Assert.NotEqual(0, FormFields.Field<DevExpress.XtraGrid.Views.Grid.GridView>(FormFields.Find<ucKBShortCuts>(w), "grvShortCuts").RowCount);
                    FormFields.Field<Button>(pages, "next").PerformClick();                 // -> finish
                    FormFields.Field<Button>(pages, "finish").PerformClick();
                });
                // The start-up option was left ticked, so finishing still leaves the workspace
                // flagged as a first run.
                Assert.True(ws.FirstRun);
                RunWithDialog<frmAppSetupWiz>("ShowAppSettings", w =>
                {
                    // The reopened wizard must show each value entered on the first pass.
                    Assert.True(Box(w, "Client connection").Checked);
                    Assert.False(Box(w, "Use formatting standard").Checked);
                    Assert.True(Box(w, "Use permissions").Checked);
                    Assert.True(Box(w, "Dashes").Checked);
                    foreach (string box in new[] { "Server", "Catalog", "Credentials" })
                        Assert.Equal("my" + box, w.Controls.Find(box, true).First().Text);
                    Assert.True(Box(w, "Show this wizard at start-up").Checked);
                    Box(w, "Show this wizard at start-up").Checked = false;
                    // The wizard is left by cancel after the start-up option is unticked; FirstRun
                    // is asserted false right after.
                    FormFields.Field<Button>(FormFields.Field<DevExpress.XtraWizard.WizardControl>(w, "wizardControl1"), "cancel").PerformClick();
                });
                // Completed: neither the start nor Show App Settings shows it again.
                Assert.False(ws.FirstRun);
                // A null answer with TForm as Form means any modal window the command opens fails
                // the test, so this checks that the wizard stays closed.
                RunWithDialog<Form>("ShowAppSettings", null);
                Assert.Null(WorkspaceStart.WindowError);
            });
        }

        /// <summary>
        /// Opens the scripting window (Script command), puts the script in its editor and runs it
        /// with its run button; hands back the window's diagnostics.
        /// </summary>
        static string RunScript(string script)
        {
            Workspace ws = Start();
            // The scripting window is not modal. With a null answer, any modal dialog shown while
            // opening it fails the run.
            RunWithDialog<Form>("Script", null);
            // Last picks the newest scripting window if earlier ones are still open.
            frmScripting form = ws.MainForm.MdiChildren.OfType<frmScripting>().Last();
            try
            {
                Find<Control>(form, "syntaxEdit").Text = script;
                ((DevExpress.XtraBars.BarItem)typeof(frmScripting).GetField("barCmdCompile", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form)).PerformClick();
                // One pass of pending messages runs before the diagnostics list is read.
                Application.DoEvents();
                // Diagnostics items are joined one per line, so callers can search the whole text.
                return string.Join("\n", Find<ListBoxControl>(form, "lstDiagnostics").Items.Cast<object>());
            }
            finally { form.Dispose(); }
        }

        [Fact]
        public void AScriptRunFromTheScriptingWindowWritesToTheCommandLine()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                // The script is a class named Script with a static Run that takes the workspace.
                string diagnostics = RunScript(@"
using AldaVio;
public class Script
{
    public static void Run(Workspace ws)
    {
        ws.MainForm.CommandLine.WriteLine(""script ran with "" + ws.Commands.CommandInfos.Count + "" commands"");
    }
}");
                Workspace ws = WorkspaceStart.Get();
                // The expected count is taken from the same workspace, so it matches what the
                // script wrote as long as no command was added in between.
                Assert.Contains("script ran with " + ws.Commands.CommandInfos.Count + " commands", ws.MainForm.CommandLine.CommandListView.Text);
                Assert.Contains("CSScript Execute Success", diagnostics);
                Assert.Null(WorkspaceStart.WindowError);
            });
        }

        [Fact]
        public void AScriptThatDoesNotCompileIsReportedWithItsLineAndNothingRuns()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                string diagnostics = RunScript("public class Script\n{\n    public static void Run(AldaVio.Workspace ws) { undefinedName(); }\n}");
                Assert.Contains("Error line 3", diagnostics);
                // The missing start entry shows that a failed compile stops the run before
                // execution.
                Assert.DoesNotContain("CSScript Execute Start", diagnostics);
            });
        }

        [Fact]
        public void OnlyAnAdministratorReachesThePermissionsForm()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                Workspace ws = Start();
                bool wasAdministrator = ws.IsAdministrator;
                // A non-administrator; the finally block restores the previous flag.
                ws.IsAdministrator = false;
                string answer = null;
                try
                {
                    // The first modal form shown is taken as the refusal; its texts are gathered
                    // and it is closed.
                    RunWithDialog<Form>("Security", f => { answer = Texts(f); f.Close(); });
                }
                finally { ws.IsAdministrator = wasAdministrator; }
                // The refusal's message box, and no permissions form.
                Assert.Contains("only to be accesed by Administrators", answer);
                // No permissions form may be open afterwards.
                Assert.Empty(Application.OpenForms.OfType<AldaVio.Permissions.frmUGPerms>());
            });
        }

        [Fact]
        public void TheUpdateCheckReportsTheVersionOfALocalUpdateList()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                Workspace ws = Start();
                // The update list on this machine, its address in the application setting the check reads.
                string folder = Path.Combine(Path.GetTempPath(), "aldavio_update_" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(folder);
                string list = Path.Combine(folder, "Update.xml");
                // The list holds a version, an announcement, a file URI for a download and a
                // checksum; only the announcement is checked below.
                File.WriteAllText(list, "<md5><version>99.1.0.0</version><newversion>AldaVio 99.1 is available</newversion>" +
                    "<filename>" + new Uri(Path.Combine(folder, "AldaVioSetup.exe")).AbsoluteUri + "</filename><md5>0</md5></md5>");
                // If the setting is absent, the default path beside the program is what gets
                // written back in the finally block.
                string before = SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "UpdateXmlLocation", Path.Combine(Application.StartupPath, "Update.xml"));
                // The check reads the list's location as a file URI.
                SettingsUtilities.SetProjectSetting(SettingsPaths.Application, "UpdateXmlLocation", new Uri(list).AbsoluteUri);

                RunWithDialog<Form>("CheckForUpdates", null);
                // The update window is not modal, so it is found among the open forms after the
                // command returns.
                frmCheckForUpdates form = Application.OpenForms.OfType<frmCheckForUpdates>().Last();
                try
                {
                    Find<SimpleButton>(form, "DownloadBtn").PerformClick();
                    var label = (DevExpress.XtraLayout.SimpleLabelItem)typeof(frmCheckForUpdates).GetField("ProgressLbl", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form);
                    // Polls for up to 20 seconds, pumping messages, until the label shows the
                    // announcement.
                    for (DateTime end = DateTime.Now.AddSeconds(20); label.Text != "AldaVio 99.1 is available" && DateTime.Now < end; )
                        Application.DoEvents();
                    Assert.Equal("AldaVio 99.1 is available", label.Text);
                }
                finally
                {
                    form.Close();
                    // The earlier location is restored even if the wait or the assertion fails.
                    SettingsUtilities.SetProjectSetting(SettingsPaths.Application, "UpdateXmlLocation", before);
                }
                Assert.Null(WorkspaceStart.WindowError);
            });
        }

        [Fact]
        public void AUserAndAGroupAreAddedInThePermissionsForm()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                Workspace ws = Start();
                // The permissions database: a copy of the shipped one, its folder set as the database support path.
                string folder = Path.Combine(Path.GetTempPath(), "aldavio_perms_" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(folder);
                string shipped = AldaVio.CommonPaths.Paths.GetSupportPath("Database");
                // The shipped database is copied, so the form writes only to the temporary copy.
                File.Copy(Path.Combine(shipped, "Permissions.vdb3"), Path.Combine(folder, "Permissions.vdb3"));
                // The database support path is pointed at the copy; the finally block sets it back
                // to the shipped folder.
                AldaVio.CommonPaths.Paths.SetSupportPath("Database", folder);
                bool wasAdministrator = ws.IsAdministrator;
                try
                {
                    // As the setup wizard leaves the workspace: the permissions database connected,
                    // the signed-in user an administrator (only they reach the form).
                    ws.DataAccess.SetPermissionsCollectionConnection(ws.DataAccess.GetPermissionConnection());
                    ws.IsAdministrator = true;
                    RunWithDialog<AldaVio.Permissions.frmUGPerms>("Security", f =>
                    {
                        // Controls are found by names looked up in the program's string table by
                        // number.
                        ButtonEdit group = Find<ButtonEdit>(f, StringProtection.StringTable.Get(782932));
                        group.Text = "Drafters";
                        Find<TextEdit>(f, StringProtection.StringTable.Get(782900)).Text = "Drafting office";
                        // Raises the editor's button-click event with a new editor button, adding
                        // the group entered above.
                        group.PerformClick(new DevExpress.XtraEditors.Controls.EditorButton());
                        ButtonEdit user = Find<ButtonEdit>(f, StringProtection.StringTable.Get(782978));
                        user.Text = "jdoe";
                        // The new user is put in the group created just before, chosen by its
                        // text.
                        Find<ComboBoxEdit>(f, StringProtection.StringTable.Get(782956)).Text = "Drafters";
                        user.PerformClick(new DevExpress.XtraEditors.Controls.EditorButton());
                        // The last click must close the form, or the command would not return.
                        Find<SimpleButton>(f, StringProtection.StringTable.Get(782706)).PerformClick();
                    });

                    // Fresh collections on the form's connection name read the stored rows, not
                    // the form's in-memory objects.
                    var groups = new AldaVio.Permissions.DAL.GroupsCollection();
                    groups.es.Connection.Name = ws.DataAccess.PermsCollection.es.Connection.Name;
                    groups.LoadAll();
                    Assert.Contains(groups, g => g.GroupName == "Drafters" && g.Description == "Drafting office");
                    var users = new AldaVio.Permissions.DAL.UsersCollection();
                    users.es.Connection.Name = groups.es.Connection.Name;
                    users.LoadAll();
                    Assert.Contains(users, u => u.UserName == "jdoe" && u.Group == "Drafters");
                }
                finally
                {
                    ws.IsAdministrator = wasAdministrator;
                    AldaVio.CommonPaths.Paths.SetSupportPath("Database", shipped);
                }
                Assert.Null(WorkspaceStart.WindowError);
            });
        }

        [Fact]
        public void TheScriptingWindowShowsTheLineAndColumnUnderThePointer()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                // The main window is taken before Start so that its bounds can be restored at the
                // end.
                frmMain main = WorkspaceStart.ShownMainWindow();
                Workspace ws = Start();
                RunWithDialog<Form>("Script", null);
                frmScripting form = ws.MainForm.MdiChildren.OfType<frmScripting>().Last();
                // The panels that earlier work docked beside the documents (plug-ins' among them) can leave them no
                // room in the main window's first size; the window is made as large as the screen, as a user does.
                System.Drawing.Rectangle size = main.Bounds;
                // The working area leaves out the taskbar, as a maximised window would.
                main.Bounds = Screen.PrimaryScreen.WorkingArea;
                try
                {
                    Control edit = Find<Control>(form, "syntaxEdit");
                    edit.Text = string.Join("\n", Enumerable.Range(0, 30).Select(i => "line " + i));
                    // Single requires the editor to hold exactly one TextBox child.
                    TextBox box = edit.Controls.OfType<TextBox>().Single();
                    Application.DoEvents();
                    // The pointer moved onto the third line's fourth character; the status bar counts both
                    // from 0.
                    System.Drawing.Point at = box.GetPositionFromCharIndex(box.GetFirstCharIndexFromLine(2) + 3);
                    System.Drawing.Point pointer = box.PointToScreen(new System.Drawing.Point(at.X + 2, at.Y + 2));
                    // Moves the real system pointer, so the editor receives ordinary mouse-move
                    // messages.
                    Cursor.Position = pointer;
                    // One second of message pumping lets the pointer move update the status bar.
                    for (DateTime end = DateTime.Now.AddSeconds(1); DateTime.Now < end; ) Application.DoEvents();
                    Assert.Equal("Line:2, Col: 3", FormFields.Field<DevExpress.XtraBars.BarStaticItem>(form, "barStCaretPosition").Caption);
                }
                finally { form.Dispose(); main.Bounds = size; }
            });
        }
    }
}
