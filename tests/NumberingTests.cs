/*
 * Drives cable numbering and system naming through the real commands. Each test opens a new
 * project on the UI thread and closes it in finally. Dialogs are answered by callbacks given to
 * ProjectStart.Answering; these test a form's type or title and return false for any form they do
 * not handle. OK is often clicked through BeginInvoke, so the click runs on a later message once
 * the dialog is up. SheetWithTwoCables builds the shared drawing. The tests then name its blocks'
 * systems, add formats, signal types and locks, and check the project's rows and the figures'
 * extended data.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AldaVio.ProjectFile.DAL;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using Xunit;
using static AldaVio.Tests.FormFields;

namespace AldaVio.Tests
{
    /// <summary>
    /// Cable numbers and system names, each from its command with a project open.
    /// </summary>
    public class NumberingTests
    {
        [Fact]
        public void ACableNumberFormatIsDefined()
        {
            // Everything here touches forms, so it runs on the thread that owns the main window.
            WorkspaceStart.OnMainThread(() =>
            {
                WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                // The new project gives ws a current project connection, which the format rows are
                // read from at the end.
                ProjectStart.NewProject("CableFormat");
                try
                {
                    // Answered in order: the first text prompt gets the format's name and the
                    // second its definition. Anything left in the queue afterwards fails the test.
                    var typed = new System.Collections.Generic.Queue<string>(new[] { "Rack cables", @"RK-<<1##>>" });
                    // The format dialog can reach the callback more than once; only its first
                    // appearance clicks Up.
                    bool started = false;
                    ProjectStart.Answering(() => ws.Commands.CommandRouter("ShowProjectFormatCablesDialog"), f =>
                    {
                        if (f is frmFormatCableNumbers)
                        {
                            // Later reports of the same dialog are claimed without acting, so Up
                            // is never clicked a second time.
                            if (started) return true;
                            started = true;
                            // Opened (its preview built): the lookup's Up button asks for the new format's name and definition.
                            f.BeginInvoke((Action)(() =>
                            {
                                // The lookup editor is a private field, reached through
                                // FormFields.Field.
                                var format = Field<DevExpress.XtraEditors.LookUpEdit>(f, "lookUpFormatFile");
                                // The Up button is found by its kind, not its index. Close runs in
                                // finally, so the dialog closes and the command ends even if the
                                // click throws.
                                try { format.PerformClick(format.Properties.Buttons.Cast<DevExpress.XtraEditors.Controls.EditorButton>().First(b => b.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Up)); }
                                finally { f.Close(); }
                            }));
                            return true;
                        }
                        // A prompt is any form with a text box and an accept button. Once both
                        // answers are used, further forms are left unhandled.
                        TextBox box = Find<TextBox>(f);
                        if (box == null || typed.Count == 0 || f.AcceptButton == null) return false;
                        box.Text = typed.Dequeue();
                        // The accept button is the one Enter would press, so this ends the prompt
                        // with the typed value.
                        f.AcceptButton.PerformClick();
                        return true;
                    });
                    // The message argument puts the window error's text into the failure.
                    Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                    // An empty queue proves both prompts were reached and answered.
                    Assert.Empty(typed);

                    // A fresh collection reads what was saved to the project database, not what
                    // the dialog held.
                    CableNoFormatMasterCollection formats = new CableNoFormatMasterCollection();
                    formats.es.Connection.Name = ws.CurrentProjectConnection.Name;
                    formats.LoadAll();
                    // Single fails if the format was saved twice or not at all.
                    Assert.Equal("RK-<<1##>>", formats.Cast<CableNoFormatMaster>().Single(m => m.FormatName == "Rack cables").FormatMaskSimple);
                }
                finally { ProjectStart.Close(); }
            });
        }

        /// <summary>
        /// A project drawing (saved in its Drawings folder, which adds it to the project's drawings, opened
        /// again) with two equipment blocks, tagged as CreateBlock tags equipment, and two cables drawn
        /// between them. Gives the drawing's file.
        /// </summary>
        static string SheetWithTwoCables(frmMain main, Workspace ws, string project, bool secondBack = false)
        {
            // The new drawing is ws.ActiveDrawing until it is closed below.
            frmDraw draw = DrawingTests.NewDrawing(main, ws);
            // A fresh folder per call keeps each test's symbol file apart.
            string folder = Path.Combine(Path.GetTempPath(), "aldavio_sym_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // The symbol is a separate document, saved to disk and then inserted twice as a block.
            vdDocument symbol = new vdDocument();
            // The body is 10 wide and 6 high at the block's origin; the cable end points below are
            // chosen to fall on it.
            vdRect body = new vdRect { InsertionPoint = new gPoint(0, 0), Width = 10, Height = 6 };
            // Each entity is tied to the symbol document before it joins that document's model.
            body.SetUnRegisterDocument(symbol);
            symbol.Model.Entities.AddItem(body);
            // FUNC holds the system name. UNASSIGNED is the value AssignSysName shows for a block
            // that has never been named.
            vdAttribDef func = new vdAttribDef { TagString = "FUNC", TextString = "UNASSIGNED", InsertionPoint = new gPoint(0, 7) };
            func.SetUnRegisterDocument(symbol);
            symbol.Model.Entities.AddItem(func);
            // GetSystemFromInsert reads these two attributes back from a block.
            foreach (string[] tag in new[] { new[] { "MANUFACTURER", "Acme Audio" }, new[] { "EQUIPMENT NAME", "Mixer 8" } })
            {
                vdAttribDef att = new vdAttribDef { TagString = tag[0], TextString = tag[1], InsertionPoint = new gPoint(0, -2) };
                att.SetUnRegisterDocument(symbol);
                symbol.Model.Entities.AddItem(att);
            }
            string symbolFile = Path.Combine(folder, "Amplifier.dwg");
            // A failed save stops the test here rather than at the inserts.
            Assert.True(symbol.SaveAs(symbolFile));
            // The blocks sit at (0,0) and (40,20). Each insert gets a new GUID in the
            // identification slot, so the two are told apart.
            foreach (vdInsert ins in new[] { DrawingTests.InsertBlock(ws, symbolFile, 0, 0), DrawingTests.InsertBlock(ws, symbolFile, 40, 20) })
                XDataFunctions.SetWCXD(ins, "EQUIPMENT AND SYSTEM MULTIPURPOSE IDENTIFICATION NUMBER", Guid.NewGuid().ToString(), "", "", "", "", "", "", ws.AppVersion);
            // Set on the panel's private cable info, so drawn cables carry Audio, the signal type
            // several tests add to the library.
            Field<DrawCableInfo>(Field<ucDrawCables>(main, "ucDrawCables1"), "cableInfo").SignalType = "Audio";   // chosen in the Draw Cables panel
            // The first cable runs from (10,3), 10 across and 3 up from the first block's origin,
            // to (40,23), 3 up from the second's. With 10 by 6 bodies, both points lie on the
            // blocks.
            DrawingTests.TypeCommand(main, ws.ActiveDrawing, "DrawCable", "10,3", "40,23");
            // The second cable runs between (8,5) and (42,21), inside both bodies. secondBack
            // swaps its ends, so it starts on the block at (40,20).
            DrawingTests.TypeCommand(main, ws.ActiveDrawing, "DrawCable", secondBack ? "42,21" : "8,5", secondBack ? "8,5" : "42,21");
            // The sheet is saved beside the project file under Drawings, which adds it to the
            // project's drawings.
            string file = Path.Combine(Path.GetDirectoryName(project), "Drawings", "Sheet1.dwg");
            DrawingTests.Answering(f =>
            {
                // A form whose title starts with " - " is the save question and gets Yes. Any
                // other form is taken as the save-as dialog and given the file.
                if (f.Text.StartsWith(" - ")) { f.DialogResult = DialogResult.Yes; return; }
                DrawingTests.SaveAs(f, file);
            }, () => draw.Close());
            // Reopening makes the saved sheet the active drawing, which callers then read through
            // ws.ActiveDrawing.
            ProjectStart.Answering(() => Assert.True(Commands.OpenDrawing(ws, file, false)));
            return file;
        }

        [Fact]
        public void CableNumbersAreAssignedAndKeptWithTheDrawing()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                string project = ProjectStart.NewProject("CableNumbers");
                try
                {
                    // The library database is in use only inside this block.
                    using (var library = new EquipmentTests.Library())
                    {
                        // An Audio signal type in the library matches the signal type the drawn
                        // cables carry.
                        var signals = new AldaVio.GlobalDataAccess.SignalTypesCollection();
                        signals.es.Connection.Name = library.Connection;
                        AldaVio.GlobalDataAccess.SignalTypes audio = signals.AddNew();
                        audio.SigGUID = Guid.NewGuid();
                        audio.Type = audio.SignalType = "Audio";
                        signals.Save();
                        string file = SheetWithTwoCables(main, ws, project);
                        string[] names = { "AMP1", "AMP2" };   // the blocks' systems, named as AssignSysName names them
                        // Ordered by x, index 0 is the block at (0,0), where both cables start, so
                        // it is named AMP1.
                        vdInsert[] blocks = ws.ActiveDrawing.Model.Entities.OfType<vdInsert>().OrderBy(i => i.InsertionPoint.x).ToArray();
                        for (int i = 0; i < 2; i++)
                        {
                            // A FUNC attribute and a Systems row with the same name let the
                            // command find each end's system.
                            ws.Utilities.SafeSetAttributeValue(blocks[i], "FUNC", names[i]);
                            ws.DataAccess.SystemsCollection.AddNew().Sysname = names[i];
                        }
                        // Saved before numbering, since the command reads systems from the project
                        // database.
                        ws.DataAccess.SystemsCollection.Save();
                        // The project's format: both systems and a sequence (as the format dialog saves and selects it).
                        CableNoFormatMasterCollection formats = ws.DataAccess.CableNoFormatMasterCollection;
                        // QueryReset clears any earlier query, so LoadAll reads every format row.
                        formats.QueryReset();
                        formats.LoadAll();
                        // Unselecting the others leaves the new format as the only selected one.
                        foreach (CableNoFormatMaster other in formats) other.SelectedFormat = false;
                        CableNoFormatMaster format = formats.AddNew();
                        format.FormatGUID = Guid.NewGuid();
                        format.FormatName = "Amp cables";
                        format.SelectedFormat = true;
                        // The master is saved first, then its details are added through its own
                        // collection.
                        formats.Save();
                        int order = 0;
                        // In order, the parts give the source system, a dash, the destination
                        // system, a dash and a three-digit sequence: AMP1-AMP2-001 for the first
                        // cable.
                        foreach (string[] part in new[] { new[] { "SRCSYS", @"[A-Z]+\d" }, new[] { "TEXT", "-" }, new[] { "DESTSYS", @"[A-Z]+\d" }, new[] { "TEXT", "-" }, new[] { "SeqCurrValue", @"\d{3}" } })
                        {
                            CableNoFormatDetail detail = format.CableNoFormatDetailCollectionByFKCableFormatMaster.AddNew();
                            detail.Field = part[0];
                            detail.Format = part[1];
                            // Order 0 to 4 fixes each part's position in the number.
                            detail.Order = order++;
                            detail.CableFormat = format.FormatName;
                        }
                        formats.Save();
                        // Builds the format's pattern from its details before the command needs
                        // it.
                        new CableNumberHelper(ws).EnsureRegex(format, format.CableNoFormatDetailCollectionByFKCableFormatMaster);

                        // Both cables picked; the dialog (the default) shows each cable's number and its systems,
                        // the pins the drawn cable lacks are typed in, then OK (clicked on a later message).
                        foreach (vdPolyline drawn in ws.ActiveDrawing.Model.Entities.OfType<vdPolyline>()) drawn.ShowGrips = true;
                        // Holds each distinct number the dialog showed, in order.
                        var shown = new System.Collections.Generic.List<string>();
                        // Counts repeated reports of one dialog.
                        int waited = 0;
                        ProjectStart.Answering(() => ws.Commands.CommandRouter("AssignCableNumbers"), f =>
                        {
                            // Every other form goes back unhandled.
                            if (!(f is frmAssignCableNos)) return false;
                            string number = Field<Control>(f, "cboCableNo").Text;
                            // The same number twice means the dialog for the same cable is up
                            // again after OK. After 50 repeats it is cancelled, so the test cannot
                            // wait forever.
                            if (shown.Count > 0 && shown.Last() == number)
                            {
                                if (++waited > 50) f.DialogResult = DialogResult.Cancel;   // OK refused: the command ends
                                return true;
                            }
                            // The count after adding gives pins OUT 1 and IN 1 for the first
                            // cable, and OUT 2 and IN 2 for the second.
                            shown.Add(number);
                            foreach (string[] pin in new[] { new[] { "txtSrcPin", "OUT " }, new[] { "txtDestPin", "IN " } })
                            {
                                var box = Field<DevExpress.XtraEditors.BaseEdit>(f, pin[0]);   // source pin, destination pin
                                box.Text = pin[1] + shown.Count;
                                // DoValidate runs the editor's validation, as leaving the box
                                // would after typing.
                                box.DoValidate();
                            }
                            // Clicked on a later message, after the callback returns and the
                            // dialog is showing.
                            f.BeginInvoke((Action)(() => Field<DevExpress.XtraEditors.SimpleButton>(f, "btnOK").PerformClick()));
                            return true;
                        });
                        Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                        // The sequence moves from 001 to 002 because both cables share the same
                        // source and destination.
                        Assert.Equal(new[] { "AMP1-AMP2-001", "AMP1-AMP2-002" }, shown);
                        CablesCollection cables = new CablesCollection();
                        cables.es.Connection.Name = ws.CurrentProjectConnection.Name;
                        cables.LoadAll();
                        // Each record joins its number with its source and destination system and
                        // pin. The rows are sorted, so saving order does not matter.
                        Assert.Equal(new[] { "AMP1-AMP2-001 AMP1/OUT 1 AMP2/IN 1", "AMP1-AMP2-002 AMP1/OUT 2 AMP2/IN 2" },
                            cables.Cast<Cables>().Select(c => c.CableNo + " " + c.SRCSys + "/" + c.SRCPin + " " + c.DestSys + "/" + c.DestPin).OrderBy(x => x));
                        Assert.All(cables.Cast<Cables>(), c => Assert.Equal("", c.SRCLoc + c.DestLoc));   // the blocks name no location
                        var links = new CablesDrawingsCablesCollection();
                        links.es.Connection.Name = ws.CurrentProjectConnection.Name;
                        links.LoadAll();
                        // Each cable has exactly one link row, and it names AMP1 as the source.
                        Assert.All(cables.Cast<Cables>(), c => Assert.Equal("AMP1", links.Cast<CablesDrawingsCables>().Single(l => l.CableID == c.CableGUID).SrcSys));

                        // Yes answers the save question, so what the command wrote into the
                        // drawing is kept.
                        DrawingTests.Answering(f => f.DialogResult = DialogResult.Yes, () => main.MdiChildren.OfType<frmDraw>().Single().Close());
                        // Reopened from disk, the figures show only what was saved.
                        Assert.True(Commands.OpenDrawing(ws, file, false));
                        vdPolyline[] drawnCables = ws.ActiveDrawing.Model.Entities.OfType<vdPolyline>().ToArray();
                        // Guid.ToString gives lower case, so the stored reference is lowered
                        // before comparing. The sorted sets must match: one figure per record.
                        Assert.Equal(cables.Cast<Cables>().Select(c => c.CableGUID.ToString()).OrderBy(x => x), drawnCables.Select(p => XDataFunctions.GetWCDB_REF_1(p).ToLower()).OrderBy(x => x));

                        // DeAssignCableNumbers on the first cable picked: its number is free again and the figure unlinked.
                        drawnCables[0].ShowGrips = true;
                        // The reference is read before the command clears it.
                        Guid freed = new Guid(XDataFunctions.GetWCDB_REF_1(drawnCables[0]));
                        // After reopening, only drawnCables[0] had its grips turned on here.
                        ProjectStart.Answering(() => ws.Commands.CommandRouter("DeAssignCableNumbers"));
                        Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                        // Reloading the same collection picks up the command's saved changes.
                        cables.LoadAll();
                        Cables unassigned = cables.Cast<Cables>().Single(c => c.CableGUID == freed);
                        // The record is available again, with SRCSys reset to Unassigned.
                        Assert.True(unassigned.Available);
                        Assert.Equal("Unassigned", unassigned.SRCSys);
                        // The figure's reference is cleared, which unlinks it from the record.
                        Assert.Equal("", XDataFunctions.GetWCDB_REF_1(drawnCables[0]));
                        DrawingTests.Close(main.MdiChildren.OfType<frmDraw>().Single());
                    }
                }
                finally { ProjectStart.Close(); }
            });
        }

        [Fact]
        public void CablesReferencedByIntegerIdsAreAllDeAssigned()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                string project = ProjectStart.NewProject("IntegerCableRefs");
                try
                {
                    using (var library = new EquipmentTests.Library())
                    {
                        // No signal type or format is set up; the records are written directly
                        // rather than by AssignCableNumbers.
                        SheetWithTwoCables(main, ws, project);
                        // Two numbered cables, each drawn cable referring to its record by the integer CableID.
                        CablesCollection cables = new CablesCollection();
                        cables.es.Connection.Name = ws.CurrentProjectConnection.Name;
                        vdPolyline[] drawn = ws.ActiveDrawing.Model.Entities.OfType<vdPolyline>().ToArray();
                        // Both cables from SheetWithTwoCables must be present before they are
                        // paired with records.
                        Assert.Equal(2, drawn.Length);
                        for (int i = 0; i < 2; i++)
                        {
                            Cables c = cables.AddNew();
                            c.CableGUID = Guid.NewGuid();
                            // CableID is 1 and 2, and each figure's reference holds that integer
                            // as text instead of a GUID.
                            c.CableID = i + 1;
                            c.CableNo = "AMP1-AMP2-00" + (i + 1);
                            c.SRCSys = "AMP1";
                            c.Available = false;
                            XDataFunctions.SetWCDB_REF_1(drawn[i], (i + 1).ToString());
                            drawn[i].ShowGrips = true;   // both cables picked
                        }
                        // Both records are saved in one call before the command runs.
                        cables.Save();

                        // Both figures are picked, so the command has to resolve the references
                        // "1" and "2" to rows by CableID.
                        ProjectStart.Answering(() => ws.Commands.CommandRouter("DeAssignCableNumbers"));
                        Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                        // A new collection reads the saved state, not the rows added above.
                        cables = new CablesCollection();
                        cables.es.Connection.Name = ws.CurrentProjectConnection.Name;
                        cables.LoadAll();
                        // Available and SRCSys are joined, so every row must read True Unassigned.
                        Assert.All(cables.Cast<Cables>(), c => Assert.Equal("True Unassigned", c.Available + " " + c.SRCSys));
                        // Both figures lose their reference.
                        Assert.All(drawn, p => Assert.Equal("", XDataFunctions.GetWCDB_REF_1(p)));
                        DrawingTests.Close(main.MdiChildren.OfType<frmDraw>().Single());
                    }
                }
                finally { ProjectStart.Close(); }
            });
        }

        /// <summary>Clicks Ignore on a question that offers it (a lock held by another station); true when it did.</summary>
        static bool IgnoreLock(Form f)
        {
            // Matches by DialogResult or by caption. The & mnemonic marker is removed, so
            // "&Ignore" also counts.
            Button ignore = All(f).OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.Ignore || b.Text.Replace("&", "") == "Ignore");
            // With no such button, the form is not a lock question.
            if (ignore == null) return false;
            ignore.PerformClick();
            return true;
        }

        [Fact]
        public void AnotherStationsCableLockIsKeptWhenTheUserIgnoresIt()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                string project = ProjectStart.NewProject("IgnoredCableLock");
                try
                {
                    using (var library = new EquipmentTests.Library())
                    {
                        var signals = new AldaVio.GlobalDataAccess.SignalTypesCollection();
                        signals.es.Connection.Name = library.Connection;
                        AldaVio.GlobalDataAccess.SignalTypes audio = signals.AddNew();
                        audio.SigGUID = Guid.NewGuid();
                        audio.Type = audio.SignalType = "Audio";
                        signals.Save();
                        SheetWithTwoCables(main, ws, project);
                        vdInsert[] blocks = ws.ActiveDrawing.Model.Entities.OfType<vdInsert>().OrderBy(i => i.InsertionPoint.x).ToArray();
                        for (int i = 0; i < 2; i++)
                        {
                            ws.Utilities.SafeSetAttributeValue(blocks[i], "FUNC", "AMP" + (i + 1));
                            ws.DataAccess.SystemsCollection.AddNew().Sysname = "AMP" + (i + 1);
                        }
                        ws.DataAccess.SystemsCollection.Save();
                        CableNoFormatMasterCollection formats = ws.DataAccess.CableNoFormatMasterCollection;
                        CableNoFormatMaster format = formats.AddNew();
                        format.FormatGUID = Guid.NewGuid();
                        // A single sequence part is enough, since only the lock matters here.
                        format.FormatName = "Sequence";
                        format.SelectedFormat = true;
                        formats.Save();
                        CableNoFormatDetail detail = format.CableNoFormatDetailCollectionByFKCableFormatMaster.AddNew();
                        detail.Field = "SeqCurrValue";
                        detail.Format = @"\d{3}";
                        detail.Order = 0;
                        detail.CableFormat = format.FormatName;
                        formats.Save();
                        new CableNumberHelper(ws).EnsureRegex(format, format.CableNoFormatDetailCollectionByFKCableFormatMaster);
                        // Another station holds the cable lock.
                        LockCablesCollection locks = new LockCablesCollection();
                        locks.es.Connection.Name = ws.CurrentProjectConnection.Name;
                        // LockID 1 with LockCables set and another station in LockedBy stands for
                        // a lock taken elsewhere.
                        LockCables held = locks.AddNew();
                        held.LockID = 1;
                        held.LockCables = true;
                        held.LockedBy = @"OTHERPC\other";
                        // Saved before the command runs, so the command finds it.
                        locks.Save();

                        // One cable picked; Ignore, then Yes to go on anyway; the numbering dialog is cancelled.
                        ws.ActiveDrawing.Model.Entities.OfType<vdPolyline>().First().ShowGrips = true;
                        // Set when the numbering dialog appears, which proves Ignore let the
                        // command go on.
                        bool shown = false;
                        ProjectStart.Answering(() => ws.Commands.CommandRouter("AssignCableNumbers"), f =>
                        {
                            // Each form is first tried as a lock question, and only then as the
                            // numbering dialog.
                            if (IgnoreLock(f)) return true;
                            if (!(f is frmAssignCableNos)) return false;
                            shown = true;
                            // Cancel ends the command without numbering the cable.
                            f.DialogResult = DialogResult.Cancel;
                            return true;
                        });
                        Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                        Assert.True(shown);
                        // A fresh collection reads the stored lock.
                        locks = new LockCablesCollection();
                        locks.es.Connection.Name = ws.CurrentProjectConnection.Name;
                        locks.LoadAll();
                        // The lock row still belongs to the other station; neither LockCables nor
                        // LockedBy changed.
                        Assert.Equal(@"True OTHERPC\other", locks[0].LockCables + " " + locks[0].LockedBy);
                        DrawingTests.Close(main.MdiChildren.OfType<frmDraw>().Single());
                    }
                }
                finally { ProjectStart.Close(); }
            });
        }

        [Fact]
        public void ANumberTheWorkspaceRefusesLeavesTheDialogAsItWas()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                string project = ProjectStart.NewProject("RefusedNumber");
                // A plug-in's check refuses every number typed.
                int refused = 0;
                // Each call counts and refuses the number.
                AldaVio.Delegates.QueryNextNumberDelegate refuse = (s, e) => { refused++; e.Validated = false; };
                // The handler is removed again in finally, before the project closes.
                ws.ValidateCableNumber += refuse;
                try
                {
                    using (var library = new EquipmentTests.Library())
                    {
                        var signals = new AldaVio.GlobalDataAccess.SignalTypesCollection();
                        signals.es.Connection.Name = library.Connection;
                        AldaVio.GlobalDataAccess.SignalTypes audio = signals.AddNew();
                        audio.SigGUID = Guid.NewGuid();
                        audio.Type = audio.SignalType = "Audio";
                        signals.Save();
                        // No cable format is added in this test.
                        SheetWithTwoCables(main, ws, project);
                        vdInsert[] blocks = ws.ActiveDrawing.Model.Entities.OfType<vdInsert>().OrderBy(i => i.InsertionPoint.x).ToArray();
                        string[] names = { "AMP1", "AMP2" };
                        for (int i = 0; i < 2; i++)
                        {
                            ws.Utilities.SafeSetAttributeValue(blocks[i], "FUNC", names[i]);
                            ws.DataAccess.SystemsCollection.AddNew().Sysname = names[i];
                        }
                        ws.DataAccess.SystemsCollection.Save();
                        // Only one cable is picked, so one OK is expected to reach the check.
                        ws.ActiveDrawing.Model.Entities.OfType<vdPolyline>().First().ShowGrips = true;

                        // The pins typed and OK clicked; refused, the dialog stays open with its status box as it was.
                        bool clicked = false;
                        // statusEnabled stays null unless the dialog is seen again after OK.
                        bool? statusEnabled = null;
                        ProjectStart.Answering(() => ws.Commands.CommandRouter("AssignCableNumbers"), f =>
                        {
                            if (!(f is frmAssignCableNos)) return false;
                            // A second report means OK was refused and the dialog stayed open, so
                            // its status box is read and the dialog cancelled.
                            if (clicked)
                            {
                                statusEnabled = Field<Control>(f, "txtCableNoStatus").Enabled;
                                f.DialogResult = DialogResult.Cancel;
                                return true;
                            }
                            // On the first appearance the pins are typed and OK is clicked.
                            clicked = true;
                            foreach (string[] pin in new[] { new[] { "txtSrcPin", "OUT 1" }, new[] { "txtDestPin", "IN 1" } })
                            {
                                var box = Field<DevExpress.XtraEditors.BaseEdit>(f, pin[0]);
                                box.Text = pin[1];
                                box.DoValidate();
                            }
                            // Clicked directly inside the callback, not through BeginInvoke.
                            Field<DevExpress.XtraEditors.SimpleButton>(f, "btnOK").PerformClick();
                            return true;
                        });
                        Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                        // The check ran exactly once for the single OK.
                        Assert.Equal(1, refused);
                        // A null value also fails, meaning the dialog never came back after OK.
                        Assert.True(statusEnabled, "status box enabled: " + statusEnabled);
                        DrawingTests.Close(main.MdiChildren.OfType<frmDraw>().Single());
                    }
                }
                finally { ws.ValidateCableNumber -= refuse; ProjectStart.Close(); }
            });
        }

        [Fact]
        public void ANumberIsBuiltForASingleValueRangeAndForACableWithoutSignalType()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                ProjectStart.NewProject("EndpointNumbers");
                try
                {
                    using (var library = new EquipmentTests.Library())
                    {
                        var signals = new AldaVio.GlobalDataAccess.SignalTypesCollection();
                        signals.es.Connection.Name = library.Connection;
                        AldaVio.GlobalDataAccess.SignalTypes audio = signals.AddNew();
                        audio.SigGUID = Guid.NewGuid();
                        audio.Type = audio.SignalType = "Audio";
                        // The ENDPOINT part takes this prefix from the signal type.
                        audio.CableNoPrefix = "AU";
                        audio.CableNoRange = "100";   // a single value, no dash
                        signals.Save();
                        // The format is not marked selected; it is handed to BuildCableNoString
                        // directly.
                        CableNoFormatMasterCollection formats = ws.DataAccess.CableNoFormatMasterCollection;
                        CableNoFormatMaster format = formats.AddNew();
                        format.FormatGUID = Guid.NewGuid();
                        format.FormatName = "Endpoint cables";
                        formats.Save();
                        int order = 0;
                        // The parts are ENDPOINT, a dash and a three-digit sequence, giving
                        // prefix-001.
                        foreach (string[] part in new[] { new[] { "ENDPOINT", "[A-Z]+" }, new[] { "TEXT", "-" }, new[] { "SeqCurrValue", @"\d{3}" } })
                        {
                            CableNoFormatDetail detail = format.CableNoFormatDetailCollectionByFKCableFormatMaster.AddNew();
                            detail.Field = part[0];
                            detail.Format = part[1];
                            detail.Order = order++;
                            detail.CableFormat = format.FormatName;
                        }
                        formats.Save();
                        CableNumberHelper helper = new CableNumberHelper(ws);
                        // The same helper builds the pattern here and the numbers below.
                        helper.EnsureRegex(format, format.CableNoFormatDetailCollectionByFKCableFormatMaster);

                        CablesCollection cables = new CablesCollection();
                        cables.es.Connection.Name = ws.CurrentProjectConnection.Name;
                        // These records are never saved; BuildCableNoString only reads them.
                        Cables audioCable = cables.AddNew();
                        audioCable.SignalType = "Audio";
                        Cables plainCable = cables.AddNew();   // no signal type chosen
                        // ENDPOINT becomes AU from the signal type, so the number is AU-001 even
                        // though the range is a single value.
                        Assert.Equal("AU-001", helper.BuildCableNoString(audioCable, format, null, "000", "1", audio));
                        // With no signal type and a null signal row, ENDPOINT is empty, which
                        // leaves -001 rather than an error.
                        Assert.Equal("-001", helper.BuildCableNoString(plainCable, format, null, "000", "1", null));
                    }
                }
                finally { ProjectStart.Close(); }
            });
        }

        [Fact]
        public void ASystemNameIsAssignedToAnEquipmentBlock()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                string project = ProjectStart.NewProject("SystemNames");
                try
                {
                    using (var library = new EquipmentTests.Library())
                    {
                        // A library manufacturer and equipment that match the block's attributes,
                        // so the block's system can be found in the library.
                        var manus = new AldaVio.GlobalDataAccess.ManufacturersCollection();
                        manus.es.Connection.Name = library.Connection;
                        AldaVio.GlobalDataAccess.Manufacturers acme = manus.AddNew();
                        acme.ManufacturerID = "ACME";
                        acme.ManufacturerName = "Acme Audio";
                        manus.Save();
                        var eq = new AldaVio.GlobalDataAccess.EquipmentCollection();
                        eq.es.Connection.Name = library.Connection;
                        AldaVio.GlobalDataAccess.Equipment mixer = eq.AddNew();
                        mixer.EquipmentName = "Mixer 8";
                        // The equipment is linked by the manufacturer's GUID as well as its ID.
                        mixer.FKManufacturer = acme.ManuGUID;
                        mixer.ManufacturerID = "ACME";
                        eq.Save();
                        // A system name format in the project, marked selected.
                        var formats = new SysNameFormatMasterCollection();
                        formats.es.Connection.Name = ws.CurrentProjectConnection.Name;
                        SysNameFormatMaster format = formats.AddNew();
                        format.FormatGUID = Guid.NewGuid();
                        format.FormatName = "Mixers";
                        format.SelectedFormat = true;
                        formats.Save();
                        // The cables drawn there are not used; only the blocks are.
                        SheetWithTwoCables(main, ws, project);
                        vdInsert block = ws.ActiveDrawing.Model.Entities.OfType<vdInsert>().First();
                        block.ShowGrips = true;   // the block picked
                        // Reads back the manufacturer and equipment attributes written by
                        // SheetWithTwoCables.
                        Systems read = ws.Utilities.GetSystemFromInsert(block, ws.ActiveDrawing);
                        Assert.Equal(new[] { "Acme Audio", "Mixer 8" }, new[] { read.Manufacturer, read.EquipmentName });
                        // The library lookup finds the mixer added above.
                        Assert.NotNull(ws.Utilities.GetEquipmentFromSystem(read));

                        // Named, then named again: the second time the dialog shows the block's name and keeps it.
                        var shown = new System.Collections.Generic.List<string>();
                        // The same name is given twice; the second run checks that an already
                        // named block shows and keeps its name.
                        foreach (string name in new[] { "MIX-01", "MIX-01" })
                            ProjectStart.Answering(() => ws.Commands.CommandRouter("AssignSysName"), f =>
                            {
                                // A "Switch not found" question is answered No.
                                if (f.Text == "Switch not found") { f.DialogResult = DialogResult.No; return true; }
                                if (f.Text == "Edit System Name") { f.DialogResult = DialogResult.Cancel; return true; }   // its system not found
                                if (!(f is frmAssignSysNames)) return false;
                                if (f.Tag != null) { f.DialogResult = DialogResult.Cancel; return true; }   // OK refused
                                // The Tag marks this dialog as answered, so a second report of it
                                // is taken as OK refused.
                                f.Tag = name;
                                var box = Find<DevExpress.XtraEditors.TextEdit>(f);
                                // Records what the dialog showed before typing: UNASSIGNED on the
                                // first run and MIX-01 on the second.
                                shown.Add(box.Text);
                                box.Text = name;
                                // (clicked on a later message: a question OK asks is then answered by the next tick)
                                f.BeginInvoke((Action)(() => All(f).OfType<DevExpress.XtraEditors.SimpleButton>().First(b => b.Text == "OK").PerformClick()));
                                return true;
                            });
                        Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                        Assert.Equal(new[] { "UNASSIGNED", "MIX-01" }, shown);
                        // The block's FUNC attribute holds the new name.
                        Assert.Equal("MIX-01", ws.Utilities.SafeGetAttributeValueFromTagString(block, "FUNC"));
                        SystemsCollection systems = new SystemsCollection();
                        systems.es.Connection.Name = ws.CurrentProjectConnection.Name;
                        systems.LoadAll();
                        // Single proves that naming twice with the same name leaves one Systems
                        // row.
                        Systems named = systems.Cast<Systems>().Single();
                        Assert.Equal(new[] { "MIX-01", "Mixer 8" }, new[] { named.Sysname, named.EquipmentName });
                        // The block's Label holds the system's GUID, which links the figure to its
                        // row.
                        Assert.Equal(named.SysNameGUID.ToString(), block.Label);

                        // DeAssignSysNames on the picked block: its name is cleared and its system unregistered.
                        ProjectStart.Answering(() => ws.Commands.CommandRouter("DeAssignSysNames"));
                        // DeAssignSysNames cleared the picked block's name.
                        Assert.Equal("", ws.Utilities.SafeGetAttributeValueFromTagString(block, "FUNC"));
                        systems.LoadAll();
                        // The row stays but is marked available.
                        Assert.True(systems.Cast<Systems>().Single().Available);
                        // ResetSysNames clears every block's name.
                        ws.Utilities.SafeSetAttributeValue(block, "FUNC", "MIX-02");
                        ProjectStart.Answering(() => ws.Commands.CommandRouter("ResetSysNames"));
                        Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                        Assert.Equal("", ws.Utilities.SafeGetAttributeValueFromTagString(block, "FUNC"));
                        DrawingTests.Close(main.MdiChildren.OfType<frmDraw>().Single());
                    }
                }
                finally { ProjectStart.Close(); }
            });
        }

        [Fact]
        public void AnotherStationsSystemLockIsKeptWhenTheUserIgnoresIt()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                string project = ProjectStart.NewProject("IgnoredSystemLock");
                try
                {
                    using (var library = new EquipmentTests.Library())
                    {
                        var manus = new AldaVio.GlobalDataAccess.ManufacturersCollection();
                        manus.es.Connection.Name = library.Connection;
                        AldaVio.GlobalDataAccess.Manufacturers acme = manus.AddNew();
                        acme.ManufacturerID = "ACME";
                        acme.ManufacturerName = "Acme Audio";
                        manus.Save();
                        var eq = new AldaVio.GlobalDataAccess.EquipmentCollection();
                        eq.es.Connection.Name = library.Connection;
                        AldaVio.GlobalDataAccess.Equipment mixer = eq.AddNew();
                        mixer.EquipmentName = "Mixer 8";
                        mixer.FKManufacturer = acme.ManuGUID;
                        mixer.ManufacturerID = "ACME";
                        eq.Save();
                        var formats = new SysNameFormatMasterCollection();
                        formats.es.Connection.Name = ws.CurrentProjectConnection.Name;
                        SysNameFormatMaster format = formats.AddNew();
                        format.FormatGUID = Guid.NewGuid();
                        format.FormatName = "Mixers";
                        format.SelectedFormat = true;
                        formats.Save();
                        SheetWithTwoCables(main, ws, project);
                        ws.ActiveDrawing.Model.Entities.OfType<vdInsert>().First().ShowGrips = true;   // the block picked
                        // Another station holds the system lock.
                        LockSysCollection locks = new LockSysCollection();
                        locks.es.Connection.Name = ws.CurrentProjectConnection.Name;
                        // LockID 1 with LockSystems set and another station in LockedBy stands for
                        // a lock taken elsewhere.
                        LockSys held = locks.AddNew();
                        held.LockID = 1;
                        held.LockSystems = true;
                        held.LockedBy = @"OTHERPC\other";
                        locks.Save();

                        // Ignore, then Yes to go on anyway; the naming dialog is cancelled.
                        bool shown = false;
                        ProjectStart.Answering(() => ws.Commands.CommandRouter("AssignSysName"), f =>
                        {
                            // Each form is tried as a lock question first, then as the switch
                            // question, then as the naming dialog.
                            if (IgnoreLock(f)) return true;
                            if (f.Text == "Switch not found") { f.DialogResult = DialogResult.No; return true; }
                            if (!(f is frmAssignSysNames)) return false;
                            shown = true;
                            f.DialogResult = DialogResult.Cancel;
                            return true;
                        });
                        Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                        // Proves the naming dialog was reached after Ignore.
                        Assert.True(shown);
                        locks = new LockSysCollection();
                        locks.es.Connection.Name = ws.CurrentProjectConnection.Name;
                        locks.LoadAll();
                        // The lock row still belongs to the other station, unchanged.
                        Assert.Equal(@"True OTHERPC\other", locks[0].LockSystems + " " + locks[0].LockedBy);
                        DrawingTests.Close(main.MdiChildren.OfType<frmDraw>().Single());
                    }
                }
                finally { ProjectStart.Close(); }
            });
        }

        [Fact]
        public void ACableDrawnTheOtherWayListsOnlyItsOwnNumbers()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                string project = ProjectStart.NewProject("BackCable");
                try
                {
                    using (var library = new EquipmentTests.Library())
                    {
                        var signals = new AldaVio.GlobalDataAccess.SignalTypesCollection();
                        signals.es.Connection.Name = library.Connection;
                        AldaVio.GlobalDataAccess.SignalTypes audio = signals.AddNew();
                        audio.SigGUID = Guid.NewGuid();
                        audio.Type = audio.SignalType = "Audio";
                        signals.Save();
                        // the second cable runs from AMP2 back to AMP1
                        SheetWithTwoCables(main, ws, project, true);
                        // Ordered by x, the block at (0,0) is named AMP1 and the block at (40,20)
                        // AMP2.
                        vdInsert[] blocks = ws.ActiveDrawing.Model.Entities.OfType<vdInsert>().OrderBy(i => i.InsertionPoint.x).ToArray();
                        for (int i = 0; i < 2; i++)
                        {
                            ws.Utilities.SafeSetAttributeValue(blocks[i], "FUNC", "AMP" + (i + 1));
                            ws.DataAccess.SystemsCollection.AddNew().Sysname = "AMP" + (i + 1);
                        }
                        ws.DataAccess.SystemsCollection.Save();
                        CableNoFormatMasterCollection formats = ws.DataAccess.CableNoFormatMasterCollection;
                        // Clears any earlier query so every existing format is loaded and can be
                        // unselected.
                        formats.QueryReset();
                        formats.LoadAll();
                        foreach (CableNoFormatMaster other in formats) other.SelectedFormat = false;
                        CableNoFormatMaster format = formats.AddNew();
                        format.FormatGUID = Guid.NewGuid();
                        format.FormatName = "Amp cables";
                        format.SelectedFormat = true;
                        formats.Save();
                        int order = 0;
                        // The same five parts as before: source system, dash, destination system,
                        // dash and a three-digit sequence.
                        foreach (string[] part in new[] { new[] { "SRCSYS", @"[A-Z]+\d" }, new[] { "TEXT", "-" }, new[] { "DESTSYS", @"[A-Z]+\d" }, new[] { "TEXT", "-" }, new[] { "SeqCurrValue", @"\d{3}" } })
                        {
                            CableNoFormatDetail detail = format.CableNoFormatDetailCollectionByFKCableFormatMaster.AddNew();
                            detail.Field = part[0];
                            detail.Format = part[1];
                            detail.Order = order++;
                            detail.CableFormat = format.FormatName;
                        }
                        formats.Save();
                        new CableNumberHelper(ws).EnsureRegex(format, format.CableNoFormatDetailCollectionByFKCableFormatMaster);

                        // Both cables picked; each dialog's list of numbers is read, the pins typed and OK clicked.
                        foreach (vdPolyline drawn in ws.ActiveDrawing.Model.Entities.OfType<vdPolyline>()) drawn.ShowGrips = true;
                        var shown = new System.Collections.Generic.List<string>();
                        // Holds each dialog's available numbers with their status, joined into one
                        // string per dialog.
                        var lists = new System.Collections.Generic.List<string>();
                        int waited = 0;
                        ProjectStart.Answering(() => ws.Commands.CommandRouter("AssignCableNumbers"), f =>
                        {
                            if (!(f is frmAssignCableNos)) return false;
                            string number = Field<Control>(f, "cboCableNo").Text;
                            if (shown.Count > 0 && shown.Last() == number)
                            {
                                if (++waited > 50) f.DialogResult = DialogResult.Cancel;
                                return true;
                            }
                            shown.Add(number);
                            // availableCableNos is a private list, read once the dialog is shown.
                            lists.Add(string.Join(", ", Field<System.Collections.Generic.List<CableNoInfo>>(f, "availableCableNos").Select(n => n.CableNo + " " + n.Status)));
                            foreach (string[] pin in new[] { new[] { "txtSrcPin", "OUT " }, new[] { "txtDestPin", "IN " } })
                            {
                                var box = Field<DevExpress.XtraEditors.BaseEdit>(f, pin[0]);
                                box.Text = pin[1] + shown.Count;
                                box.DoValidate();
                            }
                            f.BeginInvoke((Action)(() => Field<DevExpress.XtraEditors.SimpleButton>(f, "btnOK").PerformClick()));
                            return true;
                        });
                        Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                        // Each list holds only its own cable's number: AMP1-AMP2-001 for the first
                        // and AMP2-AMP1-001 for the reversed one, both New. The second cable gets
                        // 001 again, not 002.
                        Assert.Equal(new[] { "AMP1-AMP2-001 New", "AMP2-AMP1-001 New" }, lists);
                        DrawingTests.Close(main.MdiChildren.OfType<frmDraw>().Single());
                    }
                }
                finally { ProjectStart.Close(); }
            });
        }
    }
}
