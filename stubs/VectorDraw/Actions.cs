// Stand-in for VectorDraw.Actions, the action utility and vdCommandAction (VectorDraw Professional CAD
// engine). User input comes as the user gives it: clicks on the drawing control (points, picked
// entities, right click = Enter) or text typed on the command line ("x,y" or "@dx,dy" points,
// numbers, words, empty = Enter, Esc = cancel). The commands do their geometry on what they get.
// Written from the project's callers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using VectorDraw.Geometry;
using VectorDraw.Render;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace VectorDraw.Actions
{
    public enum StatusCode { Normal, Cancel, Error, Success = Normal }

    /// <summary>The action waiting for input; it sits on the layout's OverAllActiveActions list while it waits.</summary>
    public class BaseAction
    {
        public enum valueType { POINT, DISTANCE, STRING, ENTITY, SELECTION }
        public string Name { get; set; }
        public valueType ValueTypeProp { get; set; }
        public gPoint ReferencePoint { get; set; }
        public gPoint MouseLocation { get; set; } = new gPoint();
        /// <summary>
        /// In this stub both give the raw mouse location, while in VectorDraw they give the point
        /// after object snap and ortho are applied.
        /// </summary>
        public gPoint OsnapOrthoMouseLocation => MouseLocation;
        public gPoint OrthoPoint => MouseLocation;
        public bool WaitingPoint => ValueTypeProp == valueType.POINT;
        public object Value { get; set; }
        public bool IsCanceled { get; set; }
        public bool SendKeyEvents { get; set; }
        public vdRender Render { get; set; }
        public string DescribeAction() => Name;
        public object DescribeAction(object document, object layout) => Name;
        public void FinishAction() { }
        public void FinishAction(object action) { }
    }

    /// <summary>The action that waits for a point given from a reference point (rubber line from ReferencePoint).</summary>
    public class ActionGetRefPoint : BaseAction { }
}

namespace VectorDraw.Professional.vdObjects
{
    using VectorDraw.Actions;

    /// <summary>The document's action utility (the object the document's ActionUtility, ActionUtilityObj and Utility give).</summary>
    public class vdActionUtility : VectorDraw.Professional.ActionUtility.Utility
    {
        public vdActionUtility(vdDocument doc) : base(doc) { }
    }
}

namespace VectorDraw.Professional.ActionUtility
{
    using VectorDraw.Actions;

    /// <summary>Gets points, distances, strings, entities and selections from the user.</summary>
    public class Utility
    {
        internal static readonly object Cancel = new object();
        private readonly vdDocument doc;
        private readonly Queue<object> input = new Queue<object>();
        private string[] accepted; private string acceptedDefault;
        public Utility(vdDocument doc) { this.doc = doc; }
        /// <summary>The last point the user gave (the base of "@dx,dy" points).</summary>
        public gPoint LastPoint { get; private set; }
        public bool IsWaiting { get; private set; }
        internal int Pending => input.Count;
        public void PostText(string text) => input.Enqueue(text ?? "");
        internal void PostPoint(gPoint p) => input.Enqueue(p);
        internal void PostCancel() { if (IsWaiting) input.Enqueue(Cancel); }
        internal object TakeNext() => input.Count > 0 ? input.Dequeue() : null;
        internal void ClearInput() => input.Clear();

        private bool CanWait()
        {
            System.Windows.Forms.Control c = doc.ActionControl;
            if (c == null || c.IsDisposed || !c.IsHandleCreated || !c.Visible) return false;
            Form f = c.FindForm();
            return f != null && f.Visible;
        }
        /// <summary>Next input: waits while the window is up (clicks and typed text); cancels when nothing can come.</summary>
        internal object Wait(string actionName, BaseAction.valueType kind, gPoint reference)
        {
            var action = reference != (gPoint)null && kind == BaseAction.valueType.POINT ? new ActionGetRefPoint() : new BaseAction();
            action.Name = actionName; action.ValueTypeProp = kind; action.ReferencePoint = reference;
            doc.ActiveLayOut.OverAllActiveActions.Add(action);
            IsWaiting = true;
            try
            {
                while (true)
                {
                    while (input.Count == 0)
                    {
                        if (!CanWait() || doc.RaiseActionJobLoop()) return Cancel;
                        Application.DoEvents();
                        Thread.Sleep(15);
                    }
                    object o = input.Dequeue();
                    if (o is string s && s.Length > 0 && doc.RaiseActionParse(actionName, s)) continue;
                    return o;
                }
            }
            finally { IsWaiting = false; doc.ActiveLayOut.OverAllActiveActions.Remove(action); doc.Invalidate(); }
        }
        private gPoint AsPoint(object o, gPoint reference)
        {
            if (o is gPoint p) return p;
            if (!(o is string s) || s.Length == 0) return null;
            bool relative = s.StartsWith("@");
            gPoint q = gPoint.Parse(relative ? s.Substring(1) : s);
            if (q == (gPoint)null) return null;
            gPoint basePt = reference ?? LastPoint;
            return relative && basePt != (gPoint)null ? basePt + q : q;
        }

        public object getUserPoint() { getUserPoint(out gPoint p); return p; }
        public StatusCode getUserPoint(out gPoint point) => getUserRefPoint(null, out point);
        public object getUserRefPoint(gPoint reference) { getUserRefPoint(reference, out gPoint p); return p; }
        public StatusCode getUserRefPoint(gPoint reference, out gPoint point)
        {
            point = null;
            while (true)
            {
                object o = Wait("getUserPoint", BaseAction.valueType.POINT, reference);
                if (o == Cancel || o is string e && e.Length == 0) return StatusCode.Cancel;
                point = AsPoint(o, reference);
                if (point != (gPoint)null) { LastPoint = point; return StatusCode.Normal; }
                doc.Prompt("\r\nInvalid point."); doc.Prompt(null);
            }
        }
        /// <summary>A distance: a typed number, or the distance from the reference to a given point (without a reference, between two given points).</summary>
        public object getUserDist(gPoint reference)
        {
            while (true)
            {
                object o = Wait("getUserDist", BaseAction.valueType.DISTANCE, reference);
                if (o == Cancel || o is string e && e.Length == 0) return null;
                if (o is string s && double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out double d)) return d;
                gPoint p = AsPoint(o, reference);
                if (p != (gPoint)null) { if (reference != (gPoint)null) return reference.Distance2D(p); LastPoint = p; reference = p; continue; }
                doc.Prompt("\r\nInvalid distance."); doc.Prompt(null);
            }
        }
        public object getUserDist() => getUserDist(null);
        public void SetAcceptedStringValues(string[] values, string defaultValue) { accepted = values; acceptedDefault = defaultValue; }
        /// <summary>A typed word; with accepted values ("Back;B;b") any alias gives the first name and Enter the default.</summary>
        public string getUserString()
        {
            string[] acc = accepted; string def = acceptedDefault;
            accepted = null; acceptedDefault = null;
            while (true)
            {
                object o = Wait("getUserString", BaseAction.valueType.STRING, null);
                if (o == Cancel) return null;
                string s = o as string ?? o.ToString();
                if (acc == null) return s;
                if (s.Length == 0) return def;
                foreach (string a in acc)
                {
                    string[] names = a.Split(';');
                    if (Array.Exists(names, n => n == s)) return names[0];
                }
                doc.Prompt("\r\nInvalid option."); doc.Prompt(null);
            }
        }
        /// <summary>The figure of the active layout under a given point (nearest within the pick size).</summary>
        public StatusCode getUserEntity(out vdFigure fig, out gPoint point)
        {
            fig = null;
            StatusCode ret = getUserPoint(out point);
            if (ret != StatusCode.Normal) return ret;
            fig = PickEntity(point);
            return StatusCode.Normal;
        }
        public vdFigure PickEntity(gPoint p)
        {
            vdRender r = doc.ActiveRender;
            double tol = Math.Max(r.PixelSize * doc.GlobalRenderProperties.PickSize, 1e-6);
            vdFigure best = null; double bd = double.MaxValue;
            vdEntities ents = doc.ActiveLayOut.Entities;
            for (int i = ents.Count - 1; i >= 0; i--)
            {
                vdFigure f = ents[i];
                if (f.Deleted || !f.Visible || f.Layer != null && (f.Layer.Frozen || !f.Layer.Visible)) continue;
                double d = f.DistanceTo(p);
                if (d <= tol && d < bd) { bd = d; best = f; }
            }
            return best;
        }
        /// <summary>
        /// A selection: picked entities, "all", "last", "prev", or two points for a window (left to right)
        /// or a crossing window (right to left); Enter ends it.
        /// </summary>
        public vdSelection getUserSelection()
        {
            var sel = new vdSelection("user") { Document = doc };
            while (true)
            {
                object o = Wait("getUserSelection", BaseAction.valueType.SELECTION, null);
                if (o == Cancel) return null;
                if (o is string s)
                {
                    if (s.Length == 0) break;
                    string w = s.ToLowerInvariant();
                    if (w == "all") { sel.Select(RenderSelect.SelectingMode.All, null); continue; }
                    if (w == "last" || w == "l") { sel.Select(RenderSelect.SelectingMode.LastEntity, null); continue; }
                    if (w == "prev" || w == "p") { foreach (vdFigure f in doc.CommandAction.PreviousSelection) sel.AddItem(f, true, vdSelection.AddItemCheck.Standard); continue; }
                }
                gPoint p = AsPoint(o, null);
                if (p == (gPoint)null) continue;
                vdFigure hit = PickEntity(p);
                if (hit != null) { sel.AddItem(hit, true, vdSelection.AddItemCheck.Standard); continue; }
                object o2 = Wait("getUserSelection", BaseAction.valueType.POINT, p);
                gPoint p2 = o2 == Cancel ? null : AsPoint(o2, p);
                if (p2 == (gPoint)null) continue;
                sel.Select(p2.x >= p.x ? RenderSelect.SelectingMode.WindowRectangle : RenderSelect.SelectingMode.CrossingWindowRectangle, new gPoints { p, p2 });
            }
            doc.Prompt("\r\n" + sel.Count + " found"); doc.Prompt(null);
            return sel;
        }
        public Box getUserRect()
        {
            if (getUserPoint(out gPoint a) != StatusCode.Normal) return null;
            if (getUserRefPoint(a, out gPoint b) != StatusCode.Normal) return null;
            return new Box(a, b);
        }
        /// <summary>
        /// This is the same as getUserRect here: no view coordinate system is applied, so in a
        /// rotated view the box stays in world axes instead of view axes.
        /// </summary>
        public Box getUserRectViewCS() => getUserRect();
        /// <summary>The other corner from the first one given (or asked when null): the rectangle as a vector of its
        /// signed width (x) and height (z), y its rotation (none here); null on cancel.</summary>
        public object getUserRect(gPoint first)
        {
            gPoint a = first;
            if (a == (gPoint)null && getUserPoint(out a) != StatusCode.Normal) return null;
            if (getUserRefPoint(a, out gPoint b) != StatusCode.Normal) return null;
            return new Vector(b.x - a.x, 0, b.y - a.y);
        }
        /// <summary>The rectangle from the first corner given (or asked when null) to the other one.</summary>
        public StatusCode getUserRectViewCS(gPoint first, out Box rect)
        {
            rect = null;
            gPoint a = first;
            if (a == (gPoint)null && getUserPoint(out a) != StatusCode.Normal) return StatusCode.Cancel;
            if (getUserRefPoint(a, out gPoint b) != StatusCode.Normal) return StatusCode.Cancel;
            rect = new Box(a, b);
            return StatusCode.Normal;
        }
        /// <summary>A point with a rubber line from the reference point; null on cancel.</summary>
        public object getUserRefPointLine(gPoint reference) => getUserRefPoint(reference, out gPoint p) == StatusCode.Normal ? p : null;
        /// <summary>No magnifier window in the stand-in: the view zooms by the factor around a given point.</summary>
        public void StartUserMagnifier(vdDocument document, int factor, int size, int unused) => ActionMagnifierImpl.Zoom(document, factor);
    }

    internal static class ActionMagnifierImpl
    {
        internal static gPoint Zoom(vdDocument doc, int factor)
        {
            doc.Prompt("Magnify at point:");
            StatusCode ret = doc.ActionUtility.getUserPoint(out gPoint p);
            doc.Prompt(null);
            if (ret != StatusCode.Normal) return null;
            doc.ActiveLayOut.ViewCenter = p;
            doc.ActiveLayOut.ViewSize = doc.ActiveLayOut.ViewSize / Math.Max(factor, 1);
            doc.Invalidate();
            return p;
        }
    }

}

namespace VectorDraw.Professional.ActionUtilities
{
    using VectorDraw.Actions;

    /// <summary>
    /// The drawing and editing commands. Arguments given as objects (selection, point, number) are used;
    /// a null or a text argument is asked from the user (the text, when given, is the prompt).
    /// </summary>
    public partial class vdCommandAction
    {
        private readonly vdDocument doc;
        public vdCommandAction(vdDocument doc) { this.doc = doc; }
        public vdSelection PreviousSelection { get; private set; } = new vdSelection("prev");
        /// <summary>Number of user-input loops open (0 or 1: the stand-in waits for one input at a time).</summary>
        public int OpenLoops => doc.ActionUtility.IsWaiting ? 1 : 0;
        private VectorDraw.Professional.ActionUtility.Utility U => doc.ActionUtility;

        private static string PromptOf(object arg, string fallback) => arg is string s && s.Length > 0 && s != "user" && s != "prev" ? s : fallback;
        internal gPoint PointArg(object arg, string prompt, gPoint reference)
        {
            if (arg is gPoint p) return p;
            doc.Prompt(PromptOf(arg, prompt));
            StatusCode r = U.getUserRefPoint(reference, out gPoint q);
            doc.Prompt(null);
            return r == StatusCode.Normal ? q : null;
        }
        private double? DistArg(object arg, string prompt, gPoint reference)
        {
            if (arg is double d) return d;
            if (arg is int i) return i;
            doc.Prompt(PromptOf(arg, prompt));
            object o = U.getUserDist(reference);
            doc.Prompt(null);
            return o as double?;
        }
        internal vdSelection SelectionArg(object arg)
        {
            if (arg is vdSelection s) return s;
            if (arg is vdFigure f) { var one = new vdSelection { Document = doc }; one.AddItem(f, true, vdSelection.AddItemCheck.Nochecking); return one; }
            if (arg as string == "prev") return PreviousSelection;
            doc.Prompt(PromptOf(arg, "Select entities:"));
            vdSelection sel = U.getUserSelection();
            doc.Prompt(null);
            if (sel != null && sel.Count > 0) Remember(sel);
            return sel;
        }
        /// <summary>The user's last selection, also the document's named selection "PREVIOUS_SELECTION".</summary>
        private void Remember(vdSelection sel) { vdSelection p = doc.Selections.Add("PREVIOUS_SELECTION"); p.Clear(); p.AddRange(sel); PreviousSelection = p; }
        private void Add(vdFigure f) { f.SetUnRegisterDocument(doc); if (f.Layer == null) f.setDocumentDefaults(); doc.ActiveLayOut.Entities.AddItem(f); f.Invalidate(); }
        private bool Transform(vdSelection sel, Matrix m)
        {
            if (sel == null || sel.Count == 0) return false;
            doc.UndoHistory.StoreUndoGroup(true);
            foreach (vdFigure f in sel) if (!f.Deleted) f.Transformby(m);
            doc.UndoHistory.StoreUndoGroup(false);
            doc.Invalidate();
            return true;
        }

        public bool CmdLine(object firstPoint)
        {
            gPoint a = PointArg(firstPoint, "First point:", null);
            if (a == (gPoint)null) return false;
            bool any = false;
            while (true)
            {
                gPoint b = PointArg(null, "Next point:", a);
                if (b == (gPoint)null) return any;
                Add(new vdLine(a, b)); any = true; a = b;
            }
        }
        public bool CmdPolyLine(object firstPoint)
        {
            gPoint a = PointArg(firstPoint, "First point:", null);
            if (a == (gPoint)null) return false;
            var pl = new vdPolyline(); pl.VertexList.Add(a);
            while (true)
            {
                doc.Prompt("Next point or [Close]:");
                object o = U.Wait("CmdPolyLine", BaseAction.valueType.POINT, a);
                doc.Prompt(null);
                if (o is string s && (s == "c" || s == "C" || s.Equals("close", StringComparison.OrdinalIgnoreCase))) { pl.Flag = VdConstPlineFlag.PlFlagCLOSE; break; }
                if (o == VectorDraw.Professional.ActionUtility.Utility.Cancel || o is string e && e.Length == 0) break;
                gPoint p = o as gPoint ?? gPoint.Parse(o as string);
                if (p == (gPoint)null) continue;
                pl.VertexList.Add(p); a = p;
            }
            if (pl.VertexList.Count < 2) return false;
            Add(pl); return true;
        }
        public bool CmdCircle(object center, object radius)
        {
            gPoint c = PointArg(center, "Center point:", null);
            if (c == (gPoint)null) return false;
            double? r = DistArg(radius, "Radius:", c);
            if (r == null || r <= 0) return false;
            Add(new vdCircle { Center = c, Radius = r.Value }); return true;
        }
        public bool CmdArc(object center, object start, object end)
        {
            gPoint c = PointArg(center, "Center point:", null);
            gPoint s = c == (gPoint)null ? null : PointArg(start, "Start point:", c);
            gPoint e = s == (gPoint)null ? null : PointArg(end, "End point:", c);
            if (e == (gPoint)null) return false;
            Add(new vdArc { Center = c, Radius = c.Distance2D(s), StartAngle = Globals.GetAngle(c, s), EndAngle = Globals.GetAngle(c, e) }); return true;
        }
        public bool CmdRect(object corner1, object corner2)
        {
            gPoint a = PointArg(corner1, "First corner:", null);
            gPoint b = a == (gPoint)null ? null : PointArg(corner2, "Other corner:", a);
            if (b == (gPoint)null) return false;
            Add(new vdRect { InsertionPoint = new gPoint(Math.Min(a.x, b.x), Math.Min(a.y, b.y)), Width = Math.Abs(b.x - a.x), Height = Math.Abs(b.y - a.y) }); return true;
        }
        public bool CmdText(object text, object point, object height)
        {
            gPoint p = PointArg(point, "Insertion point:", null);
            if (p == (gPoint)null) return false;
            double? h = height is double hd ? hd : DistArg(height, "Height:", p);
            if (h == null) return false;
            string s = text as string;
            if (string.IsNullOrEmpty(s)) { doc.Prompt("Text:"); s = U.getUserString(); doc.Prompt(null); }
            if (string.IsNullOrEmpty(s)) return false;
            var t = new vdText(); t.SetUnRegisterDocument(doc); t.setDocumentDefaults(); t.TextString = s; t.InsertionPoint = p; t.Height = h.Value;
            Add(t); return true;
        }
        /// <summary>Runs a command line command given as text (e.g. "regen").</summary>
        public bool CmdText(string command) => doc.RunCommandText?.Invoke(command) ?? false;

        /// <summary>Asks a selection and shows its grips; a name given keeps the picked figures in the document's selection of that name.</summary>
        public bool CmdSelect(object arg)
        {
            string name = arg is string s && s != "prev" && s != "user" ? s : null;
            vdSelection sel = SelectionArg(name == null ? arg : null);
            if (sel == null || sel.Count == 0) return false;
            if (name != null) { vdSelection named = doc.Selections.Add(name); named.Clear(); named.AddRange(sel); }
            foreach (vdFigure f in sel) f.ShowGrips = doc.EnableAutoGripOn;
            doc.Invalidate();
            return true;
        }
        public bool CmdErase(object selection)
        {
            vdSelection sel = SelectionArg(selection);
            if (sel == null || sel.Count == 0) return false;
            doc.UndoHistory.StoreUndoGroup(true);
            var control = doc.ActionControl as VectorDraw.Professional.Control.VectorDrawBaseControl;
            foreach (vdFigure f in sel.ToArray())
            {
                if (control != null && control.RaiseEraseObject(f)) continue;
                f.Deleted = true; f.ShowGrips = false;
            }
            doc.UndoHistory.StoreUndoGroup(false);
            doc.Invalidate();
            return true;
        }
        public bool CmdMove(object selection, object from, object to)
        {
            vdSelection sel = SelectionArg(selection);
            if (sel == null || sel.Count == 0) return false;
            gPoint a = PointArg(from, "Base point:", null);
            gPoint b = a == (gPoint)null ? null : PointArg(to, "New point:", a);
            if (b == (gPoint)null) return false;
            var m = new Matrix(); m.TranslateMatrix(b - a);
            return Transform(sel, m);
        }
        /// <summary>Copies the selection from one point to another; the copies become the previous selection.</summary>
        public bool CmdCopy(object selection, object from, object to)
        {
            vdSelection sel = SelectionArg(selection);
            if (sel == null || sel.Count == 0) return false;
            gPoint a = PointArg(from, "Base point:", null);
            gPoint b = a == (gPoint)null ? null : PointArg(to, "New point:", a);
            if (b == (gPoint)null) return false;
            var m = new Matrix(); m.TranslateMatrix(b - a);
            var copies = new vdSelection("prev") { Document = doc };
            doc.UndoHistory.StoreUndoGroup(true);
            foreach (vdFigure f in sel)
            {
                if (f.Deleted) continue;
                var c = (vdFigure)f.Clone(doc); c.ShowGrips = false;
                c.Transformby(m); doc.ActiveLayOut.Entities.AddItem(c); copies.Add(c);
            }
            doc.UndoHistory.StoreUndoGroup(false);
            PreviousSelection = copies;
            doc.Invalidate();
            return copies.Count > 0;
        }
        public bool CmdRotate(object selection, object basePoint, object angleDegrees)
        {
            vdSelection sel = SelectionArg(selection);
            if (sel == null || sel.Count == 0) return false;
            gPoint c = PointArg(basePoint, "Base point:", null);
            if (c == (gPoint)null) return false;
            double? deg = angleDegrees is double d ? d : null;
            if (deg == null) { doc.Prompt(PromptOf(angleDegrees, "Rotation angle:")); object o = U.getUserDist(c); doc.Prompt(null); deg = o as double?; }
            if (deg == null) return false;
            var m = new Matrix(); m.TranslateMatrix(-c.x, -c.y, 0); m.RotateZMatrix(deg.Value * Math.PI / 180); m.TranslateMatrix(c);
            return Transform(sel, m);
        }
        public bool CmdScale(object selection, object basePoint, object factor)
        {
            vdSelection sel = SelectionArg(selection);
            if (sel == null || sel.Count == 0) return false;
            gPoint c = PointArg(basePoint, "Base point:", null);
            double? f = c == (gPoint)null ? null : DistArg(factor, "Scale factor:", null);
            if (f == null || f == 0) return false;
            var m = new Matrix(); m.TranslateMatrix(-c.x, -c.y, 0); m.ScaleMatrix(f.Value, f.Value, f.Value); m.TranslateMatrix(c);
            return Transform(sel, m);
        }
        public bool CmdMirror(object selection, object axis1, object axis2, object deleteSource)
        {
            vdSelection sel = SelectionArg(selection);
            if (sel == null || sel.Count == 0) return false;
            gPoint a = PointArg(axis1, "First point of mirror line:", null);
            gPoint b = a == (gPoint)null ? null : PointArg(axis2, "Second point of mirror line:", a);
            if (b == (gPoint)null || a.AreEqual(b)) return false;
            bool delete = deleteSource is bool del ? del : false;
            if (deleteSource is string q) { doc.Prompt(PromptOf(q, "Delete source objects? (Y/<N>):")); U.SetAcceptedStringValues(new[] { "Yes;Y;y", "No;N;n" }, "No"); delete = U.getUserString() == "Yes"; doc.Prompt(null); }
            double ang = Globals.GetAngle(a, b);
            var m = new Matrix(); m.TranslateMatrix(-a.x, -a.y, 0); m.RotateZMatrix(-ang); m.ScaleMatrix(1, -1, 1); m.RotateZMatrix(ang); m.TranslateMatrix(a);
            doc.UndoHistory.StoreUndoGroup(true);
            foreach (vdFigure f in sel.ToArray())
            {
                if (f.Deleted) continue;
                if (delete) f.Transformby(m);
                else { var c = (vdFigure)f.Clone(doc); c.ShowGrips = false; c.Transformby(m); doc.ActiveLayOut.Entities.AddItem(c); }
            }
            doc.UndoHistory.StoreUndoGroup(false);
            doc.Invalidate();
            return true;
        }
        public bool CmdExplode(object selection)
        {
            vdSelection sel = SelectionArg(selection);
            if (sel == null || sel.Count == 0) return false;
            bool any = false;
            doc.UndoHistory.StoreUndoGroup(true);
            foreach (vdFigure f in sel.ToArray())
            {
                vdEntities parts = f.Explode();
                if (parts == null || parts.Count == 0) continue;
                foreach (vdFigure p in parts) doc.ActiveLayOut.Entities.AddItem(p);
                f.Deleted = true; any = true;
            }
            doc.UndoHistory.StoreUndoGroup(false);
            doc.Invalidate();
            return any;
        }
        /// <summary>Inserts a block of the document (or read from a drawing file of the stand-in) with its attributes.</summary>
        public bool CmdInsert(object blockName, object insertionPoint, object xScale, object yScale, object rotation)
        {
            string name = blockName as string;
            if (string.IsNullOrEmpty(name)) { doc.Prompt("Block name:"); name = U.getUserString(); doc.Prompt(null); }
            if (string.IsNullOrEmpty(name)) return false;
            vdBlock blk = doc.Blocks.FindName(name) ?? (System.IO.File.Exists(name) ? doc.Blocks.AddFromFile(name, false) : null);
            if (blk == null) { doc.Prompt("\r\nBlock " + name + " not found."); doc.Prompt(null); return false; }
            gPoint p = PointArg(insertionPoint, "Insertion point:", null);
            if (p == (gPoint)null) return false;
            var ins = new vdInsert(); ins.SetUnRegisterDocument(doc); ins.setDocumentDefaults();
            ins.Block = blk; ins.InsertionPoint = p;
            ins.Xscale = xScale is double sx ? sx : 1; ins.Yscale = yScale is double sy ? sy : ins.Xscale; ins.Rotation = rotation is double r ? r : 0;
            ins.CreateDefaultAttributes();
            Add(ins);
            return true;
        }
        /// <summary>
        /// Writes a block (by name) or a selection as the model of a new drawing file in the stand-in's
        /// format, moved so that the base point lands on the origin.
        /// </summary>
        public bool CmdWriteBlock(object blockOrSelection, object basePoint, object fileName)
        {
            string file = fileName as string;
            IEnumerable<vdFigure> figures = blockOrSelection is vdSelection sel ? sel : (IEnumerable<vdFigure>)(blockOrSelection as vdBlock ?? doc.Blocks.FindName(blockOrSelection as string))?.Entities;
            if (figures == null || string.IsNullOrEmpty(file)) return false;
            gPoint bp = basePoint as gPoint ?? new gPoint();
            var m = new Matrix(); m.TranslateMatrix(-bp.x, -bp.y, -bp.z);
            var outDoc = new vdDocument();
            foreach (vdFigure f in figures)
            {
                if (f.Deleted) continue;
                var c = (vdFigure)f.Clone(outDoc);
                c.ShowGrips = false;
                if (f.Layer != null) c.Layer = outDoc.Layers.Add(f.Layer.Name);
                if (c is vdText t && t.Style != null) t.Style = outDoc.TextStyles.Add(t.Style.Name);
                if (c is vdInsert i && i.Block != null) i.Block = CopyBlock(i.Block, outDoc);
                c.Transformby(m);
                outDoc.Model.Entities.AddItem(c);
            }
            return outDoc.SaveAs(file);
        }
        private static vdBlock CopyBlock(vdBlock b, vdDocument to)
        {
            vdBlock nb = to.Blocks.FindName(b.Name);
            if (nb != null) return nb;
            nb = to.Blocks.Add(b.Name); nb.Origin = b.Origin.Clone();
            foreach (vdFigure f in b.Entities) { var c = (vdFigure)f.Clone(to); if (c is vdInsert i && i.Block != null) i.Block = CopyBlock(i.Block, to); nb.Entities.AddItem(c); }
            return nb;
        }
        /// <summary>Zoom "E" extents, "S" by a factor, "W" to a window, "A" to the limits.</summary>
        public bool Zoom(object mode, object a, object b) => Zoom(mode as string, a, b);
        public bool Zoom(string mode, object a, object b)
        {
            vdLayout lay = doc.ActiveLayOut;
            switch ((mode ?? "").ToUpperInvariant())
            {
                case "E": case "EXTENTS": lay.ZoomExtents(); break;
                case "A": case "ALL": lay.ViewCenter = lay.Limits.MidPoint; lay.ViewSize = lay.Limits.Height * 1.05; break;
                case "S": case "SCALE":
                    double? f = a is double d ? d : DistArg(a, "Scale factor:", null);
                    if (f == null || f <= 0) return false;
                    lay.ViewSize = lay.ViewSize / f.Value; break;
                case "W": case "WINDOW":
                    gPoint p1 = PointArg(a, "First corner:", null);
                    gPoint p2 = p1 == (gPoint)null ? null : PointArg(b, "Other corner:", p1);
                    if (p2 == (gPoint)null) return false;
                    var box = new Box(p1, p2); vdRender r = lay.Render;
                    lay.ViewCenter = box.MidPoint; lay.ViewSize = Math.Max(box.Height, box.Width * r.Height / Math.Max(r.Width, 1)); break;
                default: return false;
            }
            doc.Invalidate();
            return true;
        }
        public bool ZoomWindow(object a, object b) => Zoom("W", a, b);
        public bool ZoomWindow() => Zoom("W", null, null);
        public bool ZoomWindow(double left, double bottom, double right, double top) => Zoom("W", new gPoint(left, bottom), new gPoint(right, top));
        public bool Pan()
        {
            gPoint a = PointArg(null, "Base point:", null);
            gPoint b = a == (gPoint)null ? null : PointArg(null, "Second point:", a);
            if (b == (gPoint)null) return false;
            doc.ScrollActiveActionRenderView(a.x - b.x, a.y - b.y, false);
            return true;
        }
        public void RegenAll() { foreach (vdBlock b in doc.Blocks) b.Update(); doc.Update(); doc.Invalidate(); }
        public void Redraw() => doc.Invalidate();
        public void RefreshView() => doc.Invalidate();
        /// <summary>The engine's own words: U undo, R redo, B and E open and close a group; any other word does nothing.</summary>
        public bool Undo(string what)
        {
            switch ((what ?? "").ToUpperInvariant())
            {
                case "U": case "UNDO": return doc.UndoHistory.Undo();
                case "R": case "REDO": return doc.UndoHistory.Redo();
                case "B": case "BEGIN": doc.UndoHistory.StoreUndoGroup(true); return true;
                case "E": case "END": doc.UndoHistory.StoreUndoGroup(false); return true;
                default: return false;
            }
        }
        public void Cancel() => U.PostCancel();
        /// <summary>Area and length of a picked closed figure, or of the polygon through given points.</summary>
        public bool CmdArea(object entity, object unused, out double area, out double length)
        {
            area = length = 0;
            vdCurve curve = entity as vdCurve;
            if (curve == null)
            {
                doc.Prompt("Select object or first point:");
                StatusCode r = U.getUserPoint(out gPoint p);
                doc.Prompt(null);
                if (r != StatusCode.Normal) return false;
                curve = U.PickEntity(p) as vdCurve;
                if (curve == null)
                {
                    var pl = new vdPolyline { Flag = VdConstPlineFlag.PlFlagCLOSE }; pl.VertexList.Add(p);
                    while (true) { gPoint q = PointArg(null, "Next point:", p); if (q == (gPoint)null) break; pl.VertexList.Add(q); p = q; }
                    if (pl.VertexList.Count < 3) return false;
                    curve = pl;
                }
            }
            area = curve.IsClosedShape ? curve.Area() : 0;
            length = curve.Length();
            return true;
        }
        /// <summary>Asks a radius and a polyline, then rounds its corners.</summary>
        public bool CmdFilletRadius(object radius, object entity, object unused)
        {
            double? r = DistArg(radius, "Fillet radius:", null);
            if (r == null) return false;
            vdPolyline pl = entity as vdPolyline;
            if (pl == null)
            {
                doc.Prompt("Select polyline:");
                U.getUserEntity(out vdFigure f, out gPoint p);
                doc.Prompt(null);
                pl = f as vdPolyline;
            }
            if (pl == null) return false;
            bool ok = pl.FilletRadius(r.Value);
            pl.Invalidate();
            return ok;
        }
        /// <summary>An aligned dimension of a line (or two given points) placed at the picked point.</summary>
        public bool CmdDim(VdConstDimType type, vdFigure entity, gPoint point, double angle)
        {
            gPoint a, b;
            if (entity is vdLine l) { a = l.StartPoint; b = l.EndPoint; }
            else
            {
                a = PointArg(null, "First point:", null);
                b = a == (gPoint)null ? null : PointArg(null, "Second point:", a);
                if (b == (gPoint)null) return false;
            }
            gPoint at = PointArg(null, "Dimension line location:", point);
            if (at == (gPoint)null) return false;
            double ang = Globals.GetAngle(a, b);
            double off = (at.x - a.x) * -Math.Sin(ang) + (at.y - a.y) * Math.Cos(ang);
            gPoint shift = new gPoint(-Math.Sin(ang) * off, Math.Cos(ang) * off);
            Add(new vdDimension { DefPoint1 = a + shift, DefPoint2 = b + shift, TextHeight = Math.Max(a.Distance2D(b) / 20, 1e-3) });
            return true;
        }
        /// <summary>Inserts a raster image from a file (given, typed or chosen) at a point, one unit high.</summary>
        public bool CmdImage(string fileName, object point)
        {
            string file = fileName;
            if (string.IsNullOrEmpty(file))
            {
                if (U.Pending > 0) { doc.Prompt("Image file:"); file = U.getUserString(); doc.Prompt(null); }
                else using (var d = new OpenFileDialog { Filter = "Images|*.bmp;*.png;*.jpg;*.gif;*.tif|All files|*.*" }) if (d.ShowDialog() == DialogResult.OK) file = d.FileName;
            }
            if (string.IsNullOrEmpty(file) || !System.IO.File.Exists(file)) return false;
            gPoint p = PointArg(point, "Insertion point:", null);
            if (p == (gPoint)null) return false;
            vdImageDef def = doc.Images.Add(System.IO.Path.GetFileNameWithoutExtension(file));
            def.FileName = file;
            using (Image img = Image.FromFile(file)) def.Image.Image = new Bitmap(img);
            var im = new vdImage { ImageDefinition = def, InsertionPoint = p, Height = 1, Width = (double)def.Image.Image.Width / def.Image.Image.Height };
            Add(im);
            return true;
        }
        /// <summary>Drag and drop of a selection: it is moved from the reference point to a given point.</summary>
        public bool DoDragDrop(vdSelection sel, vdSelection.DragDropEffects effects, gPoint reference, int a, int b, int c) => CmdMove(sel, reference, null);
        /// <summary>No 3D camera in the stand-in: it says so.</summary>
        public bool LookAt(object a, object b) { doc.Prompt("\r\n3D views are not available in the VectorDraw stand-in."); doc.Prompt(null); return false; }
        public void CmdPrintDialog() => CmdPrintDialog(null, null);
        /// <summary>The print dialog of the active layout (titled by the caption); Print prints it.</summary>
        public void CmdPrintDialog(string commandName, string caption)
        {
            vdPrint prn = doc.ActiveLayOut.Printer;
            if (VectorDraw.Professional.Dialogs.frmPrint.Show(prn, caption ?? "Print", doc.ActionControl) == DialogResult.OK) prn.PrintOut();
        }
    }
}

namespace VectorDraw.Professional.ActionUtility
{
    using VectorDraw.Professional.vdObjects;
    public static class ActionMagnifier
    {
        public static gPoint getUserMagnifierPoint(vdDocument doc, int factor, int size, int unused) => ActionMagnifierImpl.Zoom(doc, factor);
    }
}

namespace VectorDraw.Professional.Dialogs
{
    public static class frmInputText
    {
        /// <summary>Asks a line of text in a small dialog; the initial text when cancelled.</summary>
        public static string Show(string title, string label, string text, object owner, Point location)
        {
            using (var f = new Form { Text = title, Width = 320, Height = 120, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.Manual, Location = location })
            {
                var l = new Label { Text = label, Left = 8, Top = 8, Width = 290 };
                var t = new TextBox { Text = text, Left = 8, Top = 28, Width = 290 };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 140, Top = 56 };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 222, Top = 56 };
                f.Controls.AddRange(new System.Windows.Forms.Control[] { l, t, ok, cancel });
                f.AcceptButton = ok; f.CancelButton = cancel;
                return f.ShowDialog(owner as IWin32Window) == DialogResult.OK ? t.Text : text;
            }
        }
    }

    /// <summary>Pen assignment of a print: asks the pen width; OK with a new number writes it into the print.</summary>
    public static class frmPenAsigment
    {
        public static DialogResult Show(vdPrint print, System.Windows.Forms.Control owner)
        {
            string text = print.Penwidth.ToString(CultureInfo.InvariantCulture);
            string s = frmInputText.Show("Pen assignment", "Pen width", text, owner, owner != null ? owner.PointToScreen(Point.Empty) : Point.Empty);
            if (s == text || !double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out double width)) return DialogResult.Cancel;
            print.Penwidth = width;
            return DialogResult.OK;
        }
    }

    /// <summary>The print dialog: the printer (Printer... chooses another), Preview shows the pages, Print or Cancel.</summary>
    public static class frmPrint
    {
        public static DialogResult Show(vdPrint print, string caption, IWin32Window owner)
        {
            using (var f = new Form { Text = caption, Width = 360, Height = 130, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent })
            {
                var printer = new Label { Text = "Printer: " + print.PrinterName, Left = 8, Top = 8, Width = 330 };
                var choose = new Button { Text = "Printer...", Left = 8, Top = 52 };
                var preview = new Button { Text = "Preview", Left = 90, Top = 52 };
                var ok = new Button { Text = "Print", DialogResult = DialogResult.OK, Left = 172, Top = 52 };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 254, Top = 52 };
                choose.Click += (s, e) => { print.DialogPrinters(f); printer.Text = "Printer: " + print.PrinterName; };
                preview.Click += (s, e) => print.DialogPreview();
                f.Controls.AddRange(new System.Windows.Forms.Control[] { printer, choose, preview, ok, cancel });
                f.AcceptButton = ok; f.CancelButton = cancel;
                return f.ShowDialog(owner);
            }
        }
    }

    public static class VdrawDialogs
    {
        public static DialogResult ShowDialog(CommonDialog dialog, VectorDraw.Professional.vdObjects.vdDocument doc, System.Windows.Forms.Control owner) => dialog.ShowDialog(owner);
    }
}
