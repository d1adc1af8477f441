using System;
using System.IO;
using System.Linq;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using Xunit;

namespace AldaVio.Tests
{
    /// <summary>SimpleCAD (009): its form, with its command handlers, driven the way a user types on its command line.</summary>
    public class SimpleCADTests : IDisposable
    {
        private SimpleCAD.Form1 form;
        /// <summary>
        /// A fresh folder per test instance keeps runs from sharing files; Dispose deletes it with
        /// everything in it.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "simplecad_" + Guid.NewGuid().ToString("N"));
        private vdControls.vdFramedControl framed;

        public SimpleCADTests()
        {
            Directory.CreateDirectory(dir);
            // The form is built and used on the main thread because WinForms controls must be used
            // from the thread that created them.
            WorkspaceStart.OnMainThread(() =>
            {
                form = new SimpleCAD.Form1();
                form.Show();
                // Single fails the setup if the form holds no framed control or more than one.
                framed = form.Controls.OfType<vdControls.vdFramedControl>().Single();
            });
        }

        public void Dispose()
        {
            WorkspaceStart.OnMainThread(() => { form.Close(); form.Dispose(); });
            Directory.Delete(dir, true);
        }

        private vdDocument Doc => framed.BaseControl.ActiveDocument;
        private void Type(string line) => framed.CommandLine.TypeLine(line);

        [Fact]
        public void LineAndCircleAreSavedAndOpenedAgain()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                string file = Path.Combine(dir, "drawing.vdml");
                // The trailing space closes the open-ended point list; circle ends by itself after
                // its radius.
                Type("line 0,0 10,0 ");
                Type("circle 5,5 3");
                Type("saveas " + file);
                // New empties the model, so anything found after the open must have been read from
                // the file.
                Type("new");
                Assert.Empty(Doc.Model.Entities);

                Type("open " + file);

                vdLine line = Assert.Single(Doc.Model.Entities.OfType<vdLine>());
                Assert.True(line.StartPoint.AreEqual(new VectorDraw.Geometry.gPoint(0, 0)) && line.EndPoint.AreEqual(new VectorDraw.Geometry.gPoint(10, 0)));
                vdCircle circle = Assert.Single(Doc.Model.Entities.OfType<vdCircle>());
                Assert.True(circle.Center.AreEqual(new VectorDraw.Geometry.gPoint(5, 5)));
                Assert.Equal(3.0, circle.Radius);
            });
        }

        [Fact]
        public void UndoCommandTakesBackTheLastDrawing()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                Type("line 0,0 10,0 ");
                Type("circle 5,5 3");

                Type("undo");

                // Undo only flags the circle as Deleted; it stays in Entities, which is why Single
                // still finds it.
                Assert.False(Doc.Model.Entities.OfType<vdLine>().Single().Deleted);
                Assert.True(Doc.Model.Entities.OfType<vdCircle>().Single().Deleted);
                Type("undo");
                // The second undo takes back the line, so this third one has nothing left.
                Type("undo");
                Assert.Contains("Nothing to undo", framed.CommandLine.HistoryText);
            });
        }

        [Fact]
        public void FilletplCommandRoundsThePickedPolyline()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                Type("pline 0,0 10,0 10,10 ");

                Type("filletpl 5,0 2");

                vdPolyline pl = Assert.Single(Doc.Model.Entities.OfType<vdPolyline>());
                // The corner vertex is replaced by two, so three vertices become four.
                Assert.Equal(4, pl.VertexList.Count);
                // The 90° corner with radius 2 is cut back r·tan(45°) = 2 along each leg, so the
                // arc starts at x = 10 - 2 = 8.
                Assert.True(pl.VertexList[1].AreEqual(new VectorDraw.Geometry.gPoint(8, 0), 1e-9));
                // The bulge is tan(θ/4); for θ = 90° that is tan(π/8), about 0.4142.
                Assert.Equal(Math.Tan(Math.PI / 8), pl.VertexList[1].Bulge, 9);
            });
        }

        [Fact]
        public void OpeningADrawingNotInTheStandInFormatIsReported()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                string file = Path.Combine(dir, "real.dwg");
                File.WriteAllBytes(file, new byte[] { 0x41, 0x43, 0x31, 0x30, 0x31, 0x35 });
                Type("line 0,0 10,0 ");

                Type("open " + file);

                Assert.Contains("Error Open", framed.CommandLine.HistoryText);
                // The failed open must leave the drawing made before it untouched.
                Assert.Single(Doc.Model.Entities.OfType<vdLine>());
            });
        }
    }
}
