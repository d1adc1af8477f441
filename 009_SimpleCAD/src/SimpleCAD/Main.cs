/*
 * Starts the Windows Forms application around Form1, and defines an OpenGLRender subclass whose
 * drawing overrides each pass their arguments unchanged to the base renderer. Program.Main sets
 * the visual-style and text-rendering defaults before any window exists, then stays in the message
 * loop until the form closes.
 */
#region Using Directives
using System;
using System.Windows.Forms;
using VectorDraw.Actions;
using VectorDraw.Generics;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Render;

#endregion

namespace SimpleCAD
{
    /// <summary>
    /// Every override here only calls its base counterpart with the same arguments, so drawing
    /// through this class gives the same output as OpenGLRender itself.
    /// </summary>
    internal class openglsimple : OpenGLRender
    {
        /// <summary>
        /// The supplied render goes straight to the OpenGLRender constructor, and this class keeps
        /// no state of its own.
        /// </summary>
        public openglsimple(vdRender OriginalRender) : base(OriginalRender)
        {
        }

        public override void DrawLine(object sender, gPoint sp, gPoint ep)
        {
            base.DrawLine(sender, sp, ep);
        }

        public override void DrawPoint(object sender, gPoint sp)
        {
            base.DrawPoint(sender, sp);
        }

        public override void DrawPLine(object sender, gPoints points)
        {
            base.DrawPLine(sender, points);
        }

        public override void DrawBoundBox(object sender, Box box)
        {
            base.DrawBoundBox(sender, box);
        }

        public override void DrawSolidBoundBox(object sender, Box box)
        {
            base.DrawSolidBoundBox(sender, box);
        }

        public override void DrawSolidPolygon(object sender, gPoints inpoints, vdRender.PolygonType ptype)
        {
            base.DrawSolidPolygon(sender, inpoints, ptype);
        }

        public override void DrawString(object sender, grTextStyle style, grTextStyleExtra extra, string str,
            Box textBox)
        {
            base.DrawString(sender, style, extra, str, textBox);
        }

        public override void DrawPolygon(object sender, gPoints points, Vector PlaneNormal, bool FillOn)
        {
            base.DrawPolygon(sender, points, PlaneNormal, FillOn);
        }

        public override void DrawImage(object sender, ImageBind cImage, double cWidth, double cHeight)
        {
            base.DrawImage(sender, cImage, cWidth, cHeight);
        }

        public override void DrawImagePolygon(object sender, ImageBind cImage, double angle, double scale,
            gPoints inpoints)
        {
            base.DrawImagePolygon(sender, cImage, angle, scale, inpoints);
        }

        /// <summary>
        /// This thickness overload is separate from the two-argument DrawPLine above, and each
        /// forwards to its own base overload.
        /// </summary>
        public override void DrawPLine(object sender, gPoints points, double thickness)
        {
            base.DrawPLine(sender, points, thickness);
        }

        public override void DrawFace4(object sender, gPoint p1, gPoint p2, gPoint p3, gPoint p4, bool visible1,
            bool visible2, bool visible3, bool visible4)
        {
            base.DrawFace4(sender, p1, p2, p3, p4, visible1, visible2, visible3, visible4);
        }

        /// <summary>
        /// The base status is returned as is, so callers see exactly what OpenGLRender reports for
        /// the polyface.
        /// </summary>
        public override vdRender.DrawStatus DrawPolyface(object sender, Int32Array FaceList, gPoints VertexList)
        {
            return base.DrawPolyface(sender, FaceList, VertexList);
        }

        /// <summary>
        /// StartDraw and EndDraw both go to the base, so the base's start and end handling around a
        /// drawing pass is kept.
        /// </summary>
        public override void StartDraw(bool updateproperties)
        {
            base.StartDraw(updateproperties);
        }

        public override void EndDraw()
        {
            base.EndDraw();
        }
    }

    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            // Both calls must come before the first window is created, because
            // SetCompatibleTextRenderingDefault throws InvalidOperationException once any window
            // exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Run blocks until Form1 closes, so Main returns only when the application ends.
            Application.Run(new Form1());
        }
    }
}
