using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AldaVio.ImportTools;
using AldaVio.ProjectFile.DAL;
using DevExpress.XtraWizard;
using Xunit;
using static StringProtection.StringTable;
using static AldaVio.Tests.FormFields;

namespace AldaVio.Tests
{
    /// <summary>
    /// The import tool (ShowImportTool) with a project open: a CSV of cables read, its columns
    /// mapped to the import's fields in the mapping grid, and imported into the project database.
    /// </summary>
    public class ImportTests
    {
        /// <summary>
        /// Runs the wizard over the CSV lines as a user does (cables, first row holds the names,
        /// marked rows skipped or not), maps the columns in order to the targets in the mapping
        /// grid, goes on to the import page and waits for the import's closing log line; returns the log.
        /// </summary>
        static string[] Import(Workspace ws, bool skipMarked, string[] lines, params string[] targets)
        {
            string csv = Path.Combine(Path.GetTempPath(), "aldavio_import_" + Guid.NewGuid().ToString("N") + ".csv");
            File.WriteAllLines(csv, lines);
            ProjectStart.Answering(() => ws.Commands.CommandRouter("ShowImportTool"));
            frmImportTool tool = Application.OpenForms.OfType<frmImportTool>().Last();
            WizardControl pages = Field<WizardControl>(tool, "wizardControl1");
            Field<DevExpress.XtraEditors.CheckEdit>(tool, "checkEdit2").Checked = true;     // cables
            Field<DevExpress.XtraEditors.CheckEdit>(tool, "checkEdit4").Checked = true;     // first row holds the names
            Field<DevExpress.XtraEditors.CheckEdit>(tool, "checkEdit5").Checked = skipMarked;
            Field<Button>(pages, "next").PerformClick();                                            // -> file
            Field<Control>(tool, "txtFileName").Text = csv;
            ProjectStart.Answering(() => Field<Button>(pages, "next").PerformClick());              // -> mapping
            var mapping = Field<DevExpress.XtraGrid.Views.Grid.GridView>(tool, "gridView1");
            for (int i = 0; i < targets.Length; i++) mapping.SetRowCellValue(i, mapping.Columns[1], targets[i]);
            ProjectStart.Answering(() => Field<Button>(pages, "next").PerformClick());              // -> preview
            ProjectStart.Answering(() => Field<Button>(pages, "next").PerformClick());              // -> import: its timer starts the import
            var log = Field<DevExpress.XtraEditors.ListBoxControl>(tool, "listBoxControl2");
            Stopwatch wait = Stopwatch.StartNew();
            while (!log.Items.Cast<object>().Any(m => m.ToString().StartsWith(Get(397872))) && wait.Elapsed.TotalSeconds < 30)
                ProjectStart.Answering(() => System.Threading.Thread.Sleep(50));
            string[] messages = log.Items.Cast<object>().Select(m => m.ToString()).ToArray();
            ProjectStart.Answering(() => Field<Button>(pages, "next").PerformClick());              // -> completion
            Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
            ProjectStart.Answering(tool.Close);
            return messages;
        }

        static T Loaded<T>(Workspace ws, T collection) where T : EntitySpaces.Core.esEntityCollection
        {
            collection.es.Connection.Name = ws.CurrentProjectConnection.Name;
            collection.LoadAll();
            return collection;
        }

        [Fact]
        public void ACsvOfCablesIsImportedIntoTheProject()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                ProjectStart.NewProject("CsvImport");
                try
                {
                    string[] log = Import(ws, false, new[] { "Cable,From,Pin,To", "C-001,AMP-1,OUT 1,SPK-1", "C-002,AMP-1,OUT 2,SPK-2" }, Get(396380), Get(396920), "DestPin", Get(397240));
                    Assert.Contains(Get(397872), log.Last());
                    Assert.Equal(new[] { "C-001:AMP-1>SPK-1:OUT 1", "C-002:AMP-1>SPK-2:OUT 2" }, Loaded(ws, new CablesCollection()).Cast<Cables>().Select(c => c.CableNo + ":" + c.SRCSys + ">" + c.DestSys + ":" + c.DestPin).OrderBy(x => x));
                    Assert.Equal(new[] { "AMP-1", "SPK-1", "SPK-2" }, Loaded(ws, new SystemsCollection()).Cast<Systems>().Select(s => s.Sysname).OrderBy(x => x));
                }
                finally { ProjectStart.Close(); }
            });
        }

        [Fact]
        public void MarkedRowsAndRowsWithoutACableNumberAreSkipped()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                ProjectStart.NewProject("CsvSkip");
                try
                {
                    string[] log = Import(ws, true, new[] { "Done,Cable", "true,C-001", "false,C-002", "false," }, Get(396318), Get(396380));
                    Assert.Contains(Get(396582), log);      // the row without a cable number
                    Assert.Equal(new[] { "C-002" }, Loaded(ws, new CablesCollection()).Cast<Cables>().Select(c => c.CableNo));
                }
                finally { ProjectStart.Close(); }
            });
        }
    }
}
