using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdPrimaries;
using Xunit;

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
        static void Answering(Action<Form> answer, Action action)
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

        /// <summary>Types a line in the main window's command line and presses Enter.</summary>
        static void Type(frmMain main, string line)
        {
            main.CommandLine.Text = line;
            Message enter = Message.Create(main.Handle, 0x100, (IntPtr)(int)Keys.Enter, IntPtr.Zero);
            main.CommandLine.vdProcessKeyMessage(ref enter);
            Application.DoEvents();
        }

        /// <summary>Types the command, then each input when the drawing's command waits for it.</summary>
        static void TypeCommand(frmMain main, vdDocument doc, string command, params string[] inputs)
        {
            Queue<string> next = new Queue<string>(inputs);
            Timer t = new Timer { Interval = 50 };
            t.Tick += (s, e) => { if (next.Count > 0 && doc.ActionUtility.IsWaiting) Type(main, next.Dequeue()); };
            t.Start();
            try { Answering(f => { }, () => Type(main, command)); }
            finally { t.Stop(); }
            Assert.Empty(next);
        }

        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(o);
        }

        static T Find<T>(Control c) where T : Control
        {
            if (c is T) return (T)c;
            foreach (Control child in c.Controls)
            {
                T found = Find<T>(child);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>The NewDrawing command with its wizard finished; gives the new drawing window.</summary>
        static frmDraw NewDrawing(frmMain main, Workspace ws)
        {
            frmDraw[] before = main.MdiChildren.OfType<frmDraw>().ToArray();
            Answering(f => ((IButtonControl)f.AcceptButton).PerformClick(), () => ws.Commands.CommandRouter("NewDrawing"));
            Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
            return main.MdiChildren.OfType<frmDraw>().Except(before).Single();
        }

        /// <summary>Closes the drawing window, its changes not kept.</summary>
        static void Close(frmDraw draw)
        {
            Answering(f => f.DialogResult = DialogResult.No, () => draw.Close());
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
                Answering(f => { Find<DevExpress.XtraEditors.SpinEdit>(f).EditValue = 2m; Field<DevExpress.XtraEditors.SimpleButton>(f, "btnOK").PerformClick(); },
                    () => TypeCommand(main, doc, "ZoomScale", ""));
                Assert.Equal(10.0 / 2, doc.ActiveLayOut.ViewSize, 6);
                Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                Close(draw);
            });
        }
    }
}
