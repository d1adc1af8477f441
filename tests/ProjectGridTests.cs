/*
 * Drives the application's windows to check project features end to end: the systems, cables and
 * circuits grids, renaming a system, reports, the bill of materials, the discrepancy scan and
 * system-name formats. Each test runs inside WorkspaceStart.OnMainThread, opens a new project and
 * closes it again in a finally block. Commands are started by name through the workspace's
 * CommandRouter. ProjectStart.Answering runs an action and hands the forms that come up to an
 * optional callback, which returns true when it has dealt with a form. Controls are reached
 * through FormFields.Field by field name. Results are checked by reading the project database
 * directly through data collections on the workspace's current project connection, and
 * WorkspaceStart.WindowError must stay null.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AldaVio.ProjectFile.DAL;
using AldaVio.ProjectFileFunctions;
using Xunit;
using static AldaVio.Tests.FormFields;

namespace AldaVio.Tests
{
    /// <summary>
    /// The project's grids and the jobs around them (cable numbers, system names, BOM, import,
    /// discrepancy scan, reports), each from its command with a project open.
    /// </summary>
    public class ProjectGridTests
    {
        /// <summary>
        /// The main window with a new project open.
        /// </summary>
        static Workspace WithProject(string name)
        {
            // The main window is shown before the workspace is fetched and the project is created,
            // and the caller receives that workspace.
            WorkspaceStart.ShownMainWindow();
            Workspace ws = WorkspaceStart.Get();
            ProjectStart.NewProject(name);
            return ws;
        }

        static T Open<T>(string command) where T : Form
        {
            // The command runs under Answering with no callback of its own. Application.DoEvents
            // lets the new window finish showing before the open forms are searched.
            ProjectStart.Answering(() => WorkspaceStart.Get().Commands.CommandRouter(command));
            Application.DoEvents();
            Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
            // Last() returns the newest window of type T, which matters when an earlier window of
            // the same type is still open.
            return Application.OpenForms.OfType<T>().Last();
        }

        [Fact]
        public void SystemsCablesAndACircuitAreAddedSavedAndReloaded()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                Workspace ws = WithProject("Grids");
                try
                {
                    frmProjectSystemsGrid systems = Open<frmProjectSystemsGrid>("ShowProjectSystemsGrid");
                    var view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(systems, "gridView1");
                    foreach (string name in new[] { "AMP-1", "SPK-1" })
                    {
                        // AddNewRow, SetFocusedRowCellValue and UpdateCurrentRow together commit
                        // one row per name to the grid's data before the save button is clicked.
                        view.AddNewRow();
                        view.SetFocusedRowCellValue("Sysname", name);
                        view.UpdateCurrentRow();
                    }
                    ProjectStart.Answering(() => Field<DevExpress.XtraBars.BarButtonItem>(systems, "bbiSave").PerformClick());
                    // Closing runs under Answering in case the window asks a question on close.
                    ProjectStart.Answering(systems.Close);
                    Assert.Null(WorkspaceStart.WindowError);

                    // Reopening the grid shows what was stored rather than what the first window
                    // still held in memory.
                    systems = Open<frmProjectSystemsGrid>("ShowProjectSystemsGrid");
                    view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(systems, "gridView1");
                    Assert.Equal(new[] { "AMP-1", "SPK-1" }, Enumerable.Range(0, view.RowCount).Select(i => (string)view.GetRowCellValue(i, "Sysname")).OrderBy(s => s));
                    ProjectStart.Answering(systems.Close);

                    frmProjectCablesGrid cables = Open<frmProjectCablesGrid>("ShowProjectCablesGrid");
                    string[] lists = null;
                    foreach (string pin in new[] { "1", "2" })
                        ProjectStart.Answering(() => Field<DevExpress.XtraBars.BarButtonItem>(cables, "bbiAdd").PerformClick(), f =>
                        {
                            // The form's Tag marks a dialog that has already been filled. A
                            // frmNewCable seen again is reported as handled without touching it,
                            // while any other form is left to the default answer.
                            if (!(f is frmNewCable) || f.Tag != null) return f is frmNewCable;
                            f.Tag = pin;
                            // the source and destination system lists, opened (a failure is kept, so the dialog still gets its OK)
                            try
                            {
                                lists = lists ?? new[] { "LEIOFBILEDDGBFGDFMJMJLLAAMHLCDAFOOMC", "LODMOOHGDEBLHKNAFLBKBNDMKLPPPNEKCKOM" }.Select(box =>
                                {
                                    ComboBox list = All(Field<Control>(f, box)).OfType<ComboBox>().First();
                                    // The drop-down is opened and closed before its items are
                                    // read, so the items compared are those present after the list
                                    // has been opened.
                                    list.DroppedDown = true;
                                    list.DroppedDown = false;
                                    return string.Join(", ", Field<DevExpress.XtraEditors.ComboBoxEdit>(f, box).Properties.Items.Cast<object>());
                                }).ToArray();
                            }
                            catch (Exception e) { lists = new[] { e.Message }; }
                            Field<Control>(f, "LEIOFBILEDDGBFGDFMJMJLLAAMHLCDAFOOMC").Text = "AMP-1";     // source system
                            Field<Control>(f, "LODMOOHGDEBLHKNAFLBKBNDMKLPPPNEKCKOM").Text = "SPK-1";     // destination system
                            Field<Control>(f, "EFGKODNJAFHBHOGABHFIDNFHLPFCEJANJNNJ").Text = "OUT " + pin;     // source pin
                            Field<Control>(f, "POACGKKJNJPMLLCCCEPFNEGMADDEIPHCHGPB").Text = "IN " + pin;      // destination pin
                            // (clicked on a later message: a question OK asks is then answered by the next tick)
                            f.BeginInvoke((Action)(() => Field<DevExpress.XtraEditors.SimpleButton>(f, "btnOK").PerformClick()));
                            return true;
                        });
                    ProjectStart.Answering(cables.Close);
                    Assert.Null(WorkspaceStart.WindowError);
                    Assert.Equal(new[] { "AMP-1, SPK-1", "AMP-1, SPK-1" }, lists);

                    cables = Open<frmProjectCablesGrid>("ShowProjectCablesGrid");
                    view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(cables, "gridView1");
                    // Each row is joined as source system, source pin, destination system and
                    // destination pin. For example, the first cable gives "AMP-1 OUT 1 SPK-1 IN
                    // 1", and the rows are sorted before comparing.
                    Assert.Equal(new[] { "AMP-1 OUT 1 SPK-1 IN 1", "AMP-1 OUT 2 SPK-1 IN 2" }, Enumerable.Range(0, view.RowCount)
                        .Select(i => string.Join(" ", new[] { "SRCSys", "SRCPin", "DestSys", "DestPin" }.Select(c => view.GetRowCellValue(i, c)))).OrderBy(x => x));
                    ProjectStart.Answering(cables.Close);

                    // A circuit made in NewCircuit's window from the two cables, one picked on each side, is in the circuits grid.
                    ProjectStart.Answering(() => ws.Commands.CommandRouter("NewCircuit"), f =>
                    {
                        // The first time the dialog appears, Tag is set and row 0 of the first
                        // grid and row 1 of the second grid are focused before OK is clicked. If
                        // the dialog comes up again, it is closed.
                        if (!(f is frmAddCircuit)) return false;
                        if (f.Tag != null) { f.Close(); return true; }   // not closed by OK
                        f.Tag = "picked";
                        Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gridView1").FocusedRowHandle = 0;
                        Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gridView2").FocusedRowHandle = 1;
                        Field<DevExpress.XtraEditors.SimpleButton>(f, "btnOK").PerformClick();
                        return true;
                    });
                    Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                    frmCircuitsGrid circuits = Open<frmCircuitsGrid>("ShowCircuitsGrid");
                    view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(circuits, "gridView1");
                    Assert.Equal(1, view.RowCount);
                    // The new circuit must take AMP-1 as its source and SPK-1 as its destination.
                    Assert.Equal(new object[] { "AMP-1", "SPK-1" }, new[] { view.GetRowCellValue(0, "CktSrc"), view.GetRowCellValue(0, "CktDst") });
                    ProjectStart.Answering(circuits.Close);
                }
                finally { ProjectStart.Close(); }
                // Checked after the project is closed, so errors raised while closing also fail
                // the test.
                Assert.Null(WorkspaceStart.WindowError);
            });
        }

        [Fact]
        public void ARenamedSystemIsSavedUnderItsNewName()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                Workspace ws = WithProject("Rename");
                try
                {
                    // Empty manufacturer and equipment strings are enough for a system that is
                    // only renamed.
                    AddSystems(ws, "AMP-1", "", "");
                    Systems amp = ws.DataAccess.SystemsCollection.Cast<Systems>().Single(s => s.Sysname == "AMP-1");
                    string messages;
                    // The system is taken from the workspace's own collection, the one the rename
                    // works on, and the result must be Success.
                    Assert.Equal(Utilities.RenameSysNameResults.Success, ws.Utilities.RenameSysName(amp, "AMP-2", out messages));

                    SystemsCollection saved = new SystemsCollection();
                    saved.es.Connection.Name = ws.CurrentProjectConnection.Name;
                    saved.LoadAll();
                    // A fresh collection reads the stored table: only AMP-2 must be there, so the
                    // system was renamed in place and not copied under the new name.
                    Assert.Equal(new[] { "AMP-2" }, saved.Cast<Systems>().Select(s => s.Sysname));
                }
                finally { ProjectStart.Close(); }
                Assert.Null(WorkspaceStart.WindowError);
            });
        }

        [Fact]
        public void AnInputNameTypedInTheNewCableFormLeavesItsTypeEmpty()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                WithProject("TypedInput");
                try
                {
                    frmProjectCablesGrid cables = Open<frmProjectCablesGrid>("ShowProjectCablesGrid");
                    string type = null;
                    ProjectStart.Answering(() => Field<DevExpress.XtraBars.BarButtonItem>(cables, "bbiAdd").PerformClick(), f =>
                    {
                        if (!(f is frmNewCable)) return false;
                        // typed into the input list instead of picked from it (a failure is kept, so the dialog still closes)
                        try
                        {
                            // Setting Text on the inner ComboBox types a value rather than picking
                            // an item. The input-type box next to it must then stay empty.
                            All(Field<Control>(f, "cboInputs")).OfType<ComboBox>().First().Text = "IN 1";
                            type = Field<Control>(f, "textInputType").Text;
                        }
                        catch (Exception e) { type = e.Message; }
                        // The dialog is closed without OK, so no cable is added.
                        f.Close();
                        return true;
                    });
                    ProjectStart.Answering(cables.Close);
                    Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                    Assert.Equal("", type);
                }
                finally { ProjectStart.Close(); }
            });
        }
    

        [Fact]
        public void AReportIsMadeSavedAndOpenedAgain()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                // The Project menu's Reports item runs its command: without a project it only warns.
                DevExpress.XtraBars.BarItem menuItem = WorkspaceStart.ShownMainWindow().TheBarManager.Items.Cast<DevExpress.XtraBars.BarItem>().Single(i => i.Caption == "Reports");
                ProjectStart.Answering(() => menuItem.PerformClick());
                Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                Assert.Empty(Application.OpenForms.OfType<frmReports>());
                Workspace ws = WithProject("Reports");
                // The report file is placed in the project file's folder.
                string file = Path.Combine(Path.GetDirectoryName(ws.CurrentProjectLocation.FullName), "cables.repx");
                try
                {
                    // With the project open it opens the Reports window on a blank report.
                    ProjectStart.Answering(() => menuItem.PerformClick());
                    frmReports opened = Application.OpenForms.OfType<frmReports>().Single();
                    // The window opened from the menu must show a BlankReport in its designer.
                    Assert.IsType<BlankReport>(Field<DevExpress.XtraReports.UserDesigner.XRDesignPanel>(opened, "xrDesignPanel1").Report);
                    ProjectStart.Answering(opened.Close);

                    // The new report's wizard is cancelled: the blank report stays in the designer.
                    frmReports reports = Open<frmReports>("NewReportWizard");
                    var panel = Field<DevExpress.XtraReports.UserDesigner.XRDesignPanel>(reports, "xrDesignPanel1");
                    Assert.IsType<BlankReport>(panel.Report);
                    Assert.Equal("Untitled.repx", reports.Text);
                    // The blank report is saved to the file so that the next step can open it
                    // again by path.
                    panel.SaveReport(file);
                    ProjectStart.Answering(reports.Close);

                    ProjectStart.Answering(() => Commands.ShowReports(ws, file));
                    reports = Application.OpenForms.OfType<frmReports>().Last();
                    panel = Field<DevExpress.XtraReports.UserDesigner.XRDesignPanel>(reports, "xrDesignPanel1");
                    // The reopened designer must name the saved file, and the report it loaded
                    // must still be a BlankReport.
                    Assert.Equal(file, panel.ReportFileName);
                    Assert.IsType<BlankReport>(panel.Report);
                    ProjectStart.Answering(reports.Close);
                    Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                }
                finally { ProjectStart.Close(); }
            });
        }
    

        /// <summary>
        /// The parameters are read as consecutive triples of name, manufacturer and equipment, so
        /// their count must be a multiple of three. For example, 9 strings add 3 systems. They are
        /// added to the workspace's own systems collection and saved once after the loop.
        /// </summary>
        static void AddSystems(Workspace ws, params string[] nameManufacturerEquipment)
        {
            for (int i = 0; i < nameManufacturerEquipment.Length; i += 3)
            {
                Systems s = ws.DataAccess.SystemsCollection.AddNew();
                s.Sysname = nameManufacturerEquipment[i];
                s.Manufacturer = nameManufacturerEquipment[i + 1];
                s.EquipmentName = nameManufacturerEquipment[i + 2];
            }
            ws.DataAccess.SystemsCollection.Save();
        }

        /// <summary>A manufacturer and one of its equipment (no ports, no price) in the global library.</summary>
        static void InLibrary(EquipmentTests.Library library, string manufacturer, string equipmentName)
        {
            // ManufacturerID is the upper-cased name, so "Acme" becomes "ACME". The equipment row
            // below refers to the manufacturer both by ManuGUID, read after the save, and by that
            // ID.
            var manus = new AldaVio.GlobalDataAccess.ManufacturersCollection();
            manus.es.Connection.Name = library.Connection;
            AldaVio.GlobalDataAccess.Manufacturers manu = manus.AddNew();
            manu.ManufacturerID = manufacturer.ToUpper();
            manu.ManufacturerName = manufacturer;
            manus.Save();
            var equipment = new AldaVio.GlobalDataAccess.EquipmentCollection();
            equipment.es.Connection.Name = library.Connection;
            AldaVio.GlobalDataAccess.Equipment item = equipment.AddNew();
            item.EquipmentName = equipmentName;
            item.FKManufacturer = manu.ManuGUID;
            item.ManufacturerID = manu.ManufacturerID;
            equipment.Save();
        }

        [Fact]
        public void ABillOfMaterialsIsGeneratedForTwoSystems()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                Workspace ws = WithProject("Bom");
                frmDraw draw = DrawingTests.NewDrawing(WorkspaceStart.ShownMainWindow(), ws);
                try
                {
                    using (var library = new EquipmentTests.Library())
                    {
                        // Only the amplifier is put in the library. The speaker system's equipment
                        // has no library entry, yet the expected bill still lists it.
                        InLibrary(library, "Acme", "Amplifier");   // without a price: its price is looked up
                        AddSystems(ws, "AMP-1", "Acme", "Amplifier", "AMP-2", "Acme", "Amplifier", "SPK-1", "Acme", "Speaker");
                        ProjectStart.Answering(Open<frmProjectSystemsGrid>("ShowProjectSystemsGrid").Close);   // closed over the drawing, still the active one
                        frmBOM bom = Open<frmBOM>("GenerateBOM");
                        // The break-out path is set to the temp folder before the bill is
                        // generated.
                        Field<Control>(bom, "buttonEditBreakOut").Text = Path.GetTempPath();
                        ProjectStart.Answering(() => Field<DevExpress.XtraEditors.SimpleButton>(bom, "GenerateBom").PerformClick());
                        Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);

                        BOMDetailCollection rows = new BOMDetailCollection();
                        rows.es.Connection.Name = ws.CurrentProjectConnection.Name;
                        rows.LoadAll();
                        // The two Amplifier systems are counted into one row with quantity 2, and
                        // the single Speaker gives quantity 1.
                        Assert.Equal(new[] { "Amplifier:2", "Speaker:1" }, rows.Cast<BOMDetail>().Select(r => r.Item + ":" + r.Qty).OrderBy(x => x));
                        ProjectStart.Answering(bom.Close);
                    }
                }
                finally { ProjectStart.Answering(draw.Close, f => { f.DialogResult = DialogResult.No; return true; }); ProjectStart.Close(); }
            });
        }
    

        [Fact]
        public void ADiscrepancyScanReportsASystemWithoutEquipmentAndACableWithoutSystems()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                Workspace ws = WithProject("Scan");
                frmDraw draw = DrawingTests.NewDrawing(WorkspaceStart.ShownMainWindow(), ws);
                try
                {
                    using (var library = new EquipmentTests.Library())
                    {
                        InLibrary(library, "Acme", "Mixer 8");
                        // AMP-1 and SPK-1 have no equipment and MIX-1 has library equipment. The
                        // cable C-9 is given only a number, with no systems or pins.
                        AddSystems(ws, "AMP-1", "Acme", "", "SPK-1", "Acme", "", "MIX-1", "Acme", "Mixer 8");   // MIX-1's equipment has no ports to leave unconnected
                        Cables loose = ws.DataAccess.CablesCollection.AddNew();
                        loose.CableNo = "C-9";
                        ws.DataAccess.CablesCollection.Save();
                        bool scanned = false, finished = false;
                        ProjectStart.Answering(() => ws.Commands.CommandRouter("ScanForProjectDiscrepencies"), f =>
                        {
                            // The first time the scan window appears, only the unconnected-ports
                            // and cable-ports checks are ticked and the buttons are clicked later.
                            // On later appearances the window is closed only once finished is set.
                            if (!(f is frmScanForDiscrep)) return false;
                            if (scanned) { if (finished) f.Close(); return true; }
                            scanned = true;
                            foreach (string check in new[] { "chkUnconnectedPorts", "chkDuplicateTags", "chkDuplicatePorts", "chkCablePorts", "chkDrawingSystems" })
                                Field<DevExpress.XtraEditors.CheckEdit>(f, check).Checked = check == "chkUnconnectedPorts" || check == "chkCablePorts";
                            // Clicked after the timer's tick: the scan's own message box is answered by later ticks.
                            f.BeginInvoke((Action)(() =>
                            {
                                try
                                {
                                    Field<DevExpress.XtraEditors.SimpleButton>(f, "simpleButton1").PerformClick();
                                    Field<DevExpress.XtraEditors.SimpleButton>(f, "simpleButton3").PerformClick();
                                }
                                finally { finished = true; }
                            }));
                            return true;
                        });
                        Assert.True(scanned);
                        Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);

                        DiscrepancyReportCollection reports = new DiscrepancyReportCollection();
                        reports.es.Connection.Name = ws.CurrentProjectConnection.Name;
                        reports.LoadAll();
                        // Cable rows are named by their cable number and system rows by their
                        // system name. Expected are one cable-port row for C-9 and one dangling
                        // row each for AMP-1 and SPK-1, with none for MIX-1.
                        Assert.Equal(new[] { "Cable Port:C-9", "Dangling System:AMP-1", "Dangling System:SPK-1" },
                            reports.Cast<DiscrepancyReport>().Select(r => r.Category + ":" + (r.CableNo ?? r.SysName)).OrderBy(x => x));
                    }
                }
                finally { ProjectStart.Answering(draw.Close, f => { f.DialogResult = DialogResult.No; return true; }); ProjectStart.Close(); }
            });
        }
    

        [Fact]
        public void ASystemNameFormatIsDefinedAndSelected()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                Workspace ws = WithProject("SysNames");
                try
                {
                    // The two prompts that follow the Up button are answered in order, first with
                    // the format's name and then with its mask.
                    var typed = new System.Collections.Generic.Queue<string>(new[] { "Rack names", @"[Rack:RK]-[Seq:\d{3}]" });
                    bool started = false;
                    ProjectStart.Answering(() => ws.Commands.CommandRouter("ShowProjectFormatSysNamesDialog"), f =>
                    {
                        // The format window is handled only once: a deferred call clicks Up, picks
                        // the new format by name and applies it.
                        if (f is frmFormatSysNames)
                        {
                            if (started) return true;
                            started = true;
                            f.BeginInvoke((Action)(() =>
                            {
                                var format = Field<DevExpress.XtraEditors.LookUpEdit>(f, "lookUpEditFormat");
                                // The lookup's Up button asks for the new format's name and mask.
                                format.PerformClick(format.Properties.Buttons.Cast<DevExpress.XtraEditors.Controls.EditorButton>().First(b => b.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Up));
                                format.Text = "Rack names";
                                Field<DevExpress.XtraEditors.SimpleButton>(f, "applyButton").PerformClick();
                            }));
                            return true;
                        }
                        TextBox box = Find<TextBox>(f);
                        // Any other form with a text box and an accept button takes the next
                        // queued answer. Once the queue is empty, such forms are no longer
                        // answered here.
                        if (box == null || typed.Count == 0 || f.AcceptButton == null) return false;
                        box.Text = typed.Dequeue();
                        f.AcceptButton.PerformClick();
                        return true;
                    });
                    Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                    // An empty queue shows that both prompts appeared and were answered.
                    Assert.Empty(typed);

                    SysNameFormatMasterCollection formats = new SysNameFormatMasterCollection();
                    formats.es.Connection.Name = ws.CurrentProjectConnection.Name;
                    formats.LoadAll();
                    Assert.Single(formats.Cast<SysNameFormatMaster>(), m => m.FormatName == "Rack names");
                    // Besides existing once, the new format must be the only one marked as
                    // selected.
                    Assert.Equal(new[] { "Rack names" }, formats.Cast<SysNameFormatMaster>().Where(m => m.SelectedFormat == true).Select(m => m.FormatName));
                }
                finally { ProjectStart.Close(); }
            });
        }

        [Fact]
        public void TheDrawingSystemsCheckLeavesTheProjectSystemsEquipmentAsItWas()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                // NewProject returns the project file's path, and its folder is used below for the
                // Drawings subfolder.
                string project = ProjectStart.NewProject("DrawingSystems");
                try
                {
                    // A project drawing (saved in its Drawings folder, then closed) with AMP-1's equipment block.
                    frmDraw draw = DrawingTests.NewDrawing(main, ws);
                    // A unique temp folder holds the symbol files made in this test.
                    string folder = Path.Combine(Path.GetTempPath(), "aldavio_sym_" + Guid.NewGuid().ToString("N"));
                    Directory.CreateDirectory(folder);
                    var symbol = new VectorDraw.Professional.vdObjects.vdDocument();
                    // The symbol is a document whose only entity is a FUNC attribute definition
                    // carrying the system name, here AMP-1.
                    var func = new VectorDraw.Professional.vdFigures.vdAttribDef { TagString = "FUNC", TextString = "AMP-1", InsertionPoint = new VectorDraw.Geometry.gPoint(0, 0) };
                    func.SetUnRegisterDocument(symbol);
                    symbol.Model.Entities.AddItem(func);
                    string symbolFile = Path.Combine(folder, "Amplifier.dwg");
                    Assert.True(symbol.SaveAs(symbolFile));
                    // The inserted block is tagged as equipment through its extended data. The
                    // symbol carries AMP-1 as its FUNC value.
                    XDataFunctions.SetWCXD(DrawingTests.InsertBlock(ws, symbolFile, 0, 0), "equipment", "", "", "", "", "", "", "", ws.AppVersion);
                    string file = Path.Combine(Path.GetDirectoryName(project), "Drawings", "Sheet1.dwg");
                    // While the drawing closes, a form whose text starts with " - " is answered
                    // Yes, and any other form is given the Sheet1 path to save to.
                    DrawingTests.Answering(f =>
                    {
                        if (f.Text.StartsWith(" - ")) { f.DialogResult = DialogResult.Yes; return; }
                        DrawingTests.SaveAs(f, file);
                    }, () => draw.Close());
                    draw = DrawingTests.NewDrawing(main, ws);   // the scan asks for an open drawing
                    AddSystems(ws, "AMP-1", "Acme", "Amp 2", "SPK-1", "Acme", "Speaker 5");
                    Scan(ws, false);
                    // AMP-1 is found in the saved Sheet1 drawing, so only SPK-1 is reported.
                    Assert.Equal(new[] { "Not in Drawing:SPK-1" }, Reports(ws));

                    // The project's systems, saved again as a later project save does, keep their equipment.
                    ws.DataAccess.SystemsCollection.Save();
                    SystemsCollection saved = new SystemsCollection();
                    saved.es.Connection.Name = ws.CurrentProjectConnection.Name;
                    saved.LoadAll();
                    // After the scan and another save, both systems must still carry the equipment
                    // names they were added with.
                    Assert.Equal(new[] { "AMP-1:Amp 2", "SPK-1:Speaker 5" }, saved.Cast<Systems>().Select(s => s.Sysname + ":" + s.EquipmentName).OrderBy(x => x));

                    // SPK-1's block placed in the drawing still open is found there too.
                    func.TextString = "SPK-1";
                    Assert.True(symbol.SaveAs(Path.Combine(folder, "Speaker.dwg")));
                    XDataFunctions.SetWCXD(DrawingTests.InsertBlock(ws, Path.Combine(folder, "Speaker.dwg"), 5, 0), "equipment", "", "", "", "", "", "", "", ws.AppVersion);
                    // With existing reports cleared and SPK-1 now in the open drawing, the scan
                    // must leave no report rows.
                    Scan(ws, true);
                    Assert.Empty(Reports(ws));
                    ProjectStart.Answering(draw.Close, f => { f.DialogResult = DialogResult.No; return true; });
                }
                finally { ProjectStart.Close(); }
            });
        }

        /// <summary>
        /// The discrepancy scan from its command with only the drawing-systems check ticked, and Clear
        /// existing chosen or not; its questions are answered Yes.
        /// </summary>
        static void Scan(Workspace ws, bool clearExisting, bool cancelFirst = false)
        {
            bool scanned = false, finished = false;
            ProjectStart.Answering(() => ws.Commands.CommandRouter("ScanForProjectDiscrepencies"), f =>
            {
                // The scan window is set up on its first appearance only. Later appearances are
                // reported as handled and the window is closed once the deferred clicks are done.
                if (!(f is frmScanForDiscrep)) return false;
                if (scanned) { if (finished) f.Close(); return true; }
                scanned = true;
                foreach (string check in new[] { "chkUnconnectedPorts", "chkDuplicateTags", "chkDuplicatePorts", "chkCablePorts", "chkDrawingSystems" })
                    Field<DevExpress.XtraEditors.CheckEdit>(f, check).Checked = check == "chkDrawingSystems";
                Field<DevExpress.XtraEditors.CheckEdit>(f, "chkClearExisting").Checked = clearExisting;
                f.BeginInvoke((Action)(() =>
                {
                    try
                    {
                        // With cancelFirst, Cancel is clicked before the scan is started.
                        if (cancelFirst) Field<DevExpress.XtraEditors.SimpleButton>(f, "btnCancel").PerformClick();
                        Field<DevExpress.XtraEditors.SimpleButton>(f, "simpleButton1").PerformClick();
                        Field<DevExpress.XtraEditors.SimpleButton>(f, "simpleButton3").PerformClick();
                    }
                    finally { finished = true; }
                }));
                return true;
            });
            Assert.True(scanned);
            Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
        }

        /// <summary>The project's saved discrepancy reports, as category:system.</summary>
        static string[] Reports(Workspace ws)
        {
            DiscrepancyReportCollection reports = new DiscrepancyReportCollection();
            reports.es.Connection.Name = ws.CurrentProjectConnection.Name;
            reports.LoadAll();
            // The rows are returned in load order. Callers that expect more than one row sort the
            // result before comparing.
            return reports.Cast<DiscrepancyReport>().Select(r => r.Category + ":" + r.SysName).ToArray();
        }

        [Fact]
        public void ClearingTheExistingReportsBeforeAScanLeavesOnlyTheNewOnes()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                Workspace ws = WithProject("ScanClear");
                frmDraw draw = DrawingTests.NewDrawing(WorkspaceStart.ShownMainWindow(), ws);
                try
                {
                    AddSystems(ws, "SPK-1", "Acme", "Speaker 5");
                    Scan(ws, false);
                    // SPK-1 has no block in the open drawing, so it is reported as not in the
                    // drawing.
                    Assert.Equal(new[] { "Not in Drawing:SPK-1" }, Reports(ws));
                    Scan(ws, true);
                    // Still a single row after a second scan with clearing, so the earlier report
                    // was removed rather than repeated.
                    Assert.Equal(new[] { "Not in Drawing:SPK-1" }, Reports(ws));
                    // A Cancel clicked while no scan runs does not stop the next scan.
                    AddSystems(ws, "SPK-2", "Acme", "Speaker 5");
                    Scan(ws, true, true);
                    // Both speakers are reported, so the earlier Cancel did not stop this scan.
                    // The sort makes the order of the rows irrelevant.
                    Assert.Equal(new[] { "Not in Drawing:SPK-1", "Not in Drawing:SPK-2" }, Reports(ws).OrderBy(r => r));
                }
                finally { ProjectStart.Answering(draw.Close, f => { f.DialogResult = DialogResult.No; return true; }); ProjectStart.Close(); }
            });
        }
    }
}
