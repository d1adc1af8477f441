// Stand-in for further VectorDraw Professional members the main program calls (attributes by tag,
// colours, clipboard of figures, selections, viewports, undo groups). Commands the stand-in has no
// geometry for (trim, extend, break, stretch, corner, offset, polar array, xrefs) say so on the
// command line and do nothing. Written from the project's callers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VectorDraw.Geometry;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Render;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace VectorDraw.Geometry
{
    public partial class Box
    {
        public gPoint RightTop => UpperRight;
        public gPoint Center => MidPoint;
        public void ExpandBy(double d) => Inflate(d);
    }
}

namespace VectorDraw.Render
{
    public partial class grTextStyleExtra
    {
        [Flags] public enum TextLineFlags { None = 0, UnderLine = 1, OverLine = 2, StrikeOut = 4 }
    }
    public partial class grTextStyle
    {
        public grTextStyle() { }
        public grTextStyle(string fontFile) { FontFile = fontFile; }
    }
}

namespace VectorDraw.Professional.Constants
{
    public static class CommandNames
    {
        public const string ReGenAll = "regen";
        public const string Redraw = "redraw";
    }
}

namespace VectorDraw.Professional.vdObjects
{
    public partial class vdColor
    {
        public vdPalette Palette { get; set; }
        /// <summary>A packed 0xRRGGBB value (the colour index table is not used).</summary>
        public void FromInt32(int value) => SystemColor = Color.FromArgb(255, (value >> 16) & 255, (value >> 8) & 255, value & 255);
        public void FromSystemColor(Color c) => SystemColor = c;
        public string ColorName { get => ToString(); set => FromString(value); }
        public void SetUnRegisterDocument(vdDocument doc) { }
    }

    public partial class vdPalette
    {
        public vdPalette LoadDrawingPalette { get; set; }
    }

    public partial class vdDocument
    {
        public bool ShowUCSAxis { get; set; }
        public bool DisableShowPrinterPaper { get; set; }
        public bool RegenMode { get; set; } = true;
        public bool WriteAccess { get; set; } = true;
        public bool EnableToolTips { get; set; } = true;
        public double MouseWheelZoomScale { get; set; } = 1.2;
        public int PDMode { get => PointStyleMode; set => PointStyleMode = value; }
        public double PDSize { get => PointStyleSize; set => PointStyleSize = value; }
        public vdImages ImageDefManager => Images;
        /// <summary>
        /// This stub always gives a new identity matrix, whatever the view, so points mapped with
        /// it come back unchanged; in VectorDraw this matrix follows the active view's zoom and
        /// pan.
        /// </summary>
        public Matrix World2ViewMatrix => new Matrix();
        /// <summary>Adds the standard layer, text style and line type an empty drawing has.</summary>
        public void EnsureDefaults() { Layers.Add("0"); TextStyles.Add("Standard"); LineTypes.Add("Continuous"); }
        public void Regen() => CommandAction.RegenAll();
        /// <summary>Forgets the deleted figures (they can no longer be undone).</summary>
        public void ClearEraseItems() { foreach (vdLayout l in new[] { Model }) l.Entities.RemoveAll(f => f.Deleted); foreach (vdLayout l in LayOuts) l.Entities.RemoveAll(f => f.Deleted); UndoHistory.Clear(); }
        /// <summary>The figures whose grips are shown (the user's current selection).</summary>
        public vdSelection GetSelectionSet(bool create) => GetGripSelection();
        public vdSelection GetSelection(bool create) => GetGripSelection();
        /// <summary>
        /// The args value is ignored in this stub, and only the command text is run through the
        /// command line.
        /// </summary>
        public bool ExecuteCommand(string command, object args) => SendCommandSynchronized(command);
        /// <summary>File names chosen in an open-file dialog (the stand-in's drawing format).</summary>
        public string[] GetOpenFileNameDlg(int unused, string initialDirectory, int multiSelect)
        {
            using (var d = new OpenFileDialog { InitialDirectory = initialDirectory, Multiselect = multiSelect != 0, Filter = "Drawings|*.vdml;*.dwg;*.xml|All files|*.*" })
                return d.ShowDialog() == DialogResult.OK ? d.FileNames : null;
        }
    }

}

namespace VectorDraw.Professional.ActionUtilities
{
    public partial class vdCommandAction
    {
        private static readonly List<vdFigure> clipboard = new List<vdFigure>();
        private static Box clipBox = new Box();
        private bool NotAvailable(string name) { doc.Prompt("\r\n" + name + " is not available in the VectorDraw stand-in."); doc.Prompt(null); return false; }
        public bool CmdClipCopy(object selection)
        {
            vdSelection sel = SelectionArg(selection);
            if (sel == null || sel.Count == 0) return false;
            clipboard.Clear(); clipBox = new Box();
            foreach (vdFigure f in sel) if (!f.Deleted) { clipboard.Add((vdFigure)f.Clone(doc)); clipBox.AddBox(f.BoundingBox); }
            return clipboard.Count > 0;
        }
        public bool CmdClipCut(object selection)
        {
            vdSelection sel = SelectionArg(selection);
            return CmdClipCopy(sel) && CmdErase(sel);
        }
        /// <summary>Pastes the copied figures with their lower-left corner at a given point.</summary>
        public bool CmdClipPaste(object point)
        {
            if (clipboard.Count == 0) return false;
            gPoint p = PointArg(point, "Insertion point:", null);
            if (p == (gPoint)null) return false;
            var m = new Matrix(); m.TranslateMatrix(p - clipBox.LowerLeft);
            doc.UndoHistory.StoreUndoGroup(true);
            foreach (vdFigure f in clipboard) { var c = (vdFigure)f.Clone(doc); c.Transformby(m); doc.ActiveLayOut.Entities.AddItem(c); }
            doc.UndoHistory.StoreUndoGroup(false);
            doc.Invalidate();
            return true;
        }
        public bool CmdPan() => Pan();
        public bool vdInsertBlock(object name, object point, object xScale, object yScale, object rotation) => CmdInsert(name, point, xScale, yScale, rotation);
        public bool CmdTrim(params object[] args) => NotAvailable("Trim");
        public bool CmdExtend(params object[] args) => NotAvailable("Extend");
        public bool CmdBreak(params object[] args) => NotAvailable("Break");
        public bool CmdStretch(params object[] args) => NotAvailable("Stretch");
        public bool CmdCorner(object a, object b, double radius) => NotAvailable("Corner");
        public bool CmdOffset(params object[] args) => NotAvailable("Offset");
        public bool CmdArrayPolar(params object[] args) => NotAvailable("Array");
        public bool CmdXREF() => NotAvailable("External references");
        public bool StartAction(int id) => NotAvailable("Action " + id);
        /// <summary>The stand-in draws the plan (top) view only: top view redraws it; other 3D views are not available.</summary>
        public static bool View3D_VTop(vdDocument document) { document.Invalidate(); return true; }
        public static bool View3D_VINW(vdDocument document) => new vdCommandAction(document).NotAvailable("3D view");
        public static bool View3D_VRight(vdDocument document) => new vdCommandAction(document).NotAvailable("3D view");
        public static bool View3D_Vrot(vdDocument document) => new vdCommandAction(document).NotAvailable("3D rotation");
        public bool CmdPointStyleDlg() => NotAvailable("The point style dialog");
        /// <summary>The layers dialog: New adds a layer of the name typed, Current makes the chosen one current, the grid sets its properties.</summary>
        public void LayerControl()
        {
            using (var f = new Form { Text = "Layers", Width = 460, Height = 400, StartPosition = FormStartPosition.CenterParent })
            {
                var list = new ListBox { Dock = DockStyle.Left, Width = 150 };
                var grid = new PropertyGrid { Dock = DockStyle.Fill };
                var name = new TextBox { Name = "txtLayerName", Width = 120 };
                var add = new Button { Text = "New" };
                var current = new Button { Text = "Current" };
                var close = new Button { Text = "Close", DialogResult = DialogResult.OK };
                var shown = new Label { AutoSize = true, Text = "Current: " + doc.ActiveLayer?.Name };
                var bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 60 };
                bar.Controls.AddRange(new System.Windows.Forms.Control[] { new Label { Text = "Layer name:", AutoSize = true }, name, add, current, close, shown });
                foreach (vdLayer l in doc.Layers) if (!l.Deleted) list.Items.Add(l);
                list.SelectedIndexChanged += (s, e) => grid.SelectedObject = list.SelectedItem;
                add.Click += (s, e) =>
                {
                    if (name.Text.Trim().Length == 0) return;
                    vdLayer l = doc.Layers.Add(name.Text.Trim());
                    if (!list.Items.Contains(l)) list.Items.Add(l);
                    list.SelectedItem = l; name.Clear();
                };
                current.Click += (s, e) => { if (list.SelectedItem is vdLayer l) { doc.ActiveLayer = l; shown.Text = "Current: " + l.Name; } };
                list.SelectedItem = doc.ActiveLayer;
                f.Controls.Add(grid); f.Controls.Add(list); f.Controls.Add(bar);
                f.AcceptButton = add; f.CancelButton = close;
                f.ShowDialog(doc.ActionControl);
            }
            doc.Invalidate();
        }
    }
}

namespace VectorDraw.Professional.UndoRedo
{
    public partial class ModificationHistory
    {
        public void GroupOpen(bool open, string description) => StoreUndoGroup(open, description);
    }
}

namespace VectorDraw.Professional.vdCollections
{
    public partial class vdEntities
    {
        public bool FindItem(vdFigure fig) => Contains(fig);
    }

    public partial class vdSelection
    {
        /// <summary>Adds the active layout's figures the filter accepts.</summary>
        public void FilterSelect(vdFilterObject filter)
        {
            if (Document == null) return;
            foreach (vdFigure f in Document.ActiveLayOut.Entities) if (!f.Deleted && (filter == null || filter.Accepts(f))) AddItem(f, true, AddItemCheck.Standard);
        }
        public void Filter(vdFilterObject filter) => ApplyFilter(filter);
    }
}

namespace VectorDraw.Professional.vdFigures
{
    public partial class vdInsert
    {
        /// <summary>Sets the value of the attribute with this tag; false when the insert has none.</summary>
        public bool SetAttribValue(string tag, string value)
        {
            vdAttrib a = Attributes.FindTagName(tag);
            if (a == null) return false;
            a.ValueString = value;
            return true;
        }
        public bool SetAttributeValue(string tag, string value) => SetAttribValue(tag, value);
        public string GetAttribValue(string tag) => Attributes.FindTagName(tag)?.ValueString;
        public Box GetBoundingBox() => BoundingBox;
    }


    public partial class vdText
    {
        public VectorDraw.Render.grTextStyleExtra.TextLineFlags TextLine { get; set; }
        public double ObliqueAngle { get; set; }
        public bool Bold { get; set; }
    }

    public partial class vdViewport
    {
        public Box ClipRect => BoundingBox;
        public vdFigure ClipObject { get => ClipObj; set => ClipObj = value; }
        public bool ClipBoundVisible { get; set; } = true;
        /// <summary>A viewport with a clip object takes its frame (centre, width, height) from the clip object's box.</summary>
        public override void Update()
        {
            if (ClipObj == null) return;
            Box b = ClipObj.BoundingBox;
            Center = b.MidPoint; Width = b.Width; Height = b.Height;
        }
        public void ZoomExtents()
        {
            Box b = Document?.Model.Entities.GetBoundingBox(true, false);
            if (b == null || b.IsEmpty) return;
            ViewCenter = b.MidPoint; ViewSize = Math.Max(b.Height, b.Width * Height / Math.Max(Width, 1e-9));
        }
    }
}

namespace VectorDraw.Professional.vdObjects
{
    public partial class vdFilterObject
    {
        public bool NestedObjects { get; set; }
        /// <summary>-1: visible figures only (invisible ones left out); 0 or 1: invisible ones too.</summary>
        public int Visibility { get; set; }
    }

}

namespace VectorDraw.Professional.vdCollections
{
    using VectorDraw.Professional.vdFigures;

    public partial class vdAttribs
    {
        public vdAttrib FindName(string tag) => FindTagName(tag);
        public string GetAt(string tag) => FindTagName(tag)?.ValueString;
    }
}
