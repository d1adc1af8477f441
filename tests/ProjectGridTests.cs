using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AldaVio.ProjectFile.DAL;
using AldaVio.ProjectFileFunctions;
using Xunit;

namespace AldaVio.Tests
{
    /// <summary>
    /// The project's grids and the jobs around them (cable numbers, system names, BOM, import,
    /// discrepancy scan, reports), each from its command with a project open.
    /// </summary>
    public class ProjectGridTests
    {
        static T Field<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        /// <summary>
        /// The main window with a new project open, the permissions connected as the setup connects them.
        /// </summary>
        static Workspace WithProject(string name)
        {
            WorkspaceStart.ShownMainWindow();
            Workspace ws = WorkspaceStart.Get();
            ws.DataAccess.SetPermissionsCollectionConnection(ws.DataAccess.GetPermissionConnection());
            ProjectStart.NewProject(name);
            return ws;
        }

        /// <summary>
        /// Runs the call while a timer answers its modal forms: fill handles the form (true: done),
        /// else a message box gets Yes/OK and anything else is closed.
        /// </summary>
        static void Answering(Action call, Func<Form, bool> fill)
        {
            Timer answer = new Timer { Interval = 100 };
            answer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (!f.Modal || fill(f)) continue;
                    Button yes = f.Controls.OfType<Button>().FirstOrDefault(b => new[] { "Yes", "OK" }.Contains(b.Text.Replace("&", "")));
                    if (yes != null) yes.PerformClick(); else f.Close();
                }
            };
            answer.Start();
            try { call(); Application.DoEvents(); }
            finally { answer.Stop(); }
        }

        static T Open<T>(string command) where T : Form
        {
            ProjectStart.Answering(() => WorkspaceStart.Get().Commands.CommandRouter(command));
            Application.DoEvents();
            Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
            return Application.OpenForms.OfType<T>().Last();
        }

        [Fact]
        public void SystemsAndCablesAreAddedInTheirGridsSavedAndReloaded()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                WithProject("Grids");
                try
                {
                    frmProjectSystemsGrid systems = Open<frmProjectSystemsGrid>("ShowProjectSystemsGrid");
                    var view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(systems, "gridView1");
                    foreach (string name in new[] { "AMP-1", "SPK-1" })
                    {
                        view.AddNewRow();
                        view.SetFocusedRowCellValue("Sysname", name);
                        view.UpdateCurrentRow();
                    }
                    ProjectStart.Answering(() => Field<DevExpress.XtraBars.BarButtonItem>(systems, "bbiSave").PerformClick());
                    ProjectStart.Answering(systems.Close);
                    Assert.Null(WorkspaceStart.WindowError);

                    systems = Open<frmProjectSystemsGrid>("ShowProjectSystemsGrid");
                    view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(systems, "gridView1");
                    Assert.Equal(new[] { "AMP-1", "SPK-1" }, Enumerable.Range(0, view.RowCount).Select(i => (string)view.GetRowCellValue(i, "Sysname")).OrderBy(s => s));
                    ProjectStart.Answering(systems.Close);

                    frmProjectCablesGrid cables = Open<frmProjectCablesGrid>("ShowProjectCablesGrid");
                    Answering(() => Field<DevExpress.XtraBars.BarButtonItem>(cables, "bbiAdd").PerformClick(), f =>
                    {
                        if (!(f is frmNewCable)) return false;
                        Field<Control>(f, "LEIOFBILEDDGBFGDFMJMJLLAAMHLCDAFOOMC").Text = "AMP-1";     // source system
                        Field<Control>(f, "EFGKODNJAFHBHOGABHFIDNFHLPFCEJANJNNJ").Text = "OUT 1";     // source pin
                        Field<Control>(f, "POACGKKJNJPMLLCCCEPFNEGMADDEIPHCHGPB").Text = "IN";        // destination pin
                        Field<DevExpress.XtraEditors.SimpleButton>(f, "btnOK").PerformClick();
                        return true;
                    });
                    ProjectStart.Answering(cables.Close);
                    Assert.Null(WorkspaceStart.WindowError);

                    cables = Open<frmProjectCablesGrid>("ShowProjectCablesGrid");
                    view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(cables, "gridView1");
                    Assert.Equal(1, view.RowCount);
                    Assert.Equal("AMP-1", view.GetRowCellValue(0, "SRCSys"));
                    Assert.Equal("IN", view.GetRowCellValue(0, "DestPin"));
                    ProjectStart.Answering(cables.Close);
                }
                finally { ProjectStart.Close(); }
                Assert.Null(WorkspaceStart.WindowError);
            });
        }
    

        [Fact]
        public void AReportIsMadeSavedAndOpenedAgain()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                Workspace ws = WithProject("Reports");
                string file = Path.Combine(Path.GetDirectoryName(ws.CurrentProjectLocation.FullName), "cables.repx");
                try
                {
                    // The new report's wizard is cancelled: the blank report stays in the designer.
                    frmReports reports = Open<frmReports>("NewReportWizard");
                    var panel = Field<DevExpress.XtraReports.UserDesigner.XRDesignPanel>(reports, "xrDesignPanel1");
                    Assert.IsType<BlankReport>(panel.Report);
                    Assert.Equal("Untitled.repx", reports.Text);
                    panel.SaveReport(file);
                    ProjectStart.Answering(reports.Close);

                    ProjectStart.Answering(() => Commands.ShowReports(ws, file));
                    reports = Application.OpenForms.OfType<frmReports>().Last();
                    panel = Field<DevExpress.XtraReports.UserDesigner.XRDesignPanel>(reports, "xrDesignPanel1");
                    Assert.Equal(file, panel.ReportFileName);
                    Assert.IsType<BlankReport>(panel.Report);
                    ProjectStart.Answering(reports.Close);
                    Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                }
                finally { ProjectStart.Close(); }
            });
        }
    }
}
