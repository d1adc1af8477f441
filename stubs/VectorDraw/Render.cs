// Stand-in for VectorDraw.Render (VectorDraw Professional CAD engine): a simple GDI+ renderer with a
// view (centre and height in drawing units), a matrix stack and a pen stack; "OpenGL" renders draw
// through the same GDI+ code. PDF export writes the print window as a picture on one PDF page.
// Written from the project's callers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using VectorDraw.Geometry;
using Matrix = VectorDraw.Geometry.Matrix;

namespace VectorDraw.Render
{
    public class RenderBounds
    {
        public double Xmin, Ymin, Xmax, Ymax;
        public bool Contains(gPoint p) => p.x >= Xmin && p.x <= Xmax && p.y >= Ymin && p.y <= Ymax;
        public Box ToBox() => new Box(new gPoint(Xmin, Ymin), new gPoint(Xmax, Ymax));
    }

    public partial class grTextStyleExtra { }

    /// <summary>A font for rendered text; text units have the font's ascent as height 1.</summary>
    public partial class grTextStyle
    {
        private static readonly Graphics measure = Graphics.FromImage(new Bitmap(1, 1));
        private const float Em = 100f;
        public string FontFile { get; set; } = "Arial";
        public double Ascent => 1.0;
        public double TopLeftOffsetY => -Ascent;
        internal Font CreateFont()
        {
            try { return new Font(FontFile ?? "Arial", Em, GraphicsUnit.Pixel); }
            catch (ArgumentException) { return new Font(FontFamily.GenericSansSerif, Em, GraphicsUnit.Pixel); }
        }
        internal static float AscentPixels(Font f) => Em * f.FontFamily.GetCellAscent(f.Style) / f.FontFamily.GetEmHeight(f.Style);
        /// <summary>The text's box in text units: baseline-left at the origin, height 1.</summary>
        public Box GetBaseTextBox(string text, grTextStyleExtra extra)
        {
            using (Font f = CreateFont())
            {
                float w;
                lock (measure) w = measure.MeasureString(text ?? "", f, PointF.Empty, StringFormat.GenericTypographic).Width;
                return new Box(new gPoint(0, 0), new gPoint(w / AscentPixels(f), Ascent));
            }
        }
    }

    public class ImageBind
    {
        public Image Image { get; set; }
    }

    public class RenderSelect
    {
        public enum SelectingMode { All, LastEntity, Last, WindowRectangle, CrossingWindowRectangle, WindowPolygon, CrossingWindowPolygon, Fence, ModeWindow, VisibleObjects, CrossingWindow, SelectingAll = All, Window = WindowRectangle, NonZero = WindowPolygon }
    }

    public partial class vdRenderGlobalProperties
    {
        public string CustomRenderTypeName { get; set; } = "";
        public int PickSize { get; set; } = 6;
        public int GripSize { get; set; } = 7;
        public int AxisSize { get; set; } = 10;
        public int OsnapSize { get; set; } = 10;
        public int CrossSize { get; set; } = 10;
        public Color GripColor { get; set; } = Color.Blue;
        public Color CrossColor { get; set; } = Color.Gray;
        public Color OsnapColor { get; set; } = Color.Yellow;
        public Color GridColor { get; set; } = Color.DimGray;
        public Color BackGroundColor { get; set; } = Color.Black;
        public Color MDIBackground { get; set; } = Color.Gray;
        public Color CursorAxisColor { get; set; } = Color.Gray;
        public Color CursorPickColor { get; set; } = Color.Gray;
        public Color SelectingWindowColor { get; set; } = Color.Blue;
        public Color SelectingCrossColor { get; set; } = Color.Green;
        public Color ReferenceCrossColor { get; set; } = Color.Gray;
        public Color RubberBandColor { get; set; } = Color.Gray;
        public bool ShowCursor { get; set; } = true;
        public bool ShowHatches { get; set; } = true;
        public bool PickAdd { get; set; } = true;
        public bool StrechText { get; set; }
        public bool UseGLDIBBitmap { get; set; }
        public bool UseControlWindow { get; set; }
        public bool SectionClipCoverFaces { get; set; }
        public int CurveResolution { get; set; } = 64;
        public int MaxBmpMemorySize { get; set; }
        public int MappedImageBoundWidth { get; set; }
        public int TimerBreakForDraw { get; set; }
        public double SceneRotationSpeed { get; set; } = 1;
    }

    /// <summary>Draws on a Graphics. View coordinates: ViewCenter is the middle of the picture and ViewSize its height.</summary>
    public class vdRender
    {
        public enum PolygonType { Fill, Outline }
        public enum DrawStatus { Successed, Failed }
        public enum RenderingQualityMode { Default, HighSpeed, Best }
        public enum DisplayMode { Screen, Printer, PrintPreview, Bitmap }

        public Graphics graphics;
        private readonly Stack<Matrix> matrices = new Stack<Matrix>();
        private readonly Stack<Pen> pens = new Stack<Pen>();
        public vdRender() { matrices.Push(new Matrix()); }
        /// <summary>A render that draws with the state (graphics, view, colours) of another.</summary>
        public vdRender(vdRender original) : this()
        {
            if (original == null) return;
            graphics = original.graphics; Width = original.Width; Height = original.Height;
            ViewCenter = original.ViewCenter.Clone(); ViewSize = original.ViewSize; BkColor = original.BkColor;
            ForegroundColor = original.ForegroundColor; Display = original.Display; GlobalProperties = original.GlobalProperties;
        }
        public int Width { get; set; } = 1;
        public int Height { get; set; } = 1;
        public Color BkColor { get; set; } = Color.Black;
        public Color ForegroundColor { get; set; } = Color.White;
        /// <summary>The colour of the insert being drawn, which its by-block figures take; null outside a block.</summary>
        internal Color? BlockColor { get; set; }
        public gPoint ViewCenter { get; set; } = new gPoint();
        public double ViewSize { get; set; }
        public DisplayMode Display { get; set; }
        public bool IsPrinting => Display == DisplayMode.Printer || Display == DisplayMode.PrintPreview;
        public vdRenderGlobalProperties GlobalProperties { get; set; } = new vdRenderGlobalProperties();
        public Box DrawingExtents { get; set; } = new Box();
        public double PixelSize => ViewSize > 0 ? ViewSize / Math.Max(Height, 1) : 1;
        public RenderBounds ClipBounds
        {
            get
            {
                double hw = Width * PixelSize / 2, hh = Height * PixelSize / 2;
                return new RenderBounds { Xmin = ViewCenter.x - hw, Xmax = ViewCenter.x + hw, Ymin = ViewCenter.y - hh, Ymax = ViewCenter.y + hh };
            }
        }
        public Matrix View2PixelMatrix
        {
            get
            {
                var m = new Matrix();
                m.TranslateMatrix(-ViewCenter.x, -ViewCenter.y, 0);
                m.ScaleMatrix(1 / PixelSize, -1 / PixelSize, 1);
                m.TranslateMatrix(Width / 2.0, Height / 2.0, 0);
                return m;
            }
        }
        /// <summary>
        /// Always the identity in this stub, so view and world coordinates coincide here. In
        /// VectorDraw this matrix follows the view's rotation and origin.
        /// </summary>
        public Matrix View2Worldmatrix => new Matrix();
        public Matrix CurrentMatrix => matrices.Peek();
        public gPoint View2Pixel(gPoint p) => View2PixelMatrix.Transform(p);
        public gPoint Pixel2View(Point p) => View2PixelMatrix.GetInvertion().Transform(new gPoint(p.X, p.Y));
        public gPoint Pixel2View(double x, double y) => View2PixelMatrix.GetInvertion().Transform(new gPoint(x, y));
        private PointF Px(gPoint p) { gPoint q = View2PixelMatrix.Transform(CurrentMatrix.Transform(p)); return new PointF((float)q.x, (float)q.y); }
        private PointF[] Px(IList<gPoint> pts) { var r = new PointF[pts.Count]; for (int i = 0; i < r.Length; i++) r[i] = Px(pts[i]); return r; }
        private Pen CurrentPen => pens.Count > 0 ? pens.Peek() : new Pen(ForegroundColor);

        public static void PrepareGraphicsHighSpeed(Graphics g) { g.SmoothingMode = SmoothingMode.HighSpeed; g.PixelOffsetMode = PixelOffsetMode.HighSpeed; }
        public static double ColorDistance(Color a, Color b)
        {
            double dr = a.R - b.R, dg = a.G - b.G, db = a.B - b.B;
            return Math.Sqrt(dr * dr + dg * dg + db * db);
        }

        public virtual void Init() { }
        public virtual void StartDraw(bool updateproperties) { }
        public virtual void EndDraw() { }
        public virtual void UpdateProperties() { }
        public virtual void Refresh() { }
        public virtual void Destroy(bool disposeGraphics) { if (disposeGraphics) graphics?.Dispose(); graphics = null; }
        public virtual void Clear(Color c) { BkColor = c; graphics?.Clear(c); }
        public void PushMatrix(Matrix m) => matrices.Push(m * CurrentMatrix);
        public void PushMatrix() => matrices.Push(CurrentMatrix);
        public void PopMatrix() { if (matrices.Count > 1) matrices.Pop(); }
        public void PushToViewCS() => matrices.Push(new Matrix());
        /// <summary>Pen of colour c, width in drawing units (0 = one pixel), optional dash pattern.</summary>
        public void PushPenstyle(Color c, double width, float[] dash = null)
        {
            var p = new Pen(c, (float)Math.Max(1, width / PixelSize));
            if (dash != null) p.DashPattern = dash;
            pens.Push(p);
        }
        public void PushPenstyle(vdGdiPenStyle style) => PushPenstyle(Color.FromArgb(style.Alpha, style.Color), 0);
        public void PopPenstyle() { if (pens.Count > 0) pens.Pop().Dispose(); }

        public virtual void DrawLine(object sender, gPoint sp, gPoint ep) => graphics?.DrawLine(CurrentPen, Px(sp), Px(ep));
        public virtual void DrawPoint(object sender, gPoint sp) { if (graphics == null) return; PointF p = Px(sp); graphics.DrawRectangle(CurrentPen, p.X - 1, p.Y - 1, 2, 2); }
        public virtual void DrawPLine(object sender, gPoints points) { if (graphics != null && points.Count > 1) graphics.DrawLines(CurrentPen, Px(points)); }
        public virtual void DrawPLine(object sender, gPoints points, double thickness) => DrawPLine(sender, points);
        public virtual void DrawBoundBox(object sender, Box box) { var p = box.ToPoints(); p.Add(p[0]); DrawPLine(sender, p); }
        public virtual void DrawSolidBoundBox(object sender, Box box) => DrawSolidPolygon(sender, box.ToPoints(), PolygonType.Fill);
        public virtual void DrawSolidPolygon(object sender, gPoints inpoints, PolygonType ptype)
        {
            if (graphics == null || inpoints.Count < 3) return;
            if (ptype == PolygonType.Outline) { graphics.DrawPolygon(CurrentPen, Px(inpoints)); return; }
            using (var b = new SolidBrush(CurrentPen.Color)) graphics.FillPolygon(b, Px(inpoints));
        }
        public virtual void DrawPolygon(object sender, gPoints points, Vector PlaneNormal, bool FillOn) => DrawSolidPolygon(sender, points, FillOn ? PolygonType.Fill : PolygonType.Outline);
        public virtual void DrawFace4(object sender, gPoint p1, gPoint p2, gPoint p3, gPoint p4, bool visible1, bool visible2, bool visible3, bool visible4)
        {
            if (visible1) DrawLine(sender, p1, p2);
            if (visible2) DrawLine(sender, p2, p3);
            if (visible3) DrawLine(sender, p3, p4);
            if (visible4) DrawLine(sender, p4, p1);
        }
        /// <summary>FaceList holds groups of vertex indexes (1-based), each group ended by a 0.</summary>
        public virtual DrawStatus DrawPolyface(object sender, Int32Array FaceList, gPoints VertexList)
        {
            var face = new gPoints();
            foreach (int i in FaceList)
            {
                if (i == 0) { if (face.Count > 1) { face.Add(face[0]); DrawPLine(sender, face); } face = new gPoints(); }
                else if (Math.Abs(i) <= VertexList.Count) face.Add(VertexList[Math.Abs(i) - 1]);
            }
            return DrawStatus.Successed;
        }
        /// <summary>Text with its baseline-left at the current origin, one text unit = the font's ascent.</summary>
        public virtual void DrawString(object sender, grTextStyle style, grTextStyleExtra extra, string str, Box textBox)
        {
            if (graphics == null || string.IsNullOrEmpty(str)) return;
            PointF o = Px(new gPoint()), x = Px(new gPoint(1, 0)), y = Px(new gPoint(0, 1));
            double unitPx = Math.Sqrt((y.X - o.X) * (y.X - o.X) + (y.Y - o.Y) * (y.Y - o.Y));
            if (unitPx < 1.5) return;
            using (Font f = style.CreateFont())
            using (var b = new SolidBrush(CurrentPen.Color))
            {
                float k = 1f / grTextStyle.AscentPixels(f);
                GraphicsState st = graphics.Save();
                graphics.MultiplyTransform(new System.Drawing.Drawing2D.Matrix((x.X - o.X) * k, (x.Y - o.Y) * k, -(y.X - o.X) * k, -(y.Y - o.Y) * k, o.X, o.Y));
                graphics.DrawString(str, f, b, 0, -grTextStyle.AscentPixels(f), StringFormat.GenericTypographic);
                graphics.Restore(st);
            }
        }
        /// <summary>The image stretched over (0,0)-(cWidth,cHeight) of the current coordinates.</summary>
        public virtual void DrawImage(object sender, ImageBind cImage, double cWidth, double cHeight)
        {
            if (graphics == null || cImage?.Image == null) return;
            graphics.DrawImage(cImage.Image, new[] { Px(new gPoint(0, cHeight)), Px(new gPoint(cWidth, cHeight)), Px(new gPoint(0, 0)) });
        }
        public virtual void DrawImagePolygon(object sender, ImageBind cImage, double angle, double scale, gPoints inpoints)
        {
            if (inpoints.Count < 3 || graphics == null || cImage?.Image == null) return;
            graphics.DrawImage(cImage.Image, new[] { Px(inpoints[3 % inpoints.Count]), Px(inpoints[2]), Px(inpoints[0]) });
        }
        public void DrawGrip(gPoint p)
        {
            if (graphics == null) return;
            PointF c = Px(p); float h = GlobalProperties.GripSize / 2f;
            using (var pen = new Pen(GlobalProperties.GripColor)) graphics.DrawRectangle(pen, c.X - h, c.Y - h, 2 * h, 2 * h);
        }
    }

    public class GDIPlusRender : vdRender
    {
        public GDIPlusRender(vdRender original) : base(original) { }
    }

    /// <summary>No OpenGL here: an "OpenGL" render draws with GDI+ on the graphics of the render it wraps.</summary>
    public class OpenGLRender : vdRender
    {
        public OpenGLRender(vdRender OriginalRender) : base(OriginalRender) { }
    }

    public static class RenderFormats
    {
        public class PdfRender { }
    }

    public static class PrinterRender
    {
        /// <summary>Writes the printer's print window as a picture on one PDF page of the paper size.</summary>
        public static bool Export(RenderFormats.PdfRender format, VectorDraw.Professional.vdObjects.vdDocument doc, VectorDraw.Professional.vdObjects.vdPrint prn, string fileName)
        {
            try
            {
                bool land = prn.LandScape;
                double wPt = (land ? prn.paperSize.Height : prn.paperSize.Width) * 0.72, hPt = (land ? prn.paperSize.Width : prn.paperSize.Height) * 0.72;
                byte[] jpg;
                using (Bitmap bmp = prn.DrawToBitmap((int)(wPt * 2), (int)(hPt * 2)))
                using (var ms = new MemoryStream()) { bmp.Save(ms, ImageFormat.Jpeg); jpg = ms.ToArray(); }
                string content = string.Format(System.Globalization.CultureInfo.InvariantCulture, "q {0:0.##} 0 0 {1:0.##} 0 0 cm /Im0 Do Q", wPt, hPt);
                var objs = new List<byte[]>
                {
                    Encoding.ASCII.GetBytes("<< /Type /Catalog /Pages 2 0 R >>"),
                    Encoding.ASCII.GetBytes("<< /Type /Pages /Kids [3 0 R] /Count 1 >>"),
                    Encoding.ASCII.GetBytes(string.Format(System.Globalization.CultureInfo.InvariantCulture, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0:0.##} {1:0.##}] /Resources << /XObject << /Im0 4 0 R >> >> /Contents 5 0 R >>", wPt, hPt)),
                    Concat(Encoding.ASCII.GetBytes(string.Format("<< /Type /XObject /Subtype /Image /Width {0} /Height {1} /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode /Length {2} >>\nstream\n", (int)(wPt * 2), (int)(hPt * 2), jpg.Length)), jpg, Encoding.ASCII.GetBytes("\nendstream")),
                    Encoding.ASCII.GetBytes("<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream"),
                };
                using (var fs = File.Create(fileName))
                {
                    var offsets = new List<long>();
                    Write(fs, "%PDF-1.4\n");
                    for (int i = 0; i < objs.Count; i++) { offsets.Add(fs.Position); Write(fs, (i + 1) + " 0 obj\n"); fs.Write(objs[i], 0, objs[i].Length); Write(fs, "\nendobj\n"); }
                    long xref = fs.Position;
                    Write(fs, "xref\n0 " + (objs.Count + 1) + "\n0000000000 65535 f \n");
                    foreach (long o in offsets) Write(fs, o.ToString("0000000000") + " 00000 n \n");
                    Write(fs, "trailer\n<< /Size " + (objs.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
                }
                return true;
            }
            catch (Exception ex)
            {
                doc.Prompt("\r\nPDF export failed: " + ex.Message); doc.Prompt(null);
                return false;
            }
        }
        private static byte[] Concat(params byte[][] parts) { var ms = new MemoryStream(); foreach (byte[] p in parts) ms.Write(p, 0, p.Length); return ms.ToArray(); }
        private static void Write(Stream s, string text) { byte[] b = Encoding.ASCII.GetBytes(text); s.Write(b, 0, b.Length); }
    }

    /// <summary>Draws primitives on a render in its current coordinates (watermark boxes and texts).</summary>
    public static class Draw
    {
        public static void Rect(vdRender render, object sender, Box box) => render.DrawSolidBoundBox(sender, box);
        public static void Text(vdRender render, object sender, grTextStyle style, grTextStyleExtra extra, string text, Box box) => render.DrawString(sender, style, extra, text, box);
    }
}
