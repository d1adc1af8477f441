// Stand-in for VectorDraw.Professional.vdObjects.vdDocument and vdLayout/vdPrint (VectorDraw
// Professional CAD engine): the document with its model and layouts, tables, handles, undo
// bookkeeping, events and files in the stand-in's own plain XML format (real DWG/DXF/VDML files
// are neither read nor written). Written from the project's callers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using VectorDraw.Actions;
using VectorDraw.Geometry;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Render;
using VectorDraw.Professional.UndoRedo;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdObjects;

namespace VectorDraw.Professional.vdPrimaries
{
    public partial class vdLayout : vdTableObject
    {
        public vdEntities Entities { get; private set; } = new vdEntities();
        public vdRender Render { get; private set; } = new GDIPlusRender(null);
        public vdPrint Printer { get; private set; }
        public bool IsModel => string.Equals(Name, "Model", StringComparison.OrdinalIgnoreCase);
        public Box Limits { get; set; } = new Box(new gPoint(0, 0), new gPoint(420, 297));
        public List<BaseAction> OverAllActiveActions { get; } = new List<BaseAction>();
        public BaseAction OverAllActiveAction => OverAllActiveActions.Count == 0 ? null : OverAllActiveActions[OverAllActiveActions.Count - 1];
        public BaseAction ActiveAction => OverAllActiveAction;
        public vdViewport ActiveViewPort { get; set; }
        public vdLayout() { Printer = new vdPrint(this); Entities.Owner = this; }
        public gPoint ViewCenter { get => Render.ViewCenter; set { Render.ViewCenter = value; Document?.RaiseAfterModifyObject(this, "ViewCenter"); } }
        public double ViewSize { get => Render.ViewSize; set { Render.ViewSize = value; Document?.RaiseAfterModifyObject(this, "ViewSize"); } }
        public vdActionUtility ActionUtility => Document?.ActionUtility;
        public override bool SetUnRegisterDocument(vdDocument doc) { base.SetUnRegisterDocument(doc); Entities.Document = doc; return true; }
        /// <summary>A clone gets its own view and copies of the live entities.</summary>
        protected override void CloneParts()
        {
            vdEntities src = Entities;
            Render = new GDIPlusRender(null) { ViewCenter = Render.ViewCenter.Clone(), ViewSize = Render.ViewSize };
            Printer = new vdPrint(this);
            Entities = new vdEntities { Owner = this, Document = Document };
            foreach (vdFigure f in src) if (!f.Deleted) Entities.AddItem((vdFigure)f.Clone(Document));
        }
        /// <summary>Fits the view to the entities (or the limits of an empty layout).</summary>
        public void ZoomExtents()
        {
            Box b = Entities.GetBoundingBox(true, false);
            if (b.IsEmpty) b = Limits;
            double w = Math.Max(Render.Width, 1), h = Math.Max(Render.Height, 1);
            double size = Math.Max(b.Height, b.Width * h / w) * 1.05;
            Render.ViewCenter = b.MidPoint;
            Render.ViewSize = size > 0 ? size : 10;
            Document?.RaiseAfterModifyObject(this, "ViewSize");
        }
        /// <summary>Draws the layout's entities into g (width x height pixels) with the layout's view.</summary>
        public void RenderToGraphics(Graphics g, int width, int height, Color background)
        {
            var r = new GDIPlusRender(null) { ViewCenter = Render.ViewCenter, ViewSize = Render.ViewSize, Width = width, Height = height, graphics = g };
            r.ForegroundColor = background.GetBrightness() > 0.5 ? Color.Black : Color.White;
            DrawOn(r, background);
        }
        public void RenderToGraphics(Graphics g, Box window, int width, int height)
        {
            var r = new GDIPlusRender(null) { Width = width, Height = height, graphics = g, ForegroundColor = Color.Black };
            if (window == null || window.IsEmpty) window = Entities.GetBoundingBox(true, false);
            if (window.IsEmpty) window = Limits;
            r.ViewCenter = window.MidPoint; r.ViewSize = Math.Max(window.Height, window.Width * height / Math.Max(width, 1));
            DrawOn(r, Color.White);
        }
        internal void DrawOn(vdRender r, Color background)
        {
            r.Init(); r.StartDraw(true); r.Clear(background);
            foreach (vdFigure f in Entities) f.Draw(r);
            r.EndDraw();
        }
    }
}

namespace VectorDraw.Professional.vdObjects
{
    /// <summary>Print margins in hundredths of an inch.</summary>
    public class MARGINS { public int Left, Top, Right, Bottom; }
    /// <summary>A size in whole units (hundredths of a millimetre where the printer gives one).</summary>
    public class SIZE { public int Width, Height; public SIZE(int width, int height) { Width = width; Height = height; } }

    public class PrinterScale
    {
        public double Numerator { get; set; } = 1;
        public double Denumerator { get; set; } = 1;
        public double Scale => Numerator / Denumerator;
    }

    /// <summary>Plain printing: the layout's print window drawn on the pages of a PrintDocument.</summary>
    public partial class vdPrint
    {
        private vdLayout layout;
        public vdPrint(vdLayout layout) { this.layout = layout; }
        /// <summary>A copy of another print's settings, for the same layout.</summary>
        public vdPrint(vdPrint other) : this(other.layout)
        {
            PrinterName = other.PrinterName; paper = other.paper; margins = new MARGINS { Left = other.margins.Left, Top = other.margins.Top, Right = other.margins.Right, Bottom = other.margins.Bottom }; LandScape = other.LandScape; Copies = other.Copies;
            OutInBlackWhite = other.OutInBlackWhite; CenterDrawing = other.CenterDrawing; PrintWindow = other.PrintWindow;
            PrintScale.Numerator = other.PrintScale.Numerator; PrintScale.Denumerator = other.PrintScale.Denumerator;
        }
        public vdLayout LayoutToPrint { get => layout; set => layout = value; }
        public vdDocument Document => layout.Document;
        public string PrinterName { get; set; } = new PrinterSettings().PrinterName;
        private PaperSize paper = new PaperSize("A4", 827, 1169);
        /// <summary>The paper in hundredths of an inch; a size set this way is a custom paper.</summary>
        public Rectangle paperSize { get => new Rectangle(0, 0, paper.Width, paper.Height); set => paper = new PaperSize("Custom", value.Width, value.Height); }
        public PaperSize PaperSize { get => paper; set => paper = value; }
        public MARGINS margins { get; set; } = new MARGINS { Left = 25, Top = 25, Right = 25, Bottom = 25 };
        public MARGINS Margins { get => margins; set => margins = value; }
        public bool LandScape { get; set; }
        public int Copies { get; set; } = 1;
        public bool OutInBlackWhite { get; set; }
        public bool CenterDrawing { get; set; }
        public PrinterScale PrintScale { get; } = new PrinterScale();
        public Box PrintWindow { get; set; }
        /// <summary>The printable area of the paper in hundredths of a millimetre.</summary>
        public Box printboundbox => new Box(new gPoint(0, 0), new gPoint(PrintableAreaMM.Width, PrintableAreaMM.Height));
        /// <summary>Paper size in hundredths of an inch, landscape turned.</summary>
        private SizeF Paper => LandScape ? new SizeF(paperSize.Height, paperSize.Width) : new SizeF(paperSize.Width, paperSize.Height);
        /// <summary>Paper in drawing units at the print scale (millimetres), upper-left at the origin.</summary>
        public Box WhitePaperDU()
        {
            double k = 0.254 * PrintScale.Denumerator / PrintScale.Numerator;
            return new Box(new gPoint(0, -Paper.Height * k), new gPoint(Paper.Width * k, 0));
        }
        public void PrintExtents() { PrintWindow = layout.Entities.GetBoundingBox(true, false); if (PrintWindow.IsEmpty) PrintWindow = new Box(layout.Limits); }
        /// <summary>Scale so the print window fills the printable paper (millimetres per drawing unit).</summary>
        public void PrintScaleToFit()
        {
            if (PrintWindow == null || PrintWindow.IsEmpty) PrintExtents();
            double pw = (Paper.Width - margins.Left - margins.Right) * 0.254, ph = (Paper.Height - margins.Top - margins.Bottom) * 0.254;
            double s = Math.Min(pw / Math.Max(PrintWindow.Width, 1e-9), ph / Math.Max(PrintWindow.Height, 1e-9));
            PrintScale.Numerator = s; PrintScale.Denumerator = 1;
        }
        public void CenterDrawingToPaper() { CenterDrawing = true; }
        /// <summary>Fills a PrintDocument with one page holding the print window.</summary>
        public PrintDocument CreatePrintDocument()
        {
            if (PrintWindow == null || PrintWindow.IsEmpty) PrintExtents();
            var pd = new PrintDocument();
            pd.PrinterSettings.PrinterName = PrinterName;
            pd.PrinterSettings.Copies = (short)Copies;
            pd.DefaultPageSettings.Landscape = LandScape;
            pd.DefaultPageSettings.PaperSize = paper;
            pd.PrintPage += (s, e) => { DrawPage(e.Graphics, e.MarginBounds, vdRender.DisplayMode.Printer); e.HasMorePages = false; };
            return pd;
        }
        /// <summary>Draws the print window into the rectangle m of g (the page's margin bounds).</summary>
        private void DrawPage(Graphics g, Rectangle m, vdRender.DisplayMode display)
        {
            var r = new GDIPlusRender(null) { graphics = g, Width = m.Width, Height = m.Height, ForegroundColor = Color.Black, Display = display };
            r.ViewCenter = PrintWindow.MidPoint;
            r.ViewSize = Math.Max(PrintWindow.Height, PrintWindow.Width * m.Height / Math.Max(m.Width, 1));
            g.TranslateTransform(m.Left, m.Top);
            r.StartDraw(true);
            foreach (vdFigure f in layout.Entities) f.Draw(r);
            r.EndDraw();
        }
        /// <summary>The page as it prints, drawn without a printer: the paper (one pixel a hundredth of an inch), the print window inside the margins.</summary>
        internal Bitmap PageBitmap()
        {
            if (PrintWindow == null || PrintWindow.IsEmpty) PrintExtents();
            var bmp = new Bitmap(Math.Max((int)Paper.Width, 1), Math.Max((int)Paper.Height, 1));
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                DrawPage(g, new Rectangle(margins.Left, margins.Top, Math.Max(bmp.Width - margins.Left - margins.Right, 1), Math.Max(bmp.Height - margins.Top - margins.Bottom, 1)), vdRender.DisplayMode.PrintPreview);
            }
            return bmp;
        }
        /// <summary>Prints; a printer name that names no installed printer is the name of a PDF file written beside the drawing.</summary>
        public bool PrintOut()
        {
            if (!string.IsNullOrEmpty(PrinterName) && !Installed(PrinterName))
            {
                string file = PrinterName.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase) ? PrinterName : PrinterName + ".pdf";
                string folder = string.IsNullOrEmpty(Document.FileName) ? "" : Path.GetDirectoryName(Document.FileName);
                return VectorDraw.Render.PrinterRender.Export(new VectorDraw.Render.RenderFormats.PdfRender(), Document, this, Path.Combine(folder, file));
            }
            try { CreatePrintDocument().Print(); return true; }
            catch (Exception ex) { Document?.Prompt("\r\nPrint failed: " + ex.Message); Document?.Prompt(null); return false; }
        }
        public Bitmap DrawToBitmap(int width, int height)
        {
            if (PrintWindow == null || PrintWindow.IsEmpty) PrintExtents();
            var bmp = new Bitmap(Math.Max(width, 1), Math.Max(height, 1));
            using (Graphics g = Graphics.FromImage(bmp)) { g.Clear(Color.White); DrawPage(g, new Rectangle(0, 0, bmp.Width, bmp.Height), vdRender.DisplayMode.Printer); }
            return bmp;
        }
    }

    public partial class vdFileProperties
    {
        [Flags] public enum PDFExportPropertiesFlags { None = 0, UseBitmap = 1, UseTextAsLines = 2 }
        public PDFExportPropertiesFlags PDFExportProperties { get; set; }
        public string Author { get; set; }
        public string Comments { get; set; }
        public Image Preview { get; set; }
    }

    public partial class vdPalette
    {
        private Color background = Color.Black;
        /// <summary>The foreground (figures drawn in it) follows the background: white on a dark one, black on a light one.</summary>
        public Color Background { get => background; set { background = value; Forground = value.GetBrightness() > 0.5f ? Color.Black : Color.White; } }
        public Color Forground { get; set; } = Color.White;
    }

    /// <summary>Linear units: formats lengths with the document's precision.</summary>
    public class vdLinearUnits
    {
        public int Precision { get; set; } = 4;
        public string FormatDecimalPrecision(double v, int precision) => v.ToString("0." + new string('0', Math.Max(precision, 0)), System.Globalization.CultureInfo.InvariantCulture).TrimEnd('.');
        public string FormatLength(double v) => FormatDecimalPrecision(v, Precision);
    }

    public class vdAngularUnits
    {
        public string FormatAngle(double rad) => (rad * 180 / Math.PI).ToString("0.####", System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>Progress reports: the document forwards them to its OnProgress subscribers.</summary>
    public class vdMeterProgress
    {
        private readonly vdDocument doc;
        private string title; private int total;
        public vdMeterProgress(vdDocument doc) { this.doc = doc; }
        public void start(string title, int total) { this.title = title; this.total = total; doc.RaiseProgress(0, title); }
        public void SetProgressBarPercent(double fraction) => doc.RaiseProgress((int)(fraction * 100), title);
        public void stop() => doc.RaiseProgress(100, title);
    }

    /// <summary>Hatch pattern names read from .pat files (lines "*NAME,description").</summary>
    public class vdHatchPatterns : List<string>
    {
        public bool Load(string fileName, bool replace)
        {
            if (!File.Exists(fileName)) return false;
            if (replace) Clear();
            foreach (string line in File.ReadAllLines(fileName))
                if (line.StartsWith("*")) Add(line.Substring(1).Split(',')[0].Trim());
            return true;
        }
    }

    public partial class vdDocument
    {
        public enum MouseLogicEnum { Default, LeftButton, MechanicalCAD, ClassicCAD2000 }
        public static MouseLogicEnum MouseLogic { get; set; } = MouseLogicEnum.Default;

        public delegate void NoFileFindEventHandler(object sender, ref string fileName, ref bool success);
        public delegate void UndoStoreValueEventHandler(object sender, bool isRedo, object propObject, string propName, object value, ref bool Cancel);
        public delegate void ActionParseEventHandler(object sender, string actionName, string parseString, ref bool cancel);
        public delegate void AfterNewDocument(object sender);
        public delegate void AfterOpenDocument(object sender);
        public delegate void GenericErrorEventHandler(object sender, string Membername, string errormessage);
        public delegate void AfterAddItemEventHandler(object obj);
        public delegate void AfterModifyObjectEventHandler(object sender, string propertyname);
        public delegate void PromptEventHandler(object sender, string prompt);
        public delegate void ActionLayoutActivatedEventHandler(object sender, vdLayout deactivated, vdLayout activated);

        public event NoFileFindEventHandler OnNoFileFind;
        public event UndoStoreValueEventHandler OnUndoStoreValue;
        public event ActionParseEventHandler ActionParse;
        public event AfterNewDocument OnAfterNewDocument;
        public event AfterOpenDocument OnAfterOpenDocument;
        public event GenericErrorEventHandler GenericError;
        public event AfterAddItemEventHandler OnAfterAddItem;
        public event AfterModifyObjectEventHandler OnAfterModifyObject;
        public event VectorDraw.Professional.Utilities.ProgressEventHandler OnProgress;
        public event PromptEventHandler OnPrompt;
        public event ActionLayoutActivatedEventHandler OnActionLayoutActivated;

        private ulong nextHandle = 1;
        private readonly Dictionary<ulong, vdPrimary> handles = new Dictionary<ulong, vdPrimary>();
        private vdLayout activeLayout;

        public vdDocument()
        {
            UndoHistory = new vdUndoHistory(this);
            CommandAction = new vdCommandAction(this);
            ActionUtility = new vdActionUtility(this);
            MeterProgress = new vdMeterProgress(this);
            Reset();
        }

        public string FileName { get; set; } = "";
        public string SupportPath { get; set; } = "";
        private vdLayout model;
        /// <summary>The model layout; a layout set here joins this document and replaces the model in view.</summary>
        public vdLayout Model
        {
            get => model;
            set
            {
                if (value == null) return;
                bool shown = ReferenceEquals(activeLayout, model);
                model = value;
                model.SetUnRegisterDocument(this);
                RegisterObject(model);
                if (shown) activeLayout = model;
                Invalidate();
            }
        }
        /// <summary>The form showing this document (the first form holding its control), or null.</summary>
        public Form getViewer() => ActionControl?.FindForm();
        public vdLayouts LayOuts { get; private set; }
        public vdLayers Layers { get; private set; }
        public vdTextstyles TextStyles { get; private set; }
        public vdDimstyles DimStyles { get; private set; }
        public vdDimstyle ActiveDimStyle { get; set; }
        public vdLineTypes LineTypes { get; private set; }
        public vdBlocks Blocks { get; private set; }
        public vdImages Images { get; private set; }
        public vdSelections Selections { get; private set; }
        public vdLayer ActiveLayer { get; set; }
        public vdTextstyle ActiveTextStyle { get; set; }
        public vdLineType ActiveLineType { get; set; }
        public vdColor ActivePenColor { get; set; } = new vdColor();
        public double ActivePenWidth { get; set; }
        public vdCommandAction CommandAction { get; }
        public vdActionUtility ActionUtility { get; }
        public vdActionUtility ActionUtilityObj => ActionUtility;
        public vdActionUtility Utility => ActionUtility;
        public vdUndoHistory UndoHistory { get; }
        public vdMeterProgress MeterProgress { get; }
        public vdFileProperties FileProperties { get; private set; } = new vdFileProperties();
        public vdRenderGlobalProperties GlobalRenderProperties { get; } = new vdRenderGlobalProperties();
        public vdPalette Palette { get; } = new vdPalette();
        public vdLinearUnits lunits { get; } = new vdLinearUnits();
        public vdAngularUnits aunits { get; } = new vdAngularUnits();
        public vdHatchPatterns HatchPatterns { get; } = new vdHatchPatterns();
        public vdRender.RenderingQualityMode RenderingQuality { get; set; }
        public bool DisableRedraw { get; set; }
        public bool IsModified { get; set; }
        public bool IsDirty { get => IsModified; set => IsModified = value; }
        public bool OrthoMode { get; set; }
        public bool SnapMode { get; set; }
        public bool GridMode { get; set; }
        public bool PolarTrack { get; set; }
        public bool EnableAutoGripOn { get; set; } = true;
        public bool FreezeActions { get; set; }
        public string ToolTipText { get; set; }
        public string Version => "6.1.6019.0 (stand-in)";
        /// <summary>Runs a command line command given as text (set by the command line).</summary>
        internal Func<string, bool> RunCommandText { get; set; }
        /// <summary>The control the document draws on (set by VectorDrawBaseControl).</summary>
        public System.Windows.Forms.Control ActionControl { get; set; }

        /// <summary>The layout shown and worked in; set to null, the model.</summary>
        public vdLayout ActiveLayOut
        {
            get => activeLayout;
            set
            {
                if (value == null) value = model;
                if (value == null || ReferenceEquals(value, activeLayout)) return;
                vdLayout old = activeLayout;
                activeLayout = value;
                OnActionLayoutActivated?.Invoke(this, old, value);
                Invalidate();
            }
        }
        public vdLayout ActionLayout => ActiveLayOut;
        public vdRender ActiveRender => ActiveLayOut.Render;
        public vdRender ActiveActionRender => ActiveLayOut.Render;
        /// <summary>
        /// Both matrices are always a new identity matrix in this stub, so points are never moved
        /// between user and world coordinates; in VectorDraw they follow the document's user
        /// coordinate system.
        /// </summary>
        public Matrix World2UserMatrix => new Matrix();
        public Matrix User2WorldMatrix => new Matrix();
        public Matrix World2PixelMatrix => ActiveRender.View2PixelMatrix;

        /// <summary>Empties the document: model, default layer "0", text style "Standard", line type "Continuous".</summary>
        internal void Reset()
        {
            handles.Clear(); nextHandle = 1;
            Layers = new vdLayers { Document = this };
            TextStyles = new vdTextstyles { Document = this };
            DimStyles = new vdDimstyles { Document = this };
            LineTypes = new vdLineTypes { Document = this };
            Blocks = new vdBlocks { Document = this };
            Images = new vdImages { Document = this };
            LayOuts = new vdLayouts { Document = this };
            Selections = new vdSelections { Document = this };
            FileProperties = new vdFileProperties();
            model = new vdLayout { Name = "Model" };
            Model.SetUnRegisterDocument(this);
            RegisterObject(Model);
            ActiveLayer = Layers.Add("0");
            ActiveTextStyle = TextStyles.Add("Standard");
            ActiveDimStyle = DimStyles.Add("Standard");
            ActiveLineType = LineTypes.Add("Continuous");
            activeLayout = Model;
            UndoHistory.Clear();
            FileName = "";
            IsModified = false;
        }

        internal void RegisterObject(vdPrimary obj)
        {
            if (obj.Handle == null || obj.Handle.Value == 0) obj.Handle = new vdHandle(nextHandle++);
            else if (obj.Handle.Value >= nextHandle) nextHandle = obj.Handle.Value + 1;
            handles[obj.Handle.Value] = obj;
            IsModified = true;
        }
        public vdPrimary FindFromHandle(vdHandle handle, Type type)
        {
            if (handle == null || !handles.TryGetValue(handle.Value, out vdPrimary p)) return null;
            return type == null || type.IsInstanceOfType(p) ? p : null;
        }
        public vdPrimary FindFromHandle(vdHandle handle) => FindFromHandle(handle, null);

        internal void RaiseAfterAddItem(object obj) { IsModified = true; OnAfterAddItem?.Invoke(obj); }
        internal void RaiseAfterModifyObject(object sender, string property) => OnAfterModifyObject?.Invoke(sender, property);
        internal void RaiseProgress(long percent, string job) => OnProgress?.Invoke(this, percent, job);
        internal bool RaiseUndoStoreValue(bool isRedo, object obj, string prop, object value)
        {
            bool cancel = false;
            OnUndoStoreValue?.Invoke(this, isRedo, obj, prop, value, ref cancel);
            return cancel;
        }
        /// <summary>Lets ActionParse subscribers take text typed while an action runs; true when one did.</summary>
        internal bool RaiseActionParse(string actionName, string text)
        {
            bool cancel = false;
            ActionParse?.Invoke(this, actionName, text, ref cancel);
            return cancel;
        }
        internal void RaiseGenericError(string member, string message) => GenericError?.Invoke(this, member, message);

        /// <summary>Writes to the command line; null ends the prompt.</summary>
        public void Prompt(string text) => OnPrompt?.Invoke(this, text);

        public void New()
        {
            Reset();
            Redraw(true);
            OnAfterNewDocument?.Invoke(this);
        }

        /// <summary>Opens a drawing saved by the stand-in (its plain XML format).</summary>
        public bool Open(string fileName)
        {
            if (!File.Exists(fileName))
            {
                bool found = false;
                OnNoFileFind?.Invoke(this, ref fileName, ref found);
                if (!found || !File.Exists(fileName)) return false;
            }
            try
            {
                using (Stream s = File.OpenRead(fileName)) LoadStream(s);
                FileName = fileName;
            }
            catch (Exception ex)
            {
                RaiseGenericError("Open", ex.Message);
                return false;
            }
            OnAfterOpenDocument?.Invoke(this);
            return true;
        }
        public bool LoadFromMemory(Stream stream, bool unused)
        {
            try { LoadStream(stream); }
            catch (Exception ex) { RaiseGenericError("LoadFromMemory", ex.Message); return false; }
            OnAfterOpenDocument?.Invoke(this);
            return true;
        }
        /// <summary>Reads a drawing; the document is emptied only once the file is known to be one (a failed open keeps the drawing).</summary>
        private void LoadStream(Stream s)
        {
            vdFileFormat.Read(this, s);
            IsModified = false;
            ZoomExtents();
        }
        /// <summary>Saves in the stand-in's plain XML format, whatever the extension asks for.</summary>
        public bool SaveAs(string fileName)
        {
            try
            {
                using (Stream s = File.Create(fileName)) vdFileFormat.Write(this, s);
                FileName = fileName;
                IsModified = false;
                return true;
            }
            catch (Exception ex)
            {
                RaiseGenericError("SaveAs", ex.Message);
                return false;
            }
        }
        public bool SaveAs(string fileName, Image preview, string unused) { FileProperties.Preview = preview; return SaveAs(fileName); }
        public bool Save() => !string.IsNullOrEmpty(FileName) && SaveAs(FileName);

        /// <summary>
        /// The regen argument is ignored in this stub, and the call only invalidates the control;
        /// in VectorDraw, Redraw(true) also regenerates the figures before they are drawn again.
        /// </summary>
        public void Redraw(bool regen) { Invalidate(); }
        public void Redraw() => Redraw(true);
        public void Update() { foreach (vdFigure f in ActiveLayOut.Entities) f.Update(); }
        public void Invalidate() { if (ActionControl != null && !DisableRedraw) ActionControl.Invalidate(true); }
        public void ZoomExtents() { ActiveLayOut.ZoomExtents(); Invalidate(); }
        /// <summary>Moves the view of the active layout by (dx, dy) drawing units.</summary>
        public void ScrollActiveActionRenderView(double dx, double dy, bool unused)
        {
            ActiveLayOut.ViewCenter = ActiveLayOut.ViewCenter + new gPoint(dx, dy);
            Invalidate();
        }
        /// <summary>Removes unused blocks, layers and text styles, and deleted figures.</summary>
        public void Purge()
        {
            var usedBlocks = new HashSet<vdBlock>(); var usedLayers = new HashSet<vdLayer> { ActiveLayer }; var usedStyles = new HashSet<vdTextstyle> { ActiveTextStyle };
            var lists = new List<vdEntities> { Model.Entities };
            foreach (vdLayout l in LayOuts) lists.Add(l.Entities);
            foreach (vdBlock b in Blocks) lists.Add(b.Entities);
            foreach (vdEntities list in lists)
            {
                list.RemoveAll(f => f.Deleted);
                foreach (vdFigure f in list)
                {
                    if (f is vdInsert i && i.Block != null) usedBlocks.Add(i.Block);
                    if (f.Layer != null) usedLayers.Add(f.Layer);
                    if (f is vdText t && t.Style != null) usedStyles.Add(t.Style);
                }
            }
            Blocks.RemoveAll(b => !usedBlocks.Contains(b));
            Layers.RemoveAll(l => !usedLayers.Contains(l) && l.Name != "0");
            TextStyles.RemoveAll(t => !usedStyles.Contains(t));
        }
        /// <summary>
        /// The figures of the active layout whose grips are shown, in the selection named per layout
        /// and viewport ("GRIP_VERTEX_" + handles) that frmDraw.GetGripSelection looks up.
        /// </summary>
        public vdSelection GetGripSelection()
        {
            var s = Selections.Add("GRIP_VERTEX_" + ActiveLayOut.Handle.ToStringValue() + (ActiveLayOut.ActiveViewPort != null ? ActiveLayOut.ActiveViewPort.Handle.ToStringValue() : ""));
            s.RemoveAll(f => f.Deleted || !f.ShowGrips);
            foreach (vdFigure f in ActiveLayOut.Entities) if (f.ShowGrips && !f.Deleted) s.AddItem(f, true, vdSelection.AddItemCheck.Nochecking);
            return s;
        }
        public vdSelection GetGripSelection(bool create) => GetGripSelection();
    }
}
