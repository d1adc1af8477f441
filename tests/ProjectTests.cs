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
        [Fact]
        public void ANewProjectMadeThroughTheWizardIsOpen()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();

                string wcp = ProjectStart.NewProject("Alpha");

                Assert.True(File.Exists(wcp));
                Assert.Equal("Alpha", ws.CurrentProjectLocation.ProjectName);
                ws.DataAccess.DrawingsCollection.LoadAll();
                Assert.Equal("Alpha", ws.DataAccess.ProjectInfoCollection[0].Name);
                ShownInExplorer((frmMain)ws.MainForm, "Alpha", wcp);

                // The explorer's Close Project node, then its New Project node, double-clicked.
                DevExpress.XtraTreeList.TreeList tree = Field<DevExpress.XtraTreeList.TreeList>(((frmMain)ws.MainForm).TheProjectExplorer, "tlProjectExplorer");
                DoubleClick(tree, "Close Project");
                Assert.Null(ws.CurrentProjectLocation);
                Assert.DoesNotContain(Nodes(tree.Nodes), n => "Alpha".Equals(n.GetValue(0)));
                DoubleClick(tree, "New Project");
                frmNewProject wizard = Application.OpenForms.OfType<frmNewProject>().Single();
                wizard.Close();
                Assert.Null(WorkspaceStart.WindowError);
            });
        }
    
        // Chooses the file in the open-file dialog the call shows, as a user types its name and presses Open.
        static void ChoosingFile(string path, System.Action call)
        {
            Timer answer = new Timer { Interval = 100 };
            answer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    ComboBox name = All(f).OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                    Button open = All(f).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Open");
                    if (name == null || open == null || name.Text == path) { f.Close(); continue; }
                    name.Text = path;
                    open.PerformClick();
                }
            };
            answer.Start();
            try { call(); Application.DoEvents(); }
            finally { answer.Stop(); }
        }

        [Fact]
        public void AClosedProjectOpensFromItsFileAndFromTheRecentList()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                string wcp = ProjectStart.NewProject("Beta" + System.Guid.NewGuid().ToString("N").Substring(0, 6));
                ProjectStart.Close();

                ChoosingFile(wcp, () => ws.OpenProject());
                Assert.Equal(wcp, ws.CurrentProjectLocation.FullName);
                ProjectStart.Close();
                Assert.Null(ws.CurrentProjectLocation);

                ProjectStart.Answering(() => ws.Commands.CommandRouter("ShowStartPage"));
                frmStartUp start = main.MdiChildren.OfType<frmStartUp>().Last();
                LinkLabel recent = All(start).OfType<LinkLabel>().First(l => ((DevExpress.XtraNavBar.NavBarItemLink)l.Tag).Item.Tag as string == wcp);
                ProjectStart.Answering(() => typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(recent, new object[] { new LinkLabelLinkClickedEventArgs(recent.Links[0]) }));
                Assert.Equal(wcp, ws.CurrentProjectLocation.FullName);
                ShownInExplorer(main, ws.CurrentProjectLocation.ProjectName, wcp);
                ProjectStart.Close();
                Assert.Null(WorkspaceStart.WindowError);
            });
        }
    
        // Waits (pumping messages) until the text box shows one of the texts; gives its text.
        static string WaitFor(TextBox log, params string[] texts)
        {
            System.Diagnostics.Stopwatch wait = System.Diagnostics.Stopwatch.StartNew();
            while (!texts.Any(log.Text.Contains) && wait.Elapsed.TotalSeconds < 60)
                Application.DoEvents();
            return log.Text;
        }

        [Fact]
        public void SaveAsCopiesTheProjectUnderANewNameAndOpensTheCopy()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                string id = System.Guid.NewGuid().ToString("N").Substring(0, 6);
                string wcp = ProjectStart.NewProject("Gamma" + id);
                string folder = Path.GetDirectoryName(Path.GetDirectoryName(wcp));

                ProjectStart.Answering(() => ws.Commands.CommandRouter("SaveProjectAs"));
                frmSaveProjectAsWizard wizard = Application.OpenForms.OfType<frmSaveProjectAsWizard>().Last();
                DevExpress.XtraWizard.WizardControl pages = Field<DevExpress.XtraWizard.WizardControl>(wizard, "wizardControl1");
                Field<Button>(pages, "next").PerformClick();
                Field<Control>(wizard, "txtProjectName").Text = "Delta" + id;
                Field<Control>(wizard, "btnEditPath").Text = folder;
                Field<Button>(pages, "next").PerformClick();
                Assert.Contains("Save As complete.", WaitFor(Field<TextBox>(wizard, "textBox1"), "Save As complete.", "Failed"));
                wizard.Close();

                Assert.Equal(Path.Combine(folder, "Delta" + id, "Delta" + id + ".wcLocater"), ws.CurrentProjectLocation.FullName);
                Assert.True(File.Exists(ws.CurrentProjectLocation.FullName));
                Assert.StartsWith(Path.Combine(folder, "Delta" + id), ws.CurrentProjectConnection.ConnectionString.Substring("Data Source=".Length));
                ws.DataAccess.ProjectInfoCollection.LoadAll();
                Assert.Equal("Delta" + id, ws.DataAccess.ProjectInfoCollection[0].Name);
                ProjectStart.Close();
                Assert.Null(WorkspaceStart.WindowError);
            });
        }
    
        [Fact]
        public void TheExplorerListsTheProjectsDrawings()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                string wcp = ProjectStart.NewProject("Epsilon");
                string drawings = Path.Combine(Path.GetDirectoryName(wcp), "Drawings");
                File.WriteAllText(Path.Combine(drawings, "Plan1.dwg"), "");
                AldaVio.ProjectFileFunctions.ProjectFileOperations.ScanforAndAddDrawings(drawings, ws);

                main.TheProjectExplorer.OpenProject(wcp);

                Assert.Contains(Nodes(Field<DevExpress.XtraTreeList.TreeList>(main.TheProjectExplorer, "tlProjectExplorer").Nodes), n => "Plan1.dwg".Equals(n.GetValue(0)));
                ProjectStart.Close();
                Assert.Null(WorkspaceStart.WindowError);
            });
        }

        static System.Collections.Generic.IEnumerable<DevExpress.XtraTreeList.Nodes.TreeListNode> Nodes(DevExpress.XtraTreeList.Nodes.TreeListNodes nodes)
        {
            return nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));
        }

        static System.Collections.Generic.IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));
        }

        // A double-click on the explorer's node with the text, the questions it asks answered.
        static void DoubleClick(DevExpress.XtraTreeList.TreeList tree, string text)
        {
            TreeNode node = Nodes(All(tree).OfType<TreeView>().Single().Nodes).Single(n => n.Text == text);
            node.EnsureVisible();
            ProjectStart.Answering(() => typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(tree, new object[] { new MouseEventArgs(MouseButtons.Left, 2, node.Bounds.X + 5, node.Bounds.Y + node.Bounds.Height / 2, 0) }));
        }

        // The open project as the main window shows it: its node in the explorer, the explorer's project box,
        // the status bar and the recent list.
        static void ShownInExplorer(frmMain main, string name, string wcp)
        {
            Assert.Contains(Nodes(Field<DevExpress.XtraTreeList.TreeList>(main.TheProjectExplorer, "tlProjectExplorer").Nodes), n => name.Equals(n.GetValue(0)));
            Assert.Equal(name, Field<DevExpress.XtraEditors.BaseEdit>(main.TheProjectExplorer, "imcboCurrProj").EditValue);
            Assert.EndsWith(name, main.ProjectStatusItem.Caption);
            Assert.Contains(wcp, Enumerable.Range(0, 6).Select(i => SettingsUtilities.GetProjectSetting(SettingsPaths.User, "MRU" + i, "")));
        }
    
        [Fact]
        public void TheProjectInfoRevisionAndAccountFormsOpenOnTheOpenProject()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                ProjectStart.NewProject("Zeta");

                foreach (string command in new[] { "ProjectInfoGrid", "ProjectRevisions", "EditAccountInfo" })
                    ProjectStart.Answering(() => Assert.True(ws.Commands.CommandRouter(command), command));

                Assert.Single(Application.OpenForms.OfType<frmProjectInfoGrid>());
                Assert.Single(Application.OpenForms.OfType<frmEditProjectRevision>());
                Assert.Single(Application.OpenForms.OfType<frmEditAccountInfo>());
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f is frmProjectInfoGrid || f is frmEditProjectRevision || f is frmEditAccountInfo).ToArray())
                    f.Close();
                ProjectStart.Close();
                Assert.Null(WorkspaceStart.WindowError);
            });
        }
    
        // An old-format project folder: its database Project.vdb3 with a project, a cable and its local-project row.
        static string OldProjectFolder()
        {
            string old = Path.Combine(Path.GetTempPath(), "aldavio_oldproject_" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(old);
            string oldDatabase = Path.Combine(old, "Project.vdb3");
            EntitySpacesTests.CreateDatabase(oldDatabase, new EntitySpaces.Interfaces.IMetadata[] {
                OldProject.DAL.TblProjectSummaryMetadata.Meta(), OldProject.DAL.TblAccountInfoMetadata.Meta(), OldProject.DAL.TblRevCounterMetadata.Meta(),
                OldProject.DAL.TblDrawingsMetadata.Meta(), OldProject.DAL.TblSystemsMetadata.Meta(), OldProject.DAL.TblCktMetadata.Meta(),
                OldProject.DAL.TblCablesMetadata.Meta(), OldProject.DAL.TblCableConductorsMetadata.Meta(), OldProject.DAL.TblNamedPathsMetadata.Meta(),
                OldProject.DAL.TblCableNoFormatMasterMetadata.Meta(), OldProject.DAL.TblCableNoFormatDetailMetadata.Meta(), OldProject.DAL.TblSignalTypeMetadata.Meta(),
                OldProject.DAL.TblTodoMetadata.Meta(), OldProject.DAL.TblBOMMasterMetadata.Meta(), OldProject.DAL.TblBOMMetadata.Meta(),
                OldProject.DAL.TblPPISalesMetadata.Meta(), OldProject.DAL.TblPPISalesRowDataMetadata.Meta(), OldProject.DAL.TblDiscrepancyReportMetadata.Meta(),
                OldProject.DAL.TblDefaultDisplaySettingsMetadata.Meta(), OldProject.DAL.TblProjectPrefsMetadata.Meta(), OldProject.DAL.TblLockCablesMetadata.Meta(),
                OldProject.DAL.TblLockSysMetadata.Meta(), OldProject.DAL.TblLocalProjectMetadata.Meta() });
            using (var c = new Mono.Data.Sqlite.SqliteConnection("Data Source=" + oldDatabase))
            {
                c.Open();
                var cmd = c.CreateCommand();
                cmd.CommandText = "INSERT INTO tblProjectSummary (Name, Description) VALUES ('Stadium', 'North stand'); INSERT INTO tblCables (CableID, CableNo) VALUES (7, '101'); INSERT INTO tblLocalProject (ProjectKey, ProjectName) VALUES (1, 'Stadium')";
                cmd.ExecuteNonQuery();
            }
            return old;
        }

        [Fact]
        public void AnOldFormatProjectIsConvertedIntoANewProject()
        {
            string old = OldProjectFolder();
            string converted = old + "_new";
            WorkspaceStart.OnMainThread(() =>
            {
                WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                frmConvertProjectWizard wizard = new frmConvertProjectWizard(ws, old);
                wizard.Show();
                Field<Control>(wizard, "wcNewProjectName").Text = "Theta";
                Field<Control>(wizard, "txtNewProjectDatabaseLocation").Text = converted;
                Field<DevExpress.XtraEditors.CheckEdit>(wizard, "chkDefaultDatabasePath").Checked = true;
                Field<Button>(Field<DevExpress.XtraWizard.WizardControl>(wizard, "wizardControl1"), "next").PerformClick();
                string log = WaitFor(Field<TextBox>(wizard, "txtStatus"), "Completed Cable No rebuild.", "Failed");
                wizard.Close();

                Assert.Contains("Completed Cable No rebuild.", log);
                Assert.Equal(Path.Combine(converted, "Theta.wcad"), ws.CurrentProjectLocation.FullName);
                ws.DataAccess.CablesCollection.LoadAll();
                Assert.Equal("101", ws.DataAccess.CablesCollection[0].CableNo);
                ProjectStart.Close();
                Assert.Null(WorkspaceStart.WindowError);
            });
        }
    
        [Fact]
        public void TheConvertCommandOpensTheWizardOnAFolderHoldingAnOldProject()
        {
            string old = OldProjectFolder();
            WorkspaceStart.OnMainThread(() =>
            {
                WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                bool wizard = false;
                Timer answer = new Timer { Interval = 100 };
                answer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                    {
                        FieldInfo owner = f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic);
                        if (owner != null && owner.GetValue(f) is FolderBrowserDialog)
                        {
                            typeof(FolderBrowserDialog).GetField("selectedPath", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(owner.GetValue(f), old);
                            f.DialogResult = DialogResult.OK;
                            continue;
                        }
                        wizard |= f is frmConvertProjectWizard;
                        f.Close();
                    }
                };
                answer.Start();
                try { ws.Commands.CommandRouter("ConvertOldProject"); } finally { answer.Stop(); }
                Assert.True(wizard);
                Assert.Null(WorkspaceStart.WindowError);
            });
        }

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
                string packet = project + ".zip", target = project + "_unpacked";
                // The packet as the pack-up wizard zips the project folder.
                FolderZipper.ZipUtilities.ZipProjectFolder(project, packet, null, false);

                Timer answer = new Timer { Interval = 100 };
                answer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                    {
                        if (!(f is frmUnPack)) { f.Close(); continue; }
                        Field<Control>(f, "txtArchive").Text = packet;
                        Field<Control>(f, "txtFolder").Text = target;
                        Field<Button>(f, "btnOK").PerformClick();
                    }
                };
                answer.Start();
                try { ws.Commands.CommandRouter("UnPack"); } finally { answer.Stop(); }

                Assert.Equal(Path.Combine(target, name, name + ".wcp"), ws.CurrentProjectLocation.FullName);
                Assert.Equal(name, ws.DataAccess.ProjectInfoCollection[0].Name);
                ProjectStart.Close();
                Assert.Null(WorkspaceStart.WindowError);
            });
        }
    
        [Fact]
        public void PackUpZipsTheOpenProject()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                string name = "Mu" + System.Guid.NewGuid().ToString("N").Substring(0, 6);
                string project = Path.GetDirectoryName(ProjectStart.NewProject(name));
                File.WriteAllText(Path.Combine(project, "vecReservedFileNames.xml"), "<ReservedFileNames />");
                string packet = null, log = null;

                Timer answer = new Timer { Interval = 100 };
                answer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                    {
                        if (!(f is frmPackUp))
                        {
                            Button no = All(f).OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.No || b.Text.Replace("&", "") == "No");
                            if (no != null) no.PerformClick(); else f.Close();
                            continue;
                        }
                        if (packet != null) continue;
                        DevExpress.XtraWizard.WizardControl pages = Field<DevExpress.XtraWizard.WizardControl>(f, "wizardControl");
                        Field<Button>(pages, "next").PerformClick();
                        Field<DevExpress.XtraEditors.CheckEdit>(f, "chkEnableFolder").Checked = true;
                        packet = project + "_packet.zip";
                        Field<Control>(f, "txtFolder").Text = packet;
                        Field<Button>(pages, "next").PerformClick();
                        // Finish runs after this tick, so the timer answers the questions it asks.
                        f.BeginInvoke((System.Action)(() =>
                        {
                            typeof(frmPackUp).GetMethod("wizardControl_FinishClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { pages, new System.ComponentModel.CancelEventArgs() });
                            log = string.Join("\n", Field<DevExpress.XtraEditors.ListBoxControl>(f, "lstLog").Items.Cast<object>());
                            f.Close();
                        }));
                    }
                };
                answer.Start();
                try { ws.Commands.CommandRouter("PackUp"); } finally { answer.Stop(); }

                Assert.True(File.Exists(packet), log);
                using (var zip = new ICSharpCode.SharpZipLib.Zip.ZipFile(packet))
                    Assert.NotNull(zip.GetEntry(name + "/Database/" + name + ".vdb3"));
                Assert.True(File.Exists(ws.CurrentProjectLocation.FullName), "the packed project stays openable (check-in opens it)");
                Assert.Null(WorkspaceStart.WindowError);
                ProjectStart.Close();
            });
        }
    }
}
