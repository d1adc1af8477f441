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
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (f.Modal && f.Visible) { if (f is frmNag) f.Close(); else answer(f); }
            };
            t.Start();
            try { action(); Application.DoEvents(); }
            finally { t.Stop(); }
        }

        /// <summary>Names the file in the save dialog and clicks Save; a question the dialog asks then (its own
        /// message box, whose modal loop the answering timer can't enter) is answered Yes. Mono's dialog opens on
        /// its last folder, the desktop when that is gone (a test's temporary folder), and refuses any file while
        /// the desktop folder is missing, as on a fresh machine: the folder is made.</summary>
        internal static void SaveAs(Form dialog, string file)
        {
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            Timer yes = new Timer { Interval = 100 };
            yes.Tick += (s, e) =>
            {
                foreach (Form m in Application.OpenForms.Cast<Form>().Where(m => m.Modal && m != dialog).ToArray()) m.DialogResult = DialogResult.Yes;
            };
            yes.Start();
            try
            {
                dialog.Controls.OfType<ComboBox>().Single(c => c.Text == "Drawing 1").Text = file;
                dialog.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
            }
            finally { yes.Stop(); }
        }

        /// <summary>Types a line in the main window's command line and presses Enter.</summary>
        static void Type(frmMain main, string line)
        {
            main.CommandLine.Text = line;
            Message enter = Message.Create(main.Handle, 0x100, (IntPtr)(int)Keys.Enter, IntPtr.Zero);
            main.CommandLine.vdProcessKeyMessage(ref enter);
            Application.DoEvents();
        }

        /// <summary>Types the command, then each input when the drawing's command waits for it.</summary>
        internal static void TypeCommand(frmMain main, vdDocument doc, string command, params string[] inputs)
        {
            Queue<string> next = new Queue<string>(inputs);
            Timer t = new Timer { Interval = 50 };
            t.Tick += (s, e) => { if (next.Count > 0 && doc.ActionUtility.IsWaiting) Type(main, next.Dequeue()); };
            t.Start();
            try { Answering(f => { }, () => Type(main, command)); }
            finally { t.Stop(); }
            Assert.Empty(next);
        }

        /// <summary>The NewDrawing command with its wizard finished; gives the new drawing window.</summary>
        internal static frmDraw NewDrawing(frmMain main, Workspace ws)
        {
            frmDraw[] before = main.MdiChildren.OfType<frmDraw>().ToArray();
            Answering(f => ((IButtonControl)f.AcceptButton).PerformClick(), () => ws.Commands.CommandRouter("NewDrawing"));
            Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
            return main.MdiChildren.OfType<frmDraw>().Except(before).Single();
        }

        /// <summary>Closes the (active) drawing window through the CloseDrawing command, its changes not kept.</summary>
        internal static void Close(frmDraw draw)
        {
            Assert.Same(draw.GetDocument(), WorkspaceStart.Get().ActiveDrawing);
            Answering(f => f.DialogResult = DialogResult.No, () => WorkspaceStart.Get().Commands.CommandRouter("CloseDrawing"));
            Assert.True(draw.IsDisposed);
        }

        /// <summary>An equipment symbol drawing (the stand-in's file format): a body and its label.</summary>
        internal static string SymbolFile()
        {
            string folder = Path.Combine(Path.GetTempPath(), "aldavio_draw_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            vdDocument symbol = new vdDocument();
            vdRect body = new vdRect { InsertionPoint = new gPoint(0, 0), Width = 10, Height = 6 };
            body.SetUnRegisterDocument(symbol);
            symbol.Model.Entities.AddItem(body);
            vdAttribDef label = new vdAttribDef { TagString = "SYSNAME", TextString = "SYS", InsertionPoint = new gPoint(0, 7) };
            label.SetUnRegisterDocument(symbol);
            symbol.Model.Entities.AddItem(label);
            string file = Path.Combine(folder, "Equipment.dwg");
            Assert.True(symbol.SaveAs(file));
            return file;
        }

        /// <summary>The ShowInsertsDialog command, its dialog filled with the block and the insertion point.</summary>
        internal static vdInsert InsertBlock(Workspace ws, string block, double x, double y)
        {
            Answering(f =>
            {
                Field<DevExpress.XtraEditors.ComboBoxEdit>(f, "cboBlock").Text = block;
                Field<DevExpress.XtraEditors.CheckEdit>(f, "ceInsertion").Checked = false;
                Field<DevExpress.XtraEditors.SpinEdit>(f, "spinXIns").Value = (decimal)x;
                Field<DevExpress.XtraEditors.SpinEdit>(f, "spinYins").Value = (decimal)y;
                f.AcceptButton.PerformClick();
            }, () => ws.Commands.CommandRouter("ShowInsertsDialog"));
            return ws.ActiveDrawing.Model.Entities.OfType<vdInsert>().Last();
        }

        [Fact]
        public void NewDrawingOpensADrawingWindow()
        {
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
                main.CommandLine.InitCommandLine();

                // Not one of the program's commands: the drawing's own (engine) command runs it.
                TypeCommand(main, doc, "line", "0,0", "10,0", "");

                vdLine line = doc.Model.Entities.OfType<vdLine>().Single();
                Assert.Equal(new gPoint(0, 0), line.StartPoint);
                Assert.Equal(new gPoint(10, 0), line.EndPoint);
                string history = main.CommandLine.CommandListView.Text;
                Assert.Contains("First point:", history);
                Assert.Contains("Next point:", history);
                Assert.DoesNotContain("ActionName", history);
                Close(draw);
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
                frmDraw draw = NewDrawing(main, ws);
                string symbol = SymbolFile();
                InsertBlock(ws, symbol, 0, 0);
                InsertBlock(ws, symbol, 40, 20);

                TypeCommand(main, ws.ActiveDrawing, "DrawCable", "10,3", "40,23");

                vdPolyline cable = ws.ActiveDrawing.Model.Entities.OfType<vdPolyline>().Single();
                Assert.Equal(new gPoint(10, 3), cable.VertexList[0].AsgPoint());
                Assert.Equal(new gPoint(40, 23), cable.VertexList.Last().AsgPoint());
                Assert.Equal("AldaVio.CableBase", cable.XProperties.FindName("Relationship").PropValue);
                Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                Close(draw);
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
                    string file = Path.Combine(Path.GetDirectoryName(project), "Drawings", "Sheet1.dwg");

                    // Closed: kept (Yes), saved as a drawing of the project.
                    Answering(f =>
                    {
                        if (f.Text.StartsWith(" - ")) { f.DialogResult = DialogResult.Yes; return; }
                        SaveAs(f, file);
                    }, () => draw.Close());
                    Assert.True(draw.IsDisposed);

                    Assert.True(Commands.OpenDrawing(ws, file, false));
                    vdPolyline cable = ws.ActiveDrawing.Model.Entities.OfType<vdPolyline>().Single();
                    Assert.Equal(new gPoint(40, 23), cable.VertexList.Last().AsgPoint());
                    Assert.Equal("AldaVio.CableBase", cable.XProperties.FindName("Relationship").PropValue);
                    Assert.Equal(2, ws.ActiveDrawing.Model.Entities.OfType<vdInsert>().Count());
                    Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                    Close(main.MdiChildren.OfType<frmDraw>().Single());
                }
                finally { ProjectStart.Close(); }
            });
        }

        [Fact]
        public void ACableRunsSquareBetweenEndsAtDifferentHeightsAndCarriesItsSettings()
        {
            Workspace ws = WorkspaceStart.OnMainThread(() => WorkspaceStart.Get());
            vdDocument doc = new vdDocument();
            DrawCableInfo info = new DrawCableInfo { StartPoint = new gPoint(0, 0), EndPoint = new gPoint(20, 10) };

            vdPolyline cable = new DrawCableFunctions(ws).DrawCableEx("1", info, null, null, doc);
            info.EndPoint = new gPoint(20, 0);
            vdPolyline level = new DrawCableFunctions(ws).DrawCableEx("2", info, null, null, doc);

            Assert.Equal(new[] { new gPoint(0, 0), new gPoint(10, 0), new gPoint(10, 10), new gPoint(20, 10) }, cable.VertexList.Select(v => v.AsgPoint()));
            Assert.Equal(2, level.VertexList.Count);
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

                Answering(f => { asked++; f.DialogResult = DialogResult.Cancel; }, () => draw.Close());
                Assert.Equal(1, asked);
                Assert.False(draw.IsDisposed);
                Assert.Same(draw.GetDocument(), ws.ActiveDrawing);

                Close(draw);
                Assert.True(draw.IsDisposed);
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
                vdLine a = new vdLine(doc, new gPoint(0, 0), new gPoint(10, 0));
                vdLine b = new vdLine(doc, new gPoint(0, 20), new gPoint(10, 20));
                doc.Model.Entities.AddItem(a);
                doc.Model.Entities.AddItem(b);

                a.ShowGrips = true;
                TypeCommand(main, doc, "Move", "0,0", "5,5");
                Assert.Equal(new gPoint(5, 5), a.StartPoint);

                TypeCommand(main, doc, "Copy", "0,0", "0,-10", "");
                vdLine copy = doc.Model.Entities.OfType<vdLine>().Single(l => l != a && l != b);
                Assert.Equal(new gPoint(5, -5), copy.StartPoint);

                a.ShowGrips = false;
                b.ShowGrips = true;
                TypeCommand(main, doc, "Erase");
                Assert.True(b.Deleted && !a.Deleted);

                double size = doc.ActiveLayOut.ViewSize;
                Answering(f => { Field<DevExpress.XtraEditors.SpinEdit>(f, "spinScale").EditValue = 2m; Field<DevExpress.XtraEditors.SimpleButton>(f, "btnOK").PerformClick(); },
                    () => TypeCommand(main, doc, "ZoomScale", ""));
                Assert.Equal(10.0 / 2, doc.ActiveLayOut.ViewSize, 6);

                a.ShowGrips = true;
                TypeCommand(main, doc, "Select");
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
                    frmDraw draw = NewDrawing(main, ws);
                    string symbol = SymbolFile();
                    InsertBlock(ws, symbol, 0, 0);
                    InsertBlock(ws, symbol, 40, 20);
                    TypeCommand(main, ws.ActiveDrawing, "DrawCable", "10,3", "40,23");
                    TypeCommand(main, ws.ActiveDrawing, "DrawCable", "5,6", "45,20");

                    ws.Commands.CommandRouter("DrawingCableErrorCheck");

                    Form check = Application.OpenForms.OfType<AldaVio.Menu.frmDrawingErrorCheck>().Single();
                    Assert.Equal(2, Find<ListBox>(check).Items.Cast<string>().Count(i => i.StartsWith("Not in project")));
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
                    frmDraw draw = NewDrawing(main, ws);
                    string symbol = SymbolFile();
                    InsertBlock(ws, symbol, 0, 0);
                    InsertBlock(ws, symbol, 40, 20);
                    TypeCommand(main, ws.ActiveDrawing, "DrawCable", "10,3", "40,23");
                    vdPolyline cable = ws.ActiveDrawing.Model.Entities.OfType<vdPolyline>().Single();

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
                    TextBox name = All(f).OfType<TextBox>().FirstOrDefault(t => t.Name == "txtLayerName");
                    if (name != null)
                    {
                        name.Text = "Cables";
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
                ws.ActiveDrawing.Model.Entities.AddItem(new vdLine(ws.ActiveDrawing, new gPoint(0, 0), new gPoint(100, 50)));
                TypeCommand(main, ws.ActiveDrawing, "SelectAll");
                var shown = new List<string>();

                Answering(f => { shown.Add(f.GetType().Name); f.DialogResult = DialogResult.Cancel; }, () => ws.Commands.CommandRouter("PrintPreviewExEx"));
                Form print = null;
                Answering(f =>
                {
                    shown.Add(f.Text == "Print Preview" && f.Controls.OfType<PictureBox>().Single().Image != null ? "page " + Printed((Bitmap)f.Controls.OfType<PictureBox>().Single().Image) : f.GetType().Name);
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
                    Answering(f => f.DialogResult = DialogResult.No, () => Assert.True(Commands.OpenDrawing(ws, drawing, false)));
                    TypeCommand(main, ws.ActiveDrawing, "SelectAll");

                    Answering(f => { }, () => ws.Commands.CommandRouter("PDFExport"));

                    string pdf = Path.Combine(Path.GetDirectoryName(drawing), "Equipment-DataSheets.pdf");
                    Assert.StartsWith("%PDF", File.ReadAllText(pdf));
                    byte[] bytes = File.ReadAllBytes(pdf);
                    int jpeg = Enumerable.Range(0, bytes.Length - 1).First(i => bytes[i] == 0xFF && bytes[i + 1] == 0xD8);
                    using (var page = new Bitmap(new MemoryStream(bytes, jpeg, bytes.Length - jpeg))) Assert.Equal("ink", Printed(page));
                    Close(main.MdiChildren.OfType<frmDraw>().Single());
                }
                finally { ProjectStart.Close(); }
            });
        }

        [Fact]
        public void AViewportMadeFromARectangleTakesItsFrame()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                frmDraw draw = NewDrawing(main, ws);
                vdDocument doc = ws.ActiveDrawing;
                Answering(f => f.Close(), () => ws.Commands.CommandRouter("CreateViewport"));
                Assert.False(doc.ActiveLayOut.IsModel);
                vdRect frame = new vdRect { InsertionPoint = new gPoint(50, 10), Width = 20, Height = 10 };
                frame.SetUnRegisterDocument(doc);
                doc.ActiveLayOut.Entities.AddItem(frame);

                TypeCommand(main, doc, "ViewPortFromPolygon", "50,15");

                vdViewport viewport = doc.ActiveLayOut.Entities.OfType<vdViewport>().Single(v => v.ClipObject == frame);
                Assert.Equal(new gPoint(60, 15), viewport.Center);
                Assert.Equal(new[] { 20.0, 10.0 }, new[] { viewport.Width, viewport.Height });
                Close(draw);
            });
        }
    }
}
