// Stand-in for VectorDraw.Professional.vdCollections (VectorDraw Professional CAD engine): entity
// lists, named tables (layers, text styles, line types, blocks, layouts), selections and filters.
// Plain and real, written from the project's callers.
using System;
using System.Collections.Generic;
using VectorDraw.Geometry;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Render;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdCollections;

namespace VectorDraw.Professional.vdCollections
{
    public partial class vdEntities : List<vdFigure>
    {
        public vdDocument Document { get; set; }
        public object Owner { get; set; }
        /// <summary>Adds a figure: it gets the document, a handle and an undo record, and the document's add events fire.</summary>
        public bool AddItem(vdFigure fig)
        {
            if (fig == null) return false;
            Add(fig);
            fig.Owner = this;
            if (Document != null)
            {
                if (fig.Document == null) fig.SetUnRegisterDocument(Document);
                Document.RegisterObject(fig);
                Document.UndoHistory.StoreProperty(fig, "Deleted", true);
                Document.RaiseAfterAddItem(fig);
            }
            return true;
        }
        public void RemoveItem(vdFigure fig) { Remove(fig); }
        public void RemoveAll() => Clear();
        public vdFigure Last => Count == 0 ? null : this[Count - 1];
        public vdFigure FindFromHandle(vdHandle h) => Find(f => f.Handle.Equals(h));
        public Box GetBoundingBox(bool visibleOnly, bool unused)
        {
            var b = new Box();
            foreach (vdFigure f in this) if (!f.Deleted && (!visibleOnly || f.Visible)) b.AddBox(f.BoundingBox);
            return b;
        }
        public Box GetBoundingBox() => GetBoundingBox(true, false);
        /// <summary>Moves fig to the back (drawn first) or the front (drawn last).</summary>
        public void ChangeOrder(vdFigure fig, bool toBack)
        {
            if (!Remove(fig)) return;
            if (toBack) Insert(0, fig); else Add(fig);
        }
    }

    public class vdNamedTable<T> : List<T> where T : vdTableObject, new()
    {
        public vdDocument Document { get; set; }
        public T FindName(string name) => Find(t => !t.Deleted && string.Equals(t.Name, name, StringComparison.OrdinalIgnoreCase));
        /// <summary>The item with this name, made when the table has none.</summary>
        public T Add(string name)
        {
            T t = FindName(name);
            if (t != null) return t;
            t = new T { Name = name };
            t.SetUnRegisterDocument(Document);
            t.setDocumentDefaults();
            AddItem(t);
            return t;
        }
        public bool AddItem(T item)
        {
            if (item == null || Contains(item)) return false;
            Add(item);
            item.Owner = this;
            if (Document != null) { if (item.Document == null) item.SetUnRegisterDocument(Document); Document.RegisterObject(item); Document.RaiseAfterAddItem(item); }
            return true;
        }
        public void RemoveItem(T item) => Remove(item);
        public IEnumerable<T> Entries => this;
    }

    public class vdLayers : vdNamedTable<vdLayer> { }
    public class vdTextstyles : vdNamedTable<vdTextstyle> { }
    /// <summary>Dimension styles (the stand-in draws no dimensions); Show picks the current one.</summary>
    public class vdDimstyles : vdNamedTable<vdDimstyle>
    {
        public bool Show() => VectorDraw.Professional.Dialogs.frmTextStyle.ShowDimStyles(Document);
    }
    public class vdLineTypes : vdNamedTable<vdLineType>
    {
        public vdLineType DPIDash => FindName("DPIDASH") ?? Add("DPIDASH").WithSegments(0.5, -0.25);
        /// <summary>
        /// Reads a .lin text file: "*NAME,description" lines, each followed by an "A,dash,gap,..." line.
        /// Line types already in the table are kept unless overwrite is set; shape/text parts in [...] are skipped.
        /// </summary>
        public bool AddFromFile(string fileName, bool overwrite)
        {
            if (!System.IO.File.Exists(fileName)) return false;
            vdLineType current = null;
            foreach (string raw in System.IO.File.ReadAllLines(fileName))
            {
                string line = raw.Trim();
                if (line.StartsWith("*"))
                {
                    int comma = line.IndexOf(',');
                    string name = (comma < 0 ? line.Substring(1) : line.Substring(1, comma - 1)).Trim();
                    current = null;
                    if (name.Length == 0 || (FindName(name) != null && !overwrite)) continue;
                    current = Add(name);
                    current.Description = comma < 0 ? "" : line.Substring(comma + 1).Trim();
                }
                else if (current != null && line.StartsWith("A", StringComparison.OrdinalIgnoreCase) && line.Contains(","))
                {
                    current.Segments.Clear();
                    string body = System.Text.RegularExpressions.Regex.Replace(line.Substring(line.IndexOf(',') + 1), @"\[[^\]]*\]", "");
                    foreach (string part in body.Split(','))
                        if (double.TryParse(part.Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double d))
                            current.Segments.Add(d);
                    current = null;
                }
            }
            return true;
        }
    }
    public class vdImages : vdNamedTable<vdImageDef> { }
    public class vdLayouts : vdNamedTable<vdLayout> { }

    public class vdBlocks : vdNamedTable<vdBlock>
    {
        /// <summary>
        /// Reads a drawing in the stand-in's own format and adds its model entities as a block named
        /// after the file. Real DWG/DXF files are not read.
        /// </summary>
        public vdBlock AddFromFile(string fileName, bool overwrite)
        {
            string name = System.IO.Path.GetFileNameWithoutExtension(fileName);
            vdBlock existing = FindName(name);
            if (existing != null && !overwrite) return existing;
            var src = new vdDocument();
            if (!src.Open(fileName)) return null;
            vdBlock blk = existing ?? Add(name);
            blk.Entities.RemoveAll();
            foreach (vdFigure f in src.Model.Entities)
            {
                if (f.Deleted) continue;
                var c = (vdFigure)f.Clone(Document);
                if (f.Layer != null) c.Layer = Document.Layers.Add(f.Layer.Name);
                if (c is vdText t && t.Style != null) t.Style = Document.TextStyles.Add(t.Style.Name);
                blk.Entities.AddItem(c);
            }
            return blk;
        }
        public vdBlock AddFromFile(string fileName) => AddFromFile(fileName, false);
        /// <summary>Adds an empty block of that name (or gives the one there).</summary>
        public vdBlock AddItem(string name) => Add(name);
    }

    /// <summary>A named set of figures; Select fills it from the active layout by mode.</summary>
    public partial class vdSelection : List<vdFigure>
    {
        public enum AddItemCheck { Nochecking, RemoveInVisibleEntities, Standard }
        public enum DragDropEffects { None, Copy, Move, All }
        public string Name { get; set; }
        public vdDocument Document { get; set; }
        public bool FreezeEvents { get; set; }
        public vdSelection() { }
        public vdSelection(string name) { Name = name; }
        public void SetUnRegisterDocument(vdDocument doc) { Document = doc; }
        public bool AddItem(vdFigure fig, bool checkExists, AddItemCheck check)
        {
            if (fig == null || (checkExists && Contains(fig))) return false;
            if (check != AddItemCheck.Nochecking && (fig.Deleted || !fig.Visible)) return false;
            Add(fig); return true;
        }
        public bool AddItem(vdFigure fig) => AddItem(fig, true, AddItemCheck.Standard);
        public bool AddItem(vdFigure fig, bool checkExists) => AddItem(fig, checkExists, AddItemCheck.Standard);
        public bool RemoveItem(vdFigure fig) => Remove(fig);
        public void RemoveAll() => Clear();
        /// <summary>Empties the selection; the figures of a grip selection ("GRIP_VERTEX_...", the user's selection) stop showing grips.</summary>
        public new void Clear()
        {
            if (Name != null && Name.StartsWith("GRIP_VERTEX_", StringComparison.Ordinal)) foreach (vdFigure f in this) f.ShowGrips = false;
            base.Clear();
        }
        public Box GetBoundingBox() { var b = new Box(); foreach (vdFigure f in this) if (!f.Deleted) b.AddBox(f.BoundingBox); return b; }
        /// <summary>Adds the active layout's figures the mode picks: all, the last, inside or crossing a window or polygon, or crossing a fence.</summary>
        public bool Select(RenderSelect.SelectingMode mode, gPoints points)
        {
            vdDocument doc = Document;
            if (doc == null) return false;
            vdEntities ents = doc.ActiveLayOut.Entities;
            if (mode == RenderSelect.SelectingMode.LastEntity || mode == RenderSelect.SelectingMode.Last)
            {
                for (int i = ents.Count - 1; i >= 0; i--) if (!ents[i].Deleted) { AddItem(ents[i], true, AddItemCheck.Standard); break; }
                return true;
            }
            Box win = points != null && points.Count >= 2 ? points.GetBox() : null;
            foreach (vdFigure f in ents)
            {
                if (f.Deleted || !f.Visible) continue;
                if (f.Layer != null && (f.Layer.Frozen || !f.Layer.Visible)) continue;
                if (Picks(f, mode, points, win)) AddItem(f, true, AddItemCheck.Standard);
            }
            return true;
        }
        private static bool Picks(vdFigure f, RenderSelect.SelectingMode mode, gPoints pts, Box win)
        {
            gPoints fp = f.GetSamplePoints();
            switch (mode)
            {
                case RenderSelect.SelectingMode.All:
                case RenderSelect.SelectingMode.VisibleObjects:
                    return true;
                case RenderSelect.SelectingMode.WindowRectangle:
                case RenderSelect.SelectingMode.ModeWindow:
                    return win != null && fp.Count > 0 && fp.TrueForAll(win.PointInBox);
                case RenderSelect.SelectingMode.CrossingWindowRectangle:
                case RenderSelect.SelectingMode.CrossingWindow:
                    return win != null && (fp.Exists(win.PointInBox) || Crosses(fp, f.IsClosedShape, win.ToPoints(), true) || InPolygon(win.MidPoint, fp));
                case RenderSelect.SelectingMode.WindowPolygon:
                    return pts != null && fp.Count > 0 && fp.TrueForAll(p => InPolygon(p, pts));
                case RenderSelect.SelectingMode.CrossingWindowPolygon:
                    return pts != null && (fp.Exists(p => InPolygon(p, pts)) || Crosses(fp, f.IsClosedShape, pts, true));
                case RenderSelect.SelectingMode.Fence:
                    return pts != null && Crosses(fp, f.IsClosedShape, pts, false);
            }
            return false;
        }
        private static bool Crosses(gPoints a, bool aClosed, gPoints b, bool bClosed)
        {
            int na = aClosed ? a.Count : a.Count - 1, nb = bClosed ? b.Count : b.Count - 1;
            for (int i = 0; i < na; i++)
                for (int j = 0; j < nb; j++)
                    if (vdCurve.SegmentIntersection(a[i], a[(i + 1) % a.Count], b[j], b[(j + 1) % b.Count], false, false) != (gPoint)null) return true;
            return false;
        }
        internal static bool InPolygon(gPoint p, gPoints poly)
        {
            bool inside = false;
            for (int i = 0, j = poly.Count - 1; i < poly.Count; j = i++)
                if ((poly[i].y > p.y) != (poly[j].y > p.y) && p.x < (poly[j].x - poly[i].x) * (p.y - poly[i].y) / (poly[j].y - poly[i].y) + poly[i].x) inside = !inside;
            return inside;
        }
        /// <summary>Keeps only the figures the filter accepts.</summary>
        public bool ApplyFilter(vdFilterObject filter)
        {
            if (filter == null) return false;
            RemoveAll(f => !filter.Accepts(f));
            return true;
        }
        public bool ApplyFilter(vdFilterObject filter, bool unused) => ApplyFilter(filter);
    }

    public class vdSelections : List<vdSelection>
    {
        public vdDocument Document { get; set; }
        public vdSelection FindName(string name) => Find(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));
        public vdSelection Add(string name)
        {
            vdSelection s = FindName(name);
            if (s != null) return s;
            s = new vdSelection(name) { Document = Document };
            base.Add(s);
            return s;
        }
        public void AddItem(vdSelection s) { s.Document = s.Document ?? Document; base.Add(s); }
    }
}

namespace VectorDraw.Professional.vdPrimaries
{
    internal static class TableHelpers
    {
        public static vdLineType WithSegments(this vdLineType lt, params double[] seg) { lt.Segments.Clear(); lt.Segments.AddRange(seg); return lt; }
    }
}

namespace VectorDraw.Professional.vdObjects
{
    public partial class vdFilterObject
    {
        public StringArray Types { get; set; } = new StringArray();
        public StringArray LayOuts { get; set; } = new StringArray();
        public StringArray Layers { get; set; } = new StringArray();
        public void AddText(string typeName) => Types.AddItem(typeName);
        public bool Accepts(vdFigure f)
        {
            if (Visibility < 0 && !f.Visible) return false;
            // a type is named by its class (vdInsert) or by its drawing-file name (INSERT)
            if (Types.Count > 0 && !Types.Exists(t => string.Equals(t, f.GetType().Name, StringComparison.OrdinalIgnoreCase) || string.Equals("vd" + t, f.GetType().Name, StringComparison.OrdinalIgnoreCase))) return false;
            if (Layers.Count > 0 && (f.Layer == null || !Layers.Exists(l => string.Equals(l, f.Layer.Name, StringComparison.OrdinalIgnoreCase)))) return false;
            if (LayOuts.Count > 0)
            {
                vdLayout lay = (f.Owner as vdEntities)?.Owner as vdLayout;
                if (lay == null || !LayOuts.Exists(l => string.Equals(l, lay.Name, StringComparison.OrdinalIgnoreCase))) return false;
            }
            return true;
        }
    }

}
