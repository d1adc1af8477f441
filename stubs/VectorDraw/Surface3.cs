// Stand-in for more VectorDraw Professional members the main program calls (VectorDraw Professional CAD
// engine): image definitions, print preview, cursor position, length units, engine settings, the colour
// dialog, the image-file picker, ellipses, pen styles and property-grid helpers. Plain; written from the
// project's callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml.Serialization;
using VectorDraw.Geometry;
using VectorDraw.Render;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace VectorDraw.Professional.vdPrimaries
{
    public class vdImageDef : vdTableObject
    {
        public string FileName { get; set; }
        [XmlIgnore] public ImageBind Image { get; set; } = new ImageBind();
        public void InternalSetBytes(ByteArray bytes)
        {
            using (var ms = new System.IO.MemoryStream(bytes.ToArray())) Image.Image = new Bitmap(System.Drawing.Image.FromStream(ms));
        }
    }

    public partial class vdLayout
    {
        /// <summary>Repaints the given control (the one showing this layout).</summary>
        public void RefreshGraphicsControl(System.Windows.Forms.Control control) { if (control != null && Document != null && !Document.DisableRedraw) control.Invalidate(true); }
    }
}

namespace VectorDraw.Professional.vdObjects
{
    public partial class vdPrint
    {
        /// <summary>Shows the page as it prints (drawn by the stand-in, so no printer is needed); false when it cannot be shown.</summary>
        public bool DialogPreview()
        {
            try
            {
                using (Bitmap page = PageBitmap())
                using (var f = new Form { Text = "Print Preview", Width = 620, Height = 760, StartPosition = FormStartPosition.CenterParent })
                {
                    f.Controls.Add(new PictureBox { Dock = DockStyle.Fill, Image = page, SizeMode = PictureBoxSizeMode.Zoom, BackColor = Color.Gray });
                    f.ShowDialog(Document?.ActionControl);
                }
                return true;
            }
            catch (Exception ex) { Document?.Prompt("\r\nPreview failed: " + ex.Message); Document?.Prompt(null); return false; }
        }
        /// <summary>Name of the paper in use.</summary>
        public string GetPaper() => paper?.PaperName;
        /// <summary>
        /// Sets the print up before PrintOut, by the caller's flags in order: print the extents,
        /// scale them to fit the paper, centre them on the paper, print black and white.
        /// </summary>
        public void Execute(bool extents, bool scaleToFit, bool center, bool blackWhite)
        {
            if (extents) PrintExtents();
            if (scaleToFit) PrintScaleToFit();
            CenterDrawing = center;
            OutInBlackWhite = blackWhite;
        }
        /// <summary>The four options the caller gives the preview form, kept in order; the stand-in's preview (DialogPreview) shows its standard buttons whatever they are.</summary>
        public bool[] PreviewFormProperties { get; private set; } = new bool[4];
        public void InitializePreviewFormProperties(bool a, bool b, bool c, bool d) { PreviewFormProperties = new[] { a, b, c, d }; }
        /// <summary>The printer dialog over the given window; true when a printer was chosen.</summary>
        public bool DialogPrinters(IWin32Window owner)
        {
            using (var d = new PrintDialog { PrinterSettings = new PrinterSettings { PrinterName = PrinterName } })
            {
                if (d.ShowDialog(owner) != DialogResult.OK) return false;
                PrinterName = d.PrinterSettings.PrinterName;
                return true;
            }
        }
    }

    public partial class vdFileProperties
    {
        /// <summary>Size in pixels of the preview picture kept with a saved drawing.</summary>
        public Size ImagePreviewSize { get; set; } = new Size(128, 128);
    }

    public partial class vdDocument
    {
        /// <summary>Folder relative file names (blocks, images, fonts) are looked for in.</summary>
        public string DefaultDir { get; set; } = "";
        /// <summary>Last cursor position over the drawing, in world coordinates.</summary>
        public gPoint CursorPos { get; internal set; } = new gPoint();
        /// <summary>The cursor position in the current coordinate system (the stand-in has only the world system).</summary>
        public gPoint CCS_CursorPos() => new gPoint(CursorPos);
    }

    public static class VdProControl
    {
        /// <summary>Raised by property grids when a property of a drawing object was changed.</summary>
        public delegate void PropertyValueChangedDelegate(string propertyName, ref object value);
    }

    /// <summary>Type converter of drawing objects in property grids; shows every property read-only while IsPropertiesReadOnly is set.</summary>
    public class vdBaseObjectExpandableObjectConverter : ExpandableObjectConverter
    {
        public static bool IsPropertiesReadOnly { get; set; }
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            PropertyDescriptorCollection props = base.GetProperties(context, value, attributes);
            if (!IsPropertiesReadOnly) return props;
            var list = new List<PropertyDescriptor>();
            foreach (PropertyDescriptor p in props) list.Add(TypeDescriptor.CreateProperty(p.ComponentType, p, ReadOnlyAttribute.Yes));
            return new PropertyDescriptorCollection(list.ToArray());
        }
    }
}

namespace VectorDraw.Professional.EventArguments
{
    /// <summary>Arguments of the select/deselect events: the handler may turn the change down.</summary>
    public class vdValidEventArgs : EventArgs
    {
        public bool IsValid { get; set; } = true;
    }
}

namespace VectorDraw.Render
{
    /// <summary>A GDI+ pen style: colour and alpha (0 transparent to 255 opaque).</summary>
    public class vdGdiPenStyle
    {
        public Color Color { get; }
        public int Alpha { get; }
        public vdGdiPenStyle(Color color, int alpha) { Color = color; Alpha = Math.Max(0, Math.Min(255, alpha)); }
    }
}

namespace VectorDraw.Geometry
{
    /// <summary>Length units: formats lengths and reads typed lengths (invariant, "." decimals).</summary>
    public class LUnits
    {
        public static LUnits DefaultTypeConverter { get; } = new LUnits();
        public int Precision { get; set; } = 4;
        public string FormatLength(double v) => v.ToString("0." + new string('0', Math.Max(Precision, 0)), CultureInfo.InvariantCulture).TrimEnd('.');
        /// <summary>The number in the text; 0 when the text is no number.</summary>
        public double LengthFromString(string s) => double.TryParse((s ?? "").Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double v) ? v : 0;
    }
}

namespace VectorDraw.Professional.vdProperties
{
    /// <summary>The engine's user settings, with their defaults.</summary>
    public class Settings
    {
        public vdColor PickBoxColor { get; set; }
        /// <summary>Zoom factor of one mouse-wheel step.</summary>
        public double MouseWheelZoomScale { get; set; }
        public Settings() { LoadDefault(); }
        public void LoadDefault()
        {
            PickBoxColor = new vdColor(new vdRenderGlobalProperties().CursorPickColor);
            MouseWheelZoomScale = VectorDraw.Professional.Control.VectorDrawBaseControl.WheelZoomFactor;
        }
    }
}

namespace VectorDraw.Professional.Dialogs
{
    /// <summary>Colour dialog for a vdColor: ByLayer, ByBlock (when allowed) or a colour from the system colour picker; OK writes it into the colour.</summary>
    public class frmColor : Form
    {
        private readonly vdColor target;
        private readonly vdColor chosen;
        private readonly Label sample = new Label { Dock = DockStyle.Top, Height = 40, BorderStyle = BorderStyle.FixedSingle, TextAlign = ContentAlignment.MiddleCenter };
        public frmColor(vdColor color, bool allowByLayer, bool allowByBlock)
        {
            target = color;
            chosen = new vdColor(color);
            Text = "Color"; FormBorderStyle = FormBorderStyle.FixedDialog; StartPosition = FormStartPosition.CenterParent; ClientSize = new Size(260, 110);
            var bar = new FlowLayoutPanel { Dock = DockStyle.Fill };
            if (allowByLayer) bar.Controls.Add(Button("ByLayer", () => chosen.ByLayer = true));
            if (allowByBlock) bar.Controls.Add(Button("ByBlock", () => chosen.ByBlock = true));
            bar.Controls.Add(Button("Color...", () => { using (var d = new ColorDialog { Color = chosen.SystemColor }) if (d.ShowDialog(this) == DialogResult.OK) chosen.SystemColor = d.Color; }));
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            bar.Controls.Add(ok); bar.Controls.Add(cancel);
            AcceptButton = ok; CancelButton = cancel;
            Controls.Add(bar); Controls.Add(sample);
            ShowSample();
        }
        private Button Button(string text, Action a) { var b = new Button { Text = text }; b.Click += (s, e) => { a(); ShowSample(); }; return b; }
        private void ShowSample() { sample.Text = chosen.ToString(); sample.BackColor = chosen.ColorFlag == vdColor.ColorType.Color || chosen.ColorFlag == vdColor.ColorType.Index ? chosen.SystemColor : SystemColors.Control; }
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (DialogResult == DialogResult.OK) target.CopyFrom(chosen);
            base.OnFormClosed(e);
        }
    }
}

namespace VectorDraw.Professional.Dialogs
{
    /// <summary>The document's text styles: pick one to edit its properties; OK makes it the current style.</summary>
    public class frmTextStyle : Form
    {
        private readonly ListBox list = new ListBox { Dock = DockStyle.Left, Width = 140 };
        private readonly PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false };
        private frmTextStyle(vdDocument doc) : this("Text Styles", doc.TextStyles, doc.ActiveTextStyle) { }
        private frmTextStyle(string title, System.Collections.IEnumerable table, object current)
        {
            Text = title; StartPosition = FormStartPosition.CenterParent; ClientSize = new Size(420, 300);
            foreach (vdTableObject t in table) if (!t.Deleted) list.Items.Add(t);
            list.DisplayMember = "Name";
            list.SelectedIndexChanged += (s, e) => grid.SelectedObject = list.SelectedItem;
            list.SelectedItem = current;
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            AcceptButton = ok;
            Controls.Add(grid); Controls.Add(list); Controls.Add(ok);
        }
        public static bool Show(vdDocument doc)
        {
            using (var f = new frmTextStyle(doc))
            {
                if (f.ShowDialog(doc.ActionControl) != DialogResult.OK || !(f.list.SelectedItem is vdTextstyle t)) return false;
                doc.ActiveTextStyle = t;
                doc.Invalidate();
                return true;
            }
        }
        /// <summary>The same list over the dimension styles; OK makes the chosen one current.</summary>
        internal static bool ShowDimStyles(vdDocument doc)
        {
            using (var f = new frmTextStyle("Dimension Styles", doc.DimStyles, doc.ActiveDimStyle))
            {
                if (f.ShowDialog(doc.ActionControl) != DialogResult.OK || !(f.list.SelectedItem is vdDimstyle d)) return false;
                doc.ActiveDimStyle = d;
                return true;
            }
        }
    }
}

namespace VectorDraw.ExDialogs
{
    public enum OPDialogOptions { Drawings, Images }

    /// <summary>File picker opened in a folder; the chosen files are in SelectedPath (empty when cancelled).</summary>
    public class OpenPreviewDialog
    {
        private readonly OPDialogOptions options;
        private readonly string folder;
        private readonly bool multiSelect;
        public string[] SelectedPath { get; private set; } = new string[0];
        public OpenPreviewDialog(OPDialogOptions options, string folder, object document, bool multiSelect)
        {
            this.options = options; this.folder = folder; this.multiSelect = multiSelect;
        }
        public void Show(IWin32Window owner)
        {
            string filter = options == OPDialogOptions.Images ? "Images|*.bmp;*.png;*.jpg;*.jpeg;*.gif;*.tif;*.tiff|All files|*.*" : "Drawings|*.vdml;*.vdcl;*.dwg;*.dxf|All files|*.*";
            using (var d = new OpenFileDialog { Filter = filter, InitialDirectory = folder ?? "", Multiselect = multiSelect })
                SelectedPath = d.ShowDialog(owner) == DialogResult.OK ? d.FileNames : new string[0];
        }
    }
}

namespace VectorDraw.Professional.vdFigures
{
    /// <summary>An ellipse: centre, semi-axes and the angle of the major axis.</summary>
    public class vdEllipse : vdCurve
    {
        public gPoint Center { get; set; } = new gPoint();
        public double MajorLength { get; set; }
        public double MinorLength { get; set; }
        public double MajorAngle { get; set; }
        public override bool IsClosedShape => true;
        public override gPoints GetSamplePoints()
        {
            var r = new gPoints(); double c = Math.Cos(MajorAngle), s = Math.Sin(MajorAngle);
            for (int i = 0; i < 64; i++)
            {
                double t = i * Math.PI / 32, u = MajorLength * Math.Cos(t), v = MinorLength * Math.Sin(t);
                r.Add(new gPoint(Center.x + u * c - v * s, Center.y + u * s + v * c, Center.z));
            }
            return r;
        }
        protected override string[] GeometryProperties => new[] { "Center", "MajorLength", "MinorLength", "MajorAngle" };
        protected override void TransformGeometry(Matrix m)
        {
            gPoint a = m.Transform(Center.Polar(MajorAngle, MajorLength)), b = m.Transform(Center.Polar(MajorAngle + Math.PI / 2, MinorLength));
            Center = m.Transform(Center);
            MajorLength = Center.Distance2D(a); MinorLength = Center.Distance2D(b); MajorAngle = Center.GetAngle(a);
        }
        protected override void CloneParts() { Center = Center.Clone(); }
    }
}
