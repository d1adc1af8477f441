/*
 * Drives the program's global equipment library through its real forms under xUnit. Every test
 * wraps its work in a Library, which copies the Support/Database files into a fresh temp folder,
 * points the "Database" support path at it and connects the workspace to that copy. Tests seed
 * rows through EntitySpaces collections bound to the library's connection, open windows through
 * the command router, fill editors with Enter, and answer the modal dialogs a step opens with
 * Answering, whose timer fires inside the dialog's modal loop. Results are checked by reopening
 * the window or by reloading a collection from the copy. Most tests end by asserting that
 * WorkspaceStart recorded no window error.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AldaVio.CommonPaths;
using AldaVio.GlobalDataAccess;
using Xunit;
using static AldaVio.Tests.FormFields;

namespace AldaVio.Tests
{
    /// <summary>
    /// The equipment library and the global library's forms behind the licence check, on a copy of
    /// the global database in a temp folder (the support path "Database" points the program at it).
    /// </summary>
    public class EquipmentTests
    {
        /// <summary>
        /// Points the program's global library at a copy of Support/Database in a temp folder and
        /// connects it as the start does; disposing points it back.
        /// </summary>
        internal sealed class Library : IDisposable
        {
            /// <summary>
            /// Support path value read before the constructor replaces it, so Dispose can put it
            /// back.
            /// </summary>
            readonly string previous;
            /// <summary>
            /// The GUID in "N" format is 32 hex digits with no hyphens, so each Library gets its
            /// own new folder, and File.Copy below never meets an existing file.
            /// </summary>
            public readonly string Folder = Path.Combine(Path.GetTempPath(), "aldavio_global_" + Guid.NewGuid().ToString("N"));
            /// <summary>
            /// Workspace handed back by WorkspaceStart.Get. The constructor connects it to the
            /// copy, and the tests reach commands, forms, MainForm and data access through it.
            /// </summary>
            public readonly Workspace Ws = WorkspaceStart.Get();

            public Library()
            {
                // The grids are read back as MDI children of MainForm, so the main window is shown
                // before the path is changed or the database connected.
                WorkspaceStart.ShownMainWindow();
                // Must run before SetSupportPath below; otherwise previous would already hold the
                // temp folder and Dispose would restore nothing.
                previous = Paths.GetSupportPath("Database");
                Directory.CreateDirectory(Folder);
                // Only the top-level files of Support/Database are copied; subfolders are not.
                // Several tests use Single on manufacturers, cable types or equipment, so they
                // rely on this copy holding none of those rows before the test seeds its own.
                foreach (string f in Directory.GetFiles(Path.Combine(Paths.AppDir(), "Support", "Database")))
                    File.Copy(f, Path.Combine(Folder, Path.GetFileName(f)));
                // The path is set before connecting, so ConnectToGlobalDatabase opens the copy and
                // not the shipped file.
                Paths.SetSupportPath("Database", Folder);
                Ws.Utilities.ConnectToGlobalDatabase();
            }

            /// <summary>
            /// Collections put this name in es.Connection.Name, so their LoadAll and Save go to the
            /// copy the workspace is connected to.
            /// </summary>
            public string Connection { get { return Ws.GlobalEquipmentConnection.Name; } }

            /// <summary>
            /// Restores only the support path. The workspace's connection and the temp folder with
            /// its files are left as they are.
            /// </summary>
            public void Dispose()
            {
                Paths.SetSupportPath("Database", previous);
            }
        }

        /// <summary>A value entered in an editor as a user enters it: typed, then left (validated).</summary>
        static void Enter(Form form, string editor, object value)
        {
            // The editor is fetched from the form by its field name through the statically
            // imported Field helper.
            DevExpress.XtraEditors.BaseEdit edit = Field<DevExpress.XtraEditors.BaseEdit>(form, editor);
            // Setting EditValue and then calling DoValidate plays the value being typed and the
            // editor being left. A false result fails with a message such as "textEdit1 refused
            // Mic cable".
            edit.EditValue = value;
            Assert.True(edit.DoValidate(), editor + " refused " + value);
        }

        /// <summary>Runs the call while a timer answers the modal dialogs it opens.</summary>
        static System.Collections.Generic.List<string> Answering(Action call, Action<Form> answer)
        {
            // A Windows Forms timer ticks on the UI thread's message loop. It therefore still
            // fires while call is blocked inside a dialog's modal loop, checking every 100 ms.
            Timer timer = new Timer { Interval = 100 };
            // Every modal form already answered. A dialog found here a second time has outlived
            // its answer.
            System.Collections.Generic.HashSet<Form> answered = new System.Collections.Generic.HashSet<Form>();
            // Type name and caption of each dialog still open after its answer. The caller gets
            // this list.
            System.Collections.Generic.List<string> unanswered = new System.Collections.Generic.List<string>();
            // Each tick walks a snapshot (ToArray) of the open forms, because answering or
            // cancelling changes Application.OpenForms. Add is tried on every modal form and
            // returns true the first time, so a new dialog falls to the second branch. There the
            // timer is stopped while answer runs, so no tick re-enters it. Worked: a dialog first
            // seen at tick 1 is answered; if it is still open at tick 2, Add returns false, so it
            // is listed and set to Cancel, which ends its modal loop.
            timer.Tick += (s, e) =>
            {
                // a dialog still open after its answer did not take it: closed, and named in the failure
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (f.Modal && !answered.Add(f)) { unanswered.Add(f.GetType().Name + " " + f.Text); f.DialogResult = DialogResult.Cancel; }
                    else if (f.Modal) { timer.Stop(); answer(f); timer.Start(); }
            };
            // Started before call, because call blocks until its dialog closes.
            timer.Start();
            // DoEvents lets messages queued by a closing dialog run before the timer stops. The
            // finally stops the timer even when call throws, so it does not tick into later steps.
            try { call(); Application.DoEvents(); }
            finally { timer.Stop(); }
            // Empty when every dialog went away after its answer. Some tests assert Empty on it;
            // Run and the close steps ignore it.
            return unanswered;
        }

        /// <summary>
        /// Seeds one manufacturer with one piece of equipment, then checks that the library shows
        /// them, that grid edits saved with Save survive a reopen, and that Cancel undoes an
        /// unsaved edit.
        /// </summary>
        [Fact]
        public void TheLibraryShowsTheManufacturersAndEquipmentOfTheGlobalDatabaseAndSavesAnEditAndCancelsOne()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                using (Library lib = new Library())
                {
                    // Rows are seeded directly through the collections on the library's
                    // connection, not through forms.
                    ManufacturersCollection manus = new ManufacturersCollection();
                    manus.es.Connection.Name = lib.Connection;
                    Manufacturers acme = manus.AddNew();
                    acme.ManufacturerID = "ACME";
                    acme.ManufacturerName = "Acme Audio";
                    manus.Save();
                    EquipmentCollection eq = new EquipmentCollection();
                    eq.es.Connection.Name = lib.Connection;
                    Equipment mixer = eq.AddNew();
                    mixer.EquipmentName = "Mixer 8";
                    // ManuGUID is read after the Save above and links the equipment to the
                    // manufacturer.
                    mixer.FKManufacturer = acme.ManuGUID;
                    mixer.ManufacturerID = "ACME";
                    eq.Save();

                    Run(lib.Ws, "ShowEquipmentLibrary");
                    // The form is read from the workspace only after the command has opened it.
                    frmEquipmentLibrary frm = lib.Ws.EquipmentLibrary;
                    Application.DoEvents();
                    try
                    {
                        // The manufacturer shows both as the text of the TreeView found inside the
                        // tree list and as a tree list node whose Tag is the Manufacturers entity.
                        // Single fails if any other manufacturer is listed.
                        DevExpress.XtraTreeList.TreeList tree = Field<DevExpress.XtraTreeList.TreeList>(frm, "manufacturersTreeList");
                        Assert.Equal("Acme Audio", Find<TreeView>(tree).Nodes.Cast<TreeNode>().Single().Text);
                        DevExpress.XtraTreeList.Nodes.TreeListNode node = tree.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Single();
                        Assert.Equal("Acme Audio", ((Manufacturers)node.Tag).ManufacturerName);
                        // Focusing the node and pumping messages fills equipmentBindingSource with
                        // that manufacturer's equipment: here the one "Mixer 8".
                        tree.FocusedNode = node;
                        Application.DoEvents();
                        Assert.Equal("Mixer 8", Field<BindingSource>(frm, "equipmentBindingSource").Cast<Equipment>().Single().EquipmentName);

                        // two cells typed into the grid (click, type, Enter), each seen in the grid with all its columns, saved
                        // by the Tools bar's Save; a third edit undone by Cancel
                        ToolStrip tools = All(frm).OfType<ToolStrip>().Single(t => t.Text == "Tools");
                        // Only Available items are compared, and the order counts, because
                        // Assert.Equal compares the sequences element by element.
                        Assert.Equal(new[] { "Save", "Cancel", "Refresh", "Update preview", "Apply", "Delete", "Edit ports" }, tools.Items.Cast<ToolStripItem>().Where(i => i.Available).Select(i => i.Text));
                        DataGridView rows = Find<DataGridView>(Field<Control>(frm, "equipmentGridControl"));
                        // Column count taken before editing, so each edit can be checked for not
                        // rebuilding the grid's columns.
                        int columns = rows.Columns.Count;
                        // Cell of row 0 under the given header. Single throws if no column, or
                        // more than one, has that header.
                        Func<string, DataGridViewCell> cell = header => rows.Rows[0].Cells.Cast<DataGridViewCell>().Single(c => c.OwningColumn.HeaderText == header);
                        // One typed edit: the cell is made current (the click), its editor opened
                        // with the content selected, the text replaced and the change reported,
                        // then EndEdit commits it (the Enter).
                        Action<string, string> type = (header, text) =>
                        {
                            rows.CurrentCell = cell(header);
                            // BeginEdit returns false if the cell cannot be edited, which fails
                            // the test here instead of silently dropping the text.
                            Assert.True(rows.BeginEdit(true));
                            rows.EditingControl.Text = text;
                            rows.NotifyCurrentCellDirty(true);
                            Assert.True(rows.EndEdit());
                            Application.DoEvents();
                            // After the edit the grid must still have all its columns and show
                            // exactly the typed text.
                            Assert.Equal(columns, rows.Columns.Count);
                            Assert.Equal(text, cell(header).FormattedValue);
                        };
                        type("Description", "Desk, 12 ch");
                        type("Abbreviation", "M8");
                        // Checks that the Abbreviation edit did not lose the Description typed
                        // before it.
                        Assert.Equal("Desk, 12 ch", cell("Description").FormattedValue);
                        // Save stores both edits. Later, "Desk, 12 ch / M8" is read back from a
                        // fresh form.
                        tools.Items.Cast<ToolStripItem>().Single(i => i.Text == "Save").PerformClick();
                        type("Description", "Not kept");
                        // Cancel must bring the current row back to the last saved value, so the
                        // description is "Desk, 12 ch" and not "Not kept".
                        tools.Items.Cast<ToolStripItem>().Single(i => i.Text == "Cancel").PerformClick();
                        Assert.Equal("Desk, 12 ch", ((Equipment)Field<BindingSource>(frm, "equipmentBindingSource").Current).EquipmentDescription);
                    }
                    finally { frm.Close(); }
                    // A second form from the same command shows what was stored, not what the
                    // first form held in memory.
                    Run(lib.Ws, "ShowEquipmentLibrary");
                    frm = lib.Ws.EquipmentLibrary;
                    Application.DoEvents();
                    // FirstNode is the only manufacturer, the one seeded above.
                    Field<DevExpress.XtraTreeList.TreeList>(frm, "manufacturersTreeList").FocusedNode = Field<DevExpress.XtraTreeList.TreeList>(frm, "manufacturersTreeList").Nodes.FirstNode;
                    Application.DoEvents();
                    Equipment saved = Field<BindingSource>(frm, "equipmentBindingSource").Cast<Equipment>().Single();
                    Assert.Equal("Desk, 12 ch / M8", saved.EquipmentDescription + " / " + saved.Abbreviation);
                    frm.Close();
                    // Concatenating with "" turns the recorded error into the failure message and
                    // is harmless when it is null.
                    Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                }
            });
        }
        /// <summary>
        /// With an empty library, switching to the "Stock shapes" and "Preview" tabs must open no
        /// dialog and must actually change the tab.
        /// </summary>
        [Fact]
        public void TheLibrarysTabsOpenWhenNoEquipmentIsChosen()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                using (Library lib = new Library())
                {
                    Run(lib.Ws, "ShowEquipmentLibrary");
                    frmEquipmentLibrary frm = lib.Ws.EquipmentLibrary;
                    Application.DoEvents();
                    try
                    {
                        // The library holds no equipment yet: nothing is chosen, and no block is edited.
                        Assert.Null(Field<BindingSource>(frm, "equipmentBindingSource").Current);
                        // The TabControl inside xtraTabControl1 is used so that tabs can be
                        // selected as a click would.
                        TabControl tabs = Find<TabControl>(Field<Control>(frm, "xtraTabControl1"));
                        foreach (string name in new[] { "Stock shapes", "Preview" })
                        {
                            System.Collections.Generic.List<string> asked = new System.Collections.Generic.List<string>();
                            // Any modal dialog the tab switch opens is recorded with the text of
                            // its controls, then closed. For example, a message box would add its
                            // caption and message text to asked.
                            Answering(() => tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(p => p.Text == name), f => { asked.Add(string.Join(" ", All(f).Select(c => c.Text))); f.Close(); });
                            Assert.Empty(asked);
                            // The selected tab must be the one asked for, so a switch that was
                            // vetoed or redirected also fails.
                            Assert.Equal(name, tabs.SelectedTab.Text);
                        }
                    }
                    finally { frm.Close(); }
                    Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                }
            });
        }
            /// <summary>
            /// Adds one manufacturer through the new-manufacturer form and cancels another. After
            /// Save and a reopen, only the added one is in the grid and in the database.
            /// </summary>
            [Fact]
        public void AManufacturerAddedInTheGridIsSeenAfterReopeningAndACancelledOneIsNot()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                using (Library lib = new Library())
                {
                    Run(lib.Ws, "ShowManufacturersGrid");
                    // Last picks the newest frmManuGrid if earlier ones are still open.
                    frmManuGrid grid = lib.Ws.MainForm.MdiChildren.OfType<frmManuGrid>().Last();
                    Application.DoEvents();
                    // First pass with null, which clears the name box and ends in Cancel; second
                    // pass with "Acme Audio", which ends in OK.
                    foreach (string name in new[] { null, "Acme Audio" })
                    {
                        Field<DevExpress.XtraBars.BarButtonItem>(grid, "bbiAdd").PerformClick();
                        // The form is found among the open forms right after PerformClick returns,
                        // so bbiAdd shows it without blocking.
                        frmNewManufacturer add = Application.OpenForms.OfType<frmNewManufacturer>().Last();
                        Field<Control>(add, "txtManufacturerName").Text = name;
                        Field<DevExpress.XtraEditors.SimpleButton>(add, name == null ? "btnCancel" : "btnOK").PerformClick();
                        // Both the Cancel and the OK button must close the form.
                        Assert.DoesNotContain(add, Application.OpenForms.Cast<Form>());
                    }
                    Field<DevExpress.XtraBars.BarButtonItem>(grid, "bbiSave").PerformClick();
                    // Any question the grid asks on closing is answered by closing that dialog.
                    Answering(() => grid.Close(), f => f.Close());

                    Run(lib.Ws, "ShowManufacturersGrid");
                    grid = lib.Ws.MainForm.MdiChildren.OfType<frmManuGrid>().Last();
                    Application.DoEvents();
                    // After reopening, the grid's collection holds the added manufacturer with its
                    // ManuGUID set.
                    Assert.Contains(grid.Collection.Cast<Manufacturers>(), m => m.ManufacturerName == "Acme Audio" && m.ManuGUID != null);
                    // Loaded straight from the copy. Exactly one manufacturer means the cancelled
                    // pass never reached the database.
                    ManufacturersCollection saved = new ManufacturersCollection();
                    saved.es.Connection.Name = lib.Connection;
                    saved.LoadAll();
                    Assert.Equal("Acme Audio", saved.Single().ManufacturerName);
                    grid.Close();
                    Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                }
            });
        }
            /// <summary>Runs a command through the router; the edition's reminder that comes every few commands is closed.</summary>
        static void Run(Workspace ws, string command)
        {
            // The router returns false for a command it does not handle, which fails here. Any
            // dialog is closed, and the returned list is ignored, so a dialog that stays open is
            // cancelled rather than failing the test.
            Answering(() => Assert.True(ws.Commands.CommandRouter(command)), f => f.Close());
        }

        /// <summary>Opens a global grid through its command and hands back the window (an MDI child of the main window).</summary>
        static T Grid<T>(Workspace ws, string command) where T : Form
        {
            Run(ws, command);
            // Lets the new window load before it is looked up.
            Application.DoEvents();
            // Last picks the newest window of type T if several are open.
            return ws.MainForm.MdiChildren.OfType<T>().Last();
        }

        /// <summary>
        /// A manufacturer made in the manufacturers grid can be picked at once in the
        /// new-cable-type form. Of two cable types, the one ended with Exit is dropped and the one
        /// saved appears after a reopen with its two conductors.
        /// </summary>
        [Fact]
        public void ACableTypeAddedThroughItsFormForANewManufacturerIsSeenAfterReopeningAndACancelledOneIsNot()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                using (Library lib = new Library())
                {
                    // the manufacturer made in the manufacturers grid, picked by its name at once
                    frmManuGrid manufacturers = Grid<frmManuGrid>(lib.Ws, "ShowManufacturersGrid");
                    Field<DevExpress.XtraBars.BarButtonItem>(manufacturers, "bbiAdd").PerformClick();
                    frmNewManufacturer manufacturer = Application.OpenForms.OfType<frmNewManufacturer>().Last();
                    Field<Control>(manufacturer, "txtManufacturerName").Text = "Acme Audio";
                    Field<DevExpress.XtraEditors.SimpleButton>(manufacturer, "btnOK").PerformClick();

                    // a cable type begun and cancelled, then one made with OK
                    frmCableTypesGrid grid = Grid<frmCableTypesGrid>(lib.Ws, "ShowCableTypesGrid");
                    // The first pass ends with bbExit and the second with bbSave, so only "Mic
                    // cable" should be stored.
                    foreach (string name in new[] { "Cancelled cable", "Mic cable" })
                        Assert.Empty(Answering(() => Field<DevExpress.XtraBars.BarButtonItem>(grid, "bbiAdd").PerformClick(), f =>
                        {
                            frmNewCableType add = f as frmNewCableType;
                            // Any dialog other than the new-cable-type form is just closed.
                            if (add == null) { f.Close(); return; }
                            DevExpress.XtraEditors.LookUpEdit lookUp = Field<DevExpress.XtraEditors.LookUpEdit>(add, "lookUpEdit1");
                            ComboBox list = Find<ComboBox>(lookUp);
                            // The manufacturer is picked by its displayed name. IndexOf returns -1
                            // when the name is missing, which leaves nothing selected.
                            list.SelectedIndex = list.Items.Cast<object>().Select(o => o.ToString()).ToList().IndexOf("Acme Audio");
                            // Validating the lookup commits the pick, as leaving the editor would.
                            Assert.True(lookUp.DoValidate());
                            Enter(add, "textEdit1", name);
                            // Two here gives the two conductor rows, numbered "1" and "2", checked
                            // after the reopen.
                            Enter(add, "spinEdit3", 2);
                            Field<DevExpress.XtraEditors.CheckEdit>(add, "checkEdit4").Checked = true;
                            Field<DevExpress.XtraBars.BarButtonItem>(add, name == "Mic cable" ? "bbSave" : "bbExit").PerformClick();
                        }));
                    // Both grids are closed, answering any question on closing, before the cable
                    // types grid is opened again.
                    Answering(() => grid.Close(), f => f.Close());
                    Answering(() => manufacturers.Close(), f => f.Close());

                    grid = Grid<frmCableTypesGrid>(lib.Ws, "ShowCableTypesGrid");
                    // Single: the cancelled cable type must not exist at all.
                    CableTypes added = grid.Collection.Cast<CableTypes>().Single();
                    Assert.Equal("Mic cable", added.CableType);
                    // The stored ManufacturerID is the manufacturer's name, because the form only
                    // set a name.
                    Assert.Equal("Acme Audio", added.ManufacturerID);
                    // Conductor numbers are strings, so they are compared as "1" and "2" after
                    // sorting.
                    Assert.Equal(new[] { "1", "2" }, added.CablePairsCollectionByFKCableType.Select(p => p.ConductorNumber).OrderBy(n => n));
                    grid.Close();
                    Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                }
            });
        }

        /// <summary>The captions of a main menu's sub menu, as its menu shows them.</summary>
        static string[] MenuItems(Form grid, string menu)
        {
            // Menus are read from the form's BarManager named "barManager1".
            DevExpress.XtraBars.BarManager bars = Field<DevExpress.XtraBars.BarManager>(grid, "barManager1");
            // The cast throws if the caption names a plain item rather than a sub menu. Single
            // throws if the main menu has no such caption or has more than one.
            DevExpress.XtraBars.BarSubItem sub = (DevExpress.XtraBars.BarSubItem)bars.MainMenu.ItemLinks.Single(l => l.Caption == menu).Item;
            // Captions keep their & mnemonic markers, so callers compare with "&File" and not
            // "File".
            return sub.ItemLinks.Select(l => l.Caption).ToArray();
        }

        /// <summary>
        /// The equipment and connectors grids open without a window error and show the expected
        /// menu captions. A connector typed into a new grid row and saved is still there after a
        /// reopen.
        /// </summary>
        [Fact]
        public void TheConnectorsAndEquipmentGridsOpenWithTheirMenusAndAConnectorAddedIsKept()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                using (Library lib = new Library())
                {
                    frmEquipmentLibraryGrid equipment = Grid<frmEquipmentLibraryGrid>(lib.Ws, "ShowEquipmentGrid");
                    Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                    // Exactly these two captions, in this order, under &File.
                    Assert.Equal(new[] { "Set &Manufacturer", "&Remove Duplicate Types" }, MenuItems(equipment, "&File"));
                    Answering(() => equipment.Close(), f => f.Close());

                    frmConnectorsGrid connectors = Grid<frmConnectorsGrid>(lib.Ws, "ShowConnectorsGrid");
                    Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                    Assert.Equal(new[] { "Clear Combobox" }, MenuItems(connectors, "Add New Connector"));
                    DevExpress.XtraGrid.Views.Grid.GridView view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(connectors, "gridView1");
                    // A row is added in the DevExpress GridView as a user would add one.
                    // UpdateCurrentRow commits the typed value to the grid's collection before
                    // Save runs.
                    view.AddNewRow();
                    view.SetFocusedRowCellValue("Connector", "XLR3");
                    view.UpdateCurrentRow();
                    // Any confirmation or message that Save opens is closed.
                    Answering(() => Field<DevExpress.XtraBars.BarButtonItem>(connectors, "bbiSave").PerformClick(), f => f.Close());
                    Answering(() => connectors.Close(), f => f.Close());

                    connectors = Grid<frmConnectorsGrid>(lib.Ws, "ShowConnectorsGrid");
                    // Single: the copy held no connectors, so only the one typed in must come
                    // back.
                    Assert.Equal("XLR3", connectors.Collection.Cast<Connectors>().Single().Connector);
                    connectors.Close();
                    Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                }
            });
        }

        /// <summary>
        /// A colour code made through the add dialogs gets one row per conductor. Once colours are
        /// typed in and saved, a pair cable built with the code takes those colours, while a cable
        /// of single conductors keeps its conductor numbers as colours.
        /// </summary>
        [Fact]
        public void AColourCodeAddedInTheGridIsSeenAfterReopeningAndColoursACableType()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                using (Library lib = new Library())
                {
                    frmColorCodesGrid grid = Grid<frmColorCodesGrid>(lib.Ws, "ShowColorCodesGrid");
                    // Adding a colour code opens two dialogs in turn: name and description, then a
                    // number, where 2 gives two conductors. Any other dialog is closed, and Empty
                    // checks that all of them went away.
                    Assert.Empty(Answering(() => Field<DevExpress.XtraBars.BarButtonItem>(grid, "bbiAdd").PerformClick(), f =>
                    {
                        if (f is frmNameAndDesc)
                        {
                            Field<Control>(f, "txtName").Text = "EIA";
                            Field<Control>(f, "txtDesc").Text = "EIA colours";
                            Field<DevExpress.XtraEditors.SimpleButton>(f, "btnOK").PerformClick();
                        }
                        else if (f is frmInputNumber)
                        {
                            Field<DevExpress.XtraEditors.SpinEdit>(f, "spinValue").EditValue = 2;
                            Field<DevExpress.XtraEditors.SimpleButton>(f, "btnOK").PerformClick();
                        }
                        else f.Close();
                    }));
                    Answering(() => grid.Close(), f => f.Close());

                    // one row per conductor, numbered as cable types number theirs; the colours typed into the grid
                    grid = Grid<frmColorCodesGrid>(lib.Ws, "ShowColorCodesGrid");
                    // Rows are filtered to the new code by name and description. Their conductor
                    // numbers must be exactly "1" and "2".
                    Assert.Equal(new[] { "1", "2" }, grid.Collection.Cast<ColorCodes>().Where(c => c.CCName == "EIA" && c.CCDescription == "EIA colours").Select(c => c.ConductorNumber).OrderBy(n => n));
                    DevExpress.XtraGrid.Views.Grid.GridView view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(grid, "gridView1");
                    // Each row gets "colour " plus its conductor number: the row of conductor "2"
                    // gets "colour 2". The cable check below expects these texts.
                    for (int row = 0; row < view.DataRowCount; row++)
                        view.SetRowCellValue(row, "ColorCode", "colour " + view.GetRowCellValue(row, "ConductorNumber"));
                    // Saved and closed without Answering, so a dialog opened by either step would
                    // block here.
                    Field<DevExpress.XtraBars.BarButtonItem>(grid, "bbiSave").PerformClick();
                    grid.Close();

                    // a cable of one pair of two conductors coloured per conductor by it
                    ManufacturersCollection manus = new ManufacturersCollection();
                    manus.es.Connection.Name = lib.Connection;
                    Manufacturers acme = manus.AddNew();
                    // Chained assignment: ManufacturerID and ManufacturerName are both "Acme
                    // Audio".
                    acme.ManufacturerID = acme.ManufacturerName = "Acme Audio";
                    manus.Save();
                    frmCableTypesGrid cables = Grid<frmCableTypesGrid>(lib.Ws, "ShowCableTypesGrid");
                    Assert.Empty(Answering(() => Field<DevExpress.XtraBars.BarButtonItem>(cables, "bbiAdd").PerformClick(), f =>
                    {
                        if (!(f is frmNewCableType)) { f.Close(); return; }
                        // Index 0 is the first manufacturer in the lookup's list, here the only
                        // one.
                        Find<ComboBox>(Field<DevExpress.XtraEditors.LookUpEdit>(f, "lookUpEdit1")).SelectedIndex = 0;
                        Assert.True(Field<DevExpress.XtraEditors.LookUpEdit>(f, "lookUpEdit1").DoValidate());
                        Enter(f, "textEdit1", "Pair cable");
                        Field<DevExpress.XtraEditors.CheckEdit>(f, "checkEdit1").Checked = true;
                        Field<DevExpress.XtraEditors.CheckEdit>(f, "checkEdit3").Checked = true;
                        Enter(f, "spinEdit2", 1);
                        Enter(f, "spinEdit1", 2);
                        Enter(f, "spinEdit3", 2);
                        // The colour code is chosen by the name given it above.
                        Enter(f, "comboBoxEdit1", "EIA");
                        Field<DevExpress.XtraBars.BarButtonItem>(f, "bbSave").PerformClick();
                    }));
                    // Single: this is the only cable type so far. Sorted by conductor, its colours
                    // must be the two texts typed into the code's rows, "colour 1" then "colour
                    // 2".
                    Assert.Equal(new[] { "colour 1", "colour 2" }, cables.Collection.Cast<CableTypes>().Single().CablePairsCollectionByFKCableType.OrderBy(p => p.ConductorNumber).Select(p => p.ConductorColor));

                    // a cable of two single conductors (no pairs) with the code per pair: each conductor keeps its number as its colour
                    Assert.Empty(Answering(() => Field<DevExpress.XtraBars.BarButtonItem>(cables, "bbiAdd").PerformClick(), f =>
                    {
                        if (!(f is frmNewCableType)) { f.Close(); return; }
                        Find<ComboBox>(Field<DevExpress.XtraEditors.LookUpEdit>(f, "lookUpEdit1")).SelectedIndex = 0;
                        Assert.True(Field<DevExpress.XtraEditors.LookUpEdit>(f, "lookUpEdit1").DoValidate());
                        Enter(f, "textEdit1", "Single cable");
                        Field<DevExpress.XtraEditors.CheckEdit>(f, "checkEdit2").Checked = true;
                        Enter(f, "spinEdit3", 2);
                        Enter(f, "comboBoxEdit1", "EIA");
                        Field<DevExpress.XtraBars.BarButtonItem>(f, "bbSave").PerformClick();
                    }));
                    // Two cable types exist now, so this one is picked by name. Its conductors
                    // keep their numbers, "1" and "2", as colours instead of the code's colours.
                    Assert.Equal(new[] { "1", "2" }, cables.Collection.Cast<CableTypes>().Single(c => c.CableType == "Single cable").CablePairsCollectionByFKCableType.OrderBy(p => p.ConductorNumber).Select(p => p.ConductorColor));
                    Answering(() => cables.Close(), f => f.Close());
                    Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                }
            });
        }
        /// <summary>
        /// Three signal types typed one after another into the grid's new row and saved must all be
        /// there, and no others, after a reopen.
        /// </summary>
        [Fact]
        public void SignalTypesAddedInTheGridAreSeenAfterReopening()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                using (Library lib = new Library())
                {
                    frmSignalTypes grid = Grid<frmSignalTypes>(lib.Ws, "ShowSignalTypesGrid");
                    Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                    // typed into the grid's new row as a user does: a click on its Type cell (which ends the edit before it), the
                    // type typed there; Enter after the last. The list is sorted by type, so a type typed may move its row.
                    DataGridView rows = Find<DataGridView>(grid);
                    // The column is found by the bound property "Type" rather than by position or
                    // header.
                    int column = rows.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == "Type").Index;
                    foreach (string type in new[] { "Audio", "Video", "Mic" })
                    {
                        // NewRowIndex is read again on every pass, because the sort can move the
                        // row just typed. Making the new row's cell current also ends the edit of
                        // the type before it.
                        rows.CurrentCell = rows.Rows[rows.NewRowIndex].Cells[column];
                        Assert.True(rows.BeginEdit(true));
                        rows.EditingControl.Text = type;
                        rows.NotifyCurrentCellDirty(true);
                    }
                    // The last type, "Mic", is still being edited, so only this EndEdit commits
                    // it.
                    Assert.True(rows.EndEdit());
                    // Save's messages, and then any question on closing, are closed.
                    Answering(() => Field<DevExpress.XtraBars.BarButtonItem>(grid, "bbiSave").PerformClick(), f => f.Close());
                    Answering(() => grid.Close(), f => f.Close());

                    grid = Grid<frmSignalTypes>(lib.Ws, "ShowSignalTypesGrid");
                    // Sorted before comparing, so the grid's own order does not matter; each of
                    // the three must appear exactly once.
                    Assert.Equal(new[] { "Audio", "Mic", "Video" }, grid.Collection.Cast<SignalTypes>().Select(t => t.Type).OrderBy(t => t));
                    grid.Close();
                    Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                }
            });
        }

            /// <summary>
            /// Equipment made through the new-equipment wizard is stored with its manufacturer's
            /// ID. A port added through Edit ports in the library gives it one input and one
            /// output, both seen after a reopen.
            /// </summary>
            [Fact]
        public void EquipmentMadeInTheWizardGetsInputsAndOutputsAndIsSeenAfterReopening()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                using (Library lib = new Library())
                {
                    // A manufacturer, connector "XLR" and signal type "Audio" are seeded, because
                    // the wizard and the port form pick them from lookups.
                    ManufacturersCollection manus = new ManufacturersCollection();
                    manus.es.Connection.Name = lib.Connection;
                    Manufacturers acme = manus.AddNew();
                    acme.ManufacturerID = "ACME";
                    acme.ManufacturerName = "Acme Audio";
                    manus.Save();
                    ConnectorsCollection connectors = new ConnectorsCollection();
                    connectors.es.Connection.Name = lib.Connection;
                    connectors.AddNew().Connector = "XLR";
                    connectors.Save();
                    SignalTypesCollection signals = new SignalTypesCollection();
                    signals.es.Connection.Name = lib.Connection;
                    signals.AddNew().Type = "Audio";
                    signals.Save();

                    Run(lib.Ws, "ShowEquipmentWizard");
                    frmNewEquipmentWizard wizard = Application.OpenForms.OfType<frmNewEquipmentWizard>().Last();
                    Application.DoEvents();
                    // The manufacturer lookup takes the seeded GUID as its value.
                    Enter(wizard, "ctrlLookManufacturer", acme.ManuGUID);
                    Enter(wizard, "ctrlTextName", "Mixer 8");
                    Enter(wizard, "ctrlTextDescription", "Desk");
                    Enter(wizard, "ctrlTextModel", "M8");
                    Enter(wizard, "ctrlLookCategory", "Mixers");
                    DevExpress.XtraWizard.WizardControl pages = Field<DevExpress.XtraWizard.WizardControl>(wizard, "wizardControl1");
                    // The wizard's own Next and Finish buttons are clicked in turn. Finish must
                    // store the equipment and close the wizard.
                    Field<Button>(pages, "next").PerformClick();
                    Field<Button>(pages, "finish").PerformClick();
                    Application.DoEvents();
                    EquipmentCollection made = new EquipmentCollection();
                    made.es.Connection.Name = lib.Connection;
                    made.LoadAll();
                    // The stored ManufacturerID is the seeded "ACME", so the wizard derived it
                    // from the GUID picked in the lookup.
                    Assert.Equal("ACME", made.Single().ManufacturerID);
                    Assert.DoesNotContain(wizard, Application.OpenForms.Cast<Form>());

                    Run(lib.Ws, "ShowEquipmentLibrary");
                    frmEquipmentLibrary library = lib.Ws.EquipmentLibrary;
                    Application.DoEvents();
                    DevExpress.XtraTreeList.TreeList tree = Field<DevExpress.XtraTreeList.TreeList>(library, "manufacturersTreeList");
                    // Single: the copy holds only the seeded manufacturer.
                    tree.FocusedNode = tree.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Single();
                    Application.DoEvents();
                    Assert.Equal("Mixer 8", ((Equipment)Field<BindingSource>(library, "equipmentBindingSource").Current).EquipmentName);
                    // Edit ports is found among the BarManager's items by caption.
                    DevExpress.XtraBars.BarItem editPorts = Field<DevExpress.XtraBars.BarManager>(library, "barManager1").Items.Cast<DevExpress.XtraBars.BarItem>().Single(i => i.Caption == "Edit ports");
                    // The port form opens modally and is filled in from the timer; other dialogs
                    // are closed. Empty checks that each dialog went away after its answer.
                    Assert.Empty(Answering(() => editPorts.PerformClick(), f =>
                    {
                        if (!(f is frmAddPorts)) { f.Close(); return; }
                        Enter(f, "btnEditName", "Ch");
                        Enter(f, "lookUpConnector", "XLR");
                        Enter(f, "lookUpSignalType", "Audio");
                        Enter(f, "txtFilter", "0");
                        Field<DevExpress.XtraEditors.CheckEdit>(f, "checkEdit4").Checked = true;
                        Field<DevExpress.XtraEditors.SimpleButton>(f, "simpleButton3").PerformClick();
                    }));
                    library.Close();

                    // The library is reopened, so the ports are read back from the database rather
                    // than from the first form.
                    Run(lib.Ws, "ShowEquipmentLibrary");
                    library = lib.Ws.EquipmentLibrary;
                    Application.DoEvents();
                    tree = Field<DevExpress.XtraTreeList.TreeList>(library, "manufacturersTreeList");
                    tree.FocusedNode = tree.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Single();
                    Application.DoEvents();
                    Equipment mixer = (Equipment)Field<BindingSource>(library, "equipmentBindingSource").Current;
                    // The one port step made one input named "Ch" and one output on connector
                    // "XLR".
                    Assert.Equal("Ch", mixer.InputsCollectionByFKEquip.Single().Name);
                    Assert.Equal("XLR", mixer.OutputsCollectionByFkEquipment.Single().Conn);
                    library.Close();
                    Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                }
            });
        }
            /// <summary>
            /// A database file of the older format, supplied by MelveLioImportTests.OldDatabase, is
            /// imported through the import wizard. Its equipment, with inputs, then appears in the
            /// library.
            /// </summary>
            [Fact]
        public void AMelveLioDatabaseIsImportedThroughTheImportWizard()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                using (Library lib = new Library())
                {
                    // The file path is taken from the first part of the connection string. For
                    // "Data Source=<path>;Other=x", the split gives "Data Source=<path>", and the
                    // prefix is cut to leave "<path>". This relies on Data Source coming first,
                    // written without spaces around "=".
                    string old = MelveLioImportTests.OldDatabase().ConnectionString.Split(';')[0].Substring("Data Source=".Length);
                    string log = null;
                    // The import command opens the wizard modally, so the whole import is driven
                    // inside its answer.
                    Assert.Empty(Answering(() => Assert.True(lib.Ws.Commands.CommandRouter("ImportMelveLioDatabase")), f =>
                    {
                        if (!(f is frmImportOldEquipmentWizard)) { f.Close(); return; }
                        Field<Control>(f, "ButtonEditImportOldDB").Text = old;
                        DevExpress.XtraWizard.WizardControl pages = Field<DevExpress.XtraWizard.WizardControl>(f, "wizard");
                        Field<Button>(pages, "next").PerformClick();
                        // Messages are pumped until the status box shows "Done" or 30 seconds
                        // pass, so the import's status updates can run. A timeout just ends the
                        // wait, and the Contains check below then fails.
                        System.Diagnostics.Stopwatch wait = System.Diagnostics.Stopwatch.StartNew();
                        TextBox status = Field<TextBox>(f, "txbStatus");
                        while (!status.Text.Contains("Done") && wait.Elapsed.TotalSeconds < 30)
                            Application.DoEvents();
                        // The status text is kept before Finish closes the wizard.
                        log = status.Text;
                        Field<Button>(pages, "finish").PerformClick();
                    }));
                    Assert.Contains("Done", log);

                    EquipmentCollection imported = new EquipmentCollection();
                    imported.es.Connection.Name = lib.Connection;
                    imported.LoadAll();
                    // The mixer and its inputs "Mic 1" and "Mic 2" come from the older database's
                    // contents.
                    Equipment mixer = imported.Single(e => e.EquipmentName == "Mixer 8");
                    Assert.Equal(new[] { "Mic 1", "Mic 2" }, mixer.InputsCollectionByFKEquip.Select(i => i.Name).OrderBy(n => n));
                    Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                }
            });
        }
            /// <summary>
            /// A manufacturer that exists only in another library file reaches the local library
            /// through the sync form's import direction. The environment and the workspace
            /// connection are put back afterwards.
            /// </summary>
            [Fact]
        public void TwoLibrariesAreSyncedThroughTheSyncForm()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                using (Library lib = new Library())
                {
                    // The local library of a client is the global database on the server (the
                    // GlobalDatabase* settings, localhost): the stand-in keeps its catalog as a file
                    // in the SQL Server folder, here the temp folder. The other library is a file.
                    string server = Environment.GetEnvironmentVariable("ES_SQLSERVER_FOLDER");
                    Environment.SetEnvironmentVariable("ES_SQLSERVER_FOLDER", lib.Folder);
                    try
                    {
                        // Global.vdb3 is copied twice: once under the file name read for the local
                        // library while ES_SQLSERVER_FOLDER points at the temp folder, and once as
                        // the other library, other.wcg.
                        File.Copy(Path.Combine(lib.Folder, "Global.vdb3"), Path.Combine(lib.Folder, "VistaDB.Permissions.local.db"));
                        string other = Path.Combine(lib.Folder, "other.wcg");
                        File.Copy(Path.Combine(lib.Folder, "Global.vdb3"), other);
                        // The connection to the other file uses the VistaDB provider with dynamic
                        // SQL. Its name includes the file's path, so each run registers a
                        // different name.
                        EntitySpaces.Interfaces.esConnectionElement otherConn = new EntitySpaces.Interfaces.esConnectionElement { Name = "other " + other, ConnectionString = "Data Source = \"" + other + "\";", Provider = "EntitySpaces.VistaDBProvider", ProviderClass = "VistaDBProvider", ProviderMetadataKey = "esDefault", SqlAccessType = EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL };
                        // Registered in the EntitySpaces configuration, so collections can name it
                        // through es.Connection.Name.
                        EntitySpaces.Interfaces.esConfigSettings.ConnectionInfo.Connections.Add(otherConn);
                        // The manufacturer is saved only in the other library, so finding it in
                        // the local one later shows the sync moved it.
                        ManufacturersCollection manus = new ManufacturersCollection();
                        manus.es.Connection.Name = otherConn.Name;
                        Manufacturers acme = manus.AddNew();
                        acme.ManufacturerID = "ACME";
                        acme.ManufacturerName = "Acme Audio";
                        manus.Save();

                        string report = null;
                        // The sync form opens modally. Inside its answer, the file is set, the
                        // direction chosen and Sync clicked.
                        Answering(() => Assert.True(lib.Ws.Commands.CommandRouter("SyncEquipment")), f =>
                        {
                            if (!(f is frmSyncEquip)) { f.Close(); return; }
                            Field<Control>(f, "btnSyncDB").Text = other;
                            Field<DevExpress.XtraEditors.RadioGroup>(f, "rgSyncDirection").SelectedIndex = 0; // Import: the other library's rows come into the local one
                            // Nested Answering: the outer timer is stopped while this answer runs,
                            // so the inner timer handles the status report and keeps its text. Any
                            // other dialog is left open by this answer, so it is cancelled on the
                            // next tick.
                            Answering(() => Field<DevExpress.XtraEditors.SimpleButton>(f, "btnSync").PerformClick(), g => { if (g is frmStatusReport) { report = ((frmStatusReport)g).StatusText; g.Close(); } });
                        });
                        Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                        // A null report means the status report never appeared.
                        Assert.NotNull(report);

                        ManufacturersCollection local = new ManufacturersCollection();
                        // GetGlobalConnection(true) names the local library in the server folder,
                        // the one the import wrote to.
                        local.es.Connection.Name = lib.Ws.DataAccess.GetGlobalConnection(true).Name;
                        local.LoadAll();
                        // The status report is the failure message, so a failed sync shows what it
                        // reported.
                        Assert.True(local.Count == 1, report);
                        Assert.Equal("Acme Audio", local.Single().ManufacturerName);
                    }
                    finally
                    {
                        // the later tests work on the local library again (both libraries register under one connection name)
                        Environment.SetEnvironmentVariable("ES_SQLSERVER_FOLDER", server);
                        // The global connection is set back to GetGlobalConnection(false) and
                        // handed to the global collections, so the collections use it again.
                        lib.Ws.GlobalEquipmentConnection = lib.Ws.DataAccess.GetGlobalConnection(false);
                        lib.Ws.DataAccess.SetGlobalCollectionConnections(lib.Ws.GlobalEquipmentConnection);
                    }
                    Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                }
            });
        }

        /// <summary>
        /// The new-kit wizard, given a mixer added, removed and added again, stores one kit named
        /// "Stage kit" with that mixer listed once.
        /// </summary>
        [Fact]
        public void TheNewKitWizardSavesTheKitWithTheEquipmentListed()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                using (Library lib = new Library())
                {
                    ManufacturersCollection manus = new ManufacturersCollection();
                    manus.es.Connection.Name = lib.Connection;
                    Manufacturers acme = manus.AddNew();
                    acme.ManufacturerID = "ACME";
                    acme.ManufacturerName = "Acme Audio";
                    manus.Save();
                    EquipmentCollection eq = new EquipmentCollection();
                    eq.es.Connection.Name = lib.Connection;
                    Equipment mixer = eq.AddNew();
                    mixer.EquipmentName = "Mixer 8";
                    mixer.FKManufacturer = acme.ManuGUID;
                    mixer.ManufacturerID = "ACME";
                    eq.Save();

                    // The wizard is built on the workspace and shown without a modal loop, so its
                    // controls can be driven directly.
                    frmNewKit kit = new frmNewKit(lib.Ws);
                    kit.Show();
                    Application.DoEvents();
                    DevExpress.XtraWizard.WizardControl pages = Field<DevExpress.XtraWizard.WizardControl>(kit, "WizardControl");
                    Field<Button>(pages, "next").PerformClick();
                    // The equipment type box takes the manufacturer's GUID as its value.
                    Enter(kit, "cmbEquipmentType", acme.ManuGUID);
                    Enter(kit, "txtKitName", "Stage kit");
                    Field<Button>(pages, "next").PerformClick();
                    // Two Next clicks must reach the page named "WizardPage3", where the equipment
                    // is chosen.
                    Assert.Equal("WizardPage3", pages.SelectedPage.Name);
                    // the mixer added twice, removed once between: the list holds it once
                    Enter(kit, "cmbKitEquipment", mixer.EquipmentGUID);
                    // Quantity 2 shows in the list text as "2 units of Mixer 8".
                    Enter(kit, "speKitQty", 2);
                    Field<DevExpress.XtraEditors.SimpleButton>(kit, "btnAddItem").PerformClick();
                    DevExpress.XtraEditors.ListBoxControl list = Field<DevExpress.XtraEditors.ListBoxControl>(kit, "kitEquipmentListBox");
                    Assert.Equal("2 units of Mixer 8", list.Items[0].ToString());
                    // (the stand-in's layout leaves the list the height it has, none here: given some to select in)
                    list.Height = 100;
                    // Index 0 is the only entry, so Remove takes the mixer out, and the next Add
                    // puts it back.
                    list.SelectedIndex = 0;
                    Field<DevExpress.XtraEditors.SimpleButton>(kit, "btnRemoveKit").PerformClick();
                    // Any dialog the second Add opens is closed, and Empty checks that none stayed
                    // open.
                    Assert.Empty(Answering(() => Field<DevExpress.XtraEditors.SimpleButton>(kit, "btnAddItem").PerformClick(), f => f.Close()));
                    // One entry means the removed one did not stay beside the new one.
                    Assert.Equal(1, list.ItemCount);
                    Field<Button>(pages, "next").PerformClick();
                    Field<Button>(pages, "finish").PerformClick();
                    Application.DoEvents();

                    KitsCollection saved = new KitsCollection();
                    saved.es.Connection.Name = lib.Connection;
                    saved.LoadAll();
                    Kits made = saved.Single();
                    Assert.Equal("Stage kit", made.KitName);
                    KitsItemsCollection items = new KitsItemsCollection();
                    items.es.Connection.Name = lib.Connection;
                    items.LoadAll();
                    // Items are filtered to this kit's GUID. Exactly one must remain, holding the
                    // mixer's GUID.
                    Assert.Equal(new[] { mixer.EquipmentGUID }, items.Cast<KitsItems>().Where(i => i.PkKitGUID == made.KitsGUID).Select(i => i.PkEquipGUID));
                    Assert.DoesNotContain(kit, Application.OpenForms.Cast<Form>());
                }
            });
        }

        /// <summary>
        /// The sync form's connection test, pointed at the library's own Global.vdb3, answers with
        /// a message containing the translated cannot-connect text.
        /// </summary>
        [Fact]
        public void TheConnectionTestReportsADatabaseFileItCannotOpen()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                using (Library lib = new Library())
                {
                    string answer = null;
                    Answering(() => Assert.True(lib.Ws.Commands.CommandRouter("SyncEquipment")), f =>
                    {
                        if (!(f is frmSyncEquip)) { f.Close(); return; }
                        // The file typed in is the Global.vdb3 of this test's copy.
                        Field<Control>(f, "btnSyncDB").Text = Path.Combine(lib.Folder, "Global.vdb3");
                        // The test button's reply is answered by the inner timer. The texts of all
                        // its controls are joined with spaces, so the message can be searched
                        // whatever control holds it.
                        Answering(() => Field<DevExpress.XtraEditors.SimpleButton>(f, "btnTestConnection").PerformClick(), g => { answer = string.Join(" ", All(g).Select(c => c.Text)); g.Close(); });
                        f.Close();
                    });
                    Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                    // The expected text goes through xlate.TR, so the check matches in whatever
                    // language the program translates to.
                    Assert.Contains(AldaVio.Translation.xlate.TR("No se pudo conectar con la base de datos."), answer);
                }
            });
        }

        /// <summary>
        /// Once server mode is ticked on the sync form, its database-file box shows no visible
        /// "..." browse label.
        /// </summary>
        [Fact]
        public void TickingServerModeHidesTheDatabaseFilesBrowseButton()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                using (Library lib = new Library())
                {
                    // Stays null if the sync form never opened.
                    bool? browseShown = null;
                    Answering(() => Assert.True(lib.Ws.Commands.CommandRouter("SyncEquipment")), f =>
                    {
                        if (!(f is frmSyncEquip)) { f.Close(); return; }
                        Field<DevExpress.XtraEditors.CheckEdit>(f, "chkSyncGlobalDB").Checked = true;
                        // The "..." browse label is searched for only among the controls inside
                        // btnSyncDB, and counts only while visible.
                        browseShown = All(Field<Control>(f, "btnSyncDB")).OfType<Label>().Any(b => b.Visible && b.Text == "...");
                        f.Close();
                    });
                    Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                    // The "?? true" turns a form that never opened into a failure rather than a
                    // pass.
                    Assert.False(browseShown ?? true);
                }
            });
        }
    }
}
