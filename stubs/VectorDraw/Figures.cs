// Stand-in for VectorDraw.Professional.vdFigures (VectorDraw Professional CAD engine): the entities the
// project makes (line, polyline with vertexes and bulges, circle, arc, rect, text, attributes, insert,
// image, point, viewport). Geometry is real and cheap; drawing goes through vdRender (GDI+).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;
using VectorDraw.Geometry;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Render;
using VectorDraw.Generics;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace VectorDraw.Geometry
{
    public class Vertex : gPoint
    {
        public double Bulge;
        public Vertex() { }
        public Vertex(gPoint p) : base(p) { if (p is Vertex v) Bulge = v.Bulge; }
        public Vertex(gPoint p, double bulge) : base(p) { Bulge = bulge; }
        public Vertex(double x, double y) : base(x, y) { }
        public Vertex(double x, double y, double z) : base(x, y, z) { }
        public Vertex(double x, double y, double z, double bulge) : base(x, y, z) { Bulge = bulge; }
        public gPoint VertexPoint { get => new gPoint(x, y, z); set => CopyFrom(value); }
        public gPoint AsgPoint() => new gPoint(x, y, z);
        public new Vertex Clone() => new Vertex(this, Bulge);
    }

    public class Vertexes : List<Vertex>
    {
        public Vertexes() { }
        public Vertexes(IEnumerable<Vertex> v) : base(v) { }
        public void Add(gPoint p) => base.Add(p as Vertex ?? new Vertex(p));
        public void Add(double x, double y, double z, double bulge) => base.Add(new Vertex(x, y, z, bulge));
        public void AddItem(gPoint p) => Add(p);
        public void InsertAt(int index, gPoint p) => Insert(index, p as Vertex ?? new Vertex(p));
        public Vertex Last() => Count == 0 ? null : this[Count - 1];
        public Vertex First() => Count == 0 ? null : this[0];
        public Vertexes Clone() { var r = new Vertexes(); foreach (Vertex v in this) r.Add(v.Clone()); return r; }
        public void RemoveAll() => Clear();
        public void RemoveItem(Vertex v) => Remove(v);
        public int FindVertexPoint(gPoint p) => FindIndex(v => v.AreEqual(p, 1e-6));
        public new void Reverse()
        {
            // bulges belong to the segment that starts at a vertex: reversing shifts and negates them
            var b = new double[Count];
            for (int i = 0; i < Count; i++) b[i] = this[i].Bulge;
            base.Reverse();
            for (int i = 0; i < Count; i++) this[i].Bulge = i + 1 < Count ? -b[Count - 2 - i] : 0;
        }
        public gPoints ToGPoints() { var r = new gPoints(); foreach (Vertex v in this) r.Add(v.AsgPoint()); return r; }
        /// <summary>Points along the vertexes, bulged segments sampled as arcs.</summary>
        public gPoints Sample(bool closed)
        {
            var r = new gPoints();
            int n = Count;
            for (int i = 0; i < n; i++)
            {
                Vertex a = this[i];
                r.Add(a.AsgPoint());
                if (i + 1 >= n && !closed) break;
                Vertex b = this[(i + 1) % n];
                if (Math.Abs(a.Bulge) > 1e-12) r.AddRange(BulgeArc(a, b, a.Bulge));
            }
            return r;
        }
        internal static gPoints BulgeArc(gPoint a, gPoint b, double bulge)
        {
            var r = new gPoints();
            double theta = 4 * Math.Atan(bulge), chord = a.Distance2D(b);
            if (chord == 0) return r;
            double radius = chord / (2 * Math.Sin(Math.Abs(theta) / 2));
            double mx = (a.x + b.x) / 2, my = (a.y + b.y) / 2;
            // the centre lies left of the chord for a positive (counter-clockwise) bulge
            double h = radius * Math.Cos(theta / 2) * Math.Sign(bulge), nx = -(b.y - a.y) / chord, ny = (b.x - a.x) / chord;
            double cx = mx + nx * h, cy = my + ny * h;
            double a0 = Math.Atan2(a.y - cy, a.x - cx);
            int steps = Math.Max(4, (int)(Math.Abs(theta) / (Math.PI / 32)));
            for (int k = 1; k < steps; k++)
            {
                double ang = a0 + theta * k / steps;
                r.Add(new gPoint(cx + radius * Math.Cos(ang), cy + radius * Math.Sin(ang), a.z));
            }
            return r;
        }
    }
}

namespace VectorDraw.Professional.vdFigures
{
    public class vdCurve : vdFigure
    {
        public virtual double Length()
        {
            gPoints p = GetSamplePoints(); double l = 0;
            for (int i = 0; i + 1 < p.Count; i++) l += p[i].Distance2D(p[i + 1]);
            if (IsClosedShape && p.Count > 2) l += p[p.Count - 1].Distance2D(p[0]);
            return l;
        }
        public virtual double Area()
        {
            gPoints p = GetSamplePoints(); double a = 0;
            for (int i = 0; i < p.Count; i++) { gPoint q = p[i], r = p[(i + 1) % p.Count]; a += q.x * r.y - r.x * q.y; }
            return Math.Abs(a) / 2;
        }
        /// <summary>Points where this figure's outline crosses other's (segment by segment).</summary>
        public bool IntersectWith(vdFigure other, VdConstInters mode, gPoints result)
        {
            gPoints a = GetSamplePoints(), b = other.GetSamplePoints();
            if (IsClosedShape && a.Count > 2) a.Add(a[0]);
            if (other.IsClosedShape && b.Count > 2) b.Add(b[0]);
            int before = result.Count;
            for (int i = 0; i + 1 < a.Count; i++)
                for (int j = 0; j + 1 < b.Count; j++)
                {
                    gPoint p = SegmentIntersection(a[i], a[i + 1], b[j], b[j + 1], mode == VdConstInters.VdIntExtendThis || mode == VdConstInters.VdIntExtendBoth, mode == VdConstInters.VdIntExtendArg || mode == VdConstInters.VdIntExtendBoth);
                    if (p != (gPoint)null && result.FindIndex(q => q.AreEqual(p, 1e-9)) < 0) result.Add(p);
                }
            return result.Count > before;
        }
        internal static gPoint SegmentIntersection(gPoint p1, gPoint p2, gPoint p3, gPoint p4, bool extendFirst, bool extendSecond)
        {
            double d = (p2.x - p1.x) * (p4.y - p3.y) - (p2.y - p1.y) * (p4.x - p3.x);
            if (Math.Abs(d) < 1e-15) return null;
            double t = ((p3.x - p1.x) * (p4.y - p3.y) - (p3.y - p1.y) * (p4.x - p3.x)) / d;
            double u = ((p3.x - p1.x) * (p2.y - p1.y) - (p3.y - p1.y) * (p2.x - p1.x)) / d;
            const double e = 1e-12;
            if (!extendFirst && (t < -e || t > 1 + e)) return null;
            if (!extendSecond && (u < -e || u > 1 + e)) return null;
            return new gPoint(p1.x + t * (p2.x - p1.x), p1.y + t * (p2.y - p1.y), p1.z);
        }
    }

    public class vdLine : vdCurve
    {
        public gPoint StartPoint { get; set; } = new gPoint();
        public gPoint EndPoint { get; set; } = new gPoint();
        public vdLine() { }
        public vdLine(gPoint sp, gPoint ep) { StartPoint = sp; EndPoint = ep; }
        public vdLine(vdDocument doc, gPoint sp, gPoint ep) : this(sp, ep) { SetUnRegisterDocument(doc); setDocumentDefaults(); }
        public override gPoints GetSamplePoints() => new gPoints { StartPoint, EndPoint };
        protected override string[] GeometryProperties => new[] { "StartPoint", "EndPoint" };
        protected override void TransformGeometry(Matrix m) { StartPoint = m.Transform(StartPoint); EndPoint = m.Transform(EndPoint); }
        protected override void CloneParts() { StartPoint = StartPoint.Clone(); EndPoint = EndPoint.Clone(); }
        public override gPoints GetGripPoints() => new gPoints { StartPoint, gPoint.MidPoint(StartPoint, EndPoint), EndPoint };
        public override void MoveGripPointsAt(Int32Array indexes, double dx, double dy, double dz)
        {
            var d = new gPoint(dx, dy, dz);
            bool s = indexes.Contains(0) || indexes.Contains(1), e = indexes.Contains(2) || indexes.Contains(1);
            if (s) StartPoint = StartPoint + d;
            if (e) EndPoint = EndPoint + d;
        }
    }

    public class vdPolyline : vdCurve
    {
        public Vertexes VertexList { get; set; } = new Vertexes();
        public VdConstPlineFlag Flag { get; set; }
        public vdPolyline() { }
        public vdPolyline(vdDocument doc) { SetUnRegisterDocument(doc); setDocumentDefaults(); }
        public vdPolyline(vdDocument doc, Vertexes verts) : this(doc) { VertexList = verts; }
        [XmlIgnore] public Vertexes Vertexes { get => VertexList; set => VertexList = value; }
        public override bool IsClosedShape => Flag == VdConstPlineFlag.PlFlagCLOSE;
        public override gPoints GetSamplePoints() => VertexList.Sample(IsClosedShape);
        protected override string[] GeometryProperties => new[] { "VertexList" };
        protected override void TransformGeometry(Matrix m)
        {
            bool mirror = m.Determinant2D < 0;
            var r = new Vertexes();
            foreach (Vertex v in VertexList) r.Add(new Vertex(m.Transform(v), mirror ? -v.Bulge : v.Bulge));
            VertexList = r;
        }
        protected override void CloneParts() { VertexList = VertexList.Clone(); }
        public bool HasBulges() => VertexList.Exists(v => Math.Abs(v.Bulge) > 1e-12);
        /// <summary>Inserts the point into the segment that starts at vertex index (after that vertex).</summary>
        public void InsertVertex(int index, gPoint p) => VertexList.InsertAt(index + 1, p);
        public override gPoints GetGripPoints() => VertexList.ToGPoints();
        public override void MoveGripPointsAt(Int32Array indexes, double dx, double dy, double dz)
        {
            foreach (int i in indexes) if (i >= 0 && i < VertexList.Count) { VertexList[i].x += dx; VertexList[i].y += dy; VertexList[i].z += dz; }
        }
        /// <summary>Index of the segment nearest to p (the segment from vertex i to i+1), -1 when none lies within tolerance.</summary>
        public int SegmentIndexFromPoint(gPoint p, double tolerance)
        {
            int best = -1; double bd = double.MaxValue;
            int n = VertexList.Count, segs = IsClosedShape ? n : n - 1;
            for (int i = 0; i < segs; i++)
            {
                double d = SegmentDistance(p, VertexList[i], VertexList[(i + 1) % n]);
                if (d < bd) { bd = d; best = i; }
            }
            return bd <= tolerance ? best : -1;
        }
        public int SegmentIndexFromPoint(gPoint p) => SegmentIndexFromPoint(p, double.MaxValue);
        /// <summary>Rounds the corner at vertex index with an arc of radius r (a bulge between two new tangent vertexes).</summary>
        public bool FilletRadiusAtIndex(int index, double r)
        {
            int n = VertexList.Count;
            if (r <= 0 || n < 3) return false;
            if (!IsClosedShape && (index <= 0 || index >= n - 1)) return false;
            Vertex prev = VertexList[(index - 1 + n) % n], cur = VertexList[index], next = VertexList[(index + 1) % n];
            double a1 = Math.Atan2(prev.y - cur.y, prev.x - cur.x), a2 = Math.Atan2(next.y - cur.y, next.x - cur.x);
            double half = Math.Abs(Math.IEEERemainder(a2 - a1, 2 * Math.PI)) / 2;
            if (half < 1e-9 || Math.Abs(half - Math.PI / 2) < 1e-12 && false) return false;
            double t = r / Math.Tan(half);
            if (t > cur.Distance2D(prev) || t > cur.Distance2D(next)) return false;
            var p1 = new Vertex(cur.x + t * Math.Cos(a1), cur.y + t * Math.Sin(a1), cur.z);
            var p2 = new Vertex(cur.x + t * Math.Cos(a2), cur.y + t * Math.Sin(a2), cur.z, cur.Bulge);
            double sweep = Math.PI - 2 * half;
            double cross = (cur.x - prev.x) * (next.y - cur.y) - (cur.y - prev.y) * (next.x - cur.x);
            p1.Bulge = Math.Tan(sweep / 4) * Math.Sign(cross);
            VertexList.RemoveAt(index);
            VertexList.Insert(index, p2);
            VertexList.Insert(index, p1);
            return true;
        }
        public double FilletRadiusAtIndex(int index) => 0;
        /// <summary>Fillets every corner with radius r.</summary>
        public bool FilletRadius(double r)
        {
            bool any = false;
            for (int i = IsClosedShape ? 0 : 1; i < VertexList.Count - (IsClosedShape ? 0 : 1); i++)
                if (Math.Abs(VertexList[i].Bulge) < 1e-12 && (i == 0 || Math.Abs(VertexList[i - 1].Bulge) < 1e-12) && FilletRadiusAtIndex(i, r)) { any = true; i++; }
            Update();
            return any;
        }
        /// <summary>Chains the selection's lines and polylines that meet end to end into this polyline; returns the joined figures.</summary>
        public vdEntities JoinEntities(vdSelection sel, double tolerance)
        {
            var pool = new List<vdFigure>();
            foreach (vdFigure f in sel) if (!f.Deleted && (f is vdLine || f is vdPolyline && !((vdPolyline)f).IsClosedShape)) pool.Add(f);
            if (pool.Count == 0) return null;
            var used = new vdEntities();
            Vertexes verts = Points(pool[0]);
            used.AddItem(pool[0]); pool.RemoveAt(0);
            bool grown = true;
            while (grown)
            {
                grown = false;
                foreach (vdFigure f in pool.ToArray())
                {
                    Vertexes v = Points(f);
                    if (v.First().AreEqual(verts.Last(), tolerance)) { v.RemoveAt(0); verts.AddRange(v); }
                    else if (v.Last().AreEqual(verts.Last(), tolerance)) { v.Reverse(); v.RemoveAt(0); verts.AddRange(v); }
                    else if (v.Last().AreEqual(verts.First(), tolerance)) { v.RemoveAt(v.Count - 1); verts.InsertRange(0, v); }
                    else if (v.First().AreEqual(verts.First(), tolerance)) { v.Reverse(); v.RemoveAt(v.Count - 1); verts.InsertRange(0, v); }
                    else continue;
                    used.AddItem(f); pool.Remove(f); grown = true;
                }
            }
            if (used.Count < 2) return new vdEntities();
            if (verts.Count > 2 && verts.First().AreEqual(verts.Last(), tolerance)) { verts.RemoveAt(verts.Count - 1); Flag = VdConstPlineFlag.PlFlagCLOSE; }
            VertexList = verts;
            return used;
        }
        private static Vertexes Points(vdFigure f) => f is vdLine l ? new Vertexes { new Vertex(l.StartPoint), new Vertex(l.EndPoint) } : ((vdPolyline)f).VertexList.Clone();
        /// <summary>The closed outline as one polygon segment (self-crossing outlines are not split).</summary>
        public vdArray<SimplePolygonSegment> GetPolygonsAreas(int option)
        {
            var r = new vdArray<SimplePolygonSegment>();
            if (VertexList.Count > 2) r.AddItem(new SimplePolygonSegment(GetSamplePoints()));
            return r;
        }
        public override vdEntities Explode()
        {
            var r = new vdEntities();
            int n = VertexList.Count, segs = IsClosedShape ? n : n - 1;
            for (int i = 0; i < segs; i++)
            {
                Vertex a = VertexList[i], b = VertexList[(i + 1) % n];
                vdFigure f;
                if (Math.Abs(a.Bulge) > 1e-12) { var p = new vdPolyline(); p.VertexList.Add(new Vertex(a, a.Bulge)); p.VertexList.Add(new Vertex(b)); f = p; }
                else f = new vdLine(a.AsgPoint(), b.AsgPoint());
                f.SetUnRegisterDocument(Document); f.MatchProperties(this, Document);
                r.AddItem(f);
            }
            return r;
        }
    }

    public class SimplePolygonSegment
    {
        private readonly gPoints points;
        public SimplePolygonSegment(gPoints pts) { points = pts; }
        public bool IsValid => points.Count > 2 && Area > 0;
        public bool IsSubtructed { get; set; }
        public double Area
        {
            get { double a = 0; for (int i = 0; i < points.Count; i++) { gPoint q = points[i], r = points[(i + 1) % points.Count]; a += q.x * r.y - r.x * q.y; } return Math.Abs(a) / 2; }
        }
        public Matrix EcsMatrix => new Matrix();
        public Vertexes ToPolylineVertexes() { var v = new Vertexes(); foreach (gPoint p in points) v.Add(p.Clone()); return v; }
        public override string ToString() => "Area: " + Area.ToString("0.####");
    }

    public class vdCircle : vdCurve
    {
        public gPoint Center { get; set; } = new gPoint();
        public double Radius { get; set; }
        public vdCircle() { }
        public vdCircle(vdDocument doc, gPoint center, double radius) { SetUnRegisterDocument(doc); setDocumentDefaults(); Center = center; Radius = radius; }
        public override bool IsClosedShape => true;
        public override gPoints GetSamplePoints() { var r = new gPoints(); for (int i = 0; i < 64; i++) r.Add(Center.Polar(i * Math.PI / 32, Radius)); return r; }
        protected override string[] GeometryProperties => new[] { "Center", "Radius" };
        protected override void TransformGeometry(Matrix m) { Radius *= m.Properties.Scales.x; Center = m.Transform(Center); }
        protected override void CloneParts() { Center = Center.Clone(); }
        public override double Length() => 2 * Math.PI * Radius;
        public override double Area() => Math.PI * Radius * Radius;
        public override gPoints GetGripPoints() => new gPoints { Center, Center.Polar(0, Radius), Center.Polar(Math.PI / 2, Radius), Center.Polar(Math.PI, Radius), Center.Polar(3 * Math.PI / 2, Radius) };
        public override void MoveGripPointsAt(Int32Array indexes, double dx, double dy, double dz)
        {
            if (indexes.Contains(0)) { Center = Center + new gPoint(dx, dy, dz); return; }
            if (indexes.Count > 0) { gPoint g = GetGripPoints()[indexes[0]]; Radius = Center.Distance2D(g + new gPoint(dx, dy, dz)); }
        }
        public override double DistanceTo(gPoint p) => Math.Abs(Center.Distance2D(p) - Radius);
    }

    public class vdArc : vdCircle
    {
        public double StartAngle { get; set; }
        public double EndAngle { get; set; }
        public override bool IsClosedShape => false;
        public double SweepAngle { get { double s = EndAngle - StartAngle; while (s <= 0) s += 2 * Math.PI; return s; } }
        public gPoint getStartPoint() => Center.Polar(StartAngle, Radius);
        public gPoint getEndPoint() => Center.Polar(EndAngle, Radius);
        public override gPoints GetSamplePoints()
        {
            var r = new gPoints(); int n = Math.Max(4, (int)(SweepAngle / (Math.PI / 32)));
            for (int i = 0; i <= n; i++) r.Add(Center.Polar(StartAngle + SweepAngle * i / n, Radius));
            return r;
        }
        protected override string[] GeometryProperties => new[] { "Center", "Radius", "StartAngle", "EndAngle" };
        protected override void TransformGeometry(Matrix m)
        {
            gPoint s = m.Transform(getStartPoint()), e = m.Transform(getEndPoint());
            base.TransformGeometry(m);
            if (m.Determinant2D < 0) { gPoint t = s; s = e; e = t; }
            StartAngle = Globals.GetAngle(Center, s); EndAngle = Globals.GetAngle(Center, e);
        }
        public override double Length() => SweepAngle * Radius;
        public override double DistanceTo(gPoint p) => base.DistanceTo(p) + (AngleIn(Globals.GetAngle(Center, p)) ? 0 : Math.Min(p.Distance2D(getStartPoint()), p.Distance2D(getEndPoint())));
        private bool AngleIn(double a) { double d = a - StartAngle; while (d < 0) d += 2 * Math.PI; return d <= SweepAngle; }
        public override gPoints GetGripPoints() => new gPoints { Center, getStartPoint(), getEndPoint() };
    }

    public class vdRect : vdCurve
    {
        public gPoint InsertionPoint { get; set; } = new gPoint();
        public double Width { get; set; }
        public double Height { get; set; }
        public double Rotation { get; set; }
        public override bool IsClosedShape => true;
        public override gPoints GetSamplePoints()
        {
            var m = new Matrix(); m.RotateZMatrix(Rotation); m.TranslateMatrix(InsertionPoint);
            return new gPoints { m.Transform(new gPoint()), m.Transform(new gPoint(Width, 0)), m.Transform(new gPoint(Width, Height)), m.Transform(new gPoint(0, Height)) };
        }
        protected override string[] GeometryProperties => new[] { "InsertionPoint", "Width", "Height", "Rotation" };
        protected override void TransformGeometry(Matrix m)
        {
            gPoints p = GetSamplePoints();
            InsertionPoint = m.Transform(p[0]);
            gPoint a = m.Transform(p[1]), b = m.Transform(p[3]);
            Width = InsertionPoint.Distance2D(a); Height = InsertionPoint.Distance2D(b) * (m.Determinant2D < 0 ? -1 : 1);
            Rotation = Globals.GetAngle(InsertionPoint, a);
        }
        protected override void CloneParts() { InsertionPoint = InsertionPoint.Clone(); }
        public override gPoints GetGripPoints() => GetSamplePoints();
        public override vdEntities Explode()
        {
            var r = new vdEntities(); gPoints p = GetSamplePoints();
            for (int i = 0; i < 4; i++) { var l = new vdLine(p[i], p[(i + 1) % 4]); l.SetUnRegisterDocument(Document); l.MatchProperties(this, Document); r.AddItem(l); }
            return r;
        }
    }

    public class vdPoint : vdFigure
    {
        public gPoint InsertionPoint { get; set; } = new gPoint();
        public override gPoints GetSamplePoints() => new gPoints { InsertionPoint };
        protected override string[] GeometryProperties => new[] { "InsertionPoint" };
        protected override void TransformGeometry(Matrix m) { InsertionPoint = m.Transform(InsertionPoint); }
        protected override void CloneParts() { InsertionPoint = InsertionPoint.Clone(); }
        public override gPoints GetGripPoints() => new gPoints { InsertionPoint };
    }

    public partial class vdText : vdFigure
    {
        public string TextString { get; set; } = "";
        public gPoint InsertionPoint { get; set; } = new gPoint();
        public double Height { get; set; } = 1;
        public double Rotation { get; set; }
        public double WidthFactor { get; set; } = 1;
        public VdConstHorJust HorJustify { get; set; }
        public VdConstVerJust VerJustify { get; set; }
        [XmlIgnore] public vdTextstyle Style { get; set; }
        [XmlIgnore] public vdTextstyle TextStyle { get => Style; set => Style = value; }
        public override bool setDocumentDefaults()
        {
            if (!base.setDocumentDefaults()) return false;
            Style = Document.ActiveTextStyle;
            if (Style != null && Style.Height > 0) Height = Style.Height;
            return true;
        }
        public void setDocumentUpdate() => Update();
        protected grTextStyle GrStyle => Style?.GrStyle ?? new grTextStyle();
        /// <summary>Text units to world: scale by height, justify, rotate, move to the insertion point.</summary>
        public Matrix TextMatrix()
        {
            Box b = GrStyle.GetBaseTextBox(TextString ?? "", null);
            double ox = HorJustify == VdConstHorJust.VdTextHorCenter || HorJustify == VdConstHorJust.VdTextHorMid ? -b.Width / 2 : HorJustify == VdConstHorJust.VdTextHorRight ? -b.Width : 0;
            double oy = VerJustify == VdConstVerJust.VdTextVerTop ? -1 : VerJustify == VdConstVerJust.VdTextVerCen ? -0.5 : 0;
            var m = new Matrix();
            m.TranslateMatrix(ox, oy, 0); m.ScaleMatrix(Height * WidthFactor, Height, 1); m.RotateZMatrix(Rotation); m.TranslateMatrix(InsertionPoint);
            return m;
        }
        public override gPoints GetSamplePoints()
        {
            Box b = GrStyle.GetBaseTextBox(TextString ?? "", null); Matrix m = TextMatrix();
            var r = new gPoints(); foreach (gPoint p in b.ToPoints()) r.Add(m.Transform(p)); return r;
        }
        public override bool IsClosedShape => true;
        public override double DistanceTo(gPoint p) => GetSamplePoints().GetBox().PointInBox(p) ? 0 : base.DistanceTo(p);
        protected override string[] GeometryProperties => new[] { "InsertionPoint", "Height", "Rotation" };
        protected override void TransformGeometry(Matrix m)
        {
            gPoint x = m.Transform(InsertionPoint.Polar(Rotation, 1)), o = m.Transform(InsertionPoint);
            Height *= m.Properties.Scales.y; InsertionPoint = o; Rotation = Globals.GetAngle(o, x);
        }
        protected override void CloneParts() { InsertionPoint = InsertionPoint.Clone(); }
        public override gPoints GetGripPoints() => new gPoints { InsertionPoint };
        protected override void DrawOutline(vdRender render)
        {
            if (string.IsNullOrEmpty(TextString)) return;
            grTextStyle s = GrStyle;
            render.PushMatrix(TextMatrix());
            render.DrawString(this, s, null, TextString, s.GetBaseTextBox(TextString, null));
            render.PopMatrix();
        }
    }

    /// <summary>
    /// This stub adds nothing to vdText, so the string is laid out as one line with no formatting
    /// codes read. The library's vdMText is multiline text that wraps and interprets its formatting
    /// codes.
    /// </summary>
    public class vdMText : vdText { }

    public class vdAttribDef : vdText
    {
        public string TagString { get; set; }
        public string PromptString { get; set; }
        public string ValueString { get => TextString; set => TextString = value; }
        public string DefaultValue { get => TextString; set => TextString = value; }
        public bool isConstant { get; set; }
        public bool InVisibleMode { get; set; }
        [XmlIgnore] public string entityTag { get => TagString; set => TagString = value; }
        public override void Draw(vdRender render) { if (Owner is vdEntities e && e.Owner is vdBlock) return; base.Draw(render); }
    }

    public class vdAttrib : vdText
    {
        public string TagString { get; set; }
        public string ValueString { get => TextString; set => TextString = value; }
        public bool InVisibleMode { get; set; }
        public override void Draw(vdRender render) { if (!InVisibleMode) base.Draw(render); }
    }

    /// <summary>A reference to a block, placed with scales and rotation, with its own attribute values.</summary>
    public partial class vdInsert : vdFigure
    {
        [XmlIgnore] public vdBlock Block { get; set; }
        public gPoint InsertionPoint { get; set; } = new gPoint();
        public double Xscale { get; set; } = 1;
        public double Yscale { get; set; } = 1;
        public double Zscale { get; set; } = 1;
        public double Rotation { get; set; }
        [XmlIgnore] public vdAttribs Attributes { get; set; } = new vdAttribs();
        public Matrix BlockMatrix()
        {
            var m = new Matrix();
            if (Block != null) m.TranslateMatrix(-Block.Origin.x, -Block.Origin.y, -Block.Origin.z);
            m.ScaleMatrix(Xscale, Yscale, Zscale); m.RotateZMatrix(Rotation); m.TranslateMatrix(InsertionPoint);
            return m;
        }
        /// <summary>Makes one attribute for each attribute definition of the block, at its place in the insert.</summary>
        public void CreateDefaultAttributes()
        {
            Attributes.Clear();
            if (Block == null) return;
            Matrix m = BlockMatrix();
            foreach (vdAttribDef d in Block.AttribDefs)
            {
                var a = new vdAttrib { TagString = d.TagString, TextString = d.TextString, InsertionPoint = d.InsertionPoint.Clone(), Height = d.Height, Rotation = d.Rotation,
                    HorJustify = d.HorJustify, VerJustify = d.VerJustify, InVisibleMode = d.InVisibleMode, Style = d.Style, Layer = d.Layer, PenColor = new vdColor(d.PenColor) };
                a.SetUnRegisterDocument(Document);
                a.Owner = Attributes;
                a.Transformby(m);
                Attributes.Add(a);
            }
        }
        public override gPoints GetSamplePoints()
        {
            var b = new Box(); Matrix m = BlockMatrix();
            if (Block != null) foreach (vdFigure f in Block.Entities) if (!f.Deleted && !(f is vdAttribDef)) foreach (gPoint p in f.GetSamplePoints()) b.AddPoint(m.Transform(p));
            foreach (vdAttrib a in Attributes) if (!a.InVisibleMode) b.AddBox(a.BoundingBox);
            if (b.IsEmpty) b.AddPoint(InsertionPoint);
            return b.ToPoints();
        }
        public override bool IsClosedShape => true;
        public override double DistanceTo(gPoint p) => GetSamplePoints().GetBox().PointInBox(p) ? 0 : base.DistanceTo(p);
        protected override string[] GeometryProperties => new[] { "InsertionPoint", "Xscale", "Yscale", "Rotation" };
        protected override void TransformGeometry(Matrix m)
        {
            gPoint o = m.Transform(InsertionPoint), x = m.Transform(InsertionPoint.Polar(Rotation, 1)), y = m.Transform(InsertionPoint.Polar(Rotation + Math.PI / 2, 1));
            Xscale *= o.Distance2D(x); Yscale *= o.Distance2D(y) * (m.Determinant2D < 0 ? -1 : 1); Rotation = Globals.GetAngle(o, x); InsertionPoint = o;
            foreach (vdAttrib a in Attributes) a.Transformby(m);
        }
        protected override void CloneParts()
        {
            InsertionPoint = InsertionPoint.Clone();
            var atts = new vdAttribs(); foreach (vdAttrib a in Attributes) atts.Add((vdAttrib)a.Clone(Document)); Attributes = atts;
        }
        public override gPoints GetGripPoints() => new gPoints { InsertionPoint };
        public override void MoveGripPointsAt(Int32Array indexes, double dx, double dy, double dz)
        {
            if (indexes.Contains(0)) { var m = new Matrix(); m.TranslateMatrix(dx, dy, dz); TransformGeometry(m); }
        }
        public override void Draw(vdRender render)
        {
            if (Deleted || !Visible || Block == null || (Layer != null && (Layer.Frozen || !Layer.Visible))) return;
            Color? outer = render.BlockColor;
            render.BlockColor = ResolvePenColor(render);
            render.PushMatrix(BlockMatrix());
            foreach (vdFigure f in Block.Entities) f.Draw(render);
            render.PopMatrix();
            foreach (vdAttrib a in Attributes) a.Draw(render);
            render.BlockColor = outer;
            if ((HighLight || ShowGrips) && !render.IsPrinting) foreach (gPoint g in GetGripPoints()) render.DrawGrip(g);
        }
        /// <summary>Copies of the block's figures placed in the drawing; attributes become texts.</summary>
        public override vdEntities Explode()
        {
            var r = new vdEntities();
            if (Block == null) return r;
            Matrix m = BlockMatrix();
            foreach (vdFigure f in Block.Entities)
            {
                if (f.Deleted || f is vdAttribDef) continue;
                var c = (vdFigure)f.Clone(Document);
                c.SetUnRegisterDocument(null); c.Transformby(m); c.SetUnRegisterDocument(Document);
                if (c.Layer == null) c.Layer = Layer;
                r.AddItem(c);
            }
            foreach (vdAttrib a in Attributes)
            {
                if (a.InVisibleMode) continue;
                var t = new vdText { TextString = a.TextString, InsertionPoint = a.InsertionPoint.Clone(), Height = a.Height, Rotation = a.Rotation, HorJustify = a.HorJustify, VerJustify = a.VerJustify, Style = a.Style, Layer = a.Layer, PenColor = new vdColor(a.PenColor) };
                t.SetUnRegisterDocument(Document); r.AddItem(t);
            }
            return r;
        }
    }


    public class vdImage : vdFigure
    {
        [XmlIgnore] public vdImageDef ImageDefinition { get; set; }
        public string ImageName { get => ImageDefinition?.Name; set { } }
        public gPoint InsertionPoint { get; set; } = new gPoint();
        public double Width { get; set; } = 1;
        public double Height { get; set; } = 1;
        public VdConstImg Display { get; set; }
        public override gPoints GetSamplePoints() => new Box(InsertionPoint, InsertionPoint + new gPoint(Width, Height)).ToPoints();
        public override bool IsClosedShape => true;
        protected override string[] GeometryProperties => new[] { "InsertionPoint", "Width", "Height" };
        protected override void TransformGeometry(Matrix m)
        {
            gPoint a = m.Transform(InsertionPoint), b = m.Transform(InsertionPoint + new gPoint(Width, Height));
            InsertionPoint = new gPoint(Math.Min(a.x, b.x), Math.Min(a.y, b.y)); Width = Math.Abs(b.x - a.x); Height = Math.Abs(b.y - a.y);
        }
        protected override void CloneParts() { InsertionPoint = InsertionPoint.Clone(); }
        protected override void DrawOutline(vdRender render)
        {
            if (ImageDefinition?.Image?.Image != null)
            {
                render.PushMatrix(ScaleTo());
                render.DrawImage(this, ImageDefinition.Image, 1, 1);
                render.PopMatrix();
            }
            else base.DrawOutline(render);
        }
        private Matrix ScaleTo() { var m = new Matrix(); m.ScaleMatrix(Width, Height, 1); m.TranslateMatrix(InsertionPoint); return m; }
    }

    /// <summary>Polygon meshes are not built by the stand-in; it keeps the vertex list it is given.</summary>
    public class vdPolyface : vdFigure
    {
        public gPoints VertexList { get; set; } = new gPoints();
        public Int32Array FaceList { get; set; } = new Int32Array();
        /// <summary>
        /// Every argument is ignored and the result is always false, so callers always see a failed
        /// sweep. The library's vdPolyface builds the swept faces from the path and section
        /// instead.
        /// </summary>
        public bool Generate3dPathSection(vdCurve path, vdCurve section, gPoint basePoint, int flag, double scale, object a, object b) => false;
        public override gPoints GetSamplePoints() => VertexList;
    }

    public partial class vdViewport : vdFigure
    {
        public gPoint Center { get; set; } = new gPoint();
        public double Width { get; set; }
        public double Height { get; set; }
        public gPoint ViewCenter { get; set; } = new gPoint();
        public double ViewSize { get; set; } = 1;
        [XmlIgnore] public vdFigure ClipObj { get; set; }
        [XmlIgnore] public vdRender Render { get; } = new GDIPlusRender(null);
        public override gPoints GetSamplePoints() => new Box(Center - new gPoint(Width / 2, Height / 2), Center + new gPoint(Width / 2, Height / 2)).ToPoints();
        public override bool IsClosedShape => true;
        protected override void TransformGeometry(Matrix m) { Center = m.Transform(Center); }
    }

    /// <summary>An aligned dimension: the measured distance written over a line between two points.</summary>
    public class vdDimension : vdFigure
    {
        public gPoint DefPoint1 { get; set; } = new gPoint();
        public gPoint DefPoint2 { get; set; } = new gPoint();
        public double TextHeight { get; set; } = 1;
        public double Measurement => DefPoint1.Distance2D(DefPoint2);
        public override gPoints GetSamplePoints() => new gPoints { DefPoint1, DefPoint2 };
        protected override string[] GeometryProperties => new[] { "DefPoint1", "DefPoint2" };
        protected override void TransformGeometry(Matrix m) { DefPoint1 = m.Transform(DefPoint1); DefPoint2 = m.Transform(DefPoint2); }
        protected override void CloneParts() { DefPoint1 = DefPoint1.Clone(); DefPoint2 = DefPoint2.Clone(); }
        protected override void DrawOutline(vdRender render)
        {
            base.DrawOutline(render);
            var t = new vdText { TextString = Document != null ? Document.lunits.FormatLength(Measurement) : Measurement.ToString("0.####"), Height = TextHeight,
                InsertionPoint = gPoint.MidPoint(DefPoint1, DefPoint2), Rotation = Globals.GetAngle(DefPoint1, DefPoint2), HorJustify = VdConstHorJust.VdTextHorCenter };
            t.Draw(render);
        }
    }
}

namespace VectorDraw.Professional.vdCollections
{
    using VectorDraw.Professional.vdFigures;

    public partial class vdAttribs : List<vdAttrib>
    {
        public vdAttrib FindTagName(string tag) => Find(a => string.Equals(a.TagString, tag, StringComparison.OrdinalIgnoreCase));
        public void AddItem(vdAttrib a) => Add(a);
        public void RemoveAll() => Clear();
    }
}
