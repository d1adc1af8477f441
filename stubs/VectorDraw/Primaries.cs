// Stand-in for VectorDraw.Professional.vdPrimaries / vdObjects basics (VectorDraw Professional CAD
// engine): handles, colours, extended properties (XProperties) and the base classes of every
// drawing object and figure. Plain and real, written from the project's callers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Xml.Serialization;
using VectorDraw.Geometry;
using VectorDraw.Render;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdCollections;

namespace VectorDraw.Professional.vdObjects
{
    public class vdHandle
    {
        public ulong Value;
        public vdHandle() { }
        public vdHandle(ulong value) { Value = value; }
        public vdHandle(string hex) { ulong.TryParse(hex ?? "", NumberStyles.HexNumber, CultureInfo.InvariantCulture, out Value); }
        public string ToStringValue() => Value.ToString("X");
        public override string ToString() => ToStringValue();
        public override bool Equals(object obj) => obj is vdHandle h && h.Value == Value;
        public override int GetHashCode() => Value.GetHashCode();
    }

    /// <summary>A pen colour: by layer, by block, an index of the 256-colour table or a true colour.</summary>
    public partial class vdColor
    {
        public enum ColorType { ByLayer, ByBlock, Index, Color, DeepSkyBlue }
        private static readonly Color[] aci = { Color.Black, Color.Red, Color.Yellow, Color.Lime, Color.Cyan, Color.Blue, Color.Magenta, Color.White, Color.Gray, Color.LightGray };
        public ColorType ColorFlag = ColorType.ByLayer;
        private short index = -1;
        private Color color = Color.White;
        public vdColor() { }
        public vdColor(Color c) { SystemColor = c; }
        public vdColor(ColorType t) { if (t == ColorType.DeepSkyBlue) SystemColor = Color.DeepSkyBlue; else ColorFlag = t; }
        public vdColor(vdColor c) { CopyFrom(c); }
        public void CopyFrom(vdColor c) { if (c == null) return; ColorFlag = c.ColorFlag; index = c.index; color = c.color; }
        public bool ByLayer { get => ColorFlag == ColorType.ByLayer; set { if (value) ColorFlag = ColorType.ByLayer; } }
        public bool ByBlock { get => ColorFlag == ColorType.ByBlock; set { if (value) ColorFlag = ColorType.ByBlock; } }
        public bool IsByLayer { get => ByLayer; set => ByLayer = value; }
        public bool IsForGround => ColorFlag == ColorType.Index && index == 7;
        /// <summary>By block: the flag, or index 0 of the colour table (the engine's numbering).</summary>
        internal bool IsByBlock => ColorFlag == ColorType.ByBlock || (ColorFlag == ColorType.Index && index == 0);
        public short ColorIndex
        {
            get => index;
            set { index = value; ColorFlag = ColorType.Index; color = value >= 0 && value < aci.Length ? aci[value] : Color.Gray; }
        }
        public Color SystemColor { get => color; set { color = value; ColorFlag = ColorType.Color; index = -1; } }
        public byte Red { get => color.R; set => SystemColor = Color.FromArgb(color.A, value, color.G, color.B); }
        public byte Green { get => color.G; set => SystemColor = Color.FromArgb(color.A, color.R, value, color.B); }
        public byte Blue { get => color.B; set => SystemColor = Color.FromArgb(color.A, color.R, color.G, value); }
        /// <summary>Sets the colour from text: "ByLayer", "ByBlock", an index, "#AARRGGBB" or a colour name.</summary>
        public void FromString(string s)
        {
            if (string.IsNullOrEmpty(s) || s.Equals("ByLayer", StringComparison.OrdinalIgnoreCase)) { ColorFlag = ColorType.ByLayer; return; }
            if (s.Equals("ByBlock", StringComparison.OrdinalIgnoreCase)) { ColorFlag = ColorType.ByBlock; return; }
            if (s.StartsWith("#") && int.TryParse(s.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out int argb)) { SystemColor = Color.FromArgb(argb); return; }
            if (short.TryParse(s, out short i)) { ColorIndex = i; return; }
            SystemColor = Color.FromName(s);
        }
        internal static vdColor Parse(string s) { var c = new vdColor(); c.FromString(s); return c; }
        public override string ToString() => ColorFlag == ColorType.ByLayer ? "ByLayer" : ColorFlag == ColorType.ByBlock ? "ByBlock"
            : ColorFlag == ColorType.Index ? index.ToString() : "#" + color.ToArgb().ToString("X8");
    }

    /// <summary>Base of the objects that have a handle.</summary>
    public class vdObject
    {
        [XmlIgnore] public vdHandle Handle { get; set; } = new vdHandle();
    }

    public class vdXProperty
    {
        public enum TransformationType { None, Move, Scale }
        public string Name { get; set; }
        private object propValue;
        internal VectorDraw.Professional.vdCollections.vdXProperties List;
        /// <summary>A changed value changes the drawing of the figure that holds the property.</summary>
        public object PropValue { get => propValue; set { propValue = value; if (List?.Owner?.Document != null) List.Owner.Document.IsModified = true; } }
        public TransformationType Transformation { get; set; }
        public object Data { get => PropValue; set => PropValue = value; }
        public vdXProperty() { }
        public vdXProperty(string name) { Name = name; }
        public vdXProperty(string name, object value) { Name = name; PropValue = value; }
        public void SetUnRegisterDocument(vdDocument doc) { }
    }

}

namespace VectorDraw.Professional.vdPrimaries
{
    public class vdTableObject : vdPrimary
    {
        public string Name { get; set; }
        public override string ToString() => Name;
    }

    public class vdLayer : vdTableObject
    {
        public vdColor PenColor { get; set; } = new vdColor(Color.White);
        public bool Frozen { get; set; }
        public bool Lock { get; set; }
        public bool Off { get => !Visible; set => Visible = !value; }
        public bool Visible { get; set; } = true;
        public double PenWidth { get; set; }
        public vdLineType LineType { get; set; }
    }

    public class vdTextstyle : vdTableObject
    {
        public string FontFile { get; set; } = "Arial";
        public double Height { get; set; }
        public double WidthFactor { get; set; } = 1;
        public double ObliqueAngle { get; set; }
        internal grTextStyle GrStyle => new grTextStyle { FontFile = FontFile };
    }

    public class vdDimstyle : vdTableObject { }

    public class vdLineType : vdTableObject
    {
        public string Description { get; set; }
        /// <summary>Dash lengths in drawing units (positive draw, negative gap); empty is continuous.</summary>
        public DoubleArray Segments { get; set; } = new DoubleArray();
        public float[] DashPattern()
        {
            if (Segments.Count == 0) return null;
            var r = new float[Segments.Count];
            for (int i = 0; i < r.Length; i++) r[i] = (float)Math.Max(0.1, Math.Abs(Segments[i]) * 10);
            return r;
        }
    }

    /// <summary>A named list of entities that inserts refer to.</summary>
    public class vdBlock : vdTableObject
    {
        public vdEntities Entities { get; set; } = new vdEntities();
        public gPoint Origin { get; set; } = new gPoint();
        public bool IsXref { get; set; }
        public string ExternalReferencePath { get; set; }
        public vdAttribDefs AttribDefs
        {
            get { var r = new vdAttribDefs(); foreach (vdFigure f in Entities) if (f is VectorDraw.Professional.vdFigures.vdAttribDef d && !d.Deleted) r.Add(d); return r; }
        }
        public vdAttribDefs GetAttributes() => AttribDefs;
        public Box BoundingBox() => Entities.GetBoundingBox(true, false);
        public override bool SetUnRegisterDocument(vdDocument doc) { base.SetUnRegisterDocument(doc); Entities.Document = doc; Entities.Owner = this; return true; }
        public override void Update() { foreach (vdFigure f in Entities) f.Update(); }
    }

    /// <summary>Base of every drawable entity.</summary>
    public class vdFigure : vdPrimary
    {
        [XmlIgnore] public vdLayer Layer { get; set; }
        public vdColor PenColor { get; set; } = new vdColor();
        public double PenWidth { get; set; }
        [XmlIgnore] public vdLineType LineType { get; set; }
        public double LineTypeScale { get; set; } = 1;
        public bool Visible { get; set; } = true;
        [XmlIgnore] public bool ShowGrips { get; set; }
        [XmlIgnore] public bool HighLight { get; set; }
        public string ToolTip { get; set; }
        public string Label { get; set; }
        public double Thickness { get; set; }
        public Vector ExtrusionVector { get; set; } = new Vector();
        public vdHatchProperties HatchProperties { get; set; }

        public override bool setDocumentDefaults()
        {
            if (Document == null) return false;
            Layer = Document.ActiveLayer;
            PenColor = new vdColor(Document.ActivePenColor);
            LineType = Document.ActiveLineType;
            PenWidth = Document.ActivePenWidth;
            return true;
        }
        /// <summary>The polygon (world coordinates) the figure draws; the base of boxes, picks and selections.</summary>
        public virtual gPoints GetSamplePoints() => new gPoints();
        public virtual bool IsClosedShape => false;
        public virtual Box BoundingBox { get { var b = GetSamplePoints().GetBox(); return b; } }
        /// <summary>Moves the defining geometry by m. Subclasses transform their own points.</summary>
        protected virtual void TransformGeometry(Matrix m) { }
        /// <summary>Names of the properties that hold the geometry, stored for undo before a transform.</summary>
        protected virtual string[] GeometryProperties => new string[0];
        public virtual bool Transformby(Matrix m)
        {
            if (Document != null)
                foreach (string p in GeometryProperties) Document.UndoHistory.StoreProperty(this, p, VectorDraw.Professional.UndoRedo.PropertyValue.CopyOf(GetType().GetProperty(p).GetValue(this, null)));
            TransformGeometry(m);
            Update();
            return true;
        }
        public virtual vdEntities Explode() => null;
        public virtual gPoints GetGripPoints() => new gPoints();
        public virtual void MoveGripPointsAt(Int32Array indexes, double dx, double dy, double dz) { }
        public void Invalidate() { Document?.Invalidate(); }
        /// <summary>Extended data by name, kept in the XProperties.</summary>
        public void SetXData(string name, object value) => XProperties.Add(name).PropValue = value;
        public void SetXDataField(string name, object value) => SetXData(name, value);
        public object GetXData(string name) => XProperties.FindName(name)?.PropValue;
        public void DrawGrips(vdRender render) { foreach (gPoint g in GetGripPoints()) render.DrawGrip(g); }
        public void UpdateFromModel() => Update();
        public void Refresh() => Invalidate();
        public void Erase() { Deleted = true; Invalidate(); }
        public void MatchProperties(vdFigure from, vdDocument doc)
        {
            if (from == null) return;
            Layer = from.Layer; PenColor = new vdColor(from.PenColor); PenWidth = from.PenWidth; LineType = from.LineType;
        }
        /// <summary>Distance from p to the figure's outline (or 0 inside a filled or closed text box).</summary>
        public virtual double DistanceTo(gPoint p)
        {
            gPoints pts = GetSamplePoints();
            if (pts.Count == 1) return pts[0].Distance2D(p);
            double best = double.MaxValue;
            for (int i = 0; i + 1 < pts.Count; i++) best = Math.Min(best, SegmentDistance(p, pts[i], pts[i + 1]));
            if (IsClosedShape && pts.Count > 2) best = Math.Min(best, SegmentDistance(p, pts[pts.Count - 1], pts[0]));
            return best;
        }
        internal static double SegmentDistance(gPoint p, gPoint a, gPoint b)
        {
            double dx = b.x - a.x, dy = b.y - a.y, l2 = dx * dx + dy * dy;
            double t = l2 == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.x - a.x) * dx + (p.y - a.y) * dy) / l2));
            return new gPoint(a.x + t * dx, a.y + t * dy).Distance2D(p);
        }
        /// <summary>The figure's colour on the render; white (the screen's colour 7) prints in the paper's opposite colour.</summary>
        public Color ResolvePenColor(vdRender render) => ResolveColor(PenColor, render);
        /// <summary>Colour c on the render: by layer the layer's; by block (index 0) the colour of the insert being drawn, the foreground outside a block.</summary>
        internal Color ResolveColor(vdColor c, vdRender render)
        {
            if (c == null || c.ByLayer) c = Layer?.PenColor;
            if (c != null && c.IsByBlock) return render.BlockColor ?? render.ForegroundColor;
            if (c == null || c.ByLayer) return render.ForegroundColor;
            if (c.IsForGround || (render.IsPrinting && c.SystemColor.ToArgb() == Color.White.ToArgb())) return render.ForegroundColor;
            return c.SystemColor;
        }
        public virtual void Draw(vdRender render)
        {
            if (Deleted || !Visible || (Layer != null && (Layer.Frozen || !Layer.Visible))) return;
            render.PushPenstyle(ResolvePenColor(render), PenWidth, LineType?.DashPattern());
            if (HatchProperties != null && HatchProperties.FillMode != VectorDraw.Professional.Constants.VdConstFill.VdFillModeNone)
            {
                vdColor fill = HatchProperties.FillColor;
                render.PushPenstyle(fill == null || fill.ByLayer ? ResolvePenColor(render) : fill.IsByBlock ? ResolveColor(fill, render) : fill.SystemColor, 0);
                render.DrawSolidPolygon(this, GetSamplePoints(), vdRender.PolygonType.Fill);
                render.PopPenstyle();
                if (HatchProperties.DrawBoundary) DrawOutline(render);
            }
            else DrawOutline(render);
            if ((HighLight || ShowGrips) && !render.IsPrinting && Document?.RaiseFigureDrawGrips(this, render) != true)
                foreach (gPoint g in GetGripPoints()) render.DrawGrip(g);
            render.PopPenstyle();
        }
        protected virtual void DrawOutline(vdRender render)
        {
            gPoints pts = GetSamplePoints();
            if (IsClosedShape && pts.Count > 2) pts.Add(pts[0]);
            if (pts.Count == 1) render.DrawPoint(this, pts[0]); else render.DrawPLine(this, pts);
        }
    }

    public class vdAttribDefs : List<VectorDraw.Professional.vdFigures.vdAttribDef>
    {
        public VectorDraw.Professional.vdFigures.vdAttribDef FindTagName(string tag) => Find(a => string.Equals(a.TagString, tag, StringComparison.OrdinalIgnoreCase));
    }
}

namespace VectorDraw.Professional.Constants
{
    /// <summary>Display flags of a vdImage; callers give the numeric value.</summary>
    [Flags] public enum VdConstImg { }
    public enum VdConstFill { VdFillModeNone, VdFillModeSolid, VdFillModeHatch, VdFillModeHatchDiagCross, VdFillModePattern, VdFillModeHatchBDiagonal, VdFillModeHatchFDiagonal, VdFillModeHatchCross }
    public enum VdConstHorJust
    {
        VdTextHorLeft, VdTextHorCenter, VdTextHorRight, VdTextHorAligned, VdTextHorMid, VdTextHorFit,
        vdTextHorLeft = VdTextHorLeft, vdTextHorRight = VdTextHorRight, HorCenter = VdTextHorCenter,
        vdTextHorAlignmentLeft = VdTextHorLeft, vdTextHorAlignmentCenter = VdTextHorCenter, vdTextHorAlignmentRight = VdTextHorRight,
        VdTextHorClient = VdTextHorLeft
    }
    public enum VdConstVerJust
    {
        VdTextVerBaseLine, VdTextVerBottom, VdTextVerCen, VdTextVerTop,
        VerTop = VdTextVerTop, VerMiddle = VdTextVerCen, VerBottom = VdTextVerBottom, VdTextVerJustTop = VdTextVerTop, vdTextVerMiddle = VdTextVerCen,
        VdTextvClient = VdTextVerBottom
    }
    public enum VdConstPlineFlag { PlFlagOPEN = 0, PlFlagCLOSE = 1 }
    public enum VdConstDimType { dim_Aligned, dim_Rotated, dim_Angular, dim_Radial, dim_Diameter }
    public enum VdConstInters { VdIntOnBothOperands, VdIntExtendThis, VdIntExtendArg, VdIntExtendBoth }
}

namespace VectorDraw.Professional.vdObjects
{
    /// <summary>Base of every document object: handle, owner, document, extended properties, deleted flag.</summary>
    public class vdPrimary : vdObject, VectorDraw.Professional.UndoRedo.ISupportUndoStream
    {
        private vdDocument document;
        private bool deleted;
        [XmlIgnore] public VectorDraw.Professional.UndoRedo.vdUndoHistory UndoHistory => document?.UndoHistory;
        [XmlIgnore] public object Owner { get; set; }
        [XmlIgnore] public vdDocument Document { get => document; set => document = value; }
        private vdXProperties xProperties = new vdXProperties();
        [XmlIgnore] public vdXProperties XProperties { get { xProperties.Owner = this; return xProperties; } set => xProperties = value; }
        public string _TypeName => GetType().Name;
        [XmlIgnore]
        public bool Deleted
        {
            get => deleted;
            set { if (deleted != value && document != null) document.UndoHistory.StoreProperty(this, "Deleted", deleted); deleted = value; }
        }
        public virtual bool SetUnRegisterDocument(vdDocument doc) { document = doc; return true; }
        public virtual bool setDocumentDefaults() => document != null;
        public void SetDocumentDefaults() => setDocumentDefaults();
        public virtual void Update() { }
        public object GetXProperty(string name) => XProperties.FindName(name)?.PropValue;
        public virtual vdPrimary Clone(vdDocument doc)
        {
            var c = (vdPrimary)MemberwiseClone();
            c.document = doc ?? document;
            c.Handle = new vdHandle();
            c.Owner = null;
            c.XProperties = XProperties.CloneList();
            c.CloneParts();
            return c;
        }
        public object Clone() => Clone(null);
        /// <summary>Deep-copies the reference-typed parts a subclass owns (points, vertexes...).</summary>
        protected virtual void CloneParts() { }
        public override string ToString() => GetType().Name;
    }

    public class vdBaseObject : vdPrimary { }

}

namespace VectorDraw.Professional.vdObjects
{
    public class vdHatchProperties
    {
        public VectorDraw.Professional.Constants.VdConstFill FillMode { get; set; }
        public vdColor FillColor { get; set; } = new vdColor();
        public bool DrawBoundary { get; set; } = true;
        public string HatchPatternName { get; set; }
        public vdHatchProperties() { }
        public vdHatchProperties(VectorDraw.Professional.Constants.VdConstFill mode) { FillMode = mode; }
        public void SetUnRegisterDocument(vdDocument doc) { }
    }

}

namespace VectorDraw.Professional.vdCollections
{
    /// <summary>Extended properties of an object: an ordered name/value list (names case-insensitive).</summary>
    public class vdXProperties : List<vdXProperty>
    {
        internal VectorDraw.Professional.vdObjects.vdPrimary Owner;
        public vdXProperty FindName(string name) => Find(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        public vdXProperty Add(string name) { var p = FindName(name) ?? new vdXProperty(name); if (!Contains(p)) base.Add(p); p.List = this; return p; }
        public new void Add(vdXProperty p) { var old = FindName(p.Name); if (old != null) Remove(old); base.Add(p); p.List = this; }
        public void AddItem(vdXProperty p) => Add(p);
        public void RemoveItem(vdXProperty p) => Remove(p);
        public void RemoveAll() => Clear();
        public vdXProperty this[string name] => FindName(name);
        public vdXProperties CloneList() { var r = new vdXProperties(); foreach (var p in this) r.Add(new vdXProperty(p.Name, p.PropValue)); return r; }
    }
}
