/*
 * Exercises project work through the running main window: each test runs its body on the UI thread
 * through WorkspaceStart.OnMainThread, and most build their project with ProjectStart.NewProject.
 * Commands that block in a modal loop are driven by 100 ms WinForms timers whose ticks fire inside
 * that loop and fill in, confirm or close the modal forms. Private controls are reached through
 * the FormFields helpers Field, All and Find. Helpers here choose files in open dialogs, fill the
 * unpack form, wait on log text boxes, double-click tree nodes and check what the main window
 * shows for the open project. Each test asserts WorkspaceStart.WindowError is null near its end.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static AldaVio.Tests.FormFields;

namespace AldaVio.Tests
{
    /// <summary>
    /// The project jobs behind the licence check: new, close and open, save as, pack up and
    /// unpack, convert, the project explorer and the project info forms.
    /// </summary>
    public class ProjectTests
    {
        /// <summary>
        /// Checks that the wizard refuses an empty name, then makes two projects in the proposed
        /// folder and uses the explorer's Open, Close and New Project nodes.
        /// </summary>
        [Fact]
        public void ANewProjectMadeThroughTheWizardIsOpen()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                // Six hex characters of a fresh GUID keep the project names and folders from
                // clashing with those of earlier runs.
                string id = System.Guid.NewGuid().ToString("N").Substring(0, 6);

                // No name typed: the wizard keeps the user on its page with the name's error, the proposed folder kept.
                ProjectStart.Answering(() => ws.Commands.CommandRouter("NewProjectWizard"));
                // The command has just shown the wizard, so it is taken as the last frmNewProject
                // in OpenForms.
                frmNewProject wizard = Application.OpenForms.OfType<frmNewProject>().Last();
                DevExpress.XtraWizard.WizardControl pages = Field<DevExpress.XtraWizard.WizardControl>(wizard, "wizardControl1");
                // The first Next leaves the welcome page for the project information page, where
                // the name box is still empty.
                Field<Button>(pages, "next").PerformClick();
                string proposed = Field<Control>(wizard, "txtProjectFolder").Text;
                // Wrapped in Answering so any modal message the failed validation raises is
                // answered instead of blocking the test.
                ProjectStart.Answering(() => Field<Button>(pages, "next").PerformClick());
                // Reference equality on the page object proves the wizard did not advance past the
                // project information page.
                Assert.Same(Field<object>(wizard, "projectInfoPage"), pages.SelectedPage);
                Assert.NotEmpty(Field<DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider>(wizard, "dxValidationProvider1").GetError(Field<Control>(wizard, "txtProjectName")));
                Assert.Equal(proposed, Field<Control>(wizard, "txtProjectFolder").Text);
                // Closed so that the wizard NewProject finds next is the one it opens itself.
                wizard.Close();

                // Two projects, each in the proposed folder under its typed name, each with one project and one account row.
                string first = null;
                // The first pass keeps its .wcp in first; the ?? leaves it unchanged on the second
                // pass, so first is Alpha's path while Omega stays open.
                foreach (string name in new[] { "Alpha" + id, "Omega" + id })
                {
                    // With proposedFolder set, NewProject uses the folder the wizard proposes, so
                    // the path must be the proposed folder read earlier plus name/name.wcp.
                    string wcp = ProjectStart.NewProject(name, true);
                    first = first ?? wcp;

                    Assert.Equal(Path.Combine(proposed, name, name + ".wcp"), wcp);
                    Assert.True(File.Exists(wcp));
                    Assert.Equal(name, ws.CurrentProjectLocation.ProjectName);
                    // Both collections are reloaded so the counts and values come from the rows
                    // the wizard wrote, not from earlier contents.
                    ws.DataAccess.ProjectInfoCollection.LoadAll();
                    ws.DataAccess.AccountInfoCollection.LoadAll();
                    Assert.Equal(1, ws.DataAccess.ProjectInfoCollection.Count);
                    Assert.Equal(name, ws.DataAccess.ProjectInfoCollection[0].Name);
                    Assert.Equal(1, ws.DataAccess.AccountInfoCollection.Count);
                    // The account row is tied to the project row: its ProjectID equals the
                    // project's ProejctInfoGUID.
                    Assert.Equal(ws.DataAccess.ProjectInfoCollection[0].ProejctInfoGUID, ws.DataAccess.AccountInfoCollection[0].ProjectID);
                    ShownInExplorer((frmMain)ws.MainForm, name, wcp);
                }

                // The explorer's Open Project node (the first project chosen in its file dialog), its Close Project node,
                // then its New Project node, double-clicked.
                DevExpress.XtraTreeList.TreeList tree = Field<DevExpress.XtraTreeList.TreeList>(((frmMain)ws.MainForm).TheProjectExplorer, "tlProjectExplorer");
                // Passing the file makes DoubleClick answer the open-file dialog with Alpha's
                // .wcp, so the open project switches from Omega to Alpha.
                DoubleClick(tree, "Open Project", first);
                Assert.Equal(first, ws.CurrentProjectLocation.FullName);
                DoubleClick(tree, "Close Project");
                Assert.Null(ws.CurrentProjectLocation);
                Assert.DoesNotContain(Nodes(tree.Nodes), n => ("Omega" + id).Equals(n.GetValue(0)));
                Assert.DoesNotContain("Omega" + id, ((frmMain)ws.MainForm).ProjectStatusItem.Caption);
                // The New Project node shows a wizard; Single requires exactly one visible
                // frmNewProject, so the test fails if none or two came up.
                DoubleClick(tree, "New Project");
                Application.OpenForms.OfType<frmNewProject>().Single(f => f.Visible).Close();
                // Any error a window reported during the run makes the test fail here.
                Assert.Null(WorkspaceStart.WindowError);
            });
        }
    
        // Chooses the file in the open-file dialog the call shows, as a user types its name and presses Open;
        // gives what the other windows that came up said (closed).
        static System.Collections.Generic.List<string> ChoosingFile(string path, System.Action call)
        {
            // Collects the text, through Said, of each modal window that is not a file dialog; the
            // caller asserts on this list.
            System.Collections.Generic.List<string> others = new System.Collections.Generic.List<string>();
            // The timer fires while call blocks in the dialog's modal loop, because the loop keeps
            // pumping messages.
            Timer answer = new Timer { Interval = 100 };
            answer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    // The file-name box is taken as the first ComboBox of that exact type
                    // (subclasses excluded) with DropDown style.
                    ComboBox name = All(f).OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                    // The ampersand is stripped so a mnemonic caption such as &Open still matches.
                    Button open = All(f).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Open");
                    if (name == null || open == null) others.Add(Said(f));
                    // A dialog whose box already holds the path was typed into on an earlier tick
                    // and is still open, so it is closed rather than filled again.
                    if (name == null || open == null || name.Text == path) { f.Close(); continue; }
                    name.Text = path;
                    open.PerformClick();
                }
            };
            answer.Start();
            // DoEvents after the call lets messages queued by the call run before the timer stops.
            try { call(); Application.DoEvents(); }
            finally { answer.Stop(); }
            return others;
        }

        /// <summary>
        /// Checks opening a closed project both through File &gt; Open Project and through its link
        /// on the start page's recent list.
        /// </summary>
        [Fact]
        public void AClosedProjectOpensFromItsFileAndFromTheRecentList()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                string wcp = ProjectStart.NewProject("Beta" + System.Guid.NewGuid().ToString("N").Substring(0, 6));
                ProjectStart.Close();

                // File > Open Project goes straight to its dialog.
                Assert.Empty(ChoosingFile(wcp, () => ws.OpenProject()));
                Assert.Equal(wcp, ws.CurrentProjectLocation.FullName);
                ProjectStart.Close();
                Assert.Null(ws.CurrentProjectLocation);

                // ShowStartPage shows the start page as an MDI child of the main window, which is
                // then picked as the last frmStartUp.
                ProjectStart.Answering(() => ws.Commands.CommandRouter("ShowStartPage"));
                frmStartUp start = main.MdiChildren.OfType<frmStartUp>().Last();
                // Each link's Tag is a NavBarItemLink whose item's Tag holds a project path; the
                // link for this project is the one whose path equals wcp.
                LinkLabel recent = All(start).OfType<LinkLabel>().First(l => ((DevExpress.XtraNavBar.NavBarItemLink)l.Tag).Item.Tag as string == wcp);
                // The recent link reads the project's name.
                Assert.Equal(Path.GetFileNameWithoutExtension(wcp), recent.Text);
                // The protected OnLinkClicked is called through reflection with the first link,
                // raising LinkClicked as a user's click would.
                ProjectStart.Answering(() => typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(recent, new object[] { new LinkLabelLinkClickedEventArgs(recent.Links[0]) }));
                Assert.Equal(wcp, ws.CurrentProjectLocation.FullName);
                // The reopened project must show in the explorer, its project box, the status bar
                // and the recent entries.
                ShownInExplorer(main, ws.CurrentProjectLocation.ProjectName, wcp);
                ProjectStart.Close();
                Assert.Null(WorkspaceStart.WindowError);
            });
        }

        /// <summary>
        /// Checks that a project opens when the CheckedOut column of its project row is null.
        /// </summary>
        [Fact]
        public void AProjectWhoseRowHasNoCheckOutFlagOpens()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                string wcp = ProjectStart.NewProject("Gamma" + System.Guid.NewGuid().ToString("N").Substring(0, 6));
                ws.DataAccess.ProjectInfoCollection.LoadAll();
                // The null is saved to the database before closing, so the open below reads the
                // row without a check-out flag.
                ws.DataAccess.ProjectInfoCollection[0].CheckedOut = null;
                ws.DataAccess.ProjectInfoCollection.Save();
                ProjectStart.Close();

                // Opens through the static Commands.OpenProject with the path, so no file dialog
                // comes up.
                ProjectStart.Answering(() => Commands.OpenProject(ws, wcp));
                Assert.Equal(wcp, ws.CurrentProjectLocation.FullName);
                Assert.True(ws.StopWatch.IsRunning);   // the open ran to its end
                ProjectStart.Close();
                Assert.Null(WorkspaceStart.WindowError);
            });
        }
    
        // Waits (pumping messages) until the text box shows one of the texts; gives its text.
        static string WaitFor(TextBox log, params string[] texts)
        {
            // Polls for at most 60 seconds, pumping messages so the form can append to the log in
            // the meantime.
            System.Diagnostics.Stopwatch wait = System.Diagnostics.Stopwatch.StartNew();
            // The condition reads log.Text afresh on each pass, since the method group is made
            // again every time it is evaluated.
            while (!texts.Any(log.Text.Contains) && wait.Elapsed.TotalSeconds < 60)
                Application.DoEvents();
            // The text is returned even on timeout, so the caller's assertion shows what the log
            // held.
            return log.Text;
        }

        /// <summary>
        /// Checks that Save As refuses an empty name and otherwise copies the project under a new
        /// name and opens the copy.
        /// </summary>
        [Fact]
        public void SaveAsCopiesTheProjectUnderANewNameAndOpensTheCopy()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                string id = System.Guid.NewGuid().ToString("N").Substring(0, 6);
                string wcp = ProjectStart.NewProject("Gamma" + id);
                // The .wcp lies in folder/name/name.wcp, so two GetDirectoryName steps give the
                // folder that holds the project folder.
                string folder = Path.GetDirectoryName(Path.GetDirectoryName(wcp));

                ProjectStart.Answering(() => ws.Commands.CommandRouter("SaveProjectAs"));
                frmSaveProjectAsWizard wizard = Application.OpenForms.OfType<frmSaveProjectAsWizard>().Last();
                DevExpress.XtraWizard.WizardControl pages = Field<DevExpress.XtraWizard.WizardControl>(wizard, "wizardControl1");
                // The first Next leaves the wizard's opening page for the one with the name and
                // path.
                Field<Button>(pages, "next").PerformClick();
                // No name: the wizard stays on its page with the name's error, nothing saved.
                Field<Control>(wizard, "btnEditPath").Text = folder;
                Field<Button>(pages, "next").PerformClick();
                Assert.Same(Field<object>(wizard, "wizardPage1"), pages.SelectedPage);
                Assert.NotEmpty(Field<DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider>(wizard, "dxValidationProvider1").GetError(Field<Control>(wizard, "txtProjectName")));
                // A refused step leaves the open project as it was.
                Assert.Equal(wcp, ws.CurrentProjectLocation.FullName);
                Field<Control>(wizard, "txtProjectName").Text = "Delta" + id;
                Field<Button>(pages, "next").PerformClick();
                // Waits for the success line or for Failed, whichever comes first; Assert.Contains
                // then shows the whole log if it failed.
                Assert.Contains("Save As complete.", WaitFor(Field<TextBox>(wizard, "textBox1"), "Save As complete.", "Failed"));
                wizard.Close();

                // The copy opens from its .wcLocater file, found in folder/Delta/ next to the
                // original project.
                Assert.Equal(Path.Combine(folder, "Delta" + id, "Delta" + id + ".wcLocater"), ws.CurrentProjectLocation.FullName);
                Assert.True(File.Exists(ws.CurrentProjectLocation.FullName));
                // The connection string after its "Data Source=" prefix must point inside the
                // copy's folder, so the copy's database is the one in use.
                Assert.StartsWith(Path.Combine(folder, "Delta" + id), ws.CurrentProjectConnection.ConnectionString.Substring("Data Source=".Length));
                ws.DataAccess.ProjectInfoCollection.LoadAll();
                Assert.Equal("Delta" + id, ws.DataAccess.ProjectInfoCollection[0].Name);
                ProjectStart.Close();
                Assert.Null(WorkspaceStart.WindowError);
            });
        }
    
        /// <summary>
        /// Checks that a drawing file registered in the project gets an explorer node whose double
        /// click routes that node's command.
        /// </summary>
        [Fact]
        public void TheExplorerListsTheProjectsDrawings()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                string wcp = ProjectStart.NewProject("Epsilon");
                string drawings = Path.Combine(Path.GetDirectoryName(wcp), "Drawings");
                // An empty file is enough for the scan to find and register it.
                File.WriteAllText(Path.Combine(drawings, "Plan1.dwg"), "");
                AldaVio.ProjectFileFunctions.ProjectFileOperations.ScanforAndAddDrawings(drawings, ws);

                // Reopening the project in the explorer rebuilds its nodes so the new drawing is
                // listed.
                main.TheProjectExplorer.OpenProject(wcp);

                DevExpress.XtraTreeList.TreeList explorer = Field<DevExpress.XtraTreeList.TreeList>(main.TheProjectExplorer, "tlProjectExplorer");
                // The node is matched on the value of its first column, the shown name.
                DevExpress.XtraTreeList.Nodes.TreeListNode plan = Nodes(explorer.Nodes).First(n => "Plan1.dwg".Equals(n.GetValue(0)));

                // A double click on the drawing's node routes the node's command.
                TreeView tree = Find<TreeView>(explorer);
                // The TreeView inside the TreeList holds TreeNodes whose Tag is the TreeListNode;
                // this finds the one for the drawing.
                TreeNode shown = TreeNodes(tree.Nodes).First(n => n.Tag == plan);
                // Scrolled into view so its Bounds lie inside the tree's client area.
                shown.EnsureVisible();
                ProjectStart.Answering(() => DoubleClick(tree, shown.Bounds));
                // The command the workspace ran last must be the very object the node carries in
                // its Tag.
                Assert.Same(plan.Tag, ws.LastCommand);
                ProjectStart.Close();
                Assert.Null(WorkspaceStart.WindowError);
            });
        }

        /// <summary>
        /// Flattens the tree depth-first, each node before its children: for A with children B
        /// (holding D) and C, it gives A, B, D, C.
        /// </summary>
        static System.Collections.Generic.IEnumerable<TreeNode> TreeNodes(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(TreeNodes(n.Nodes)));
        }

        // A double click in the middle of the bounds, as the window system delivers it to the control.
        static void DoubleClick(Control c, System.Drawing.Rectangle bounds)
        {
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
            // The lParam packs y into the high 16 bits and x into the low ones: bounds at (10, 20)
            // sized 40 by 10 give x 30, y 25 and 25 << 16 | 30 = 1638430.
            System.IntPtr point = (System.IntPtr)((bounds.Y + bounds.Height / 2) << 16 | (bounds.X + bounds.Width / 2));
            // button down, up, down again (the double click), up
            foreach (int message in new[] { 0x201, 0x202, 0x203, 0x202 })
                wndProc.Invoke(c, new object[] { Message.Create(c.Handle, message, (System.IntPtr)(message == 0x202 ? 0 : 1), point) });
        }

        /// <summary>
        /// Flattens TreeList nodes in the same depth-first, parent-first order as TreeNodes.
        /// </summary>
        static System.Collections.Generic.IEnumerable<DevExpress.XtraTreeList.Nodes.TreeListNode> Nodes(DevExpress.XtraTreeList.Nodes.TreeListNodes nodes)
        {
            return nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));
        }

        /// <summary>
        /// The TreeNode overload of Nodes, used by the node double click below.
        /// </summary>
        static System.Collections.Generic.IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));
        }

        // A double-click on the explorer's node with the text, the questions it asks answered (or, given a file,
        // that file chosen in the file dialog it shows).
        static void DoubleClick(DevExpress.XtraTreeList.TreeList tree, string text, string file = null)
        {
            // Single throws if the TreeList holds more than one TreeView or if no node or several
            // nodes have the text.
            TreeNode node = Nodes(All(tree).OfType<TreeView>().Single().Nodes).Single(n => n.Text == text);
            node.EnsureVisible();
            // The double click goes to the TreeList's protected OnMouseDoubleClick, with the left
            // button, a click count of 2 and a point 5 pixels inside the node's left edge at its
            // vertical middle.
            System.Action click = () => typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(tree, new object[] { new MouseEventArgs(MouseButtons.Left, 2, node.Bounds.X + 5, node.Bounds.Y + node.Bounds.Height / 2, 0) });
            // Without a file, the questions the click raises are answered by
            // ProjectStart.Answering.
            if (file == null) ProjectStart.Answering(click); else ChoosingFile(file, click);
        }

        // The open project as the main window shows it: its node in the explorer, the explorer's project box,
        // the status bar and the recent list.
        static void ShownInExplorer(frmMain main, string name, string wcp)
        {
            // The explorer's nodes must include one whose first-column value is the project name.
            Assert.Contains(Nodes(Field<DevExpress.XtraTreeList.TreeList>(main.TheProjectExplorer, "tlProjectExplorer").Nodes), n => name.Equals(n.GetValue(0)));
            Assert.Equal(name, Field<DevExpress.XtraEditors.BaseEdit>(main.TheProjectExplorer, "imcboCurrProj").EditValue);
            Assert.EndsWith(name, main.ProjectStatusItem.Caption);
            // The recent list is read from the user settings MRU0 to MRU5; the path must equal one
            // of those six entries.
            Assert.Contains(wcp, Enumerable.Range(0, 6).Select(i => SettingsUtilities.GetProjectSetting(SettingsPaths.User, "MRU" + i, "")));
        }
    
        /// <summary>
        /// Checks the project info, revision and account forms on a new project, and that only a
        /// saved account edit is kept.
        /// </summary>
        [Fact]
        public void TheProjectInfoRevisionAndAccountFormsOpenOnTheOpenProject()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                ProjectStart.NewProject("Zeta");

                // Each command must report true; the command name is the failure message.
                foreach (string command in new[] { "ProjectInfoGrid", "ProjectRevisions", "EditAccountInfo" })
                    ProjectStart.Answering(() => Assert.True(ws.Commands.CommandRouter(command), command));

                // Each grid lists the project's row: its info, its first revision.
                DevExpress.XtraGrid.Views.Grid.GridView info = (DevExpress.XtraGrid.Views.Grid.GridView)Field<DevExpress.XtraGrid.GridControl>(Application.OpenForms.OfType<frmProjectInfoGrid>().Single(), "gridControl").MainView;
                Assert.Equal("Zeta", info.GetRowCellValue(0, "Name"));
                Assert.Equal("Zeta description", info.GetRowCellValue(0, "Description"));
                DevExpress.XtraGrid.Views.Grid.GridView revisions = (DevExpress.XtraGrid.Views.Grid.GridView)Field<DevExpress.XtraGrid.GridControl>(Application.OpenForms.OfType<frmEditProjectRevision>().Single(), "gridControl1").MainView;
                // A new project's single revision row reads REV. 0.
                Assert.Equal("REV. 0", revisions.GetRowCellValue(0, "RevisionName"));
                Assert.Single(Application.OpenForms.OfType<frmEditAccountInfo>());
                // The account's editors show its row; a company name typed and saved shows again when the form is opened anew.
                frmEditAccountInfo account = Application.OpenForms.OfType<frmEditAccountInfo>().Single();
                DevExpress.XtraEditors.TextEdit company = Field<DevExpress.XtraEditors.TextEdit>(account, "tbCompanyName");
                // The account form's binding source holds one row, the project's account.
                Assert.Equal(1, Field<BindingSource>(account, "accountInfoBindingSource").Count);
                company.Focus();
                company.Text = "Harbour Works";
                // Moving focus off the company box lets its typed text reach the bound row before
                // Save, as a user tabbing away would.
                Field<DevExpress.XtraEditors.TextEdit>(account, "tbURL").Focus();
                Field<DevExpress.XtraBars.BarButtonItem>(account, "saveItem").PerformClick();
                // A clean collection after Save shows the edit reached the database.
                Assert.False(Field<EntitySpaces.Core.esEntityCollection>(account, "collection").IsDirty);
                // ToArray copies the list first, since closing forms changes OpenForms while it is
                // walked.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f is frmProjectInfoGrid || f is frmEditProjectRevision || f is frmEditAccountInfo).ToArray())
                    f.Close();
                ProjectStart.Answering(() => ws.Commands.CommandRouter("EditAccountInfo"));
                account = Application.OpenForms.OfType<frmEditAccountInfo>().Single();
                Assert.Equal("Harbour Works", Field<DevExpress.XtraEditors.TextEdit>(account, "tbCompanyName").Text);
                // An edit closed without saving is not shown the next time.
                company = Field<DevExpress.XtraEditors.TextEdit>(account, "tbCompanyName");
                company.Focus();
                company.Text = "Unsaved";
                Field<DevExpress.XtraEditors.TextEdit>(account, "tbURL").Focus();
                // The fill clicks No on each modal question the close raises and returns true, so
                // Answering does not also click Yes.
                ProjectStart.Answering(account.Close, f => { All(f).OfType<Button>().First(b => b.DialogResult == DialogResult.No || b.Text.Replace("&", "") == "No").PerformClick(); return true; });
                ProjectStart.Answering(() => ws.Commands.CommandRouter("EditAccountInfo"));
                account = Application.OpenForms.OfType<frmEditAccountInfo>().Single();
                // The unsaved text is gone and the saved company name is shown again.
                Assert.Equal("Harbour Works", Field<DevExpress.XtraEditors.TextEdit>(account, "tbCompanyName").Text);
                account.Close();
                ProjectStart.Close();
                Assert.Null(WorkspaceStart.WindowError);
            });
        }
    
        // An old-format project folder: its database Project.vdb3 with a project, a cable and its local-project row.
        static string OldProjectFolder()
        {
            // A fresh temp folder for each call keeps the tests that share this helper apart.
            string old = Path.Combine(Path.GetTempPath(), "aldavio_oldproject_" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(old);
            string oldDatabase = Path.Combine(old, "Project.vdb3");
            // Builds Project.vdb3 with the table set of the old schema, taken from the OldProject
            // metadata.
            EntitySpacesTests.CreateDatabase(oldDatabase, new EntitySpaces.Interfaces.IMetadata[] {
                OldProject.DAL.TblProjectSummaryMetadata.Meta(), OldProject.DAL.TblAccountInfoMetadata.Meta(), OldProject.DAL.TblRevCounterMetadata.Meta(),
                OldProject.DAL.TblDrawingsMetadata.Meta(), OldProject.DAL.TblSystemsMetadata.Meta(), OldProject.DAL.TblCktMetadata.Meta(),
                OldProject.DAL.TblCablesMetadata.Meta(), OldProject.DAL.TblCableConductorsMetadata.Meta(), OldProject.DAL.TblNamedPathsMetadata.Meta(),
                OldProject.DAL.TblCableNoFormatMasterMetadata.Meta(), OldProject.DAL.TblCableNoFormatDetailMetadata.Meta(), OldProject.DAL.TblSignalTypeMetadata.Meta(),
                OldProject.DAL.TblTodoMetadata.Meta(), OldProject.DAL.TblBOMMasterMetadata.Meta(), OldProject.DAL.TblBOMMetadata.Meta(),
                OldProject.DAL.TblPPISalesMetadata.Meta(), OldProject.DAL.TblPPISalesRowDataMetadata.Meta(), OldProject.DAL.TblDiscrepancyReportMetadata.Meta(),
                OldProject.DAL.TblDefaultDisplaySettingsMetadata.Meta(), OldProject.DAL.TblProjectPrefsMetadata.Meta(), OldProject.DAL.TblLockCablesMetadata.Meta(),
                OldProject.DAL.TblLockSysMetadata.Meta(), OldProject.DAL.TblLocalProjectMetadata.Meta() });
            // Fills the database straight through SQLite: one project summary row, one cable whose
            // CableNo is 101 and one local-project row.
            using (var c = new Mono.Data.Sqlite.SqliteConnection("Data Source=" + oldDatabase))
            {
                c.Open();
                var cmd = c.CreateCommand();
                cmd.CommandText = "INSERT INTO tblProjectSummary (Name, Description) VALUES ('Stadium', 'North stand'); INSERT INTO tblCables (CableID, CableNo) VALUES (7, '101'); INSERT INTO tblLocalProject (ProjectKey, ProjectName) VALUES (1, 'Stadium')";
                cmd.ExecuteNonQuery();
            }
            // The caller hands this folder to the convert wizard.
            return old;
        }

        /// <summary>
        /// Checks that the convert wizard refuses an empty name and otherwise converts the old
        /// project, opens it and keeps its cable number.
        /// </summary>
        [Fact]
        public void AnOldFormatProjectIsConvertedIntoANewProject()
        {
            string old = OldProjectFolder();
            // The converted project goes to a sibling folder with the suffix _new.
            string converted = old + "_new";
            WorkspaceStart.OnMainThread(() =>
            {
                WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                // The wizard is made directly on the old folder, skipping the folder choice the
                // convert command asks for.
                frmConvertProjectWizard wizard = new frmConvertProjectWizard(ws, old);
                wizard.Show();
                DevExpress.XtraWizard.WizardControl pages = Field<DevExpress.XtraWizard.WizardControl>(wizard, "wizardControl1");
                Field<Control>(wizard, "txtNewProjectDatabaseLocation").Text = converted;
                Field<DevExpress.XtraEditors.CheckEdit>(wizard, "chkDefaultDatabasePath").Checked = true;
                // No new name: the wizard stays on its page with the name's error.
                Field<Control>(wizard, "wcNewProjectName").Text = "";
                Field<Button>(pages, "next").PerformClick();
                Assert.Same(Field<object>(wizard, "wizardPage1"), pages.SelectedPage);
                Assert.NotEmpty(Field<DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider>(wizard, "dxValidationProvider1").GetError(Field<Control>(wizard, "wcNewProjectName")));
                Field<Control>(wizard, "wcNewProjectName").Text = "Theta";
                Field<Button>(pages, "next").PerformClick();
                // Waits for the last step's line, Completed Cable No rebuild., or for Failed.
                string log = WaitFor(Field<TextBox>(wizard, "txtStatus"), "Completed Cable No rebuild.", "Failed");
                wizard.Close();

                Assert.Contains("Completed Cable No rebuild.", log);
                // The converted project opens from Theta.wcad in the target folder.
                Assert.Equal(Path.Combine(converted, "Theta.wcad"), ws.CurrentProjectLocation.FullName);
                Assert.Equal("Theta", ws.CurrentProjectLocation.ProjectName);
                ws.DataAccess.CablesCollection.LoadAll();
                // The cable inserted as 101 in the old database is carried into the new one.
                Assert.Equal("101", ws.DataAccess.CablesCollection[0].CableNo);
                ProjectStart.Close();
                Assert.Null(WorkspaceStart.WindowError);
            });
        }
    
        /// <summary>
        /// Checks that a click on the middle of the Use Default box reaches that box and no control
        /// covers it.
        /// </summary>
        [Fact]
        public void TheConvertWizardsDefaultDatabasePathBoxCanBeClicked()
        {
            string old = OldProjectFolder();
            WorkspaceStart.OnMainThread(() =>
            {
                WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                frmConvertProjectWizard wizard = new frmConvertProjectWizard(ws, old);
                wizard.Show();
                try
                {
                    // What a click on the middle of the "Use Default" box lands on, on the first page.
                    DevExpress.XtraEditors.CheckEdit useDefault = Field<DevExpress.XtraEditors.CheckEdit>(wizard, "chkDefaultDatabasePath");
                    // The box's centre in screen coordinates, so each level of the descent can
                    // convert it to its own client coordinates.
                    System.Drawing.Point middle = useDefault.PointToScreen(new System.Drawing.Point(useDefault.Width / 2, useDefault.Height / 2));
                    Control hit = wizard;
                    // Descends from the wizard through the visible child under the point at each
                    // level until none is deeper; hit is then the control a click would land on.
                    for (Control next; (next = hit.GetChildAtPoint(hit.PointToClient(middle), GetChildAtPointSkip.Invisible)) != null; ) hit = next;
                    // The failure message names the control that took the click.
                    Assert.True(hit == useDefault || useDefault.Contains(hit), "the click lands on " + hit.Name + " (" + hit.GetType().Name + ")");
                }
                finally { wizard.Close(); }
                Assert.Null(WorkspaceStart.WindowError);
            });
        }

        /// <summary>
        /// Checks that the convert command, given a folder holding an old project, brings up the
        /// convert wizard.
        /// </summary>
        [Fact]
        public void TheConvertCommandOpensTheWizardOnAFolderHoldingAnOldProject()
        {
            string old = OldProjectFolder();
            WorkspaceStart.OnMainThread(() =>
            {
                WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                // Set by the timer once a modal frmConvertProjectWizard has been seen.
                bool wizard = false;
                Timer answer = new Timer { Interval = 100 };
                answer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                    {
                        // A modal form whose private owner field holds a FolderBrowserDialog is
                        // that dialog's window.
                        FieldInfo owner = f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic);
                        if (owner != null && owner.GetValue(f) is FolderBrowserDialog)
                        {
                            // The dialog's private selectedPath is set to the old folder and the
                            // form given OK, as if the user had chosen it.
                            typeof(FolderBrowserDialog).GetField("selectedPath", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(owner.GetValue(f), old);
                            f.DialogResult = DialogResult.OK;
                            continue;
                        }
                        // Every other modal form, the wizard included, is closed after being
                        // noted.
                        wizard |= f is frmConvertProjectWizard;
                        f.Close();
                    }
                };
                answer.Start();
                // CommandRouter blocks while the folder dialog and then the wizard are modal; the
                // timer drives both.
                try { ws.Commands.CommandRouter("ConvertOldProject"); } finally { answer.Stop(); }
                Assert.True(wizard);
                Assert.Null(WorkspaceStart.WindowError);
            });
        }

        // Runs the call while a timer fills the unpack form it opens (the packet, and the folder unless null) and clicks OK.
        static void UnPacking(string packet, string folder, System.Action call)
        {
            // Fires while the command blocks in the unpack form's modal loop.
            Timer answer = new Timer { Interval = 100 };
            answer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    // Any other modal form is closed rather than answered.
                    if (!(f is frmUnPack)) { f.Close(); continue; }
                    Field<Control>(f, "txtArchive").Text = packet;
                    // With folder null only the packet is set, and the form keeps its own folder.
                    if (folder != null) Field<Control>(f, "txtFolder").Text = folder;
                    Field<Button>(f, "btnOK").PerformClick();
                }
            };
            answer.Start();
            // Unlike Answering, no DoEvents runs after the call.
            try { call(); } finally { answer.Stop(); }
        }

        /// <summary>
        /// Checks that a zipped project unpacks into another folder through the UnPack command and
        /// opens there.
        /// </summary>
        [Fact]
        public void APackedProjectUnpacksIntoAnotherFolderAndOpens()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                string name = "Lambda" + System.Guid.NewGuid().ToString("N").Substring(0, 6);
                string project = Path.GetDirectoryName(ProjectStart.NewProject(name));
                ProjectStart.Close();
                // The packet and the target folder sit beside the project folder, named after it.
                string packet = project + ".zip", target = project + "_unpacked";
                // The packet as the pack-up wizard zips the project folder.
                FolderZipper.ZipUtilities.ZipProjectFolder(project, packet, null, false);

                UnPacking(packet, target, () => ws.Commands.CommandRouter("UnPack"));

                // The project opens from target/name/name.wcp, so the packet holds the project
                // folder under its name.
                Assert.Equal(Path.Combine(target, name, name + ".wcp"), ws.CurrentProjectLocation.FullName);
                // The open project's row carries the name it was made with.
                Assert.Equal(name, ws.DataAccess.ProjectInfoCollection[0].Name);
                ProjectStart.Close();
                Assert.Null(WorkspaceStart.WindowError);
            });
        }
    
        /// <summary>
        /// Checks that zipping fails with an IOException while a project file is locked.
        /// </summary>
        [Fact]
        public void AProjectFileThatCannotBeReadStopsThePacking()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                WorkspaceStart.ShownMainWindow();
                string name = "Nu" + System.Guid.NewGuid().ToString("N").Substring(0, 6);
                string project = Path.GetDirectoryName(ProjectStart.NewProject(name));
                ProjectStart.Close();
                string plan = Path.Combine(project, "Drawings", "Plan1.dwg");
                // Content is written so the zip has something to read from the file.
                File.WriteAllText(plan, "drawn");
                // The drawing held open by another program: the packet is not made without it.
                using (new FileStream(plan, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                    Assert.Throws<IOException>(() => FolderZipper.ZipUtilities.ZipProjectFolder(project, project + ".zip", null, false));
                Assert.Null(WorkspaceStart.WindowError);
            });
        }

        /// <summary>
        /// Checks the pack-up wizard's refusals and prompts, the packet's contents, and a check-in
        /// that puts the packed files back over changed ones.
        /// </summary>
        [Fact]
        public void PackUpZipsTheOpenProject()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                string name = "Mu" + System.Guid.NewGuid().ToString("N").Substring(0, 6);
                string project = Path.GetDirectoryName(ProjectStart.NewProject(name));
                string plan = Path.Combine(project, "Drawings", "Plan1.dwg");
                File.WriteAllText(plan, "packed");
                string packet = null, log = null;
                // Records whether the empty packet location kept the wizard on its options page.
                bool refused = false;
                System.Collections.Generic.List<string> asked = new System.Collections.Generic.List<string>();

                Timer answer = new Timer { Interval = 100 };
                answer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                    {
                        if (!(f is frmPackUp))
                        {
                            // Yes to making the packet's missing folder, No to anything else.
                            asked.Add(f.Text);
                            // Only the Create Directory question gets Yes; every other question
                            // gets No.
                            DialogResult reply = f.Text == "Create Directory" ? DialogResult.Yes : DialogResult.No;
                            // reply.ToString() gives Yes or No, matched against button captions
                            // when no button carries that DialogResult.
                            Button button = All(f).OfType<Button>().FirstOrDefault(b => b.DialogResult == reply || b.Text.Replace("&", "") == reply.ToString());
                            if (button != null) button.PerformClick(); else f.Close();
                            continue;
                        }
                        // The pack form is filled on the first tick it is seen; later ticks pass
                        // it over while the queued steps run.
                        if (packet != null) continue;
                        DevExpress.XtraWizard.WizardControl pages = Field<DevExpress.XtraWizard.WizardControl>(f, "wizardControl");
                        // The first Next leaves the first page for the options page with the
                        // folder box.
                        Field<Button>(pages, "next").PerformClick();
                        Field<DevExpress.XtraEditors.CheckEdit>(f, "chkEnableFolder").Checked = true;
                        // An empty packet location is refused on its page.
                        Field<Control>(f, "txtFolder").Text = "";
                        Field<Button>(pages, "next").PerformClick();
                        // Still on optionsPage means the empty location was refused.
                        refused = pages.SelectedPage == Field<object>(f, "optionsPage");
                        // A packet in a folder not made yet: the wizard asks to make it.
                        packet = Path.Combine(project + "_packets", name + ".zip");
                        Field<Control>(f, "txtFolder").Text = packet;
                        // Next and Finish run after this tick, so the timer answers the questions they ask.
                        f.BeginInvoke((System.Action)(() =>
                        {
                            Field<Button>(pages, "next").PerformClick();
                            f.BeginInvoke((System.Action)(() =>
                            {
                                // Closed in any case, so a failed Finish fails the test instead of hanging it.
                                try { Field<Button>(pages, "finish").PerformClick(); }
                                finally
                                {
                                    // The wizard's log lines are kept as the message of the packet
                                    // assertion.
                                    log = string.Join("\n", Field<DevExpress.XtraEditors.ListBoxControl>(f, "lstLog").Items.Cast<object>());
                                    f.Close();
                                }
                            }));
                        }));
                    }
                };
                answer.Start();
                try { ws.Commands.CommandRouter("PackUp"); } finally { answer.Stop(); }

                Assert.True(refused);
                Assert.Contains("Create Directory", asked);
                // On failure the message shows the wizard's log.
                Assert.True(File.Exists(packet), log);
                using (var zip = new ICSharpCode.SharpZipLib.Zip.ZipFile(packet))
                    Assert.NotNull(zip.GetEntry(name + "/Database/" + name + ".vdb3"));
                Assert.True(File.Exists(ws.CurrentProjectLocation.FullName), "the packed project stays openable (check-in opens it)");

                // The packet checked in goes over the project's own files.
                File.WriteAllText(plan, "changed since");
                // Check-in is given only the packet; the unpack form keeps its own folder.
                UnPacking(packet, null, () => ws.Commands.CommandRouter("CheckInProject"));
                Assert.Equal("packed", File.ReadAllText(plan));
                // No nested folder named after the project appears, so the packet went over the
                // project's own files.
                Assert.False(Directory.Exists(Path.Combine(project, name)));
                Assert.Null(WorkspaceStart.WindowError);
                ProjectStart.Close();
            });
        }

        /// <summary>
        /// Checks that renaming a drawing in the explorer renames its file and its record and
        /// updates the Sheet of cables on it, whatever the answer to the references question.
        /// </summary>
        [Fact]
        public void ADrawingRenamedInTheExplorerMovesItsFileAndItsCablesSheet()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                string wcp = ProjectStart.NewProject("Nu");
                string drawings = Path.Combine(Path.GetDirectoryName(wcp), "Drawings");
                File.WriteAllText(Path.Combine(drawings, "Plan1.dwg"), "");
                main.TheProjectExplorer.OpenProject(wcp);
                // Refreshed so the explorer lists the drawing file just written.
                main.TheProjectExplorer.RefreshNodes();
                AldaVio.ProjectFile.DAL.CablesCollection cables = new AldaVio.ProjectFile.DAL.CablesCollection();
                // Bound to the open project's connection by name, so the cable lands in that
                // project's database.
                cables.es.Connection.Name = ws.CurrentProjectConnection.Name;
                AldaVio.ProjectFile.DAL.Cables cable = cables.AddNew();
                cable.CableGUID = System.Guid.NewGuid();
                cable.CableNo = "C-001";
                // The cable's Sheet names the drawing, the reference the rename must follow.
                cable.Sheet = "Plan1.dwg";
                cables.Save();

                // The explorer's rename opens the tree's editor on the focused drawing node; the new name is typed,
                // the editor closed and Yes given to updating the references.
                DevExpress.XtraTreeList.TreeList explorer = Field<DevExpress.XtraTreeList.TreeList>(main.TheProjectExplorer, "tlProjectExplorer");
                DevExpress.XtraTreeList.Nodes.TreeListNode plan = Nodes(explorer.Nodes).First(n => "Plan1.dwg".Equals(n.GetValue(0)));
                explorer.FocusedNode = plan;
                // The explorer is made editable so ShowEditor opens an in-place editor on the
                // focused node.
                explorer.OptionsBehavior.Editable = true;
                explorer.ShowEditor();
                // The editor is the single visible TextBox inside the explorer.
                All(explorer).OfType<TextBox>().Single(b => b.Visible).Text = "Plan2.dwg";
                // EndEdit(false) ends the edit without cancelling, which starts the rename;
                // Answering gives Yes to its question.
                ProjectStart.Answering(() => Find<TreeView>(explorer).SelectedNode.EndEdit(false));

                Assert.True(File.Exists(Path.Combine(drawings, "Plan2.dwg")));
                Assert.False(File.Exists(Path.Combine(drawings, "Plan1.dwg")));
                cables.LoadAll();
                Assert.Equal("Plan2.dwg", cables[0].Sheet);
                AldaVio.ProjectFile.DAL.DrawingsCollection records = new AldaVio.ProjectFile.DAL.DrawingsCollection();
                records.es.Connection.Name = ws.CurrentProjectConnection.Name;
                records.LoadAll();
                AldaVio.ProjectFile.DAL.Drawings renamed = records[0];
                // The drawing record's name and path must both follow the new file name.
                Assert.Equal(new[] { "Plan2.dwg", Path.Combine(drawings, "Plan2.dwg") }, new[] { renamed.DrawingName, renamed.DrawingPath });
                // The node's open command still carries the drawing's GUID.
                Assert.Equal(renamed.DrawingGUID, ((CommandInfo)plan.Tag).Args[1]);
                Assert.Equal("Plan2.dwg", plan.GetValue(0));

                // Renamed again with No to the references question, the cable's sheet still follows.
                explorer.ShowEditor();
                All(explorer).OfType<TextBox>().Single(b => b.Visible).Text = "Plan3.dwg";
                // The fill gives No to each question the rename asks and returns true, so
                // Answering clicks nothing.
                ProjectStart.Answering(() => Find<TreeView>(explorer).SelectedNode.EndEdit(false), f => { f.DialogResult = DialogResult.No; return true; });
                cables.LoadAll();
                // Even with No, the cable's Sheet follows the new name.
                Assert.Equal("Plan3.dwg", cables[0].Sheet);
                ProjectStart.Close();
                Assert.Null(WorkspaceStart.WindowError);
            });
        }
    }
}
