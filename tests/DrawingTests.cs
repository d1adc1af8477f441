/*
 * Drives the drawing window end to end on the UI thread: each test opens drawings through the
 * command router or typed command lines, acts on them, then checks the figures, the project tables
 * or the forms shown. A modal dialog blocks the code that opened it, so the helpers start WinForms
 * timers whose ticks, run inside that dialog's message loop, find the open modal forms and answer
 * them. TypeCommand adds a second, faster timer that types each queued input only while the
 * drawing's action waits for one. Symbol files are written to fresh temporary paths and placed
 * through the inserts dialog. Tests that need a project open one first and close it in a finally
 * block, and most end by closing their drawing window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdPrimaries;
using Xunit;
using static AldaVio.Tests.FormFields;

namespace AldaVio.Tests
{
    /// <summary>
    /// The drawing window behind the licence check: drawings made, edited, saved and opened again
    /// through the program's commands (the router, the command line) and the drawing window's handlers.
    /// </summary>
    public class DrawingTests
    {
        /// <summary>
        /// Runs the action while a timer answers the modal dialogs it opens (the edition's reminder,
        /// frmNag, is closed as a user closes it).
        /// </summary>
        internal static void Answering(Action<Form> answer, Action action)
        {
            // The 100 ms tick runs inside whatever modal loop the action has entered, because that
            // loop keeps pumping timer messages; this is how a dialog gets answered while action()
            // has not yet returned.
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // The open forms are copied to an array first, since answering a form can close it
                // and change Application.OpenForms during the loop. Only forms both modal and
                // visible are touched, so the main and drawing windows are left alone, and frmNag
                // is closed here instead of being passed to answer.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (f.Modal && f.Visible) { if (f is frmNag) f.Close(); else answer(f); }
            };
            t.Start();
            // DoEvents after the action lets messages posted during it, such as BeginInvoke calls
            // made by answers, run before the timer stops. The finally stops the timer even when
            // the action throws, so no later test is answered by a leftover timer.
            try { action(); Application.DoEvents(); }
            finally { t.Stop(); }
        }

        /// <summary>Names the file in the save dialog and clicks Save; a question the dialog asks then (its own
        /// message box, whose modal loop the answering timer can't enter) is answered Yes. Mono's dialog opens on
        /// its last folder, the desktop when that is gone (a test's temporary folder), and refuses any file while
        /// the desktop folder is missing, as on a fresh machine: the folder is made.</summary>
        internal static void SaveAs(Form dialog, string file)
        {
            // CreateDirectory does nothing when the folder already exists, so it can run before
            // every save.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            // This timer sets DialogResult Yes on every modal form other than the save dialog;
            // setting DialogResult on a modal form ends its loop, which is how the dialog's own
            // question gets its answer.
            Timer yes = new Timer { Interval = 100 };
            yes.Tick += (s, e) =>
            {
                foreach (Form m in Application.OpenForms.Cast<Form>().Where(m => m.Modal && m != dialog).ToArray()) m.DialogResult = DialogResult.Yes;
            };
            yes.Start();
            try
            {
                // The file name box is found by its default text "Drawing 1"; Single throws when
                // the dialog has no such box or more than one, so the test fails at once instead
                // of typing into the wrong box.
                dialog.Controls.OfType<ComboBox>().Single(c => c.Text == "Drawing 1").Text = file;
                dialog.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
            }
            finally { yes.Stop(); }
        }

        /// <summary>Types a line in the main window's command line and presses Enter.</summary>
        static void Type(frmMain main, string line)
        {
            // The whole line is put into the box before Enter arrives, so the command line takes
            // it as one entry.
            main.CommandLine.Text = line;
            // 0x100 is the Win32 WM_KEYDOWN message; with Keys.Enter as its wParam it is handed
            // directly to the command line's key processing instead of being posted, so it is
            // handled before this method goes on.
            Message enter = Message.Create(main.Handle, 0x100, (IntPtr)(int)Keys.Enter, IntPtr.Zero);
            main.CommandLine.vdProcessKeyMessage(ref enter);
            // DoEvents lets the work started by the line run before the caller types anything
            // more.
            Application.DoEvents();
        }

        /// <summary>Types the command, then each input when the drawing's command waits for it.</summary>
        internal static void TypeCommand(frmMain main, vdDocument doc, string command, params string[] inputs)
        {
            // Inputs are taken in order from the queue, one per tick of the timer below.
            Queue<string> next = new Queue<string>(inputs);
            Timer t = new Timer { Interval = 50 };
            // An input is typed only while the drawing's action utility says it is waiting, so
            // none arrives before the command asks for it. With inputs "10,3" and "40,23", the
            // first is typed at the first wait for a point and the second at the next wait. The 50
            // ms interval is shorter than the 100 ms of the dialog timers.
            t.Tick += (s, e) => { if (next.Count > 0 && doc.ActionUtility.IsWaiting) Type(main, next.Dequeue()); };
            t.Start();
            // The command is typed inside Answering with an answer that does nothing, so while it
            // runs only frmNag is closed; other modal forms are left for an Answering the caller
            // has wrapped around this call.
            try { Answering(f => { }, () => Type(main, command)); }
            finally { t.Stop(); }
            // An input still queued means the command stopped waiting before it was typed, so the
            // test fails here and not later on a puzzling drawing.
            Assert.Empty(next);
        }

        /// <summary>The NewDrawing command with its wizard finished; gives the new drawing window.</summary>
        internal static frmDraw NewDrawing(frmMain main, Workspace ws)
        {
            // The drawing windows open before the command are recorded, so the new one can be
            // found by set difference afterwards.
            frmDraw[] before = main.MdiChildren.OfType<frmDraw>().ToArray();
            // Each modal form the NewDrawing command shows is answered by clicking its accept
            // button, which walks the wizard to its end.
            Answering(f => ((IButtonControl)f.AcceptButton).PerformClick(), () => ws.Commands.CommandRouter("NewDrawing"));
            // A non-null WindowError fails the test; concatenating it to the empty string turns it
            // into the assertion message, and a null gives an empty one.
            Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
            // Single demands exactly one new drawing window: a command that opened none or two
            // fails here.
            return main.MdiChildren.OfType<frmDraw>().Except(before).Single();
        }

        /// <summary>A new drawing with two equipment blocks (at 0,0 and 40,20) and a cable drawn between them; gives its window.</summary>
        internal static frmDraw TwoBlocksAndACable(frmMain main, Workspace ws)
        {
            // With the symbol's 10 by 6 body, the blocks at 0,0 and 40,20 span x 0 to 10, y 0 to 6
            // and x 40 to 50, y 20 to 26. The cable from 10,3 to 40,23 therefore leaves the first
            // block's right edge at mid-height and reaches the second block's left edge at
            // mid-height.
            frmDraw draw = NewDrawing(main, ws);
            // The same symbol file is placed twice.
            string symbol = SymbolFile();
            InsertBlock(ws, symbol, 0, 0);
            InsertBlock(ws, symbol, 40, 20);
            TypeCommand(main, ws.ActiveDrawing, "DrawCable", "10,3", "40,23");
            return draw;
        }

        /// <summary>Closes the (active) drawing window through the CloseDrawing command, its changes not kept.</summary>
        internal static void Close(frmDraw draw)
        {
            // CloseDrawing acts on the active drawing, so the window passed must be the active
            // one; the assertion catches a test that tries to close a window lying behind another.
            Assert.Same(draw.GetDocument(), WorkspaceStart.Get().ActiveDrawing);
            // Any question the close asks, such as whether to keep changes, is answered No.
            Answering(f => f.DialogResult = DialogResult.No, () => WorkspaceStart.Get().Commands.CommandRouter("CloseDrawing"));
            Assert.True(draw.IsDisposed);
        }

        /// <summary>An equipment symbol drawing (the stand-in's file format): a body and its label.</summary>
        internal static string SymbolFile()
        {
            // A fresh folder per call lets every symbol file keep the name Equipment.dwg, the name
            // its block carries once inserted, without two calls writing over each other.
            string folder = Path.Combine(Path.GetTempPath(), "aldavio_draw_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            vdDocument symbol = new vdDocument();
            vdRect body = new vdRect { InsertionPoint = new gPoint(0, 0), Width = 10, Height = 6 };
            // Each figure is tied to the symbol document before it is added to the model; the
            // label below follows the same order.
            body.SetUnRegisterDocument(symbol);
            symbol.Model.Entities.AddItem(body);
            // The label definition sits one unit above the 6-high body, at y 7; a block inserted
            // from this file carries it as the SYSNAME attribute with the value SYS.
            vdAttribDef label = new vdAttribDef { TagString = "SYSNAME", TextString = "SYS", InsertionPoint = new gPoint(0, 7) };
            label.SetUnRegisterDocument(symbol);
            symbol.Model.Entities.AddItem(label);
            string file = Path.Combine(folder, "Equipment.dwg");
            // SaveAs reports success as a bool; asserting it stops the test before a missing file
            // is handed to the inserts dialog.
            Assert.True(symbol.SaveAs(file));
            return file;
        }

        /// <summary>A symbol drawing holding only attributes, one above the other (tag, value, tag, value).</summary>
        static string AttributesFile(string name, params string[] tagsAndValues)
        {
            vdDocument symbol = new vdDocument();
            for (int i = 0; i < tagsAndValues.Length; i += 2)
            {
                // Each attribute's y is the number of figures already in the model, so three pairs
                // sit at y 0, 1 and 2. The arguments must come in pairs: an odd count reads past
                // the end of the array and throws.
                vdAttribDef att = new vdAttribDef { TagString = tagsAndValues[i], TextString = tagsAndValues[i + 1], InsertionPoint = new gPoint(0, symbol.Model.Entities.Count) };
                att.SetUnRegisterDocument(symbol);
                symbol.Model.Entities.AddItem(att);
            }
            // The GUID in the name keeps repeated calls from sharing a file, even with the same
            // name argument.
            string file = Path.Combine(Path.GetTempPath(), "aldavio_" + name + "_" + Guid.NewGuid().ToString("N") + ".dwg");
            Assert.True(symbol.SaveAs(file));
            return file;
        }

        /// <summary>The ShowInsertsDialog command, its dialog filled with the block and the insertion point.</summary>
        internal static vdInsert InsertBlock(Workspace ws, string block, double x, double y)
        {
            Answering(f =>
            {
                // The block box takes the file path; the insertion point comes from the X and Y
                // spinners with ceInsertion cleared, and the casts to decimal match the spinners'
                // value type.
                Field<DevExpress.XtraEditors.ComboBoxEdit>(f, "cboBlock").Text = block;
                Field<DevExpress.XtraEditors.CheckEdit>(f, "ceInsertion").Checked = false;
                Field<DevExpress.XtraEditors.SpinEdit>(f, "spinXIns").Value = (decimal)x;
                Field<DevExpress.XtraEditors.SpinEdit>(f, "spinYins").Value = (decimal)y;
                f.AcceptButton.PerformClick();
            }, () => ws.Commands.CommandRouter("ShowInsertsDialog"));
            // The new insert is taken as the last vdInsert in the model; Last throws if the model
            // holds no insert at all, which fails the test when the dialog placed nothing.
            return ws.ActiveDrawing.Model.Entities.OfType<vdInsert>().Last();
        }

        [Fact]
        public void NewDrawingOpensADrawingWindow()
        {
            // OnMainThread runs the body on the UI thread, where the forms, the timers and the
            // drawing controls the helpers use belong.
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                frmDraw draw = NewDrawing(main, ws);
                Assert.Same(draw.GetDocument(), ws.ActiveDrawing);
                Assert.True(draw.Visible);
                Close(draw);
            });
        }

        [Fact]
        public void ALineTypedInTheCommandLineIsDrawnAndItsPromptsShowThere()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                frmDraw draw = NewDrawing(main, ws);
                vdDocument doc = ws.ActiveDrawing;
                // The command line is set up before the first line is typed; the history checked
                // below is read from its CommandListView.
                main.CommandLine.InitCommandLine();

                // Not one of the program's commands: the drawing's own (engine) command runs it.
                TypeCommand(main, doc, "line", "0,0", "10,0", "");

                // The empty last input is a bare Enter, which ends the line command after one
                // segment, so Single finds exactly the one line from 0,0 to 10,0.
                vdLine line = doc.Model.Entities.OfType<vdLine>().Single();
                Assert.Equal(new gPoint(0, 0), line.StartPoint);
                Assert.Equal(new gPoint(10, 0), line.EndPoint);
                // The history must hold the prompts the line command showed for its points and
                // must not hold the text ActionName, so it shows prompts and not an internal name.
                string history = main.CommandLine.CommandListView.Text;
                Assert.Contains("First point:", history);
                Assert.Contains("Next point:", history);
                Assert.DoesNotContain("ActionName", history);
                Close(draw);
            });
        }

        [Fact]
        public void TypedInputGoesToTheDrawingWhoseTabIsInFront()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                frmDraw first = NewDrawing(main, ws);
                frmDraw second = NewDrawing(main, ws);
                vdDocument a = first.GetDocument(), b = second.GetDocument();
                // The tabs above the windows, clicked as a user clicks them: the two drawings' tabs are the last.
                TabControl tabs = main.Controls.OfType<TabControl>().Single();
                // The two drawing tabs are the last two in the tab strip, in the order the
                // drawings were opened, so TabCount - 2 is the first drawing and TabCount - 1 the
                // second.
                tabs.SelectedIndex = tabs.TabCount - 2;
                Application.DoEvents();
                // Selecting the tab and pumping messages must be enough to make the first drawing
                // the active one, with no direct activation of its window.
                Assert.Same(a, ws.ActiveDrawing);

                TypeCommand(main, a, "line", "0,0", "10,0", "");
                vdLine line = a.Model.Entities.OfType<vdLine>().Single();
                // Showing the line's grips makes it the figure Move works on, so Move asks only
                // for a base point and a second point: from 0,0 to 0,5 shifts the start 0,0 up to
                // 0,5.
                line.ShowGrips = true;
                TypeCommand(main, a, "Move", "0,0", "0,5");
                Assert.Equal(new gPoint(0, 5), line.StartPoint);

                tabs.SelectedIndex = tabs.TabCount - 1;
                Application.DoEvents();
                main.CommandLine.InitCommandLine();
                // ID in the second drawing echoes the point with four decimals; finding no line in
                // b shows the earlier typing went only to the drawing in front.
                TypeCommand(main, b, "ID", "7,8");
                Assert.Contains("7.0000, 8.0000", main.CommandLine.CommandListView.Text);
                Assert.Empty(b.Model.Entities.OfType<vdLine>());

                // The window closed, the other drawing is the active one without a click.
                Close(second);
                Close(first);
            });
        }

        [Fact]
        public void AnEquipmentBlockIsInserted()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                frmDraw draw = NewDrawing(main, ws);

                // The block goes at 30,10 and its SYSNAME attribute keeps the value SYS from the
                // definition in the symbol file.
                vdInsert insert = InsertBlock(ws, SymbolFile(), 30, 10);

                Assert.Equal("Equipment", insert.Block.Name);
                Assert.Equal(new gPoint(30, 10), insert.InsertionPoint);
                Assert.Equal("SYS", insert.Attributes.FindTagName("SYSNAME").ValueString);
                Close(draw);
            });
        }

        [Fact]
        public void ACableIsDrawnBetweenTwoBlocks()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                frmDraw draw = TwoBlocksAndACable(main, ws);

                // The cable is the only polyline; its first and last vertices are the two points
                // typed to DrawCable, and the Relationship extended property marks it as a cable.
                vdPolyline cable = ws.ActiveDrawing.Model.Entities.OfType<vdPolyline>().Single();
                Assert.Equal(new gPoint(10, 3), cable.VertexList[0].AsgPoint());
                Assert.Equal(new gPoint(40, 23), cable.VertexList.Last().AsgPoint());
                Assert.Equal("AldaVio.CableBase", cable.XProperties.FindName("Relationship").PropValue);
                Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                Close(draw);
            });
        }

        /// <summary>A left click on the drawing at a drawing point: picks the figure there (again: drops it), on
        /// empty space drops every pick.</summary>
        internal static void Click(vdDocument doc, double x, double y)
        {
            // View2Pixel turns the drawing point into the control's pixel coordinates; the values
            // are truncated to whole pixels for the event.
            gPoint p = doc.ActiveLayOut.Render.View2Pixel(new gPoint(x, y));
            // OnMouseDown is protected on Control, so reflection calls it on the drawing's control
            // directly; the control gets a left-button press at that pixel with no window message
            // and no real mouse.
            typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(doc.ActionControl, new object[] { new MouseEventArgs(MouseButtons.Left, 1, (int)p.x, (int)p.y, 0) });
        }

        [Fact]
        public void ACableIsEditedThroughItsCommands()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                frmDraw draw = NewDrawing(main, ws);
                vdDocument doc = ws.ActiveDrawing;
                // The first cable, from 10,3 to 40,23, runs square through 25,3 and 25,23; the
                // second, from 0,12 to 50,12, is level and crosses the first's upright at x 25.
                TypeCommand(main, doc, "DrawCable", "10,3", "40,23");
                TypeCommand(main, doc, "DrawCable", "0,12", "50,12");
                vdPolyline square = doc.Model.Entities.OfType<vdPolyline>().First(), level = doc.Model.Entities.OfType<vdPolyline>().Last();

                // The level cable crosses the other's upright at 25,12: it hops over it.
                Click(doc, 5, 12);
                // The click at 5,12 picked the level cable, so AddCableJumps works on it.
                TypeCommand(main, doc, "AddCableJumps");
                // The hop is centred on the crossing at x 25, its ends 0.125 either side at 24.875
                // and 25.125. A bulge of -1 on the vertex before the gap makes that segment a
                // clockwise half circle, since a polyline bulge is the tangent of a quarter of the
                // arc's angle.
                Assert.Equal(new[] { new gPoint(0, 12), new gPoint(24.875, 12), new gPoint(25.125, 12), new gPoint(50, 12) }, level.VertexList.Select(v => v.AsgPoint()));
                Assert.Equal(-1, level.VertexList[1].Bulge);
                // Taken off again: the hop's arc goes, the cable runs level across.
                TypeCommand(main, doc, "RemoveCableJumps");
                // Removing the jump drops the vertex at 24.875 that carried the bulge and keeps
                // 25.125, so three vertices remain, all at y 12.
                Assert.Equal(new[] { new gPoint(0, 12), new gPoint(25.125, 12), new gPoint(50, 12) }, level.VertexList.Select(v => v.AsgPoint()));
                Assert.False(level.HasBulges());

                // A vertex is added once, before the picked one.
                Click(doc, -30, 40);
                // The click at -30,40 fell on empty space and dropped the level cable's pick; this
                // one at 25,8 lands on the square cable's upright (x 25, y 3 to 23) and picks it.
                Click(doc, 25, 8);
                // AddVertex takes 25,23 as the vertex to insert before and 30,30 as the new
                // vertex.
                TypeCommand(main, doc, "AddVertex", "25,23", "30,30");
                // Before the command the vertices were 10,3; 25,3; 25,23; 40,23, and 30,30 goes in
                // just before 25,23, giving five.
                Assert.Equal(new[] { new gPoint(10, 3), new gPoint(25, 3), new gPoint(30, 30), new gPoint(25, 23), new gPoint(40, 23) }, square.VertexList.Select(v => v.AsgPoint()));

                // The cable's properties open on its drawing info.
                Form asked = null;
                // The outer Answering records and cancels the properties form; TypeCommand's own
                // answer does nothing, so only the outer one touches it.
                Answering(f => { asked = f; f.DialogResult = DialogResult.Cancel; }, () => TypeCommand(main, doc, "CableProperties"));
                Assert.IsType<frmCableInfoEdit>(asked);
                Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                Close(draw);
            });
        }

        [Fact]
        public void AViewportIsMadeInALayoutAndActivated()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                frmDraw draw = NewDrawing(main, ws);
                vdDocument doc = ws.ActiveDrawing;

                // The layout's notice (once a session) is read and closed.
                Answering(f => f.Close(), () => TypeCommand(main, doc, "CreateViewport", "0,0", "40,30"));
                // The viewport drawn from corner 0,0 to 40,30 is 40 wide and 30 high, and its
                // centre is half of each side from the first corner, 20,15.
                vdViewport viewport = doc.ActiveLayOut.Entities.OfType<vdViewport>().Single();
                Assert.Equal(new[] { 40.0, 30.0 }, new[] { viewport.Width, viewport.Height });
                Assert.Equal(new gPoint(20, 15), viewport.Center);

                // 20,0 lies on the viewport's bottom edge, the point by which it is picked for
                // activation.
                TypeCommand(main, doc, "ActivateViewport", "20,0");
                Assert.Same(viewport, doc.ActiveLayOut.ActiveViewPort);

                // A viewport made from a rectangle drawn in the layout takes its frame.
                vdRect frame = new vdRect { InsertionPoint = new gPoint(50, 10), Width = 20, Height = 10 };
                // The rectangle is added straight to the layout's entities, not through a command;
                // it spans x 50 to 70 and y 10 to 20.
                frame.SetUnRegisterDocument(doc);
                doc.ActiveLayOut.Entities.AddItem(frame);
                // 50,15 lies on the frame's left edge, so the command finds the rectangle there
                // and clips the new viewport by it; the centre is 50 + 20/2 and 10 + 10/2, that is
                // 60,15.
                TypeCommand(main, doc, "ViewPortFromPolygon", "50,15");
                vdViewport framed = doc.ActiveLayOut.Entities.OfType<vdViewport>().Single(v => v.ClipObject == frame);
                Assert.Equal(new gPoint(60, 15), framed.Center);
                Assert.Equal(new[] { 20.0, 10.0 }, new[] { framed.Width, framed.Height });

                // Back to the model through the tabs under the drawing: typed commands are taken again.
                DevExpress.XtraTab.XtraTabControl tabs = Find<DevExpress.XtraTab.XtraTabControl>(draw);
                // The layout's page is selected first so that selecting Model next is a real
                // change of page, the change that makes the model the active layout again.
                tabs.SelectedTabPage = tabs.TabPages.Cast<DevExpress.XtraTab.XtraTabPage>().Single(p => p.Text == doc.ActiveLayOut.Name);
                tabs.SelectedTabPage = tabs.TabPages.Cast<DevExpress.XtraTab.XtraTabPage>().Single(p => p.Text == "Model");
                Assert.Same(doc.Model, doc.ActiveLayOut);
                Assert.True(main.CommandLine.Enabled);

                // The module boundaries' window (modeless) closes with its Close button.
                ws.Commands.CommandRouter("ShowBoundaryForm");
                frmMSBound boundaries = Application.OpenForms.OfType<frmMSBound>().Single();
                All(boundaries).OfType<Button>().Single(b => b.Text == "Close").PerformClick();
                Assert.True(boundaries.IsDisposed);
                Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                Close(draw);
            });
        }

        /// <summary>
        /// A new project with the systems AMP-1 and AMP-2 (Acme Amplifiers) and SPK-1 (an Acme Speaker) and a drawing, with
        /// the global library on a copy of its database; gives the drawing window and the library's connection. With
        /// amplifier true the library holds the amplifier, with one input and one output (never the speaker).
        /// </summary>
        static void WithSystem(bool amplifier, Action<frmMain, Workspace, frmDraw, string> body)
        {
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                // NewProject opens the project the systems go into; the finally at the end closes
                // it even when the body fails.
                ProjectStart.NewProject("Systems");
                try
                {
                    // The library gives the connection the global-library collections are pointed
                    // at, and is disposed when the using block ends.
                    using (var library = new EquipmentTests.Library())
                    {
                        // The amplifier goes into the library before the systems are added, so its
                        // equipment exists when the drawing commands look it up.
                        if (amplifier) Amplifier(library.Connection);
                        ProjectFile.DAL.Systems amp = ws.DataAccess.SystemsCollection.AddNew();
                        amp.Sysname = "AMP-1";
                        amp.Manufacturer = "Acme";
                        amp.EquipmentName = "Amplifier";
                        ProjectFile.DAL.Systems spk = ws.DataAccess.SystemsCollection.AddNew();
                        spk.Sysname = "SPK-1";
                        spk.Manufacturer = "Acme";
                        spk.EquipmentName = "Speaker";
                        ProjectFile.DAL.Systems amp2 = ws.DataAccess.SystemsCollection.AddNew();
                        amp2.Sysname = "AMP-2";
                        amp2.Manufacturer = "Acme";
                        amp2.EquipmentName = "Amplifier";
                        // One Save writes all three added systems.
                        ws.DataAccess.SystemsCollection.Save();
                        frmDraw draw = NewDrawing(main, ws);
                        body(main, ws, draw, library.Connection);
                        Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                        Close(draw);
                    }
                }
                finally { ProjectStart.Close(); }
            });
        }

        /// <summary>The Acme Amplifier in the global library, its input and output of the signal type Audio.</summary>
        static GlobalDataAccess.Equipment Amplifier(string connection)
        {
            // Each collection is pointed at the library's connection through es.Connection.Name
            // before AddNew and Save, so its rows are written to the library database.
            var manus = new GlobalDataAccess.ManufacturersCollection();
            manus.es.Connection.Name = connection;
            GlobalDataAccess.Manufacturers acme = manus.AddNew();
            acme.ManufacturerID = "ACME";
            acme.ManufacturerName = "Acme";
            manus.Save();
            var signals = new GlobalDataAccess.SignalTypesCollection();
            signals.es.Connection.Name = connection;
            GlobalDataAccess.SignalTypes audio = signals.AddNew();
            audio.SigGUID = Guid.NewGuid();
            // Type and SignalType both get Audio; the input and output below name the same type by
            // that text.
            audio.Type = audio.SignalType = "Audio";
            signals.Save();
            var equipment = new GlobalDataAccess.EquipmentCollection();
            equipment.es.Connection.Name = connection;
            GlobalDataAccess.Equipment amp = equipment.AddNew();
            amp.EquipmentName = "Amplifier";
            // The equipment refers to its manufacturer both by the saved row's ManuGUID and by
            // ManufacturerID.
            amp.FKManufacturer = acme.ManuGUID;
            amp.ManufacturerID = "ACME";
            equipment.Save();
            var inputs = new GlobalDataAccess.InputsCollection();
            inputs.es.Connection.Name = connection;
            GlobalDataAccess.Inputs input = inputs.AddNew();
            // The input and the output link to the equipment by its EquipmentGUID, through columns
            // named FKEquip and FkEquipment respectively.
            input.FKEquip = amp.EquipmentGUID;
            input.Name = "IN1"; input.Conn = "XLR"; input.Type = "Audio";
            inputs.Save();
            var outputs = new GlobalDataAccess.OutputsCollection();
            outputs.es.Connection.Name = connection;
            GlobalDataAccess.Outputs output = outputs.AddNew();
            output.FkEquipment = amp.EquipmentGUID;
            output.Name = "OUT1"; output.Conn = "XLR"; output.Type = "Audio";
            outputs.Save();
            return amp;
        }

        [Theory]
        [InlineData("Functional Block")]
        [InlineData("Concept High Detail")]
        public void AutoBlockDrawsTheSystemsBlocks(string mode)
        {
            WithSystem(true, (main, ws, draw, library) =>
            {
                vdDocument doc = ws.ActiveDrawing;
                // Every system and signal type chosen, the ports not from the project's cables (the options as their
                // captions name them): AMP-1's and AMP-2's blocks are drawn with their equipment's ports, each tagged with
                // its equipment and labelled with its system, in the creation mode chosen; SPK-1 has no equipment.
                Answering(f =>
                {
                    // Any other modal form is closed. The Tag marks the frmAutoBlock as answered,
                    // because the timer keeps ticking while the form is open and the setup must
                    // run once.
                    if (!(f is frmAutoBlock)) { f.Close(); return; }
                    if (f.Tag != null) return;
                    f.Tag = "answered";
                    // The controls are used by their designer names: simpleButton3 is clicked, the
                    // tabbed group is moved to the layoutControlGroup3 page and simpleButton5 is
                    // clicked there.
                    Field<DevExpress.XtraEditors.SimpleButton>(f, "simpleButton3").PerformClick();
                    Field<DevExpress.XtraLayout.TabbedControlGroup>(f, "tabbedControlGroup1").SelectedTabPage = Field<DevExpress.XtraLayout.LayoutControlGroup>(f, "layoutControlGroup3");
                    Field<DevExpress.XtraEditors.SimpleButton>(f, "simpleButton5").PerformClick();
                    All(f).OfType<RadioButton>().Single(r => r.Text == mode).Checked = true;
                    // The cables-only option must start unticked, so the ports come from the
                    // equipment in the library.
                    Assert.False(All(f).OfType<DevExpress.XtraEditors.CheckEdit>().Single(c => c.Text == "Ports from the project's cables only").Checked);
                    DevExpress.XtraEditors.SimpleButton create = All(f).OfType<DevExpress.XtraEditors.SimpleButton>().Single(b => b.Text == "Create");
                    // Create is clicked through BeginInvoke so it runs after this tick's handler
                    // returns, in the form's own message loop; the finally closes the form whether
                    // Create succeeds or throws, which lets the router call return.
                    f.BeginInvoke((Action)(() => { try { create.PerformClick(); } finally { f.Close(); } }));
                }, () => ws.Commands.CommandRouter("AutoBlock"));
                vdInsert[] blocks = doc.Model.Entities.OfType<vdInsert>().ToArray();
                // The two blocks' system attributes, sorted, must be AMP-1 and AMP-2; SPK-1 adds
                // no block.
                Assert.Equal(new[] { "AMP-1", "AMP-2" }, blocks.Select(b => b.Attributes.FindTagName("EQUIPMENT AND SYSTEM NAME").ValueString).OrderBy(n => n));
                foreach (vdInsert block in blocks)
                {
                    Assert.Equal(2, block.Attributes.Cast<vdAttrib>().Count(a => a.TagString.StartsWith("Term")));   // its input and output
                    // The WCLABEL_EGUID attribute must equal the EQUIP_ID extended property; the
                    // null-conditional yields null when that property is missing, so the assertion
                    // fails instead of throwing.
                    Assert.Equal(block.Attributes.FindTagName("WCLABEL_EGUID").ValueString, block.XProperties.FindName("EQUIP_ID")?.PropValue);
                    // The block's Label is the GUID text of the project system whose Sysname
                    // matches the block's system attribute.
                    Assert.Equal(ws.DataAccess.SystemsCollection.Cast<ProjectFile.DAL.Systems>().Single(sy => sy.Sysname == block.Attributes.FindTagName("EQUIPMENT AND SYSTEM NAME").ValueString).SysNameGUID.ToString(), block.Label);
                }
            });
        }

        [Fact]
        public void ATerminalIsAssignedItsSystemsEquipment()
        {
            WithSystem(false, (main, ws, draw, library) =>
            {
                vdDocument doc = ws.ActiveDrawing;
                // Each attribute starts as ?, so any change of value shows the assignment
                // happened.
                string file = AttributesFile("terminal", "EQUIPMENT_NAME", "?", "EQUIPMENT_MANUFACTURER", "?", "EQUIPMENT_ID", "?");
                vdInsert terminal = InsertBlock(ws, file, 0, 0);
                // 0.5,0.5 lies among the terminal's attributes just above the origin, which picks
                // the block.
                Click(doc, 0.5, 0.5);

                // A block with no system on it is no block to edit in place: the command leaves it.
                TypeCommand(main, doc, "EditBlockInPlace");
                // Both edit-in-place commands run on a block with no system, and neither may
                // delete it.
                TypeCommand(main, doc, "EditBlockInPlaceIgnoreCables");
                Assert.False(terminal.Deleted);

                // AMP-1's equipment is not in the library: Insert says so and the dialog stays open.
                List<string> said = new List<string>();
                bool inserted = false;
                Answering(f =>
                {
                    // Forms other than frmAssignTerminal are the messages the dialog shows; their
                    // titles are collected and they are closed.
                    if (!(f is frmAssignTerminal)) { said.Add(f.Text); f.Close(); return; }
                    // While one of those messages is still open over the dialog, the dialog is
                    // left alone for this tick.
                    if (Application.OpenForms.Cast<Form>().Any(m => m.Modal && m.Visible && m != f)) return;
                    // The first time, Insert is clicked through BeginInvoke so the click runs
                    // outside this tick; on a later tick the dialog is cancelled, which ends the
                    // command with the terminal unchanged.
                    if (!inserted) { inserted = true; f.BeginInvoke((Action)All(f).OfType<DevExpress.XtraEditors.SimpleButton>().Single(b => b.Text == "Insert").PerformClick); }
                    else f.DialogResult = DialogResult.Cancel;
                }, () => TypeCommand(main, doc, "AssignTerminal"));
                Assert.True(inserted);
                Assert.NotEmpty(said);
                Assert.Equal("?", terminal.Attributes.FindTagName("EQUIPMENT_NAME").ValueString);

                // With the amplifier in the library, Insert gives the terminal the system picked in the dialog and its
                // equipment.
                GlobalDataAccess.Equipment amp = Amplifier(library);
                Answering(f =>
                {
                    if (!(f is frmAssignTerminal)) { f.Close(); return; }
                    if (f.Tag != null) return;
                    f.Tag = "answered";
                    // The system is picked by typing its name into the lookup; picking AMP-2
                    // rather than the first system shows the picked one is used.
                    Field<DevExpress.XtraEditors.LookUpEdit>(f, "lookUpEdit1").Text = "AMP-2";
                    f.BeginInvoke((Action)All(f).OfType<DevExpress.XtraEditors.SimpleButton>().Single(b => b.Text == "Insert").PerformClick);
                }, () => TypeCommand(main, doc, "AssignTerminal"));
                // The terminal must now carry the system name, the manufacturer text and the
                // library equipment's GUID.
                Assert.Equal("AMP-2", terminal.Attributes.FindTagName("EQUIPMENT_NAME").ValueString);
                Assert.Equal("Acme", terminal.Attributes.FindTagName("EQUIPMENT_MANUFACTURER").ValueString);
                Assert.Equal(amp.EquipmentGUID.ToString(), terminal.Attributes.FindTagName("EQUIPMENT_ID").ValueString);
            });
        }

        /// <summary>Closes the drawing window kept (Yes) and saved as Sheet1 in the project's Drawings folder, which
        /// makes it a drawing of the project, and opens it again; gives its document.</summary>
        static vdDocument AsProjectSheet(Workspace ws, string project, frmDraw draw)
        {
            // The sheet goes into the Drawings folder beside the project file, as Sheet1.dwg.
            string sheet = Path.Combine(Path.GetDirectoryName(project), "Drawings", "Sheet1.dwg");
            Answering(f =>
            {
                // A form whose title starts with " - " is taken as the keep-changes question and
                // answered Yes; any other modal form here is the save dialog.
                if (f.Text.StartsWith(" - ")) { f.DialogResult = DialogResult.Yes; return; }
                SaveAs(f, sheet);
            }, () => draw.Close());
            // OpenDrawing must report true; ProjectStart.Answering answers what it asks while it
            // runs.
            ProjectStart.Answering(() => Assert.True(Commands.OpenDrawing(ws, sheet, false)));
            // A DrawingsItem on the reopened window shows the drawing is known as one of the
            // project's drawings.
            Assert.NotNull(((frmDraw)ws.ActiveDrawing.ActionControl.FindForm()).DrawingsItem);
            return ws.ActiveDrawing;
        }

        [Fact]
        public void ATerminalWithoutCablesOrInputRowsIsAssignedAndRecordedAsPlaced()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                string project = ProjectStart.NewProject("Terminals");
                try
                {
                    using (var library = new EquipmentTests.Library())
                    {
                        // The Acme Speaker in the library, with no inputs, and the project's system SPK-1 of it.
                        var manus = new GlobalDataAccess.ManufacturersCollection();
                        manus.es.Connection.Name = library.Connection;
                        GlobalDataAccess.Manufacturers acme = manus.AddNew();
                        acme.ManufacturerID = "ACME";
                        acme.ManufacturerName = "Acme";
                        manus.Save();
                        var equipment = new GlobalDataAccess.EquipmentCollection();
                        equipment.es.Connection.Name = library.Connection;
                        GlobalDataAccess.Equipment speaker = equipment.AddNew();
                        speaker.EquipmentName = "Speaker";
                        speaker.FKManufacturer = acme.ManuGUID;
                        speaker.ManufacturerID = "ACME";
                        equipment.Save();
                        ProjectFile.DAL.Systems spk = ws.DataAccess.SystemsCollection.AddNew();
                        spk.Sysname = "SPK-1";
                        spk.Manufacturer = "Acme";
                        spk.EquipmentName = "Speaker";
                        ws.DataAccess.SystemsCollection.Save();

                        // A terminal symbol with the input attribute, placed alone (no cable) on a project drawing.
                        string file = AttributesFile("terminal", "EQUIPMENT_NAME", "?", StringProtection.StringTable.Get(561308), "?");
                        frmDraw draw = NewDrawing(main, ws);
                        InsertBlock(ws, file, 0, 0);
                        // The terminal is placed, then the drawing is saved as the project's sheet
                        // and reopened, so the commands below see a project drawing.
                        vdDocument doc = AsProjectSheet(ws, project, draw);
                        // The terminal is read from the reopened document, not from the closed
                        // one.
                        vdInsert terminal = doc.Model.Entities.OfType<vdInsert>().Single();
                        Click(doc, 0.5, 0.5);

                        // AssignTerminals with SPK-1 picked: its input list is empty, no row to start from; Insert
                        // names the terminal and records it as placed on the drawing (a dialog Insert left open is
                        // cancelled after a while).
                        int waited = 0;
                        Answering(f =>
                        {
                            if (!(f is frmAssignTerminal)) { f.Close(); return; }
                            // After the answer, later ticks are counted; beyond 50 ticks, about
                            // five seconds at 100 ms, a dialog Insert left open is cancelled so
                            // the test cannot hang.
                            if (f.Tag != null) { if (++waited > 50) f.DialogResult = DialogResult.Cancel; return; }
                            f.Tag = "answered";
                            Field<DevExpress.XtraEditors.LookUpEdit>(f, "lookUpEdit1").Text = "SPK-1";
                            f.BeginInvoke((Action)All(f).OfType<DevExpress.XtraEditors.SimpleButton>().Single(b => b.Text == "Insert").PerformClick);
                        }, () => TypeCommand(main, doc, "AssignTerminals"));
                        Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                        Assert.Equal("SPK-1", terminal.Attributes.FindTagName("EQUIPMENT_NAME").ValueString);
                        // A fresh collection on the project's connection reads the placement rows
                        // from the project database.
                        var placed = new ProjectFile.DAL.SysnamesDrawingsSysnamesCollection();
                        placed.es.Connection.Name = ws.CurrentProjectConnection.Name;
                        placed.LoadAll();
                        // Exactly one row may exist: the system name and the terminal's handle
                        // text, joined by a space.
                        Assert.Equal(new[] { "SPK-1 " + terminal.Handle.ToStringValue() },
                            placed.Cast<ProjectFile.DAL.SysnamesDrawingsSysnames>().Select(p => p.SysName + " " + p.FigureHandle));
                        Close(main.MdiChildren.OfType<frmDraw>().Single());
                    }
                }
                finally { ProjectStart.Close(); }
            });
        }

        [Fact]
        public void CableNumbersRefusedForWantOfAFormatLeaveTheCablesUnlocked()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                string project = ProjectStart.NewProject("CableLock");
                try
                {
                    // Two blocks and a cable are drawn, then saved as the project's Sheet1 and
                    // reopened, so the commands below work on a project drawing.
                    vdDocument doc = AsProjectSheet(ws, project, TwoBlocksAndACable(main, ws));
                    // No cable number format is selected in the project.
                    ProjectFile.DAL.CableNoFormatMasterCollection formats = ws.DataAccess.CableNoFormatMasterCollection;
                    // QueryReset before LoadAll reloads every format row; each is then unselected
                    // and saved.
                    formats.QueryReset();
                    formats.LoadAll();
                    foreach (ProjectFile.DAL.CableNoFormatMaster format in formats) format.SelectedFormat = false;
                    formats.Save();

                    // The cable picked, AssignCableNumbers says there is no format and ends; the cables are free again.
                    doc.Model.Entities.OfType<vdPolyline>().Single().ShowGrips = true;
                    bool numbering = false;
                    // The answer returns false for every form and only notes whether the numbering
                    // dialog appeared; the assertion below requires that it never did.
                    ProjectStart.Answering(() => ws.Commands.CommandRouter("AssignCableNumbers"), f => { numbering |= f is frmAssignCableNos; return false; });
                    Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                    Assert.False(numbering);
                    var locks = new ProjectFile.DAL.LockCablesCollection();
                    locks.es.Connection.Name = ws.CurrentProjectConnection.Name;
                    locks.LoadAll();
                    // The single lock row must read False with no LockedBy text: an empty or null
                    // LockedBy adds nothing after the space, giving "False ".
                    Assert.Equal("False ", locks.Cast<ProjectFile.DAL.LockCables>().Single().LockCables + " " + locks[0].LockedBy);
                    Close(main.MdiChildren.OfType<frmDraw>().Single());
                }
                finally { ProjectStart.Close(); }
            });
        }

        [Fact]
        public void ASystemNameLeftForWantOfASwitchLeavesTheSystemsUnlocked()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                string project = ProjectStart.NewProject("SystemLock");
                try
                {
                    // An equipment block (tagged as CreateBlock tags one) not yet named, on a project drawing.
                    string file = AttributesFile("mixer", "FUNC", "UNASSIGNED", "MANUFACTURER", "Acme Audio", "EQUIPMENT NAME", "Mixer 8");
                    frmDraw draw = NewDrawing(main, ws);
                    // SetWCXD tags the inserted block with the multipurpose identification text
                    // and a new GUID, plus the workspace's AppVersion, the other arguments empty.
                    XDataFunctions.SetWCXD(InsertBlock(ws, file, 0, 0), "EQUIPMENT AND SYSTEM MULTIPURPOSE IDENTIFICATION NUMBER", Guid.NewGuid().ToString(), "", "", "", "", "", "", ws.AppVersion);
                    vdDocument doc = AsProjectSheet(ws, project, draw);
                    doc.Model.Entities.OfType<vdInsert>().Single().ShowGrips = true;

                    // AssignSysName: its switch is in no library, and No to assigning one ends the command.
                    List<string> said = new List<string>();
                    // The answer returns true only for the Switch not found message, after setting
                    // No on it; every form's title is recorded, and the others return false.
                    ProjectStart.Answering(() => ws.Commands.CommandRouter("AssignSysName"), f =>
                    {
                        said.Add(f.Text);
                        if (f.Text != "Switch not found") return false;
                        f.DialogResult = DialogResult.No;
                        return true;
                    });
                    Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                    Assert.Contains("Switch not found", said);
                    var locks = new ProjectFile.DAL.LockSysCollection();
                    locks.es.Connection.Name = ws.CurrentProjectConnection.Name;
                    locks.LoadAll();
                    // As with the cable locks, the single row must read False with no LockedBy
                    // text.
                    Assert.Equal("False ", locks.Cast<ProjectFile.DAL.LockSys>().Single().LockSystems + " " + locks[0].LockedBy);
                    Close(main.MdiChildren.OfType<frmDraw>().Single());
                }
                finally { ProjectStart.Close(); }
            });
        }

        [Fact]
        public void TheSystemSnapshotAndTheRackBuilderOpenAndClose()
        {
            WithSystem(true, (main, ws, draw, library) =>
            {
                List<Form> shown = new List<Form>();
                Answering(f =>
                {
                    shown.Add(f);
                    // The snapshot form is ended by its own Close button, so that button's handler
                    // runs; any other form is closed directly.
                    if (f is frmSystemSnapshot) All(f).OfType<DevExpress.XtraEditors.SimpleButton>().Single(b => b.Text == "Close").PerformClick();
                    else f.Close();
                }, () => ws.Commands.CommandRouter("SystemSnapshot"));
                frmSystemSnapshot snapshot = shown.OfType<frmSystemSnapshot>().Single();
                // The form is no longer visible once its Close button has run.
                Assert.False(snapshot.Visible);
                // The template box starts on the file base.wire; only the file name is compared,
                // so the folder holding it does not matter.
                Assert.Equal("base.wire", Path.GetFileName(Field<DevExpress.XtraEditors.ComboBoxEdit>(snapshot, "templateComboBox").EditValue.ToString()));
                // Three rows: AMP-1, SPK-1 and AMP-2, the systems WithSystem added.
                Assert.Equal(3, Field<BindingSource>(snapshot, "systemsBindingSource").Count);   // the project's systems

                Answering(f => { shown.Add(f); f.Close(); }, () => ws.Commands.CommandRouter("RackBuilder"));
                Assert.Single(shown.OfType<frmRackBuilder>());
                Assert.All(shown, f => Assert.False(f.Visible));
            });
        }

        [Fact]
        public void ADrawingIsSavedClosedAndOpenedAgainWithItsCable()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                string project = ProjectStart.NewProject("DrawingProject");
                try
                {
                    frmDraw draw = NewDrawing(main, ws);
                    string symbol = SymbolFile();
                    InsertBlock(ws, symbol, 0, 0);
                    InsertBlock(ws, symbol, 40, 20);
                    TypeCommand(main, ws.ActiveDrawing, "DrawCable", "10,3", "40,23");
                    // The path is the Drawings folder beside the project file.
                    string file = Path.Combine(Path.GetDirectoryName(project), "Drawings", "Sheet1.dwg");

                    // Closed: kept (Yes), saved as a drawing of the project.
                    Answering(f =>
                    {
                        if (f.Text.StartsWith(" - ")) { f.DialogResult = DialogResult.Yes; return; }
                        SaveAs(f, file);
                    }, () => draw.Close());
                    Assert.True(draw.IsDisposed);

                    // Opened through the Open dialog: the project's drawing (in its drawings table since it was
                    // saved there), no question, one window.
                    List<string> asked = new List<string>();
                    Answering(f =>
                    {
                        // The Open dialog is recognised by its Open button, ampersands removed
                        // because a caption may carry a mnemonic marker. A form without that
                        // button is a question: its title is recorded and it is answered No.
                        Button open = All(f).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Open");
                        if (open == null) { asked.Add(f.Text); f.DialogResult = DialogResult.No; return; }
                        // The first combo box in DropDown style takes the file name; the click is
                        // posted with BeginInvoke so it runs after this tick.
                        f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                        f.BeginInvoke((Action)open.PerformClick);
                    }, () => ws.Commands.CommandRouter("OpenDrawingDialog"));
                    // No question may come up: the project's own drawing opens at once.
                    Assert.Empty(asked);
                    frmDraw opened = main.MdiChildren.OfType<frmDraw>().Single();
                    // The window's DrawingsItem points at the saved path, linking it to the
                    // project's drawings.
                    Assert.Equal(file, opened.DrawingsItem.DrawingPath);
                    vdPolyline cable = ws.ActiveDrawing.Model.Entities.OfType<vdPolyline>().Single();
                    Assert.Equal(new gPoint(40, 23), cable.VertexList.Last().AsgPoint());
                    Assert.Equal("AldaVio.CableBase", cable.XProperties.FindName("Relationship").PropValue);
                    // Both inserts and the cable come back after the save and reopen.
                    Assert.Equal(2, ws.ActiveDrawing.Model.Entities.OfType<vdInsert>().Count());

                    // AutoSaveAll leaves a drawing never saved as it is (no file under its name).
                    frmDraw unsaved = NewDrawing(main, ws);
                    InsertBlock(ws, symbol, 0, 0);
                    // The name is read before AutoSaveAll; no file may then exist under it.
                    string name = ws.ActiveDrawing.FileName;
                    Answering(f => f.Close(), () => ws.Commands.CommandRouter("AutoSaveAll"));
                    Assert.False(File.Exists(name), name);
                    Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                    Close(unsaved);
                    // The reopened window is activated first, because Close requires the window to
                    // be the active drawing.
                    opened.Activate();
                    Close(opened);
                }
                finally { ProjectStart.Close(); }
            });
        }

        [Fact]
        public void ACableRunsSquareBetweenEndsAtDifferentHeightsAndCarriesItsSettings()
        {
            // Only the workspace is fetched on the UI thread; the cable functions then work on a
            // plain document that no window shows.
            Workspace ws = WorkspaceStart.OnMainThread(() => WorkspaceStart.Get());
            vdDocument doc = new vdDocument();
            DrawCableInfo info = new DrawCableInfo { StartPoint = new gPoint(0, 0), EndPoint = new gPoint(20, 10) };

            // From 0,0 to 20,10 the cable runs square: across to the midway x 10, up to y 10, then
            // across to 20.
            vdPolyline cable = new DrawCableFunctions(ws).DrawCableEx("1", info, null, null, doc);
            info.EndPoint = new gPoint(20, 0);
            // With the end moved to 20,0 the ends are level, so the cable needs no bend and keeps
            // only its two ends.
            vdPolyline level = new DrawCableFunctions(ws).DrawCableEx("2", info, null, null, doc);

            Assert.Equal(new[] { new gPoint(0, 0), new gPoint(10, 0), new gPoint(10, 10), new gPoint(20, 10) }, cable.VertexList.Select(v => v.AsgPoint()));
            Assert.Equal(2, level.VertexList.Count);
            // The CableInfo extended property holds the info as text; read back, it gives the end
            // point 20,10 that was current when the first cable was drawn, not the later 20,0.
            Assert.Equal(new gPoint(20, 10), new DrawCableInfo((string)cable.XProperties.FindName("CableInfo").PropValue).EndPoint);
        }

        [Fact]
        public void ClosingAChangedDrawingAsksFirstCancelKeepsItOpen()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                frmDraw draw = NewDrawing(main, ws);
                int asked = 0;

                // Each question is counted and cancelled; exactly one question must come, and the
                // window must stay open and active.
                Answering(f => { asked++; f.DialogResult = DialogResult.Cancel; }, () => draw.Close());
                Assert.Equal(1, asked);
                Assert.False(draw.IsDisposed);
                Assert.Same(draw.GetDocument(), ws.ActiveDrawing);

                Close(draw);
                Assert.True(draw.IsDisposed);
                // With the only drawing closed, no drawing is active.
                Assert.Null(ws.ActiveDrawing);
            });
        }

        [Fact]
        public void MoveCopyEraseAndZoomChangeTheDrawing()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                frmDraw draw = NewDrawing(main, ws);
                vdDocument doc = ws.ActiveDrawing;
                // The lines are added straight to the model, not through commands: a at y 0, b at
                // y 20.
                vdLine a = new vdLine(doc, new gPoint(0, 0), new gPoint(10, 0));
                vdLine b = new vdLine(doc, new gPoint(0, 20), new gPoint(10, 20));
                doc.Model.Entities.AddItem(a);
                doc.Model.Entities.AddItem(b);

                a.ShowGrips = true;
                // Move with a's grips showing: 0,0 to 5,5 moves its start from 0,0 to 5,5.
                TypeCommand(main, doc, "Move", "0,0", "5,5");
                Assert.Equal(new gPoint(5, 5), a.StartPoint);

                // a is still picked; the displacement 0,0 to 0,-10 puts the copy's start at 5,-5,
                // and the empty input ends Copy.
                TypeCommand(main, doc, "Copy", "0,0", "0,-10", "");
                vdLine copy = doc.Model.Entities.OfType<vdLine>().Single(l => l != a && l != b);
                Assert.Equal(new gPoint(5, -5), copy.StartPoint);

                a.ShowGrips = false;
                b.ShowGrips = true;
                // Only b's grips show, so Erase removes b and leaves a.
                TypeCommand(main, doc, "Erase");
                Assert.True(b.Deleted && !a.Deleted);
                vdInsert block = InsertBlock(ws, SymbolFile(), 30, 10);   // a block with no equipment, no project open
                block.ShowGrips = true;
                TypeCommand(main, doc, "Erase");
                Assert.True(block.Deleted && !a.Deleted);

                double size = doc.ActiveLayOut.ViewSize;
                // spinScale is set to 2 and OK clicked in the zoom dialog; the empty input is
                // typed if ZoomScale waits for one.
                Answering(f => { Field<DevExpress.XtraEditors.SpinEdit>(f, "spinScale").EditValue = 2m; Field<DevExpress.XtraEditors.SimpleButton>(f, "btnOK").PerformClick(); },
                    () => TypeCommand(main, doc, "ZoomScale", ""));
                // A scale of 2 halves a view size of 10 to 5, compared to six decimals.
                Assert.Equal(10.0 / 2, doc.ActiveLayOut.ViewSize, 6);

                // RArray: a step that is no number is refused with the dialog still open; a valid one
                // copies the line into the rows and columns.
                a.ShowGrips = true;
                // The first OK gets x, which is refused; the second gets 20.
                string[] steps = { "x", "20" };
                int shown = 0;
                Answering(f =>
                {
                    if (!(f is frmRectArray)) { f.Close(); return; }   // the refusal, read and closed
                    // The refusal message is handled first; the dialog is refilled only when no
                    // other modal form is open over it.
                    if (Application.OpenForms.Cast<Form>().Any(m => m.Modal && m.Visible && m != f)) return;
                    Field<DevExpress.XtraEditors.TextEdit>(f, "txtHStep").Text = steps[shown++];
                    // OK is posted through BeginInvoke, so the click and any message it shows run
                    // outside the timer tick.
                    f.BeginInvoke((Action)(() => All(f).OfType<DevExpress.XtraEditors.SimpleButton>().Single(b => b.Text == "OK").PerformClick()));
                }, () => TypeCommand(main, doc, "RArray"));
                Assert.Equal(2, shown);
                // The live lines starting at y 5 are a at 5,5 and its array copy 20 to the right
                // at 25,5; the copy at y -5 and the erased b do not count.
                Assert.Equal(new[] { 5.0, 25.0 }, doc.Model.Entities.OfType<vdLine>().Where(l => !l.Deleted && l.StartPoint.y == 5).Select(l => l.StartPoint.x).OrderBy(x => x));
                a.ShowGrips = true;
                TypeCommand(main, doc, "Select");
                // Select must drop a's grips and leave the selection empty.
                Assert.False(a.ShowGrips);
                Assert.Empty(doc.GetSelection(true));
                Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                Close(draw);
            });
        }

        [Fact]
        public void TheCableCheckFindsTheDrawnCables()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                ProjectStart.NewProject("CableCheck");
                try
                {
                    frmDraw draw = TwoBlocksAndACable(main, ws);
                    TypeCommand(main, ws.ActiveDrawing, "DrawCable", "5,6", "45,20");

                    // The check window is modeless, so the router returns and the window is found
                    // among the open forms.
                    ws.Commands.CommandRouter("DrawingCableErrorCheck");

                    Form check = Application.OpenForms.OfType<AldaVio.Menu.frmDrawingErrorCheck>().Single();
                    // Both cables drawn here have no rows in the project, so each is listed as Not
                    // in project.
                    Assert.Equal(2, Find<ListBox>(check).Items.Cast<string>().Count(i => i.StartsWith("Not in project")));
                    check.Close();
                    Close(draw);
                }
                finally { ProjectStart.Close(); }
            });
        }

        [Fact]
        public void TheRatsNestDrawsACableToAPointerBlock()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                ProjectStart.NewProject("RatsNest");
                try
                {
                    frmDraw draw = NewDrawing(main, ws);
                    // A symbol file whose block carries two attributes (tag, value, tag, value).
                    Func<string, string[], string> block = (name, tags) =>
                    {
                        // A fresh folder per block keeps the file named after the block name
                        // passed in.
                        string folder = Path.Combine(Path.GetTempPath(), "aldavio_draw_" + Guid.NewGuid().ToString("N"));
                        Directory.CreateDirectory(folder);
                        vdDocument symbol = new vdDocument();
                        for (int i = 0; i < tags.Length; i += 2)
                        {
                            // The loop steps by 2 through tags and values, so the first attribute
                            // sits at y 0 and the second at y 2.
                            vdAttribDef att = new vdAttribDef { TagString = tags[i], TextString = tags[i + 1], InsertionPoint = new gPoint(0, i) };
                            att.SetUnRegisterDocument(symbol);
                            symbol.Model.Entities.AddItem(att);
                        }
                        string file = Path.Combine(folder, name + ".dwg");
                        Assert.True(symbol.SaveAs(file));
                        return file;
                    };
                    // The amplifier's output, and a pointer standing for the speaker by its point name and system.
                    vdInsert amp = InsertBlock(ws, block("Amplifier", new[] { "SYSNAME", "AMP-1", "ICON_OUT1", "OUT 1" }), 0, 0);
                    // The pointer's attributes give the point name IN 1 and the system SPK-1.
                    vdInsert pointer = InsertBlock(ws, block("Pointer", new[] { "POINT_NAME", "IN 1", "SYSTEM", "SPK-1" }), 40, 20);
                    // The amplifier is tagged equipment and the pointer wcpointer in their
                    // extended data, both with AppVersion last.
                    XDataFunctions.SetWCXD(amp, "equipment", "", "", "", "", "", "", "", ws.AppVersion);
                    XDataFunctions.SetWCXD(pointer, "wcpointer", "", "", "", "", "", "", "", ws.AppVersion);
                    // The project's cable C-1 runs from AMP-1's OUT 1 to SPK-1's IN 1, the same
                    // values the two blocks carry as attributes.
                    AldaVio.ProjectFile.DAL.Cables cable = ws.DataAccess.CablesCollection.AddNew();
                    cable.CableNo = "C-1";
                    cable.SRCSys = "AMP-1";
                    cable.SRCPin = "OUT 1";
                    cable.DestSys = "SPK-1";
                    cable.DestPin = "IN 1";
                    ws.DataAccess.CablesCollection.Save();

                    string result = null;
                    Answering(f =>
                    {
                        // Only the rats' nest form is handled; other modal forms are left alone.
                        if (!(f is frmRatsNest)) return;
                        try
                        {
                            // Draw is clicked within the tick and the result text read right
                            // after; the finally closes the form whether or not this succeeds.
                            All(f).OfType<Button>().Single(b => b.Text == "Draw").PerformClick();
                            result = Field<TextBox>(f, "txtResult").Text;
                        }
                        finally { f.Close(); }
                    }, () => ws.Commands.CommandRouter("RatsNest"));
                    Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                    Assert.Equal("All cables drawn.", result);
                    Close(draw);
                }
                finally { ProjectStart.Close(); }
            });
        }

        [Fact]
        public void TheCableCheckReadsTheSourcePinFromThePortTagOfASymbolWithCloseSetThree()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                ProjectStart.NewProject("CablePortTag");
                try
                {
                    // The equipment symbol with a port tag (name|connector|type) where the cable starts.
                    string symbol = SymbolFile();
                    vdDocument ports = new vdDocument();
                    // The symbol is opened again, given a port attribute at 10,3 where the cable
                    // will start, and saved over the same file.
                    Assert.True(ports.Open(symbol));
                    // The port text holds three fields joined by |: pin name, connector and type.
                    vdAttribDef port = new vdAttribDef { TagString = "WCCTAG1", TextString = "OUT 1|XLR|AUDIO", InsertionPoint = new gPoint(10, 3) };
                    port.SetUnRegisterDocument(ports);
                    ports.Model.Entities.AddItem(port);
                    Assert.True(ports.SaveAs(symbol));

                    frmDraw draw = NewDrawing(main, ws);
                    vdInsert amp = InsertBlock(ws, symbol, 0, 0);
                    // Here the extended data's last argument is 3, not the AppVersion the other
                    // tags pass.
                    XDataFunctions.SetWCXD(amp, "AMP", "", "", "", "", "", "", "", "3");
                    InsertBlock(ws, SymbolFile(), 40, 20);
                    TypeCommand(main, ws.ActiveDrawing, "DrawCable", "10,3", "40,23");

                    ws.Commands.CommandRouter("DrawingCableErrorCheck");

                    Form check = Application.OpenForms.OfType<AldaVio.Menu.frmDrawingErrorCheck>().Single();
                    // Some Not in project entry must name OUT 1 as the source pin, read from the
                    // port tag at the cable's start.
                    Assert.Contains(Find<ListBox>(check).Items.Cast<string>(), i => i.StartsWith("Not in project") && i.Contains(" OUT 1 -> "));
                    check.Close();
                    Close(draw);
                }
                finally { ProjectStart.Close(); }
            });
        }

        [Fact]
        public void IdAndDistanceReadPointsGivenOnTheDrawing()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                frmDraw draw = NewDrawing(main, ws);

                TypeCommand(main, ws.ActiveDrawing, "ID", "7,8");
                // The distance from 0,0 to 3,4 is the square root of 9 + 16, that is 5, shown with
                // four decimals.
                TypeCommand(main, ws.ActiveDrawing, "Distance", "0,0", "3,4");

                string history = main.CommandLine.CommandListView.Text;
                Assert.Contains("7.0000, 8.0000", history);
                Assert.Contains("5.0000", history);
                Close(draw);
            });
        }

        [Fact]
        public void TypedPicksReachTheCommandsThatAskThem()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                ProjectStart.NewProject("Picks");
                try
                {
                    frmDraw draw = TwoBlocksAndACable(main, ws);
                    vdPolyline cable = ws.ActiveDrawing.Model.Entities.OfType<vdPolyline>().Single();

                    // 25,10 lies on the cable's upright at x 25 and picks it; the empty line ends
                    // picking, then 25,23 is the vertex to insert before and 30,30 the new vertex.
                    TypeCommand(main, ws.ActiveDrawing, "AddVertex", "25,10", "", "25,23", "30,30");
                    Assert.Contains(new gPoint(30, 30), cable.VertexList.Select(v => v.AsgPoint()));

                    bool terminalForm = false;
                    Answering(f => { terminalForm |= f is frmAssignTerminal; f.Close(); },
                        () => TypeCommand(main, ws.ActiveDrawing, "AssignTerminal", "0,3", ""));
                    Assert.True(terminalForm);
                    Close(draw);
                }
                finally { ProjectStart.Close(); }
            });
        }

        [Fact]
        public void ALayerIsAddedAndMadeCurrentInTheLayersDialog()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                frmDraw draw = NewDrawing(main, ws);

                Answering(f =>
                {
                    // Only the layers dialog has a box named txtLayerName; any other form is just
                    // closed.
                    TextBox name = All(f).OfType<TextBox>().FirstOrDefault(t => t.Name == "txtLayerName");
                    if (name != null)
                    {
                        name.Text = "Cables";
                        // New adds the layer named in the box and Current makes it the active
                        // layer; the form is closed afterwards in every case.
                        All(f).OfType<Button>().Single(b => b.Text == "New").PerformClick();
                        All(f).OfType<Button>().Single(b => b.Text == "Current").PerformClick();
                    }
                    f.Close();
                }, () => ws.Commands.CommandRouter("ShowLayersDialog"));

                Assert.NotNull(ws.ActiveDrawing.Layers.FindName("Cables"));
                Assert.Equal("Cables", ws.ActiveDrawing.ActiveLayer.Name);
                Close(draw);
            });
        }

        /// <summary>What a printed page shows: "ink" where it has dark lines, " grips" where it has the grips' blue squares.</summary>
        static string Printed(Bitmap page)
        {
            bool ink = false, grips = false;
            for (int y = 0; y < page.Height; y++)
                for (int x = 0; x < page.Width; x++) { Color c = page.GetPixel(x, y); if (c.B - c.R > 60) grips = true; else ink |= c.GetBrightness() < 0.5; }
            return (ink ? "ink" : "") + (grips ? " grips" : "");
        }

        [Fact]
        public void ThePrintDialogItsPreviewAndThePrintManagerOpen()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                frmDraw draw = NewDrawing(main, ws);
                // A line from 0,0 to 100,50 gives the page something to print; SelectAll puts
                // grips on it, so a page reading just ink shows grips are left out of printing.
                ws.ActiveDrawing.Model.Entities.AddItem(new vdLine(ws.ActiveDrawing, new gPoint(0, 0), new gPoint(100, 50)));
                TypeCommand(main, ws.ActiveDrawing, "SelectAll");
                var shown = new List<string>();

                // The form's type name is recorded and the form cancelled.
                Answering(f => { shown.Add(f.GetType().Name); f.DialogResult = DialogResult.Cancel; }, () => ws.Commands.CommandRouter("PrintPreviewExEx"));
                Form print = null;
                Answering(f =>
                {
                    // The preview is recognised by its title and its one picture box holding an
                    // image, and is recorded as page plus what Printed finds; any other form is
                    // recorded by its type name.
                    shown.Add(f.Text == "Print Preview" && f.Controls.OfType<PictureBox>().Single().Image != null ? "page " + Printed((Bitmap)f.Controls.OfType<PictureBox>().Single().Image) : f.GetType().Name);
                    // The Print form is handled once: Preview is clicked through BeginInvoke and
                    // the form then closed. Later ticks leave it alone, and every other form is
                    // closed.
                    if (f == print) return;
                    if (print != null || f.Text != "Print") { f.Close(); return; }
                    print = f;
                    f.BeginInvoke((Action)(() => { All(f).OfType<Button>().Single(b => b.Text == "Preview").PerformClick(); f.Close(); }));
                }, () => ws.Commands.CommandRouter("ShowPrintDialog"));

                Assert.Contains("page ink", shown);
                Assert.Contains("frmPrintManager2", shown);
                Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                Close(draw);
            });
        }

        [Fact]
        public void ThePrintManagerKeepsThePrintersPaperMarginsAndScaleInEitherUnit()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                frmDraw draw = NewDrawing(main, ws);
                vdPrint printer = (vdPrint)ws.ActiveDrawing.ActiveLayOut.Print;
                // The printer's state as one string: paper size and margins in the printer's
                // units, the scale rounded to four decimals, then the black-and-white and
                // landscape flags.
                Func<string> state = () => printer.PaperSize.Width + "x" + printer.PaperSize.Height + " margins " + printer.margins.Left + "," + printer.margins.Top + "," + printer.margins.Right + "," + printer.margins.Bottom
                    + " scale " + Math.Round(printer.PrintScale.Numerator, 4) + ":" + Math.Round(printer.PrintScale.Denumerator, 4) + (printer.OutInBlackWhite ? " black and white" : "") + (printer.LandScape ? " landscape" : "");
                List<string> seen = new List<string>();
                bool done = false;
                Answering(f =>
                {
                    if (!(f is frmPrintManager2)) { f.Close(); return; }
                    // done lets the whole sequence run on the first tick only.
                    if (done) return;
                    done = true;
                    seen.Add(state());
                    // radioButton2 is ticked before the fit; the three states recorded after the
                    // fit must be equal, showing that switching units keeps the fitted scale.
                    Field<RadioButton>(f, "radioButton2").Checked = true;
                    // Scale To Fit ticked and unticked: the scale the fit found stays, in millimetres and in inches.
                    DevExpress.XtraEditors.CheckEdit fit = Field<DevExpress.XtraEditors.CheckEdit>(f, "chkFitToPaper");
                    fit.Checked = true;
                    fit.Checked = false;
                    seen.Add(state());
                    Field<RadioButton>(f, "rbInches").Checked = true;
                    seen.Add(state());
                    Field<RadioButton>(f, "rbMillimeters").Checked = true;
                    seen.Add(state());
                    // Top 10 mm and right 20 mm margins, colours: Update gives them to the printer (in landscape still).
                    Field<Control>(f, "tMargin").Text = "10";
                    Field<Control>(f, "rMargin").Text = "20";
                    Field<DevExpress.XtraEditors.CheckEdit>(f, "chkBlackWhite").Checked = false;
                    Field<DevExpress.XtraEditors.SimpleButton>(f, "btnUpdate").PerformClick();
                    seen.Add(state());
                    // A scale of 1 : 50 mm typed.
                    Field<Control>(f, "txtScaleNumerator").Text = "1";
                    // 1 : 50 mm becomes 1 : 50 / 25.4, that is 1 : 1.9685 in inches, the
                    // denominator asserted below.
                    Field<Control>(f, "txtScaleDenominator").Text = "50";
                    Field<DevExpress.XtraEditors.SimpleButton>(f, "btnUpdate").PerformClick();
                    seen.Add(state());
                    f.DialogResult = DialogResult.Cancel;
                }, () => ws.Commands.CommandRouter("PrintPreviewExEx"));
                // Opened again, the dialog gives the printer back what it showed (the command asks for black and white).
                Answering(f =>
                {
                    if (!(f is frmPrintManager2)) { f.Close(); return; }
                    // Only the first state seen on reopening is added, making seven in all.
                    if (seen.Count == 6) seen.Add(state());
                    f.DialogResult = DialogResult.Cancel;
                }, () => ws.Commands.CommandRouter("PrintPreviewExEx"));

                Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                Assert.Equal(7, seen.Count);
                // As the drawing's printer was before: A4, quarter-inch margins, 1:1.
                Assert.Equal("827x1169 margins 25,25,25,25 scale 1:1 black and white", seen[0]);
                string fitted = seen[1];
                Assert.EndsWith(":1 black and white landscape", fitted);
                Assert.Equal(new[] { fitted, fitted }, seen.Skip(2).Take(2));
                // After Update the top and right margins read 39 and 79, from the typed 10 and 20
                // mm, and black and white is off.
                Assert.StartsWith("827x1169 margins 25,39,79,25 scale ", seen[4]);
                Assert.EndsWith(":1 landscape", seen[4]);
                Assert.Equal("827x1169 margins 25,39,79,25 scale 1:1.9685 landscape", seen[5]);
                Assert.Equal("827x1169 margins 25,39,79,25 scale 1:1.9685 black and white landscape", seen[6]);
                Close(draw);
            });
        }

        [Fact]
        public void PdfExportWritesThePdfBesideTheDrawing()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                ProjectStart.NewProject("Export");
                try
                {
                    string drawing = SymbolFile();
                    // Any question asked while opening is answered No.
                    Answering(f => f.DialogResult = DialogResult.No, () => Assert.True(Commands.OpenDrawing(ws, drawing, false)));
                    TypeCommand(main, ws.ActiveDrawing, "SelectAll");

                    Answering(f => { }, () => ws.Commands.CommandRouter("PDFExport"));

                    // The PDF is named after the drawing with -DataSheets.pdf added: Equipment.dwg
                    // gives Equipment-DataSheets.pdf, in the same folder.
                    string pdf = Path.Combine(Path.GetDirectoryName(drawing), "Equipment-DataSheets.pdf");
                    // Every PDF file starts with %PDF.
                    Assert.StartsWith("%PDF", File.ReadAllText(pdf));
                    byte[] bytes = File.ReadAllBytes(pdf);
                    // FF D8 is the JPEG start-of-image marker; the first such pair is taken as the
                    // start of the page image inside the PDF, and the bitmap is read from there to
                    // the end of the file.
                    int jpeg = Enumerable.Range(0, bytes.Length - 1).First(i => bytes[i] == 0xFF && bytes[i + 1] == 0xD8);
                    // The page must show ink and no grips, although SelectAll showed them on
                    // screen.
                    using (var page = new Bitmap(new MemoryStream(bytes, jpeg, bytes.Length - jpeg))) Assert.Equal("ink", Printed(page));
                    Close(main.MdiChildren.OfType<frmDraw>().Single());
                }
                finally { ProjectStart.Close(); }
            });
        }

        /// <summary>A left (or right: Enter) click on a drawing control at a drawing point.</summary>
        static void ClickOn(vdDocument doc, double x, double y, MouseButtons button)
        {
            gPoint p = doc.ActiveLayOut.Render.View2Pixel(new gPoint(x, y));
            // As in Click, the protected OnMouseDown is called by reflection, here with the button
            // given.
            typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(doc.ActionControl, new object[] { new MouseEventArgs(button, 1, (int)p.x, (int)p.y, 0) });
        }

        [Fact]
        public void TheSystemSnapshotDrawsASystemsBlockThatIsCopiedIntoTheDrawing()
        {
            WithSystem(true, (main, ws, draw, library) =>
            {
                vdDocument doc = ws.ActiveDrawing;
                frmSystemSnapshot snapshot = null;
                string[] preview = null;
                Exception error = null;
                Rectangle[] shown = null, bars = null;
                Rectangle client = Rectangle.Empty;
                bool openAfterEmpty = false;
                List<string> messages = new List<string>();
                Answering(f =>
                {
                    if (!(f is frmSystemSnapshot)) { messages.Add(string.Join("/", All(f).Select(c => c.Text))); f.Close(); return; }
                    if (snapshot != null) return;
                    snapshot = (frmSystemSnapshot)f;
                    // onForm maps a control's client area through screen coordinates into the
                    // form's client coordinates, so controls in different containers can be
                    // compared.
                    Func<Control, Rectangle> onForm = c => f.RectangleToClient(c.RectangleToScreen(c.ClientRectangle));
                    // The six controls' places are recorded once, along with those of the tool
                    // strips, for the layout assertion below.
                    shown = new[] { "previewControl", "systemLookUp", "templateComboBox", "snapshotButton", "insertButton", "closeButton" }.Select(n => onForm(Field<Control>(f, n))).ToArray();
                    bars = All(f).OfType<ToolStrip>().Select(onForm).ToArray();
                    client = f.ClientRectangle;
                    vdDocument pd = Field<VectorDraw.Professional.Control.VectorDrawBaseControl>(f, "previewControl").ActiveDocument;
                    // Copy asks for the figures in the preview: a window around the block, then Enter.
                    // Snapshot asks where the block goes in the preview: a click there.
                    Timer place = new Timer { Interval = 100 };
                    // The place timer waits until the preview's action asks for a point, then
                    // clicks 0,0 once and stops.
                    place.Tick += (s, e) => { if (pd.ActionUtility.IsWaiting) { place.Stop(); ClickOn(pd, 0, 0, MouseButtons.Left); } };
                    Timer pick = new Timer { Interval = 100 };
                    int step = 0;
                    pick.Tick += (s, e) =>
                    {
                        if (!pd.ActionUtility.IsWaiting) return;
                        Box b = pd.ActiveLayOut.Entities.GetBoundingBox(true, true);
                        // Step 0 clicks just below and left of all the preview's figures, step 1
                        // just above and right of them, a window around them all; step 2
                        // right-clicks, which acts as Enter and ends picking.
                        if (step == 0) ClickOn(pd, b.Left - 1, b.Bottom - 1, MouseButtons.Left);
                        else if (step == 1) ClickOn(pd, b.Right + 1, b.Top + 1, MouseButtons.Left);
                        else { ClickOn(pd, b.Right + 2, b.Top + 2, MouseButtons.Right); pick.Stop(); }
                        step++;
                    };
                    // The button clicks run through BeginInvoke after this tick; any exception is
                    // kept in error for the assertion, and the finally stops both timers and
                    // closes the form if it still shows.
                    f.BeginInvoke((Action)(() =>
                    {
                        try
                        {
                            // Snapshot with no system picked yet says so and leaves the window for a second try.
                            Field<DevExpress.XtraEditors.SimpleButton>(f, "snapshotButton").PerformClick();
                            // Visible right after the first Snapshot shows the empty pick left the
                            // window open.
                            openAfterEmpty = f.Visible;
                            Field<DevExpress.XtraEditors.LookUpEdit>(f, "systemLookUp").Text = "AMP-1";
                            place.Start();
                            Field<DevExpress.XtraEditors.SimpleButton>(f, "snapshotButton").PerformClick();
                            // The preview's figures are named: inserts by their block's name,
                            // others by type name.
                            preview = pd.ActiveLayOut.Entities.Cast<vdFigure>().Select(e => e is vdInsert ? ((vdInsert)e).Block.Name : e.GetType().Name).ToArray();
                            // Insert runs only when the snapshot put something in the preview; the
                            // pick timer then answers its window prompts.
                            if (preview.Length > 0) { pick.Start(); Field<DevExpress.XtraEditors.SimpleButton>(f, "insertButton").PerformClick(); }
                        }
                        catch (Exception ex) { error = ex; }
                        finally { place.Stop(); pick.Stop(); if (f.Visible) f.Close(); }
                    }));
                }, () => ws.Commands.CommandRouter("SystemSnapshot"));
                Assert.Null(error);
                // The picker, the options and the buttons stand on the window beside the preview, none over another
                // nor under the menu and status bars.
                Assert.All(shown, r => Assert.True(client.Contains(r) && shown.Concat(bars).Count(o => o.IntersectsWith(r)) == 1, r + " among " + string.Join(" ", shown.Concat(bars))));
                // Exactly one preview block name starts with the manufacturer's name: AMP-1's
                // block.
                Assert.Single(preview.Where(n => n.StartsWith("Acme")));   // AMP-1's block
                Assert.True(openAfterEmpty);
                // Two messages in order: the refusal for the empty pick, then the clipboard notice
                // after Insert.
                Assert.Equal(2, messages.Count);
                Assert.Contains("No System Selected.", messages[0]);
                Assert.Contains("Snapshot Copied To Clipboard.", messages[1]);
                Assert.False(snapshot.Visible);
                Assert.Same(doc, ws.ActiveDrawing);

                int before = doc.Model.Entities.Count;
                // ClipPaste at 100,0 pastes what the snapshot copied; the new figures are those
                // past the count taken before.
                TypeCommand(main, doc, "ClipPaste", "100,0");
                Assert.Contains(doc.Model.Entities.Cast<vdFigure>().Skip(before), e => e is vdInsert && ((vdInsert)e).Block.Name.StartsWith("Acme"));

                // After a snapshot, its Close button closes it.
                snapshot = null;
                bool stuck = false;
                Answering(f =>
                {
                    if (snapshot != null || !(f is frmSystemSnapshot)) return;
                    snapshot = (frmSystemSnapshot)f;
                    Field<DevExpress.XtraEditors.LookUpEdit>(f, "systemLookUp").Text = "SPK-1";
                    f.BeginInvoke((Action)(() =>
                    {
                        Field<DevExpress.XtraEditors.SimpleButton>(f, "snapshotButton").PerformClick();
                        Field<DevExpress.XtraEditors.SimpleButton>(f, "closeButton").PerformClick();
                        // A window still visible two seconds after Close was clicked counts as
                        // stuck and is closed so the test ends.
                        Timer late = new Timer { Interval = 2000 };
                        late.Tick += (s, e) => { late.Stop(); if (f.Visible) { stuck = true; f.Close(); } };
                        late.Start();
                    }));
                }, () => ws.Commands.CommandRouter("SystemSnapshot"));
                Assert.False(stuck);
            });
        }

        [Fact]
        public void TheRackBuilderListsTheSystemsAndBuildsTheLocationsRack()
        {
            WithSystem(true, (main, ws, draw, library) =>
            {
                // Every system is placed in RackA before the builder opens.
                foreach (ProjectFile.DAL.Systems sy in ws.DataAccess.SystemsCollection) sy.Location = "RackA";
                ws.DataAccess.SystemsCollection.Save();
                vdDocument doc = ws.ActiveDrawing;
                int before = doc.Model.Entities.Count;
                string[] listed = null, locations = null, captions = null;
                bool readable = false;
                Exception error = null;
                List<string> asked = new List<string>();
                Answering(f =>
                {
                    // Forms other than the builder are questions; their titles are recorded and
                    // answered Yes.
                    if (!(f is frmRackBuilder)) { asked.Add(f.Text); f.DialogResult = DialogResult.Yes; return; }
                    if (listed != null) return;
                    // On the Mechanical page, its tab clicked: the systems list shows its rows on the window, the
                    // location box stands beside the locations list, the buttons say what they do.
                    DevExpress.XtraLayout.LayoutControl layout = Field<DevExpress.XtraLayout.LayoutControl>(f, "layoutControl1");
                    // Refresh lays out the form before the first tab is selected, as a click on
                    // its header would.
                    layout.Refresh();
                    layout.SelectTabByHeader(0);
                    DevExpress.XtraEditors.ListBoxControl systems = Field<DevExpress.XtraEditors.ListBoxControl>(f, "lbSystems");
                    listed = systems.Items.Cast<object>().Select(o => o.ToString()).ToArray();
                    DevExpress.XtraEditors.ButtonEdit location = Field<DevExpress.XtraEditors.ButtonEdit>(f, "riceSystemLocation");
                    // The systems list counts as readable when it is visible, tall enough for all
                    // its rows, inside the form's client area, and the location box sits on the
                    // same form.
                    readable = systems.Visible && systems.Height >= systems.ItemCount * systems.ItemHeight && f.ClientRectangle.Contains(f.RectangleToClient(systems.RectangleToScreen(systems.ClientRectangle)))
                        && location.Visible && location.FindForm() == f;
                    captions = new[] { "btnOK", "btnCancel" }.Select(n => Field<Control>(f, n).Text).ToArray();
                    // The location typed in the location box and added with its button, then Build.
                    location.Text = "RackA";
                    // The location box's first button adds the typed location to the locations
                    // list.
                    location.PerformClick(location.Properties.Buttons[0]);
                    locations = Field<DevExpress.XtraEditors.ListBoxControl>(f, "lbLocations").Items.Cast<object>().Select(o => o.ToString()).ToArray();
                    f.BeginInvoke((Action)(() =>
                    {
                        try { Field<DevExpress.XtraEditors.SimpleButton>(f, "btnOK").PerformClick(); }
                        catch (Exception ex) { error = ex; f.Close(); }
                    }));
                }, () => ws.Commands.CommandRouter("RackBuilder"));
                Assert.Null(error);
                // Each list item is cut at -[, so only its system @ location part is compared.
                Assert.Equal(new[] { "AMP-1 @ RackA", "AMP-2 @ RackA", "SPK-1 @ RackA" }, listed.Select(n => n.Substring(0, n.IndexOf("-["))));
                Assert.True(readable);
                Assert.Equal(new[] { "Build", "Cancel" }, captions);
                Assert.Equal(new[] { "RackA" }, locations);
                Assert.NotEmpty(asked);
                // The rack's location and, its equipment having no drawing of its own, a place for each system with
                // equipment (SPK-1 has none).
                string[] texts = doc.Model.Entities.Cast<vdFigure>().Skip(before).OfType<vdText>().Select(t => t.TextString).ToArray();
                // Duplicate texts are dropped and the rest sorted before comparing.
                Assert.Equal(new[] { "Device Name: AMP-1", "Device Name: AMP-2", "RackA" }, texts.Distinct().OrderBy(t => t));
                // The labels are seen in the drawing window: zoomed to them, they stand in the drawing's foreground colour.
                TypeCommand(main, doc, "zoom", "E");
                Control view = (Control)doc.ActionControl;
                using (Bitmap shot = new Bitmap(view.Width, view.Height))
                {
                    view.DrawToBitmap(shot, new Rectangle(Point.Empty, view.Size));
                    // Some pixel of the drawn view must match the drawing's foreground colour
                    // exactly.
                    Assert.Contains(Enumerable.Range(0, shot.Width * shot.Height), i => shot.GetPixel(i % shot.Width, i / shot.Width).ToArgb() == doc.Palette.Forground.ToArgb());
                }
                // Built again with the amplifier's drawing named by a plain path (no support-path token): that
                // drawing's block stands in the rack for each amplifier system.
                var equipment = new GlobalDataAccess.EquipmentCollection();
                equipment.es.Connection.Name = library;
                equipment.LoadAll();
                // The amplifier's BlockRef is set to the plain file path of a new symbol file.
                equipment.Cast<GlobalDataAccess.Equipment>().Single(e => e.EquipmentName == "Amplifier").BlockRef = SymbolFile();
                equipment.Save();
                Answering(f =>
                {
                    if (!(f is frmRackBuilder)) { f.DialogResult = DialogResult.Yes; return; }
                    // Tag marks the builder as answered so later ticks leave it alone.
                    if (f.Tag != null) return;
                    f.Tag = "built";
                    DevExpress.XtraLayout.LayoutControl layout = Field<DevExpress.XtraLayout.LayoutControl>(f, "layoutControl1");
                    layout.Refresh();
                    layout.SelectTabByHeader(0);
                    DevExpress.XtraEditors.ButtonEdit location = Field<DevExpress.XtraEditors.ButtonEdit>(f, "riceSystemLocation");
                    location.Text = "RackA";
                    location.PerformClick(location.Properties.Buttons[0]);
                    f.BeginInvoke((Action)(() =>
                    {
                        try { Field<DevExpress.XtraEditors.SimpleButton>(f, "btnOK").PerformClick(); }
                        catch (Exception ex) { error = ex; f.Close(); }
                    }));
                }, () => ws.Commands.CommandRouter("RackBuilder"));
                Assert.Null(error);
                // One Equipment block for each amplifier system: AMP-1 and AMP-2.
                Assert.Equal(2, doc.Model.Entities.OfType<vdInsert>().Count(i => i.Block != null && i.Block.Name == "Equipment"));
            });
        }

        [Fact]
        public void ScanDrawingsForCablesRecordsTheCablesOfTheSavedDrawing()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                string project = ProjectStart.NewProject("CableScan");
                try
                {
                    frmDraw draw = TwoBlocksAndACable(main, ws);
                    TypeCommand(main, ws.ActiveDrawing, "DrawCable", "5,6", "45,20");
                    // Both cables' handles are taken before the save, to compare with the scanned
                    // rows.
                    string[] handles = ws.ActiveDrawing.Model.Entities.OfType<vdPolyline>().Select(p => p.Handle.ToStringValue()).ToArray();
                    string file = Path.Combine(Path.GetDirectoryName(project), "Drawings", "Sheet1.dwg");
                    Answering(f =>
                    {
                        if (f.Text.StartsWith(" - ")) { f.DialogResult = DialogResult.Yes; return; }
                        SaveAs(f, file);
                    }, () => draw.Close());

                    // The scan's forms are closed as they appear.
                    Answering(f => f.Close(), () => ws.Commands.CommandRouter("ScanDrawingsForCables"));

                    var rows = new ProjectFile.DAL.CablesDrawingsCablesCollection();
                    rows.es.Connection.Name = ws.CurrentProjectConnection.Name;
                    rows.LoadAll();
                    // The scanned rows' handles must be the same set as the drawn cables', order
                    // aside.
                    Assert.Equal(handles.OrderBy(h => h), rows.Cast<ProjectFile.DAL.CablesDrawingsCables>().Select(r => r.FigureHandle).OrderBy(h => h));
                    // The history must end with the string table's entry for that number followed
                    // by a newline.
                    Assert.EndsWith(StringProtection.StringTable.Get(139244) + Environment.NewLine, Field<TextBox>(main.CommandLine, "history").Text);
                }
                finally { ProjectStart.Close(); }
            });
        }

        [Fact]
        public void AssignSysNameAsksForTheConnectorsWhenNoneArePicked()
        {
            WithSystem(false, (main, ws, draw, library) =>
            {
                vdDocument doc = ws.ActiveDrawing;
                InsertBlock(ws, SymbolFile(), 0, 0);
                // The selection is emptied so AssignSysName finds nothing picked.
                doc.GetSelection(true).RemoveAll();
                // Nothing picked: the command asks for the connectors, and the one picked is taken to be named.
                List<string> said = new List<string>();
                // 5,3 picks the block's body at mid-height and the empty line ends picking; every
                // form shown is recorded and closed.
                Answering(f => { said.Add(f.Text); f.Close(); }, () => TypeCommand(main, doc, "AssignSysName", "5,3", ""));
                Assert.NotEmpty(said);
            });
        }

        [Fact]
        public void ACablesManualDrawAvoidanceAndAuxTextSurviveItsInfoText()
        {
            DrawCableInfo info = new DrawCableInfo { ManualDraw = true, AvoidOtherCables = true, AuxTextString = "CABLE 7" };
            // ToString writes the info as text and the constructor reads it back; the three
            // settings must come through.
            DrawCableInfo read = new DrawCableInfo(info.ToString());
            Assert.True(read.ManualDraw);
            Assert.True(read.AvoidOtherCables);
            Assert.Equal("CABLE 7", read.AuxTextString);
        }

        [Fact]
        public void AScaledDwgIconIsPlacedByItsScaledSize()
        {
            WithSystem(true, (main, ws, draw, library) =>
            {
                // The amplifier's icon drawn twice its size at the block's top left, as the project's display settings say.
                var equipment = new GlobalDataAccess.EquipmentCollection();
                equipment.es.Connection.Name = library;
                equipment.LoadAll();
                equipment.Cast<GlobalDataAccess.Equipment>().Single(e => e.EquipmentName == "Amplifier").DWGIconPath = SymbolFile();
                equipment.Save();
                // Icons are drawn from DWG files at the top left and scaled by 2, stored as the
                // project's display properties text.
                DisplayPropertyInfo display = new DisplayPropertyInfo(PresetModes.DefaultValues) { ImageDisplayMode = ImageDisplayModes.DWGIcon, ImagePosition = ImagePositions.TopLeft, ImageScaleFactor = 2 };
                SettingsUtilities.SetProjectSetting(SettingsPaths.Project, "DisplayProperties", display.ToString(), ws);
                Answering(f =>
                {
                    if (!(f is frmAutoBlock)) { f.Close(); return; }
                    if (f.Tag != null) return;
                    f.Tag = "answered";
                    Field<DevExpress.XtraEditors.SimpleButton>(f, "simpleButton3").PerformClick();
                    Field<DevExpress.XtraLayout.TabbedControlGroup>(f, "tabbedControlGroup1").SelectedTabPage = Field<DevExpress.XtraLayout.LayoutControlGroup>(f, "layoutControlGroup3");
                    Field<DevExpress.XtraEditors.SimpleButton>(f, "simpleButton5").PerformClick();
                    DevExpress.XtraEditors.SimpleButton create = All(f).OfType<DevExpress.XtraEditors.SimpleButton>().Single(b => b.Text == "Create");
                    f.BeginInvoke((Action)(() => { try { create.PerformClick(); } finally { f.Close(); } }));
                }, () => ws.Commands.CommandRouter("AutoBlock"));
                // The icons are inserts nested in each system block's definition: two, one per
                // amplifier system.
                vdInsert[] icons = ws.ActiveDrawing.Model.Entities.OfType<vdInsert>().SelectMany(b => b.Block.Entities.OfType<vdInsert>()).ToArray();
                Assert.Equal(2, icons.Length);
                // The icon's middle sits half its scaled width in from the block's left edge.
                Assert.All(icons, icon => Assert.Equal(icon.BoundingBox.Width / 2, icon.InsertionPoint.x, 6));
            });
        }

        [Fact]
        public void ARackPlaceholderStandsAtItsHeightAboveTheRacksStart()
        {
            WithSystem(true, (main, ws, draw, library) =>
            {
                // User1 3 gives each system rack unit 3, all in RackA.
                foreach (ProjectFile.DAL.Systems sy in ws.DataAccess.SystemsCollection) { sy.Location = "RackA"; sy.User1 = "3"; }
                ws.DataAccess.SystemsCollection.Save();
                Exception error = null;
                Answering(f =>
                {
                    if (!(f is frmRackBuilder)) { f.DialogResult = DialogResult.Yes; return; }
                    if (f.Tag != null) return;
                    f.Tag = "built";
                    DevExpress.XtraLayout.LayoutControl layout = Field<DevExpress.XtraLayout.LayoutControl>(f, "layoutControl1");
                    layout.Refresh();
                    layout.SelectTabByHeader(0);
                    // The rack starts at 0,10; the location typed and added, then Build.
                    Field<DevExpress.XtraEditors.ButtonEdit>(f, "InsertionPoint").EditValue = new gPoint(0, 10);
                    DevExpress.XtraEditors.ButtonEdit location = Field<DevExpress.XtraEditors.ButtonEdit>(f, "riceSystemLocation");
                    location.Text = "RackA";
                    location.PerformClick(location.Properties.Buttons[0]);
                    f.BeginInvoke((Action)(() =>
                    {
                        try { Field<DevExpress.XtraEditors.SimpleButton>(f, "btnOK").PerformClick(); }
                        catch (Exception ex) { error = ex; f.Close(); }
                    }));
                }, () => ws.Commands.CommandRouter("RackBuilder"));
                Assert.Null(error);
                // Rack unit 3 lies two units of 1.75 above the rack's start.
                vdText amp = ws.ActiveDrawing.Model.Entities.OfType<vdText>().First(t => t.TextString == "Device Name: AMP-1");
                // Unit 1 lies at the start, so unit 3 is two units up: 10 + 2 × 1.75 = 13.5.
                Assert.Equal(10 + 2 * 1.75, amp.InsertionPoint.y, 6);
            });
        }
    }
}
