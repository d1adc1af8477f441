// Stand-in for the VectorDraw controls (VectorDraw Professional CAD engine) on Windows Forms: the base
// control paints the active layout's entities with GDI+ and turns clicks into user input; the
// command line takes typed commands and input; the framed control puts drawing, ruler, command line
// and property grid together. Written from the project's callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using VectorDraw.Geometry;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Render;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace VectorDraw.Professional.Control
{
    public delegate void AfterModifyObjectEventHandler(object sender, string propertyname);
    public delegate void AfterNewDocumentEventHandler(object sender);
    public delegate void AfterOpenDocumentEventHandler(object sender);
    public delegate void ActionLayoutActivatedEventHandler(object sender, vdLayout deactivated, vdLayout activated);
    public delegate void DrawOverAllEventHandler(object sender, vdRender render, ref bool cancel);
    public delegate void MouseDownEventHandler(MouseEventArgs e, ref bool cancel);
    public delegate void MouseUpEventHandler(MouseEventArgs e, ref bool cancel);
    public delegate void AfterAddItemEventHandler(object obj);

    /// <summary>The drawing control: shows the active layout of its document and passes clicks to waiting actions.</summary>
    public partial class VectorDrawBaseControl : UserControl
    {
        private vdDocument document;
        public event AfterModifyObjectEventHandler AfterModifyObject;
        public event AfterNewDocumentEventHandler AfterNewDocument;
        public event AfterOpenDocumentEventHandler AfterOpenDocument;
        public event ActionLayoutActivatedEventHandler ActionLayoutActivated;
        public event DrawOverAllEventHandler DrawOverAll;
        public event MouseDownEventHandler vdMouseDown;
        public event MouseUpEventHandler vdMouseUp;
        public event AfterAddItemEventHandler AfterAddItem;

        public VectorDrawBaseControl()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = Color.Black;
        }
        public bool EnableAutoGripOn { get; set; } = true;
        public bool DisableVdrawDxf { get; set; }
        public bool vdFramedText { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public vdDocument ActiveDocument
        {
            get { EnsureDocument(); return document; }
            set { Attach(value); }
        }
        public void EnsureDocument() { if (document == null) Attach(new vdDocument()); }
        private void Attach(vdDocument doc)
        {
            if (document != null)
            {
                document.OnAfterNewDocument -= Doc_New; document.OnAfterOpenDocument -= Doc_Open; document.OnAfterModifyObject -= Doc_Modify;
                document.OnActionLayoutActivated -= Doc_Layout; document.OnAfterAddItem -= Doc_Add;
            }
            document = doc;
            if (doc == null) return;
            doc.ActionControl = this;
            doc.EnableAutoGripOn = EnableAutoGripOn;
            doc.OnAfterNewDocument += Doc_New; doc.OnAfterOpenDocument += Doc_Open; doc.OnAfterModifyObject += Doc_Modify;
            doc.OnActionLayoutActivated += Doc_Layout; doc.OnAfterAddItem += Doc_Add;
        }
        private void Doc_New(object s) { SizeRender(); document.ZoomExtents(); AfterNewDocument?.Invoke(document); }
        private void Doc_Open(object s) { SizeRender(); document.ZoomExtents(); AfterOpenDocument?.Invoke(document); }
        private void Doc_Modify(object s, string p) => AfterModifyObject?.Invoke(s, p);
        private void Doc_Layout(object s, vdLayout d, vdLayout a) { SizeRender(); ActionLayoutActivated?.Invoke(this, d, a); }
        private void Doc_Add(object o) => AfterAddItem?.Invoke(o);

        private void SizeRender()
        {
            vdRender r = document.ActiveLayOut.Render;
            r.Width = Math.Max(ClientSize.Width, 1); r.Height = Math.Max(ClientSize.Height, 1);
            if (r.ViewSize <= 0) document.ActiveLayOut.ZoomExtents();
        }
        // The render follows the control's size (its pixel mapping is asked before the next paint too).
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); if (document != null) SizeRender(); }
        public void Redraw() { Invalidate(); Update(); }
        public void ReFresh() => Invalidate();

        protected override void OnPaint(PaintEventArgs e)
        {
            vdDocument doc = ActiveDocument;
            SizeRender();
            vdRender r = doc.ActiveLayOut.Render;
            r.graphics = e.Graphics;
            r.ForegroundColor = doc.Palette.Forground;
            r.GlobalProperties = doc.GlobalRenderProperties;
            vdRender draw = CustomRender(doc, r) ?? r;
            doc.ActiveLayOut.DrawOn(draw, doc.Palette.Background);
            VectorDraw.Actions.BaseAction action = doc.ActiveLayOut.OverAllActiveAction;
            if (action != null) action.Render = r;
            if (action?.ReferencePoint != null && action.MouseLocation != null && !doc.RaiseActionDraw(action))
            {
                r.PushPenstyle(doc.GlobalRenderProperties.RubberBandColor, 0);
                r.DrawLine(this, action.ReferencePoint, action.MouseLocation);
                r.PopPenstyle();
            }
            doc.RaiseDrawAfter(r);
            bool cancel = false;
            DrawOverAll?.Invoke(this, r, ref cancel);
            r.graphics = null;
        }
        /// <summary>A render named "Type#assembly file" in GlobalRenderProperties.CustomRenderTypeName, made around the control's render.</summary>
        private static vdRender CustomRender(vdDocument doc, vdRender original)
        {
            string name = doc.GlobalRenderProperties.CustomRenderTypeName;
            if (string.IsNullOrEmpty(name)) return null;
            try
            {
                string[] parts = name.Split('#');
                Type t = null;
                if (parts.Length > 1)
                {
                    foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                        if (string.Equals(Path.GetFileName(a.Location), parts[1], StringComparison.OrdinalIgnoreCase)) t = a.GetType(parts[0]);
                    if (t == null)
                    {
                        string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, parts[1]);
                        if (File.Exists(file)) t = Assembly.LoadFrom(file).GetType(parts[0]);
                    }
                }
                return t == null ? null : (vdRender)Activator.CreateInstance(t, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { original }, null);
            }
            catch (Exception) { return null; }
        }
        private gPoint ToWorld(Point p) { SizeRender(); return ActiveDocument.ActiveLayOut.Render.Pixel2View(p); }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            bool cancel = false;
            vdMouseDown?.Invoke(e, ref cancel);
            if (cancel) return;
            vdDocument doc = ActiveDocument;
            gPoint p = ToWorld(e.Location);
            if (e.Button == MouseButtons.Right) { if (doc.ActionUtility.IsWaiting) doc.ActionUtility.PostText(""); return; }
            if (e.Button != MouseButtons.Left) return;
            if (doc.ActionUtility.IsWaiting) { doc.ActionUtility.PostPoint(p); return; }
            vdFigure f = doc.ActionUtility.PickEntity(p);
            if (f != null && EnableAutoGripOn) f.ShowGrips = !f.ShowGrips;
            else if (f == null) foreach (vdFigure g in doc.ActiveLayOut.Entities) g.ShowGrips = false;
            RaiseGripSelectionModified();
            doc.Invalidate();
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            bool cancel = false;
            vdMouseUp?.Invoke(e, ref cancel);
        }
        /// <summary>Zoom factor of one mouse-wheel step.</summary>
        public const double WheelZoomFactor = 1.2;
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            vdLayout lay = ActiveDocument.ActiveLayOut;
            gPoint at = ToWorld(e.Location);
            double f = e.Delta > 0 ? 1 / WheelZoomFactor : WheelZoomFactor;
            lay.ViewCenter = at + (lay.ViewCenter - at) * f;
            lay.ViewSize = lay.ViewSize * f;
            Invalidate();
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (RaiseKeyDown(e)) return;
            if (e.KeyCode == Keys.Delete) { ActiveDocument.CommandAction.CmdErase(ActiveDocument.GetGripSelection()); return; }
            if (e.KeyCode == Keys.Escape) { ActiveDocument.ActionUtility.PostCancel(); foreach (vdFigure g in ActiveDocument.ActiveLayOut.Entities) g.ShowGrips = false; Invalidate(); }
        }
    }
}

namespace VectorDraw.Professional.vdCommandLine
{
    public delegate void CommandExecuteEventHandler(string commandname, bool isDefaultImplemented, ref bool success);

    /// <summary>
    /// History above and an input line below. A typed line is cut at spaces like a CAD command line: the
    /// first word runs as a command and the rest feed the inputs it asks for (a trailing space is Enter).
    /// </summary>
    public class vdCommandLine : UserControl
    {
        private static readonly string[] Defaults = { "line", "pline", "circle", "arc", "rect", "text", "erase", "move", "copy", "rotate", "scale", "mirror", "explode",
            "zoom", "pan", "regen", "new", "open", "save", "saveas", "print", "undo", "redo", "select", "insert", "filletrad", "area" };
        private readonly TextBox history = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };
        private readonly TextBox entry = new TextBox { Dock = DockStyle.Bottom };
        private vdDocument doc;
        private bool running;
        public event CommandExecuteEventHandler CommandExecute;

        public vdCommandLine()
        {
            Controls.Add(history); Controls.Add(entry);
            entry.KeyDown += Entry_KeyDown;
        }
        public string HistoryText => history.Text;
        /// <summary>The document whose prompts show here and whose actions get the typed input.</summary>
        public void SelectDocument(vdDocument document)
        {
            if (doc != null) doc.OnPrompt -= Doc_OnPrompt;
            doc = document;
            doc.OnPrompt += Doc_OnPrompt;
            doc.RunCommandText = c => ExecuteCommand(c);
        }
        private void Doc_OnPrompt(object sender, string text)
        {
            if (text == null) { history.AppendText("\r\n"); return; }
            history.AppendText(text);
        }
        private void Entry_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) { doc?.ActionUtility.PostCancel(); e.Handled = true; return; }
            if (e.KeyCode != Keys.Enter) return;
            e.Handled = e.SuppressKeyPress = true;
            string text = entry.Text;
            entry.Clear();
            TypeLine(text);
        }
        /// <summary>What a user does by typing text and pressing Enter.</summary>
        public void TypeLine(string text)
        {
            if (doc == null) return;
            history.AppendText(text + "\r\n");
            foreach (string word in text.Split(' ')) doc.ActionUtility.PostText(word);
            if (running) return;
            running = true;
            try
            {
                object next;
                while ((next = doc.ActionUtility.TakeNext()) != null)
                    if (next is string word && word.Length > 0) ExecuteCommand(word);
            }
            finally { running = false; }
        }
        /// <summary>Runs a command: subscribers first, then the built-in one when none took it.</summary>
        public bool ExecuteCommand(string command)
        {
            if (doc == null || string.IsNullOrEmpty(command)) return false;
            string name = command.Trim();
            bool isDefault = Array.IndexOf(Defaults, name.ToLowerInvariant()) >= 0;
            bool success = false;
            CommandExecute?.Invoke(name, isDefault, ref success);
            if (!success && isDefault) success = RunDefault(name.ToLowerInvariant());
            (doc.ActionControl as VectorDraw.Professional.Control.VectorDrawBaseControl)?.RaiseActionEnd(name);
            if (success || isDefault) return success;
            doc.Prompt("\r\nUnknown command: " + name); doc.Prompt(null);
            return false;
        }
        private bool RunDefault(string name)
        {
            vdCommandAction c = doc.CommandAction;
            switch (name)
            {
                case "line": return c.CmdLine(null);
                case "pline": return c.CmdPolyLine(null);
                case "circle": return c.CmdCircle(null, null);
                case "arc": return c.CmdArc(null, null, null);
                case "rect": return c.CmdRect(null, null);
                case "text": return c.CmdText(null, null, null);
                case "erase": return c.CmdErase(null);
                case "move": return c.CmdMove(null, null, null);
                case "copy": return c.CmdCopy(null, null, null);
                case "rotate": return c.CmdRotate(null, null, null);
                case "scale": return c.CmdScale(null, null, null);
                case "mirror": return c.CmdMirror(null, null, null, "Delete source objects? (Y/<N>):");
                case "explode": return c.CmdExplode(null);
                case "select": return c.CmdSelect(null);
                case "insert": return c.CmdInsert(null, null, null, null, null);
                case "filletrad": return c.CmdFilletRadius(null, null, null);
                case "area":
                    if (!c.CmdArea(null, null, out double area, out double length)) return false;
                    doc.Prompt("\r\nArea: " + doc.lunits.FormatLength(area) + " Length: " + doc.lunits.FormatLength(length)); doc.Prompt(null);
                    return true;
                case "zoom":
                    doc.Prompt("Zoom [Extents/Window/Scale/All] <Extents>:");
                    doc.ActionUtility.SetAcceptedStringValues(new[] { "E;e;extents", "W;w;window", "S;s;scale", "A;a;all" }, "E");
                    string mode = doc.ActionUtility.getUserString(); doc.Prompt(null);
                    return mode != null && c.Zoom(mode, null, null);
                case "pan": return c.Pan();
                case "regen": c.RegenAll(); return true;
                case "undo": return doc.UndoHistory.Undo();
                case "redo": return doc.UndoHistory.Redo();
                case "new": doc.New(); return true;
                case "open": return Open();
                case "save": return string.IsNullOrEmpty(doc.FileName) ? SaveAs() : doc.Save();
                case "saveas": return SaveAs();
                case "print": return doc.ActiveLayOut.Printer.PrintOut();
            }
            return false;
        }
        /// <summary>A file name typed after the command, or one chosen in a file dialog.</summary>
        private string FileName(FileDialog dialog)
        {
            if (doc.ActionUtility.Pending > 0) { doc.Prompt("File name:"); string s = doc.ActionUtility.getUserString(); doc.Prompt(null); return string.IsNullOrEmpty(s) ? null : s; }
            string filter = "Drawings (VectorDraw stand-in format)|*.vdml;*.vds;*.xml;*.dwg|All files|*.*";
            dialog.Filter = dialog is OpenFileDialog ? doc.OpenFileFilter(filter) : doc.SaveFileFilter(filter);
            using (dialog) return dialog.ShowDialog(this) == DialogResult.OK ? dialog.FileName : null;
        }
        private bool Open()
        {
            string f = FileName(new OpenFileDialog());
            if (f == null) return false;
            bool ok = doc.Open(f);
            if (!ok) { doc.Prompt("\r\nCould not open " + f); doc.Prompt(null); }
            return ok;
        }
        private bool SaveAs()
        {
            string f = FileName(new SaveFileDialog());
            return f != null && doc.SaveAs(f);
        }
    }
}

namespace vdScrollableControl
{
    using VectorDraw.Professional.Control;

    /// <summary>The drawing control with a simple ruler along its top and left edges.</summary>
    public class vdScrollableControl : UserControl
    {
        public class vdRuler
        {
            public enum DisplayType { _1234, _5745 }
            private readonly vdScrollableControl owner;
            private bool visible;
            internal vdRuler(vdScrollableControl owner) { this.owner = owner; }
            public int RulerWidth { get; set; } = 20;
            public int FractionalLimit { get; set; }
            public DisplayType DecimalDisplayType { get; set; } = DisplayType._1234;
            public bool IsMillimeters { get; set; } = true;
            public bool Visible { get => visible; set { visible = value; owner.LayoutRuler(); } }
        }
        public VectorDrawBaseControl BaseControl { get; } = new VectorDrawBaseControl { Dock = DockStyle.None };
        public vdRuler RulerObject { get; }
        /// <summary>Kept; the stand-in has no layout tab strip to show a menu on.</summary>
        public bool ShowLayoutPopupMenu { get; set; }
        public vdScrollableControl()
        {
            RulerObject = new vdRuler(this);
            Controls.Add(BaseControl);
            DoubleBuffered = true;
            LayoutRuler();
        }
        protected override void OnResize(EventArgs e) { base.OnResize(e); LayoutRuler(); }
        internal void LayoutRuler()
        {
            int w = RulerObject.Visible ? RulerObject.RulerWidth : 0;
            BaseControl.SetBounds(w, w, Math.Max(ClientSize.Width - w, 1), Math.Max(ClientSize.Height - w, 1));
            Invalidate();
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!RulerObject.Visible) return;
            vdRender r = BaseControl.ActiveDocument.ActiveLayOut.Render;
            int w = RulerObject.RulerWidth;
            double unit = RulerObject.IsMillimeters ? 1 : 25.4;
            double step = unit * Math.Pow(10, Math.Ceiling(Math.Log10(Math.Max(r.PixelSize * 50 / unit, 1e-9))));
            RenderBounds b = r.ClipBounds;
            e.Graphics.Clear(Color.LightGoldenrodYellow);
            using (var f = new Font(FontFamily.GenericSansSerif, 7))
            {
                for (double x = Math.Ceiling(b.Xmin / step) * step; x <= b.Xmax; x += step)
                {
                    float px = w + (float)((x - b.Xmin) / r.PixelSize);
                    e.Graphics.DrawLine(Pens.Black, px, w / 2, px, w);
                    e.Graphics.DrawString((x / unit).ToString("0.###"), f, Brushes.Black, px + 1, 0);
                }
                for (double y = Math.Ceiling(b.Ymin / step) * step; y <= b.Ymax; y += step)
                {
                    float py = w + (float)((b.Ymax - y) / r.PixelSize);
                    e.Graphics.DrawLine(Pens.Black, w / 2, py, w, py);
                    e.Graphics.DrawString((y / unit).ToString("0.###"), f, Brushes.Black, 0, py + 1);
                }
            }
        }
    }
}

namespace vdPropertyGrid
{
    /// <summary>A property grid showing the figures whose grips are shown (or the document).</summary>
    public class vdPropertyGrid : PropertyGrid
    {
        internal vdDocument Document { get; set; }
        public void RefreshGrid()
        {
            if (Document == null) return;
            vdSelection sel = Document.GetGripSelection();
            SelectedObjects = sel.Count > 0 ? sel.ToArray() : new object[] { Document.ActiveLayer ?? (object)Document };
        }
    }

}

namespace vdControls
{
    using VectorDraw.Professional.Control;
    using VectorDraw.Professional.vdCommandLine;

    /// <summary>Drawing with ruler, command line below and property grid at the right.</summary>
    public class vdFramedControl : UserControl
    {
        private uint historyLines = 3, gridWidth = 300;
        public vdScrollableControl.vdScrollableControl ScrollableControl { get; } = new vdScrollableControl.vdScrollableControl { Dock = DockStyle.Fill };
        public vdCommandLine CommandLine { get; } = new vdCommandLine { Dock = DockStyle.Bottom };
        public global::vdPropertyGrid.vdPropertyGrid vdGrid { get; } = new global::vdPropertyGrid.vdPropertyGrid { Dock = DockStyle.Right };
        public VectorDrawBaseControl BaseControl => ScrollableControl.BaseControl;
        public bool DisplayPolarCoord { get; set; }
        public uint HistoryLines { get => historyLines; set { historyLines = value; CommandLine.Height = (int)(value + 2) * 16; } }
        public uint PropertyGridWidth { get => gridWidth; set { gridWidth = value; vdGrid.Width = (int)value; } }
        public vdFramedControl()
        {
            Controls.Add(ScrollableControl);
            Controls.Add(vdGrid);
            Controls.Add(CommandLine);
            HistoryLines = historyLines; PropertyGridWidth = gridWidth;
            CommandLine.SelectDocument(BaseControl.ActiveDocument);
            vdGrid.Document = BaseControl.ActiveDocument;
            BaseControl.MouseUp += (s, e) => vdGrid.RefreshGrid();
            BaseControl.ActiveDocument.OnAfterOpenDocument += s => ScrollableControl.Invalidate();
            BaseControl.ActiveDocument.OnAfterModifyObject += (s, p) => ScrollableControl.Invalidate();
        }
    }
}
